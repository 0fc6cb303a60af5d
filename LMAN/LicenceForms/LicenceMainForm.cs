/*
 * Lets the user activate a licence. The constructor swaps the designer's English captions for
 * translated texts. The Activate button, which is also the form's accept button so Enter presses
 * it, sends the trimmed name, company, e-mail and key to the server's "activate" path through
 * AppCheck.Ask. On success, the values the server sends back, not the typed ones, are encrypted
 * into the shared Configurations.con and saved to file.
 */
using System;
using System.Net;
using System.Windows.Forms;
using LMANHelper;
using LMANHelper.MultiLanguageHelper;

namespace LMAN.LicenceForms
{
    public partial class LicenceMainForm : Form
    {
        /// <summary>
        /// Encrypts each licence field before it is placed in the shared settings object.
        /// </summary>
        Security sec = new Security();

        public LicenceMainForm()
        {
            InitializeComponent();
            // Translation has to run after InitializeComponent, because InitializeComponent sets
            // the English captions and would overwrite the translated ones.
            Text = MLangHelper.GetTranslate("LicenceMainForm_Text");
            nameLabel.Text = MLangHelper.GetTranslate("Licence_nameText");
            companyLabel.Text = MLangHelper.GetTranslate("Licence_companyText");
            emailLabel.Text = MLangHelper.GetTranslate("Licence_emailText");
            keyLabel.Text = MLangHelper.GetTranslate("Licence_keyText");
            activateButton.Text = MLangHelper.GetTranslate("LicenceMainForm_activateButton");
        }

        /// <summary>
        /// Every box is required. The server's answer is taken only with AppStatus "1"; its licence
        /// fields are then stored encrypted and the form closes. A refusal or an unreachable server
        /// leaves the settings as they were and the form open.
        /// </summary>
        private void activateButton_Click(object sender, EventArgs e)
        {
            // A box holding only spaces counts as empty, in line with the Trim applied to each
            // value before it is sent.
            if (String.IsNullOrWhiteSpace(nameText.Text) || String.IsNullOrWhiteSpace(companyText.Text) || String.IsNullOrWhiteSpace(emailText.Text) || String.IsNullOrWhiteSpace(keyText.Text))
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("LicenceMainForm_emptyError"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            ConfigParameters answer;
            try
            {
                // Each value is trimmed first, so " Ann " is sent as "Ann".
                answer = AppCheck.Ask("activate", new ConfigParameters { Name = nameText.Text.Trim(), Company = companyText.Text.Trim(), Email = emailText.Text.Trim(), Key = keyText.Text.Trim() });
            }
            catch (WebException ex)
            {
                Helper.LogIt(ex.ToString());
                // A WebException with no Response means the server never answered (for example,
                // the connection failed). One with a Response means the server replied with an
                // HTTP error status, and that is shown as a refusal.
                MessageBox.Show(this, MLangHelper.GetTranslate(ex.Response == null ? "LicenceMainForm_unreachable" : "LicenceMainForm_refused"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // A null answer gets the same message as a refusal.
            if (answer == null || answer.AppStatus != "1")
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("LicenceMainForm_refused"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // con is the shared settings object itself, so every assignment below is visible at
            // once to other code that reads Configurations.con, even before the save.
            ConfigParameters con = Configurations.con;
            con.Name = sec.EncryptStr(answer.Name);
            con.Company = sec.EncryptStr(answer.Company);
            con.Email = sec.EncryptStr(answer.Email);
            con.Key = sec.EncryptStr(answer.Key);
            con.Hash = sec.EncryptStr(answer.Hash);
            con.Validated = sec.EncryptStr(answer.Validated);
            con.ExpriceDate = sec.EncryptStr(answer.ExpriceDate);
            con.Total = sec.EncryptStr(answer.Total);
            con.Use = sec.EncryptStr(answer.Use);
            // The "1" stored here is a literal, not the server's value; the check above has
            // already made sure the server sent "1".
            con.AppStatus = sec.EncryptStr("1");
            // The file is written once, after every field has been set.
            Configurations.SaveConfigParametersToFile();
            MessageBox.Show(this, MLangHelper.GetTranslate("LicenceMainForm_activated"), MLangHelper.GetTranslate("Success"), MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
