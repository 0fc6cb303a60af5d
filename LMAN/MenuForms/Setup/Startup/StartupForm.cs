/*
 * Shows whether the startup option in the shared configuration is on and lets the user change it.
 * The checkbox is set from StartupStatus when the form is built; Save writes the checkbox back,
 * persists the configuration file, confirms and closes.
 */
using System;
using System.Windows.Forms;
using LMANHelper.MultiLanguageHelper;

namespace LMAN.MenuForms.Setup.Startup
{
    public partial class StartupForm : Form
    {
        public StartupForm()
        {
            InitializeComponent();
            TranslateUI();
            this.BringToFront();
            if (LMANHelper.Configurations.con.StartupStatus)
            {
                chkStartup.Checked = true;
            }
            else
            {
                chkStartup.Checked = false;
            }
        }

        private void TranslateUI()
        {
            this.Text = MLangHelper.GetTranslate("StartupForm_Setting");
            lblSettingText.Text = MLangHelper.GetTranslate("StartupForm_Text");
            saveButton.Text = MLangHelper.GetTranslate("LANForm_buttonSave");
        }
        /// <summary>
        /// Only StartupStatus is changed here; the rest of the shared configuration is written back
        /// as it currently stands.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            LMANHelper.Configurations.con.StartupStatus = chkStartup.Checked;
            LMANHelper.Configurations.SaveConfigParametersToFile();
            MessageBox.Show(this, MLangHelper.GetTranslate("StartupForm_MsgBoxText"), MLangHelper.GetTranslate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
