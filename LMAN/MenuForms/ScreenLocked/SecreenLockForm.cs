/*
 * Borderless, taskbar-hidden form that shows a translated lock message and is closed through its
 * right-click Exit item (Alt+L).
 */
using LMANHelper;
using LMANHelper.MultiLanguageHelper;
using System;
using System.Windows.Forms;

namespace LMAN.MenuForms.ScreenLocked
{
    public partial class SecreenLockForm : Form
    {
        public SecreenLockForm()
        {
            InitializeComponent();
            this.screenLocketText.Text = MLangHelper.GetTranslate("SecreenLocked_MessageBoxContine");
            this.exitToolStripMenuItem.Text= MLangHelper.GetTranslate("SimpleBoard_exit");
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Centers the message once, when the form is first shown; the resize handler does not
        /// reposition it.
        /// </summary>
        private void SecreenLockForm_Shown(object sender, EventArgs e)
        {
            // Example: form width 800 and label width 144 give Left = 328.
            screenLocketText.Left = (this.Width - screenLocketText.Width) / 2;
            screenLocketText.Top = (this.Height - screenLocketText.Height) / 2;
        }

        private void SecreenLockForm_Resize(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                MessageBox.Show("tamam");
            }
        }
    }
}
