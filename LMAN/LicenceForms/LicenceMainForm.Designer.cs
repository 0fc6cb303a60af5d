using System.Drawing;
using System.Windows.Forms;

namespace LMAN.LicenceForms
{
    partial class LicenceMainForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label nameLabel;
        private Label companyLabel;
        private Label emailLabel;
        private Label keyLabel;
        private TextBox nameText;
        private TextBox companyText;
        private TextBox emailText;
        private TextBox keyText;
        private Button activateButton;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.nameLabel = new Label();
            this.companyLabel = new Label();
            this.emailLabel = new Label();
            this.keyLabel = new Label();
            this.nameText = new TextBox();
            this.companyText = new TextBox();
            this.emailText = new TextBox();
            this.keyText = new TextBox();
            this.activateButton = new Button();
            this.SuspendLayout();

            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(12, 15);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Name";

            this.companyLabel.AutoSize = true;
            this.companyLabel.Location = new Point(12, 45);
            this.companyLabel.Name = "companyLabel";
            this.companyLabel.Text = "Company";

            this.emailLabel.AutoSize = true;
            this.emailLabel.Location = new Point(12, 75);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Text = "E-mail";

            this.keyLabel.AutoSize = true;
            this.keyLabel.Location = new Point(12, 105);
            this.keyLabel.Name = "keyLabel";
            this.keyLabel.Text = "Licence Key";

            this.nameText.Location = new Point(130, 12);
            this.nameText.Name = "nameText";
            this.nameText.Size = new Size(250, 20);
            this.nameText.TabIndex = 0;

            this.companyText.Location = new Point(130, 42);
            this.companyText.Name = "companyText";
            this.companyText.Size = new Size(250, 20);
            this.companyText.TabIndex = 1;

            this.emailText.Location = new Point(130, 72);
            this.emailText.Name = "emailText";
            this.emailText.Size = new Size(250, 20);
            this.emailText.TabIndex = 2;

            this.keyText.Location = new Point(130, 102);
            this.keyText.Name = "keyText";
            this.keyText.Size = new Size(250, 20);
            this.keyText.TabIndex = 3;

            this.activateButton.Location = new Point(280, 135);
            this.activateButton.Name = "activateButton";
            this.activateButton.Size = new Size(100, 23);
            this.activateButton.TabIndex = 4;
            this.activateButton.Text = "Activate";
            this.activateButton.UseVisualStyleBackColor = true;
            this.activateButton.Click += new System.EventHandler(this.activateButton_Click);

            this.AcceptButton = this.activateButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(395, 170);
            this.Controls.Add(this.activateButton);
            this.Controls.Add(this.keyText);
            this.Controls.Add(this.emailText);
            this.Controls.Add(this.companyText);
            this.Controls.Add(this.nameText);
            this.Controls.Add(this.keyLabel);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.companyLabel);
            this.Controls.Add(this.nameLabel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "LicenceMainForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "LicenceMainForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
