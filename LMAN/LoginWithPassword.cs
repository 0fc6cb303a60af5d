/*
 * Password gate: the login button checks the entered text against the stored password, decrypted,
 * and closes the form with DialogResult.OK only on a match. Any other way of closing the form ends
 * the whole process from FormClosed.
 */
using System;
using System.Windows.Forms;
using LMANHelper;
using LMANHelper.MultiLanguageHelper;

namespace LMAN
{
    public partial class LoginWithPassword : Form
    {
        Security sec = new Security();

        public LoginWithPassword()
        {
            InitializeComponent();
            // Texts are translated once here, so a language change made later does not reach an
            // open form.
            Text = MLangHelper.GetTranslate("Login_Text");
            passwordLabel.Text = MLangHelper.GetTranslate("Login_passwordLabel");
            loginButton.Text = MLangHelper.GetTranslate("Login_loginButton");
        }

        /// <summary>
        /// The password is compared with the stored one, decrypted. An empty or wrong password
        /// keeps the form open.
        /// </summary>
        private void loginButton_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(passwordText.Text))
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("Login_emptyPassword"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // An exact, case-sensitive comparison with Configurations.con.Password, so the
            // settings must already be loaded.
            if (passwordText.Text != sec.DecryptStr(Configurations.con.Password))
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("Login_wrongPassword"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                passwordText.Clear();
                return;
            }
            // Setting this before Close is what keeps FormClosed from ending the program.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closing the form without the right password ends the program.
        /// </summary>
        private void LoginWithPassword_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                Environment.Exit(0);
            }
        }
    }
}
