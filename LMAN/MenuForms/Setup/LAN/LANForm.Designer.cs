namespace LMAN.MenuForms.Setup.LAN
{
    partial class LANForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.saveButton = new System.Windows.Forms.Button();
            this.computerNameLabel = new System.Windows.Forms.Label();
            this.ipAddressLabel = new System.Windows.Forms.Label();
            this.networkMaskLabel = new System.Windows.Forms.Label();
            this.gatewayLabel = new System.Windows.Forms.Label();
            this.macAddressLabel = new System.Windows.Forms.Label();
            this.computerNameText = new System.Windows.Forms.TextBox();
            this.ipAddressText = new System.Windows.Forms.TextBox();
            this.networkMaskText = new System.Windows.Forms.TextBox();
            this.gatewayText = new System.Windows.Forms.TextBox();
            this.macAddressText = new System.Windows.Forms.TextBox();
            this.managementClientPortLabel = new System.Windows.Forms.Label();
            this.portNumberText = new System.Windows.Forms.TextBox();
            this.serverPortNumberText = new System.Windows.Forms.TextBox();
            this.managementServerPortLabel = new System.Windows.Forms.Label();
            this.statusLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Enabled = false;
            this.saveButton.Location = new System.Drawing.Point(268, 220);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 4;
            this.saveButton.Text = "Save";
            this.saveButton.UseVisualStyleBackColor = true;
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // computerNameLabel
            // 
            this.computerNameLabel.AutoSize = true;
            this.computerNameLabel.Location = new System.Drawing.Point(12, 73);
            this.computerNameLabel.Name = "computerNameLabel";
            this.computerNameLabel.Size = new System.Drawing.Size(90, 13);
            this.computerNameLabel.TabIndex = 5;
            this.computerNameLabel.Text = "Computer Name";
            // 
            // ipAddressLabel
            // 
            this.ipAddressLabel.AutoSize = true;
            this.ipAddressLabel.Location = new System.Drawing.Point(12, 103);
            this.ipAddressLabel.Name = "ipAddressLabel";
            this.ipAddressLabel.Size = new System.Drawing.Size(56, 13);
            this.ipAddressLabel.TabIndex = 6;
            this.ipAddressLabel.Text = "IPAddress";
            // 
            // networkMaskLabel
            // 
            this.networkMaskLabel.AutoSize = true;
            this.networkMaskLabel.Location = new System.Drawing.Point(12, 133);
            this.networkMaskLabel.Name = "networkMaskLabel";
            this.networkMaskLabel.Size = new System.Drawing.Size(81, 13);
            this.networkMaskLabel.TabIndex = 7;
            this.networkMaskLabel.Text = "Network Mask";
            // 
            // gatewayLabel
            // 
            this.gatewayLabel.AutoSize = true;
            this.gatewayLabel.Location = new System.Drawing.Point(12, 163);
            this.gatewayLabel.Name = "gatewayLabel";
            this.gatewayLabel.Size = new System.Drawing.Size(51, 13);
            this.gatewayLabel.TabIndex = 8;
            this.gatewayLabel.Text = "Gateway";
            // 
            // macAddressLabel
            // 
            this.macAddressLabel.AutoSize = true;
            this.macAddressLabel.Location = new System.Drawing.Point(12, 193);
            this.macAddressLabel.Name = "macAddressLabel";
            this.macAddressLabel.Size = new System.Drawing.Size(72, 13);
            this.macAddressLabel.TabIndex = 9;
            this.macAddressLabel.Text = "Mac Address";
            // 
            // computerNameText
            // 
            this.computerNameText.Location = new System.Drawing.Point(155, 70);
            this.computerNameText.Name = "computerNameText";
            this.computerNameText.ReadOnly = true;
            this.computerNameText.Size = new System.Drawing.Size(188, 22);
            this.computerNameText.TabIndex = 10;
            // 
            // ipAddressText
            // 
            this.ipAddressText.Location = new System.Drawing.Point(155, 100);
            this.ipAddressText.Name = "ipAddressText";
            this.ipAddressText.ReadOnly = true;
            this.ipAddressText.Size = new System.Drawing.Size(188, 22);
            this.ipAddressText.TabIndex = 11;
            // 
            // networkMaskText
            // 
            this.networkMaskText.Location = new System.Drawing.Point(155, 130);
            this.networkMaskText.Name = "networkMaskText";
            this.networkMaskText.ReadOnly = true;
            this.networkMaskText.Size = new System.Drawing.Size(188, 22);
            this.networkMaskText.TabIndex = 12;
            // 
            // gatewayText
            // 
            this.gatewayText.Location = new System.Drawing.Point(155, 160);
            this.gatewayText.Name = "gatewayText";
            this.gatewayText.ReadOnly = true;
            this.gatewayText.Size = new System.Drawing.Size(188, 22);
            this.gatewayText.TabIndex = 13;
            // 
            // macAddressText
            // 
            this.macAddressText.Location = new System.Drawing.Point(155, 190);
            this.macAddressText.Name = "macAddressText";
            this.macAddressText.ReadOnly = true;
            this.macAddressText.Size = new System.Drawing.Size(188, 22);
            this.macAddressText.TabIndex = 14;
            // 
            // managementClientPortLabel
            // 
            this.managementClientPortLabel.AutoSize = true;
            this.managementClientPortLabel.Location = new System.Drawing.Point(12, 13);
            this.managementClientPortLabel.Name = "managementClientPortLabel";
            this.managementClientPortLabel.Size = new System.Drawing.Size(132, 13);
            this.managementClientPortLabel.TabIndex = 0;
            this.managementClientPortLabel.Text = "Management Client Port";
            // 
            // portNumberText
            // 
            this.portNumberText.Location = new System.Drawing.Point(155, 10);
            this.portNumberText.Name = "portNumberText";
            this.portNumberText.Size = new System.Drawing.Size(188, 22);
            this.portNumberText.TabIndex = 1;
            this.portNumberText.TextChanged += new System.EventHandler(this.portNumberText_TextChanged);
            // 
            // serverPortNumberText
            // 
            this.serverPortNumberText.Location = new System.Drawing.Point(155, 40);
            this.serverPortNumberText.Name = "serverPortNumberText";
            this.serverPortNumberText.Size = new System.Drawing.Size(188, 22);
            this.serverPortNumberText.TabIndex = 16;
            this.serverPortNumberText.TextChanged += new System.EventHandler(this.serverPortNumberText_TextChanged);
            // 
            // managementServerPortLabel
            // 
            this.managementServerPortLabel.AutoSize = true;
            this.managementServerPortLabel.Location = new System.Drawing.Point(12, 43);
            this.managementServerPortLabel.Name = "managementServerPortLabel";
            this.managementServerPortLabel.Size = new System.Drawing.Size(133, 13);
            this.managementServerPortLabel.TabIndex = 15;
            this.managementServerPortLabel.Text = "Management Server Port";
            // 
            // statusLabel
            // 
            this.statusLabel.AutoSize = true;
            this.statusLabel.Location = new System.Drawing.Point(12, 225);
            this.statusLabel.MinimumSize = new System.Drawing.Size(250, 13);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(250, 13);
            this.statusLabel.TabIndex = 17;
            // 
            // LANForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 255);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.serverPortNumberText);
            this.Controls.Add(this.managementServerPortLabel);
            this.Controls.Add(this.macAddressText);
            this.Controls.Add(this.gatewayText);
            this.Controls.Add(this.networkMaskText);
            this.Controls.Add(this.ipAddressText);
            this.Controls.Add(this.computerNameText);
            this.Controls.Add(this.macAddressLabel);
            this.Controls.Add(this.gatewayLabel);
            this.Controls.Add(this.networkMaskLabel);
            this.Controls.Add(this.ipAddressLabel);
            this.Controls.Add(this.computerNameLabel);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.portNumberText);
            this.Controls.Add(this.managementClientPortLabel);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LANForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LAN Settings";
            this.Load += new System.EventHandler(this.LANForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Label computerNameLabel;
        private System.Windows.Forms.Label ipAddressLabel;
        private System.Windows.Forms.Label networkMaskLabel;
        private System.Windows.Forms.Label gatewayLabel;
        private System.Windows.Forms.Label macAddressLabel;
        private System.Windows.Forms.TextBox computerNameText;
        private System.Windows.Forms.TextBox ipAddressText;
        private System.Windows.Forms.TextBox networkMaskText;
        private System.Windows.Forms.TextBox gatewayText;
        private System.Windows.Forms.TextBox macAddressText;
        private System.Windows.Forms.Label managementClientPortLabel;
        private System.Windows.Forms.TextBox portNumberText;
        private System.Windows.Forms.TextBox serverPortNumberText;
        private System.Windows.Forms.Label managementServerPortLabel;
        private System.Windows.Forms.Label statusLabel;
    }
}
