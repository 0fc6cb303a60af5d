using System.Drawing;
using System.Windows.Forms;

namespace LMAN.MenuForms.About
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label productLabel;
        private Label versionLabel;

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
            this.productLabel = new Label();
            this.versionLabel = new Label();
            this.SuspendLayout();

            this.productLabel.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.productLabel.Location = new Point(12, 20);
            this.productLabel.Name = "productLabel";
            this.productLabel.Size = new Size(336, 25);
            this.productLabel.Text = "Nordvik LMAN Log Monitor";
            this.productLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.versionLabel.Location = new Point(12, 55);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new Size(336, 20);
            this.versionLabel.Text = "Version";
            this.versionLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(360, 95);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.productLabel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
        }
    }
}
