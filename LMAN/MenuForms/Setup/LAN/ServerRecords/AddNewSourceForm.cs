/*
 * Collects the details of a new listening source, checks them, and hands them as a string array to
 * whoever subscribed to AddNewSourceEvent, then closes itself. The constructor builds the
 * controls, fills the brand list from the keys of Configurations.con.BrandList and replaces the
 * designer captions with translated ones. Picking a brand refills and enables the model list from
 * that brand's entry in the same BrandList. A click on the add button runs the checks in a fixed
 * order and stops at the first failure with a message box and a log line. The checks include the
 * configured sources and the UI server and client ports.
 */
using LMANHelper;
using static LMANHelper.ConfigParameters;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LMANHelper.MultiLanguageHelper;
using System.Net;

namespace LMAN.MenuForms.Setup.LAN.ServerRecords {
    public class AddNewSourceForm : System.Windows.Forms.Form {
        public AddNewSourceForm() {
            InitializeComponent();

            // The brand combo is sorted, so brands show alphabetically whatever the key order. The
            // selected text is later used as a key back into BrandList, so it must stay the
            // unchanged key.
            foreach (var b in Configurations.con.BrandList)
            {
                brandNameCombo.Items.Add(b.Key);
            }
            // These run after InitializeComponent, so the translated texts replace the English
            // defaults set there.
            Text = MLangHelper.GetTranslate("AddNewSourceForm_formText");
            sourceNameLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn1");
            sourceDescriptionLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn2");
            sourceIPAddressLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn3");
            sourcePortNumberLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn4");
            sourceMacAddressLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn5");
            sourceBrandNameLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn6");
            sourceModelNameLabel.Text = MLangHelper.GetTranslate("SourceForm_listColumn7");
            addNewSourceButton.Text = MLangHelper.GetTranslate("AddNewSourceForm_addNewSourceButton");
        }
        #region Main

        /// <summary>
        /// Raised once per successful add, just before the form closes. With no subscriber the
        /// values are dropped, since the call uses a null-conditional invoke.
        /// </summary>
        public event EventHandler<string[]> AddNewSourceEvent;

        #endregion

        #region Events

