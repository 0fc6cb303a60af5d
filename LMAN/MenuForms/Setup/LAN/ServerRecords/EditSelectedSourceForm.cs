/*
 * Edits one source record. The constructor fills the fields from a seven-string list, then loads
 * brands from Configurations.con.BrandList and the models of the current brand. Save validates
 * every field, raises RemoveSelected followed by AddNewSourceEvent carrying the edited values, and
 * closes. Changing the brand reloads the model list, and a form-level key filter limits what can
 * be typed into the MAC box.
 */
using LMANHelper;
using LMANHelper.MultiLanguageHelper;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;

namespace LMAN.MenuForms.Setup.LAN.ServerRecords
{
    public partial class EditSelectedSourceForm : Form
    {
        ConfigParameters parameters;
        /// <summary>
        /// sourceString must hold at least seven entries in this order: name, description, IP,
        /// port, MAC, brand, model; the array sent by AddNewSourceEvent uses the same order.
        /// </summary>
        public EditSelectedSourceForm(List<string> sourceString, ref ConfigParameters param)
        {
            InitializeComponent();

            this.sourceNameText.Text = sourceString[0];
            this.sourceDescriptionText.Text = sourceString[1];
            this.sourceIPAddressText.Text = sourceString[2];
            // The port box is disabled in the designer, so the user cannot change this value here.
            this.sourcePortNumberText.Text = sourceString[3];
            this.macAddressText.Text = sourceString[4];

            // Brand names are the keys of BrandList, and each key maps to that brand's models.
            foreach (var item in Configurations.con.BrandList)
            {
                this.brandNameCombo.Items.Add(item.Key);
            }

            // Setting SelectedItem raises SelectedIndexChanged, since the handler is wired in
            // InitializeComponent. That handler enables the model combo and loads its items, so
            // they are cleared before being added here.
            this.brandNameCombo.SelectedItem = sourceString[5];

            this.modelNameCombo.Items.Clear();
            foreach (var item in Configurations.con.BrandList[sourceString[5]])
            {
                this.modelNameCombo.Items.Add(item);
            }

            // The model is selected only after the list is refilled, so the item is present in it.
            this.modelNameCombo.SelectedItem = sourceString[6];

            this.parameters = param;

            this.Text = MLangHelper.GetTranslate("EditSourceForm_formText");
            this.sourceNameLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn1");
            this.sourceDescriptionLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn2");
            this.sourceIPAddressLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn3");
            this.sourcePortNumberLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn4");
            this.sourceMacAddressLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn5");
            this.sourceBrandNameLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn6");
            this.sourceModelNameLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn7");
            this.editSourceButton.Text = MLangHelper.GetTranslate("LANForm_buttonSave");
        }

        /// <summary>
        /// Raised on a valid save with the seven edited values, the MAC trimmed.
        /// </summary>
        public event EventHandler<string[]> AddNewSourceEvent;
        /// <summary>
        /// Raised with null event args just before AddNewSourceEvent on a valid save.
        /// </summary>
        public event EventHandler RemoveSelected;

        private void editSourceButton_Click(object sender, EventArgs e)
        {
            // Each failed check shows a translated error, logs the same text through Helper.LogIt
            // and returns. The mask uses a space prompt and keeps prompts in Text, so an
            // unfinished MAC is not empty; MaskCompleted is what rejects it.
            if (string.IsNullOrEmpty(this.sourceNameText.Text)
                || string.IsNullOrEmpty(this.sourceDescriptionText.Text)
                || string.IsNullOrEmpty(this.sourceIPAddressText.Text)
                || string.IsNullOrEmpty(this.sourcePortNumberText.Text)
                || string.IsNullOrEmpty(this.macAddressText.Text)
                || !this.macAddressText.MaskCompleted
                || string.IsNullOrEmpty(this.brandNameCombo.Text)
                || string.IsNullOrEmpty(this.modelNameCombo.Text))
            {
                MessageBox.Show(this,
                                MLangHelper.GetTranslate("AddNewSourceForm_emptyError"),
                                MLangHelper.GetTranslate("Error"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_emptyError"));
                return;
            }

            // Limits: name up to 50 characters, description up to 200.
            if (sourceNameText.Text.Length > 50)
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_sourceNameLengthError"),
                                      MLangHelper.GetTranslate("Error"),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_sourceNameLengthError"));
                return;
            }

            if (sourceDescriptionText.Text.Length > 200)
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_sourceDescNameLengthError"),
                                      MLangHelper.GetTranslate("Error"),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_sourceDescNameLengthError"));
                return;
            }

            IPAddress ipAddress;

            if (!IPAddress.TryParse(sourceIPAddressText.Text, out ipAddress))
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_ipAddressNotValid"),
                                      MLangHelper.GetTranslate("Error"),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_ipAddressNotValid"));
                return;
            }

            int sourcePortNum = 0;

            try
            {
                // Non-numeric text or a value beyond Int32 makes Convert throw; both land in the
                // catch and get the same message as the range check.
                sourcePortNum = Convert.ToInt32(sourcePortNumberText.Text);
            }
            catch
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_invalidSourcePort"),
                                      MLangHelper.GetTranslate("Error"),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_invalidSourcePort"));
                return;
            }

            // Valid ports are 1 to 65535; e.g. 0 or 70000 is rejected.
            if (sourcePortNum <= 0 || sourcePortNum >= 65536)
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_invalidSourcePort"),
                                      MLangHelper.GetTranslate("Error"),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_invalidSourcePort"));
                return;
            }

            // A source may not share the port of the UI server or UI client configuration.
            if (Configurations.con.UIServer.Port == sourcePortNum || Configurations.con.UIClient.Port == sourcePortNum)
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_portUsingViaInterface"),
                                      MLangHelper.GetTranslate("Error"),
                                      MessageBoxButtons.OK,
                                      MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_portUsingViaInterface"));
                return;
            }



            // Removal is raised before the add, and both come only after every check passes, so a
            // rejected edit raises neither event.
            RemoveSelected?.Invoke(this, null);
            // Trim removes prompt spaces at the ends of the masked MAC text.
            this.AddNewSourceEvent?.Invoke(this, new string[] { this.sourceNameText.Text,
                                                                this.sourceDescriptionText.Text,
                                                                this.sourceIPAddressText.Text,
                                                                this.sourcePortNumberText.Text,
                                                                this.macAddressText.Text.Trim(),
                                                                this.brandNameCombo.Text,
                                                                this.modelNameCombo.Text});
            this.Close();
        }

        /// <summary>
        /// Runs for every key on the form because KeyPreview is enabled; while the MAC box has
        /// focus, characters rejected by Helper.CheckMACAddressChar are marked handled and never
        /// reach it.
        /// </summary>
        private void EditSelectedSourceForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.macAddressText.Focused == true)
            {
                if (!Helper.CheckMACAddressChar(e.KeyChar))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Clearing the items also drops the chosen model, so after a brand change a model must be
        /// picked again or Save reports the empty field.
        /// </summary>
        private void brandNameCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string selected = this.brandNameCombo.SelectedItem.ToString();
            this.modelNameCombo.Enabled = true;
            this.modelNameCombo.Items.Clear();
            // The selected brand's string form is the key used to look up its models.
            foreach (var item in Configurations.con.BrandList[selected])
            {
                this.modelNameCombo.Items.Add(item);
            }
        }
    }
}
