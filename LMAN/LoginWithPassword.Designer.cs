using System.Drawing;
using System.Windows.Forms;

namespace LMAN
{
    partial class LoginWithPassword
    {
        private System.ComponentModel.IContainer components = null;
        private Label passwordLabel;
        private TextBox passwordText;
        private Button loginButton;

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
            this.passwordLabel = new Label();
            this.passwordText = new TextBox();
            this.loginButton = new Button();
            this.SuspendLayout();

            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new Point(12, 15);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Text = "Password";

            this.passwordText.Location = new Point(100, 12);
            this.passwordText.Name = "passwordText";
            this.passwordText.PasswordChar = '*';
            this.passwordText.Size = new Size(180, 20);
            this.passwordText.TabIndex = 0;

            this.loginButton.Location = new Point(180, 42);
            this.loginButton.Name = "loginButton";
            this.loginButton.Size = new Size(100, 23);
            this.loginButton.TabIndex = 1;
            this.loginButton.Text = "Log in";
            this.loginButton.UseVisualStyleBackColor = true;
            this.loginButton.Click += new System.EventHandler(this.loginButton_Click);

            this.AcceptButton = this.loginButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(295, 78);
            this.Controls.Add(this.loginButton);
            this.Controls.Add(this.passwordText);
            this.Controls.Add(this.passwordLabel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "LoginWithPassword";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.TopMost = true;
            this.FormClosed += new FormClosedEventHandler(this.LoginWithPassword_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
