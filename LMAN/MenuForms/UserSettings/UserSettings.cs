/*
 * Edits the interface language and the login password kept in Configurations.con. The constructor
 * selects the saved language and translates the captions. Save checks the password boxes, writes
 * the language and any new encrypted password to file, and raises LanguageChanged only when the
 * language differs from the saved one. It then closes the form.
 */
using System;
using System.Windows.Forms;
using LMANHelper;
using LMANHelper.MultiLanguageHelper;

namespace LMAN.MenuForms.UserSettings
{
    public partial class UserSettings : Form
    {
        Security sec = new Security();

        /// <summary>
        /// Raised after saving when the language was changed, so the main window re-translates.
        /// </summary>
        public event EventHandler LanguageChanged;

        public UserSettings()
        {
            InitializeComponent();
            // Any saved value other than "tr", including null, shows as "en", so the drop-down
            // list always has a selection. Saving then stores "en" and raises LanguageChanged,
            // because the stored value was different.
            languageCombo.SelectedItem = Configurations.con.Language == "tr" ? "tr" : "en";
            Text = MLangHelper.GetTranslate("UserSettings_Text");
            languageLabel.Text = MLangHelper.GetTranslate("UserSettings_languageLabel");
            currentPasswordLabel.Text = MLangHelper.GetTranslate("UserSettings_currentPasswordLabel");
            newPasswordLabel.Text = MLangHelper.GetTranslate("UserSettings_newPasswordLabel");
            repeatPasswordLabel.Text = MLangHelper.GetTranslate("UserSettings_repeatPasswordLabel");
            saveButton.Text = MLangHelper.GetTranslate("LANForm_buttonSave");
        }

        /// <summary>
        /// The password changes only when one of its boxes is filled: the current password must
        /// match, and the new one must not be empty and must equal its repeat.
        /// </summary>
        private void saveButton_Click(object sender, EventArgs e)
        {
            // Adding up the three lengths tests whether any box holds text. When all three are
            // empty, the password is left as it is and only the language is saved.
            if (currentPasswordText.Text.Length + newPasswordText.Text.Length + repeatPasswordText.Text.Length > 0)
            {
                string error = null;
                // The checks run in order and the first failure wins. For example, a wrong current
                // password is reported even when the new and repeated passwords also differ. Any
                // error returns before anything is written.
                if (currentPasswordText.Text != sec.DecryptStr(Configurations.con.Password))
                    error = "UserSettings_wrongPassword";
                else if (String.IsNullOrEmpty(newPasswordText.Text))
                    error = "UserSettings_emptyPassword";
                else if (newPasswordText.Text != repeatPasswordText.Text)
                    error = "UserSettings_passwordMismatch";
                if (error != null)
                {
                    MessageBox.Show(this, MLangHelper.GetTranslate(error), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Helper.LogIt(MLangHelper.GetTranslate(error));
                    return;
                }
                Configurations.con.Password = sec.EncryptStr(newPasswordText.Text);
            }
            // This comparison must be made before the assignment below, because afterwards it
            // would always be false.
            bool languageChanged = Configurations.con.Language != languageCombo.Text;
            Configurations.con.Language = languageCombo.Text;
            Configurations.SaveConfigParametersToFile();
            MessageBox.Show(this, MLangHelper.GetTranslate("UserSettings_saved"), MLangHelper.GetTranslate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (languageChanged)
            {
                // Raised only after the file has been saved, so handlers that re-read the settings
                // see the new language.
                LanguageChanged?.Invoke(this, EventArgs.Empty);
            }
            Close();
        }
    }
}