        private void addNewSourceButton_Click(object sender, EventArgs e) {
            // Every field is required, and a name or description of spaces counts as empty. The MAC
            // box uses ExcludePromptAndLiterals, so an untouched mask yields empty text, and a
            // partly filled mask is refused too. The port box is disabled but preset, so its
            // default still passes this check.
            if (String.IsNullOrWhiteSpace(sourceNameText.Text) || String.IsNullOrWhiteSpace(sourceDescriptionText.Text) || String.IsNullOrEmpty(sourceIPAddressText.Text) || String.IsNullOrEmpty(sourcePortNumberText.Text) || String.IsNullOrEmpty(macAddressText.Text) || !macAddressText.MaskCompleted || String.IsNullOrEmpty(brandNameCombo.Text) || String.IsNullOrEmpty(modelNameCombo.Text)) {
                MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_emptyError"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_emptyError"));
                return;
            } else if (sourceNameText.Text.Length > 50) {
                MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_sourceNameLengthError"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_sourceNameLengthError"));
                return;
            } else if (sourceDescriptionText.Text.Length > 200) {
                MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_sourceDescNameLengthError"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_sourceDescNameLengthError"));
                return;
            } else if (IPAddress.TryParse(sourceIPAddressText.Text, out _) == false) {
                MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_ipAddressNotValid"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_ipAddressNotValid"));
                return;
            } else {
                int PortAsInt = 0;

                try {
                    // Convert.ToInt32 throws on non-numeric text and on values beyond the Int32
                    // range. Both land in the catch and get the same invalid-port message as an
                    // out-of-range port.
                    PortAsInt = Convert.ToInt32(sourcePortNumberText.Text);
                } catch {
                    MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_invalidSourcePort"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_invalidSourcePort"));
                    return;
                }

                // Valid ports are 1 to 65535: "0" and "65536" are refused, and the preset "514"
                // passes.
                if (PortAsInt <= 0 || PortAsInt >= 65536) {
                    MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_invalidSourcePort"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_invalidSourcePort"));
                    return;
                } else {
                    // The duplicate test compares the trimmed names and IPs as exact, case-sensitive
                    // strings.
                    // The first existing source matching either one stops the add, and a name
                    // clash is reported before an IP clash.
                    foreach (IPAndPort prm in Configurations.con.SourcesToListen) {
                        if (String.Equals(prm.ServerName, sourceNameText.Text.Trim())) {
                            MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_sourceNameAlreadyUsing"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_sourceNameAlreadyUsing"));
                            return;
                        } else if (String.Equals(prm.IPAddress, sourceIPAddressText.Text.Trim())) {
                            MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_sourceIpAlreadyUsing"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_sourceIpAlreadyUsing"));
                            return;
                        }
                    }
                    // Only the two interface ports are excluded, so a new source may share its
                    // port with existing sources. With the box fixed at 514, every source added
                    // here gets that port.
                    if (Configurations.con.UIServer.Port == PortAsInt || Configurations.con.UIClient.Port == PortAsInt) {
                        MessageBox.Show(this, MLangHelper.GetTranslate("AddNewSourceForm_portUsingViaInterface"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        Helper.LogIt(MLangHelper.GetTranslate("AddNewSourceForm_portUsingViaInterface"));
                        return;
                    } else {
                        // The array order is name, description, IP, port, MAC, brand, model, and
                        // subscribers index into it by position. The trimmed values are sent; the
                        // length checks above used the untrimmed text.
                        AddNewSourceEvent?.Invoke(this, new string[] { sourceNameText.Text.Trim(), sourceDescriptionText.Text.Trim(), sourceIPAddressText.Text.Trim(), sourcePortNumberText.Text.Trim(), macAddressText.Text.Trim(), brandNameCombo.Text.Trim(), modelNameCombo.Text.Trim() });
                        // The event runs before Close, so subscribers see the form still open. If
                        // a handler throws, Close is not reached.
                        this.Close();
                    }
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees each key press before the focused control. While the
        /// MAC box has focus, characters that Helper.CheckMACAddressChar rejects are marked handled
        /// and never reach the mask.
        /// </summary>
        private void AddNewSourceForm_KeyPress(object sender, KeyPressEventArgs e) {
            if (macAddressText.Focused) {
                if (Helper.CheckMACAddressChar(e.KeyChar) == false) {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Clearing the models first drops the previous brand's list and its selection. After a
        /// brand change the model text is therefore empty, and the add check demands a new pick.
        /// </summary>
        private void brandNameCombo_SelectedIndexChanged(object sender, EventArgs e) {
            var brandName = brandNameCombo.SelectedItem.ToString();
            modelNameCombo.Enabled = true;
            modelNameCombo.Items.Clear();

            foreach (var model in Configurations.con.BrandList[brandName])
            {
                modelNameCombo.Items.Add(model);
            }
        }

        #endregion

        /// <summary>
        /// When called from Dispose rather than the finalizer, the component container is released
        /// before the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The MAC mask takes six pairs of letters or digits, upper-casing each, with spaces as
        /// prompts. Because literals and prompts are left out of Text, typing aabbccddeeff yields
        /// AABBCCDDEEFF with no colons. The port box is disabled with 514 preset, and both combos
        /// are drop-down lists, so only listed brands and models can be chosen. The model list
        /// stays disabled until a brand is picked.
        /// </summary>
        private void InitializeComponent() {
            sourceNameLabel = new Label();
            sourceNameText = new TextBox();
            sourceDescriptionLabel = new Label();
            sourceIPAddressLabel = new Label();
            sourcePortNumberLabel = new Label();
            sourceDescriptionText = new TextBox();
            sourceIPAddressText = new TextBox();
            sourcePortNumberText = new TextBox();
            addNewSourceButton = new Button();
            sourceMacAddressLabel = new Label();
            brandNameCombo = new ComboBox();
            sourceBrandNameLabel = new Label();
            sourceModelNameLabel = new Label();
            macAddressText = new MaskedTextBox();
            modelNameCombo = new ComboBox();
            SuspendLayout();



            sourceNameLabel.AutoSize = true;
            sourceNameLabel.Location = new Point(12, 9);
            sourceNameLabel.Name = "sourceNameLabel";
            sourceNameLabel.Size = new Size(74, 13);
            sourceNameLabel.TabIndex = 0;
            sourceNameLabel.Text = "Source Name";

            sourceNameText.Location = new Point(153, 6);
            sourceNameText.Name = "sourceNameText";
            sourceNameText.Size = new Size(227, 22);
            sourceNameText.TabIndex = 1;

            sourceDescriptionLabel.AutoSize = true;
            sourceDescriptionLabel.Location = new Point(12, 42);
            sourceDescriptionLabel.Name = "sourceDescriptionLabel";
            sourceDescriptionLabel.Size = new Size(104, 13);
            sourceDescriptionLabel.TabIndex = 2;
            sourceDescriptionLabel.Text = "Source Description";

            sourceIPAddressLabel.AutoSize = true;
            sourceIPAddressLabel.Location = new Point(12, 97);
            sourceIPAddressLabel.Name = "sourceIPAddressLabel";
            sourceIPAddressLabel.Size = new Size(98, 13);
            sourceIPAddressLabel.TabIndex = 3;
            sourceIPAddressLabel.Text = "Source IP Address";

            sourcePortNumberLabel.AutoSize = true;
            sourcePortNumberLabel.Location = new Point(12, 130);
            sourcePortNumberLabel.Name = "sourcePortNumberLabel";
            sourcePortNumberLabel.Size = new Size(110, 13);
            sourcePortNumberLabel.TabIndex = 4;
            sourcePortNumberLabel.Text = "Source Port Number";

            sourceDescriptionText.Location = new Point(153, 39);
            sourceDescriptionText.Multiline = true;
            sourceDescriptionText.Name = "sourceDescriptionText";
            sourceDescriptionText.Size = new Size(227, 42);
            sourceDescriptionText.TabIndex = 2;

            sourceIPAddressText.Location = new Point(153, 94);
            sourceIPAddressText.Name = "sourceIPAddressText";
            sourceIPAddressText.Size = new Size(227, 22);
            sourceIPAddressText.TabIndex = 3;

            sourcePortNumberText.Enabled = false;
            sourcePortNumberText.Location = new Point(153, 127);
            sourcePortNumberText.Name = "sourcePortNumberText";
            sourcePortNumberText.Size = new Size(227, 22);
            sourcePortNumberText.TabIndex = 4;
            sourcePortNumberText.Text = "514";

            addNewSourceButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            addNewSourceButton.Location = new Point(276, 258);
            addNewSourceButton.Name = "addNewSourceButton";
            addNewSourceButton.Size = new Size(104, 23);
            addNewSourceButton.TabIndex = 7;
            addNewSourceButton.Text = "Add New Source";
            addNewSourceButton.UseVisualStyleBackColor = true;
            addNewSourceButton.Click += addNewSourceButton_Click;

            sourceMacAddressLabel.AutoSize = true;
            sourceMacAddressLabel.Location = new Point(12, 163);
            sourceMacAddressLabel.Name = "sourceMacAddressLabel";
            sourceMacAddressLabel.Size = new Size(75, 13);
            sourceMacAddressLabel.TabIndex = 10;
            sourceMacAddressLabel.Text = "MAC Address";

            brandNameCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            brandNameCombo.FormattingEnabled = true;
            brandNameCombo.Location = new Point(153, 193);
            brandNameCombo.MaxDropDownItems = 4;
            brandNameCombo.Name = "brandNameCombo";
            brandNameCombo.Size = new Size(227, 21);
            brandNameCombo.Sorted = true;
            brandNameCombo.TabIndex = 5;
            brandNameCombo.SelectedIndexChanged += brandNameCombo_SelectedIndexChanged;

            sourceBrandNameLabel.AutoSize = true;
            sourceBrandNameLabel.Location = new Point(12, 196);
            sourceBrandNameLabel.Name = "sourceBrandNameLabel";
            sourceBrandNameLabel.Size = new Size(69, 13);
            sourceBrandNameLabel.TabIndex = 12;
            sourceBrandNameLabel.Text = "Brand Name";

            sourceModelNameLabel.AutoSize = true;
            sourceModelNameLabel.Location = new Point(12, 229);
            sourceModelNameLabel.Name = "sourceModelNameLabel";
            sourceModelNameLabel.Size = new Size(72, 13);
            sourceModelNameLabel.TabIndex = 14;
            sourceModelNameLabel.Text = "Model Name";

            macAddressText.CutCopyMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            macAddressText.Location = new Point(153, 160);
            macAddressText.Mask = ">A>A:>A>A:>A>A:>A>A:>A>A:>A>A";
            macAddressText.Name = "macAddressText";
            macAddressText.PromptChar = ' ';
            macAddressText.Size = new Size(227, 22);
            macAddressText.TabIndex = 4;
            macAddressText.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;

            modelNameCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            modelNameCombo.Enabled = false;
            modelNameCombo.FormattingEnabled = true;
            modelNameCombo.Location = new Point(153, 228);
            modelNameCombo.MaxDropDownItems = 4;
            modelNameCombo.Name = "modelNameCombo";
            modelNameCombo.Size = new Size(227, 21);
            modelNameCombo.Sorted = true;
            modelNameCombo.TabIndex = 6;

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(395, 293);
            Controls.Add(modelNameCombo);
            Controls.Add(macAddressText);
            Controls.Add(sourceModelNameLabel);
            Controls.Add(sourceBrandNameLabel);
            Controls.Add(brandNameCombo);
            Controls.Add(sourceMacAddressLabel);
            Controls.Add(addNewSourceButton);
            Controls.Add(sourcePortNumberText);
            Controls.Add(sourceIPAddressText);
            Controls.Add(sourceDescriptionText);
            Controls.Add(sourcePortNumberLabel);
            Controls.Add(sourceIPAddressLabel);
            Controls.Add(sourceDescriptionLabel);
            Controls.Add(sourceNameText);
            Controls.Add(sourceNameLabel);
            Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 162);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddNewSourceForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Add New Source";
            KeyPress += AddNewSourceForm_KeyPress;
            ResumeLayout(false);
            PerformLayout();

        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label sourceNameLabel;
        private System.Windows.Forms.TextBox sourceNameText;
        private System.Windows.Forms.Label sourceDescriptionLabel;
        private System.Windows.Forms.Label sourceIPAddressLabel;
        private System.Windows.Forms.Label sourcePortNumberLabel;
        private System.Windows.Forms.TextBox sourceDescriptionText;
        private System.Windows.Forms.TextBox sourceIPAddressText;
        private System.Windows.Forms.TextBox sourcePortNumberText;
        private System.Windows.Forms.Button addNewSourceButton;
        private System.Windows.Forms.Label sourceMacAddressLabel;
        private System.Windows.Forms.ComboBox brandNameCombo;
        private System.Windows.Forms.Label sourceBrandNameLabel;
        private Label sourceModelNameLabel;
        private MaskedTextBox macAddressText;
        private ComboBox modelNameCombo;
    }
}
