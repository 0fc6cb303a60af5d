using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LMAN.MenuForms.Setup.LAN.ServerRecords
{
    partial class EditSelectedSourceForm
    {
        private IContainer components;
        private Button editSourceButton;
        private TextBox sourcePortNumberText;
        private TextBox sourceIPAddressText;
        private TextBox sourceDescriptionText;
        private Label sourcePortNumberLabel;
        private Label sourceIPAddressLabel;
        private Label sourceDescriptionLabel;
        private TextBox sourceNameText;
        private Label sourceNameLabel;
        private Label sourceModelNameLabel;
        private Label sourceBrandNameLabel;
        private ComboBox brandNameCombo;
        private Label sourceMacAddressLabel;
        private MaskedTextBox macAddressText;
        private ComboBox modelNameCombo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.editSourceButton = new Button();
            this.sourcePortNumberText = new TextBox();
            this.sourceIPAddressText = new TextBox();
            this.sourceDescriptionText = new TextBox();
            this.sourcePortNumberLabel = new Label();
            this.sourceIPAddressLabel = new Label();
            this.sourceDescriptionLabel = new Label();
            this.sourceNameText = new TextBox();
            this.sourceNameLabel = new Label();
            this.sourceModelNameLabel = new Label();
            this.sourceBrandNameLabel = new Label();
            this.brandNameCombo = new ComboBox();
            this.sourceMacAddressLabel = new Label();
            this.macAddressText = new MaskedTextBox();
            this.modelNameCombo = new ComboBox();
            this.SuspendLayout();

            this.editSourceButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.editSourceButton.Location = new Point(276, 258);
            this.editSourceButton.Name = "editSourceButton";
            this.editSourceButton.Size = new System.Drawing.Size(104, 23);
            this.editSourceButton.TabIndex = 7;
            this.editSourceButton.Text = "Save";
            this.editSourceButton.UseVisualStyleBackColor = true;
            this.editSourceButton.Click += new System.EventHandler(this.editSourceButton_Click);

            this.sourcePortNumberText.Enabled = false;
            this.sourcePortNumberText.Location = new Point(153, 127);
            this.sourcePortNumberText.Name = "sourcePortNumberText";
            this.sourcePortNumberText.Size = new Size(227, 22);
            this.sourcePortNumberText.TabStop = false;
            this.sourcePortNumberText.TabIndex = 4;
            this.sourcePortNumberText.Text = "514";

            this.sourceIPAddressText.Location = new Point(153, 94);
            this.sourceIPAddressText.Name = "sourceIPAddressText";
            this.sourceIPAddressText.Size = new Size(227, 22);
            this.sourceIPAddressText.TabIndex = 3;

            this.sourceDescriptionText.Location = new Point(153, 39);
            this.sourceDescriptionText.Multiline = true;
            this.sourceDescriptionText.Name = "sourceDescriptionText";
            this.sourceDescriptionText.Size = new Size(227, 42);
            this.sourceDescriptionText.TabIndex = 2;

            this.sourcePortNumberLabel.AutoSize = true;
            this.sourcePortNumberLabel.Location = new Point(12, 130);
            this.sourcePortNumberLabel.Name = "sourcePortNumberLabel";
            this.sourcePortNumberLabel.Size = new Size(110, 13);
            this.sourcePortNumberLabel.TabIndex = 13;
            this.sourcePortNumberLabel.Text = "Source Port Number";

            this.sourceIPAddressLabel.AutoSize = true;
            this.sourceIPAddressLabel.Location = new Point(12, 97);
            this.sourceIPAddressLabel.Name = "sourceIPAddressLabel";
            this.sourceIPAddressLabel.Size = new Size(98, 13);
            this.sourceIPAddressLabel.TabIndex = 12;
            this.sourceIPAddressLabel.Text = "Source IP Address";

            this.sourceDescriptionLabel.AutoSize = true;
            this.sourceDescriptionLabel.Location = new Point(12, 42);
            this.sourceDescriptionLabel.Name = "sourceDescriptionLabel";
            this.sourceDescriptionLabel.Size = new Size(104, 13);
            this.sourceDescriptionLabel.TabIndex = 11;
            this.sourceDescriptionLabel.Text = "Source Description";

            this.sourceNameText.Location = new Point(153, 6);
            this.sourceNameText.Name = "sourceNameText";
            this.sourceNameText.Size = new Size(227, 22);
            this.sourceNameText.TabIndex = 1;

            this.sourceNameLabel.AutoSize = true;
            this.sourceNameLabel.Location = new Point(12, 9);
            this.sourceNameLabel.Name = "sourceNameLabel";
            this.sourceNameLabel.Size = new Size(74, 13);
            this.sourceNameLabel.TabIndex = 9;
            this.sourceNameLabel.Text = "Source Name";

            this.sourceModelNameLabel.AutoSize = true;
            this.sourceModelNameLabel.Location = new Point(12, 229);
            this.sourceModelNameLabel.Name = "sourceModelNameLabel";
            this.sourceModelNameLabel.Size = new Size(72, 13);
            this.sourceModelNameLabel.TabIndex = 23;
            this.sourceModelNameLabel.Text = "Model Name";

            this.sourceBrandNameLabel.AutoSize = true;
            this.sourceBrandNameLabel.Location = new Point(12, 196);
            this.sourceBrandNameLabel.Name = "sourceBrandNameLabel";
            this.sourceBrandNameLabel.Size = new Size(69, 13);
            this.sourceBrandNameLabel.TabIndex = 22;
            this.sourceBrandNameLabel.Text = "Brand Name";

            this.brandNameCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.brandNameCombo.FormattingEnabled = true;
            this.brandNameCombo.Location = new System.Drawing.Point(153, 193);
            this.brandNameCombo.MaxDropDownItems = 4;
            this.brandNameCombo.Name = "brandNameCombo";
            this.brandNameCombo.Size = new System.Drawing.Size(227, 21);
            this.brandNameCombo.TabIndex = 5;
            this.brandNameCombo.SelectedIndexChanged += new System.EventHandler(brandNameCombo_SelectedIndexChanged);

            this.sourceMacAddressLabel.AutoSize = true;
            this.sourceMacAddressLabel.Location = new Point(12, 163);
            this.sourceMacAddressLabel.Name = "sourceMacAddressLabel";
            this.sourceMacAddressLabel.Size = new Size(75, 13);
            this.sourceMacAddressLabel.TabIndex = 21;
            this.sourceMacAddressLabel.Text = "MAC Address";

            this.macAddressText.Location = new Point(153, 160);
            this.macAddressText.Mask = ">A>A:>A>A:>A>A:>A>A:>A>A:>A>A";
            this.macAddressText.Name = "macAddressText";
            this.macAddressText.PromptChar = ' ';
            this.macAddressText.Size = new Size(227, 22);
            this.macAddressText.TabIndex = 4;
            this.macAddressText.TextMaskFormat = MaskFormat.IncludePrompt;

            this.modelNameCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.modelNameCombo.FormattingEnabled = true;
            this.modelNameCombo.Location = new System.Drawing.Point(153, 229);
            this.modelNameCombo.MaxDropDownItems = 4;
            this.modelNameCombo.Name = "modelNameCombo";
            this.modelNameCombo.Size = new System.Drawing.Size(227, 21);
            this.modelNameCombo.TabIndex = 6;
            
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(395, 293);
            this.Controls.Add(this.modelNameCombo);
            this.Controls.Add(this.macAddressText);
            this.Controls.Add(this.sourceModelNameLabel);
            this.Controls.Add(this.sourceBrandNameLabel);
            this.Controls.Add(this.brandNameCombo);
            this.Controls.Add(this.sourceMacAddressLabel);
            this.Controls.Add(this.editSourceButton);
            this.Controls.Add(this.sourcePortNumberText);
            this.Controls.Add(this.sourceIPAddressText);
            this.Controls.Add(this.sourceDescriptionText);
            this.Controls.Add(this.sourcePortNumberLabel);
            this.Controls.Add(this.sourceIPAddressLabel);
            this.Controls.Add(this.sourceDescriptionLabel);
            this.Controls.Add(this.sourceNameText);
            this.Controls.Add(this.sourceNameLabel);
            this.Font = new Font("Segoe UI", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 162);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "EditSelectedSourceForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Edit Selected Source";
            this.KeyPress += new KeyPressEventHandler(EditSelectedSourceForm_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
