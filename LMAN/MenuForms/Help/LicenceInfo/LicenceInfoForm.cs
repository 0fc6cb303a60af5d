/*
 * Shows the stored licence details in a fixed dialog. Captions are translated in the constructor,
 * and the values are filled in when the form loads. The load handler starts a background check
 * and, without waiting for it, decrypts each field from the shared configuration into the value
 * column.
 */
using System;
using System.Windows.Forms;
using LMANHelper;
using LMANHelper.MultiLanguageHelper;

namespace LMAN.MenuForms.Help.LicenceInfo
{
    public partial class LicenceInfoForm : Form
    {
        /// <summary>
        /// One decryption helper, reused for every field on load.
        /// </summary>
        Security sec = new Security();

        public LicenceInfoForm()
        {
            InitializeComponent();
            Text = MLangHelper.GetTranslate("LicenceInfoBoard_LicenceInfo");
            // Must follow InitializeComponent, or the designer's placeholder captions would
            // overwrite the translations.
            Translate();
        }

        void Translate()
        {
            centerText.Text = MLangHelper.GetTranslate("LicenceInfoBoard_LicenceInfo");
            nameText.Text = MLangHelper.GetTranslate("Licence_nameText");
            company.Text = MLangHelper.GetTranslate("Licence_companyText");
            emailText.Text = MLangHelper.GetTranslate("Licence_emailText");
            expriceText.Text = MLangHelper.GetTranslate("Licence_expriceText");
            totalText.Text = MLangHelper.GetTranslate("Licence_totalText");
            useText.Text = MLangHelper.GetTranslate("Licence_useText");
        }

        private void LicenceInfoForm_Load(object sender, EventArgs e)
        {
            // Runs on a pool thread and is not awaited, so the labels below are filled whether or
            // not the check has finished.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                AppCheck.InfoCheck();
            });
            // The licence fields are stored encrypted and are decrypted on every load; only the
            // plain text reaches the labels. The unset e-mail placeholder is shown empty.
            nameValue.Text = sec.DecryptStr(Configurations.con.Name);
            companyValue.Text = sec.DecryptStr(Configurations.con.Company);
            emailValue.Text = Configurations.con.Email == new ConfigParameters().Email ? "" : sec.DecryptStr(Configurations.con.Email);
            expriceValue.Text = sec.DecryptStr(Configurations.con.ExpriceDate);
            totalValue.Text = sec.DecryptStr(Configurations.con.Total);
            useValue.Text = sec.DecryptStr(Configurations.con.Use);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.solrarix.com.tr");
        }
    }
}
