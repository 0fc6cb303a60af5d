using System.Drawing;
using System.Windows.Forms;

namespace LMAN.MenuForms.Help
{
    partial class HelpForm
    {
        private System.ComponentModel.IContainer components = null;
        private LMAN.GUIHelpers.ReadOnlyRichTextBox helpText;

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
            this.helpText = new LMAN.GUIHelpers.ReadOnlyRichTextBox();
            this.SuspendLayout();

            this.helpText.Dock = DockStyle.Fill;
            this.helpText.Name = "helpText";
            this.helpText.TabIndex = 0;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 320);
            this.Controls.Add(this.helpText);
            this.Name = "HelpForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Help";
            this.ResumeLayout(false);
        }
    }
}
