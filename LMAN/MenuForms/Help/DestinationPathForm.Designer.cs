using System.ComponentModel;
using System.Windows.Forms;

namespace LMAN.MenuForms.Help
{
    partial class DestinationPathForm
    {
        private IContainer components;
        private TextBox pathText;
        private Button folderSelect;
        private Button saveButton;
        private Label pathLabel;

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
            this.pathText = new TextBox();
            this.folderSelect = new Button();
            this.saveButton = new Button();
            this.pathLabel = new Label();
            this.SuspendLayout();

            this.pathText.Enabled = false;
            this.pathText.Location = new System.Drawing.Point(12, 14);
            this.pathText.Name = "pathText";
            this.pathText.Size = new System.Drawing.Size(493, 20);
            this.pathText.TabIndex = 0;

            this.folderSelect.Location = new System.Drawing.Point(525, 13);
            this.folderSelect.Name = "folderSelect";
            this.folderSelect.Size = new System.Drawing.Size(105, 25);
            this.folderSelect.TabIndex = 1;
            this.folderSelect.Text = "Select";
            this.folderSelect.UseVisualStyleBackColor = true;
            this.folderSelect.Click += new System.EventHandler(this.folderSelect_Click);
            this.saveButton.Location = new System.Drawing.Point(525, 47);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(105, 25);
            this.saveButton.TabIndex = 2;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(12, 48);
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size(54, 13);
            this.pathLabel.TabIndex = 3;
            this.pathLabel.Text = "pathLabel";

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(648, 80);
            this.Controls.Add(this.pathLabel);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.folderSelect);
            this.Controls.Add(this.pathText);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "DestinationPathForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "DestinationPathForm";
            this.FormClosing += new FormClosingEventHandler(DestinationPathForm_FormClosing);
            this.Load += new System.EventHandler(DestinationPathForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
