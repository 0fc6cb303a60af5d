using System.Drawing;
using System.Windows.Forms;

namespace LMAN
{
    partial class splash
    {
        private System.ComponentModel.IContainer components = null;
        private Label titleLabel;
        private Label loadingLabel;
        private Timer closeTimer;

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
            this.components = new System.ComponentModel.Container();
            this.titleLabel = new Label();
            this.loadingLabel = new Label();
            this.closeTimer = new Timer(this.components);
            this.SuspendLayout();

            this.titleLabel.Font = new Font("Microsoft Sans Serif", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(162)));
            this.titleLabel.Location = new Point(12, 30);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new Size(376, 40);
            this.titleLabel.Text = "Nordvik LMAN";
            this.titleLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.loadingLabel.Location = new Point(12, 90);
            this.loadingLabel.Name = "loadingLabel";
            this.loadingLabel.Size = new Size(376, 20);
            this.loadingLabel.Text = "Loading...";
            this.loadingLabel.TextAlign = ContentAlignment.MiddleCenter;

            this.closeTimer.Interval = 1500;
            this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(400, 140);
            this.Controls.Add(this.loadingLabel);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "splash";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "splash";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.splash_Load);
            this.ResumeLayout(false);
        }
    }
}
