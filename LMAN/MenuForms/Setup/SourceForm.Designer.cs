namespace LMAN.MenuForms.Setup
{
    partial class SourceForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.removeSelectedSourceButton = new System.Windows.Forms.Button();
            this.editSelectedSourceButton = new System.Windows.Forms.Button();
            this.addNewSourceButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.sourceListView = new System.Windows.Forms.ListView();
            this.serverName = new System.Windows.Forms.ColumnHeader();
            this.description = new System.Windows.Forms.ColumnHeader();
            this.serverIPAddress = new System.Windows.Forms.ColumnHeader();
            this.serverPortNumber = new System.Windows.Forms.ColumnHeader();
            this.macAddress = new System.Windows.Forms.ColumnHeader();
            this.brandName = new System.Windows.Forms.ColumnHeader();
            this.modelName = new System.Windows.Forms.ColumnHeader();
            this.syslogSourceLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // removeSelectedSourceButton
            // 
            this.removeSelectedSourceButton.Enabled = false;
            this.removeSelectedSourceButton.Location = new System.Drawing.Point(674, 9);
            this.removeSelectedSourceButton.Name = "removeSelectedSourceButton";
            this.removeSelectedSourceButton.Size = new System.Drawing.Size(146, 23);
            this.removeSelectedSourceButton.TabIndex = 13;
            this.removeSelectedSourceButton.Text = "Remove Selected Source";
            this.removeSelectedSourceButton.UseVisualStyleBackColor = true;
            this.removeSelectedSourceButton.Click += new System.EventHandler(this.removeSelectedSourceButton_Click);
            // 
            // editSelectedSourceButton
            // 
            this.editSelectedSourceButton.Enabled = false;
            this.editSelectedSourceButton.Location = new System.Drawing.Point(522, 9);
            this.editSelectedSourceButton.Name = "editSelectedSourceButton";
            this.editSelectedSourceButton.Size = new System.Drawing.Size(146, 23);
            this.editSelectedSourceButton.TabIndex = 12;
            this.editSelectedSourceButton.Text = "Edit Selected Source";
            this.editSelectedSourceButton.UseVisualStyleBackColor = true;
            this.editSelectedSourceButton.Click += new System.EventHandler(this.editSelectedSourceButton_Click);
            // 
            // addNewSourceButton
            // 
            this.addNewSourceButton.Location = new System.Drawing.Point(370, 9);
            this.addNewSourceButton.Name = "addNewSourceButton";
            this.addNewSourceButton.Size = new System.Drawing.Size(146, 23);
            this.addNewSourceButton.TabIndex = 11;
            this.addNewSourceButton.Text = "Add New Source";
            this.addNewSourceButton.UseVisualStyleBackColor = true;
            this.addNewSourceButton.Click += new System.EventHandler(this.addNewSourceButton_Click);
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(745, 206);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 10;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // sourceListView
            // 
            this.sourceListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.serverName,
            this.description,
            this.serverIPAddress,
            this.serverPortNumber,
            this.macAddress,
            this.brandName,
            this.modelName});
            this.sourceListView.FullRowSelect = true;
            this.sourceListView.GridLines = true;
            this.sourceListView.HideSelection = false;
            this.sourceListView.Location = new System.Drawing.Point(12, 38);
            this.sourceListView.MultiSelect = false;
            this.sourceListView.Name = "sourceListView";
            this.sourceListView.Size = new System.Drawing.Size(808, 162);
            this.sourceListView.TabIndex = 9;
            this.sourceListView.UseCompatibleStateImageBehavior = false;
            this.sourceListView.View = System.Windows.Forms.View.Details;
            this.sourceListView.ItemSelectionChanged += new System.Windows.Forms.ListViewItemSelectionChangedEventHandler(this.sourceListView_ItemSelectionChanged);
            // 
            // serverName
            // 
            this.serverName.Text = "Server Name";
            this.serverName.Width = 120;
            // 
            // description
            // 
            this.description.Text = "Description";
            this.description.Width = 200;
            // 
            // serverIPAddress
            // 
            this.serverIPAddress.Text = "Server IP Address";
            this.serverIPAddress.Width = 120;
            // 
            // serverPortNumber
            // 
            this.serverPortNumber.Text = "Server Port Number";
            this.serverPortNumber.Width = 110;
            // 
            // macAddress
            // 
            this.macAddress.Text = "MAC Address";
            this.macAddress.Width = 100;
            // 
            // brandName
            // 
            this.brandName.Text = "Brand";
            // 
            // modelName
            // 
            this.modelName.Text = "Model";
            // 
            // syslogSourceLabel
            // 
            this.syslogSourceLabel.AutoSize = true;
            this.syslogSourceLabel.Location = new System.Drawing.Point(13, 14);
            this.syslogSourceLabel.Name = "syslogSourceLabel";
            this.syslogSourceLabel.Size = new System.Drawing.Size(78, 13);
            this.syslogSourceLabel.TabIndex = 8;
            this.syslogSourceLabel.Text = "Syslog Source";
            // 
            // SourceForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(834, 241);
            this.Controls.Add(this.removeSelectedSourceButton);
            this.Controls.Add(this.editSelectedSourceButton);
            this.Controls.Add(this.addNewSourceButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.sourceListView);
            this.Controls.Add(this.syslogSourceLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SourceForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Source";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SourceForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button removeSelectedSourceButton;
        private System.Windows.Forms.Button editSelectedSourceButton;
        private System.Windows.Forms.Button addNewSourceButton;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.ListView sourceListView;
        private System.Windows.Forms.ColumnHeader serverName;
        private System.Windows.Forms.ColumnHeader description;
        private System.Windows.Forms.ColumnHeader serverIPAddress;
        private System.Windows.Forms.ColumnHeader serverPortNumber;
        private System.Windows.Forms.ColumnHeader macAddress;
        private System.Windows.Forms.ColumnHeader brandName;
        private System.Windows.Forms.ColumnHeader modelName;
        private System.Windows.Forms.Label syslogSourceLabel;
    }
}
