using System.Drawing;
using System.Windows.Forms;

namespace LMAN.MenuForms.UserSettings
{
    partial class UserSettings
    {
        private System.ComponentModel.IContainer components = null;
        private Label languageLabel;
        private ComboBox languageCombo;
        private Label currentPasswordLabel;
        private Label newPasswordLabel;
        private Label repeatPasswordLabel;
        private TextBox currentPasswordText;
        private TextBox newPasswordText;
        private TextBox repeatPasswordText;
        private Button saveButton;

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
            this.languageLabel = new Label();
            this.languageCombo = new ComboBox();
            this.currentPasswordLabel = new Label();
            this.newPasswordLabel = new Label();
            this.repeatPasswordLabel = new Label();
            this.currentPasswordText = new TextBox();
            this.newPasswordText = new TextBox();
            this.repeatPasswordText = new TextBox();
            this.saveButton = new Button();
            this.SuspendLayout();

            this.languageLabel.AutoSize = true;
            this.languageLabel.Location = new Point(12, 15);
            this.languageLabel.Name = "languageLabel";
            this.languageLabel.Text = "Language";

            this.languageCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.languageCombo.Items.AddRange(new object[] { "tr", "en" });
            this.languageCombo.Location = new Point(150, 12);
            this.languageCombo.Name = "languageCombo";
            this.languageCombo.Size = new Size(180, 21);
            this.languageCombo.TabIndex = 0;

            this.currentPasswordLabel.AutoSize = true;
            this.currentPasswordLabel.Location = new Point(12, 48);
            this.currentPasswordLabel.Name = "currentPasswordLabel";
            this.currentPasswordLabel.Text = "Current Password";

            this.newPasswordLabel.AutoSize = true;
            this.newPasswordLabel.Location = new Point(12, 78);
            this.newPasswordLabel.Name = "newPasswordLabel";
            this.newPasswordLabel.Text = "New Password";

            this.repeatPasswordLabel.AutoSize = true;
            this.repeatPasswordLabel.Location = new Point(12, 108);
            this.repeatPasswordLabel.Name = "repeatPasswordLabel";
            this.repeatPasswordLabel.Text = "Repeat New Password";

            this.currentPasswordText.Location = new Point(150, 45);
            this.currentPasswordText.Name = "currentPasswordText";
            this.currentPasswordText.PasswordChar = '*';
            this.currentPasswordText.Size = new Size(180, 20);
            this.currentPasswordText.TabIndex = 1;

            this.newPasswordText.Location = new Point(150, 75);
            this.newPasswordText.Name = "newPasswordText";
            this.newPasswordText.PasswordChar = '*';
            this.newPasswordText.Size = new Size(180, 20);
            this.newPasswordText.TabIndex = 2;

            this.repeatPasswordText.Location = new Point(150, 105);
            this.repeatPasswordText.Name = "repeatPasswordText";
            this.repeatPasswordText.PasswordChar = '*';
            this.repeatPasswordText.Size = new Size(180, 20);
            this.repeatPasswordText.TabIndex = 3;

            this.saveButton.Location = new Point(255, 138);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new Size(75, 23);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(345, 173);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.repeatPasswordText);
            this.Controls.Add(this.newPasswordText);
            this.Controls.Add(this.currentPasswordText);
            this.Controls.Add(this.repeatPasswordLabel);
            this.Controls.Add(this.newPasswordLabel);
            this.Controls.Add(this.currentPasswordLabel);
            this.Controls.Add(this.languageCombo);
            this.Controls.Add(this.languageLabel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "UserSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "UserSettings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
