namespace LMAN
{
    partial class SimpleBoard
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleBoard));
            this.listView1 = new System.Windows.Forms.ListView();
            this.SystemTime = new System.Windows.Forms.ColumnHeader();
            this.RouterTime = new System.Windows.Forms.ColumnHeader();
            this.Level = new System.Windows.Forms.ColumnHeader();
            this.Type = new System.Windows.Forms.ColumnHeader();
            this.Message = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.applicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sourceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lMANServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lmanserviceStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.restartLMANServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startLMANServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopLMANServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.destinationPathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.archiveDestinationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.licenceInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helperToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.screenLockedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startStopButton = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.serviceStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMesaj = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripMessageCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.LmanNotifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.startupSettingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SystemTime,
            this.RouterTime,
            this.Level,
            this.Type,
            this.Message});
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 56);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(967, 395);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // SystemTime
            // 
            this.SystemTime.Text = "System Time";
            this.SystemTime.Width = 120;
            // 
            // RouterTime
            // 
            this.RouterTime.Text = "Router Time";
            this.RouterTime.Width = 120;
            // 
            // Level
            // 
            this.Level.Text = "Level";
            this.Level.Width = 120;
            // 
            // Type
            // 
            this.Type.Text = "Type";
            this.Type.Width = 120;
            // 
            // Message
            // 
            this.Message.Text = "Message";
            this.Message.Width = 300;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.applicationToolStripMenuItem,
            this.lMANServiceToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.screenLockedToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(967, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // applicationToolStripMenuItem
            // 
            this.applicationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lanToolStripMenuItem,
            this.sourceToolStripMenuItem,
            this.startupSettingToolStripMenuItem,
            this.userSettingsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.applicationToolStripMenuItem.Name = "applicationToolStripMenuItem";
            this.applicationToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S;
            this.applicationToolStripMenuItem.Size = new System.Drawing.Size(49, 20);
            this.applicationToolStripMenuItem.Text = "Setup";
            // 
            // lanToolStripMenuItem
            // 
            this.lanToolStripMenuItem.Name = "lanToolStripMenuItem";
            this.lanToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.N;
            this.lanToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.lanToolStripMenuItem.Text = "LAN";
            this.lanToolStripMenuItem.Click += new System.EventHandler(this.lanToolStripMenuItem_Click);
            // 
            // sourceToolStripMenuItem
            // 
            this.sourceToolStripMenuItem.Name = "sourceToolStripMenuItem";
            this.sourceToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.O;
            this.sourceToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.sourceToolStripMenuItem.Text = "Source";
            this.sourceToolStripMenuItem.Click += new System.EventHandler(this.sourceToolStripMenuItem_Click);
            // 
            // userSettingsToolStripMenuItem
            // 
            this.userSettingsToolStripMenuItem.Name = "userSettingsToolStripMenuItem";
            this.userSettingsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.U;
            this.userSettingsToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.userSettingsToolStripMenuItem.Text = "User Settings";
            this.userSettingsToolStripMenuItem.Click += new System.EventHandler(this.userSettingsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(185, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.E;
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // lMANServiceToolStripMenuItem
            // 
            this.lMANServiceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lmanserviceStatusToolStripMenuItem,
            this.toolStripMenuItem1,
            this.restartLMANServiceToolStripMenuItem,
            this.startLMANServiceToolStripMenuItem,
            this.stopLMANServiceToolStripMenuItem});
            this.lMANServiceToolStripMenuItem.Name = "lMANServiceToolStripMenuItem";
            this.lMANServiceToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.L;
            this.lMANServiceToolStripMenuItem.Size = new System.Drawing.Size(93, 20);
            this.lMANServiceToolStripMenuItem.Text = "LMAN Service";
            // 
            // lmanserviceStatusToolStripMenuItem
            // 
            this.lmanserviceStatusToolStripMenuItem.Name = "lmanserviceStatusToolStripMenuItem";
            this.lmanserviceStatusToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.lmanserviceStatusToolStripMenuItem.Text = "LMANService Status";
            this.lmanserviceStatusToolStripMenuItem.Click += new System.EventHandler(this.lmanserviceStatusToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(181, 6);
            // 
            // restartLMANServiceToolStripMenuItem
            // 
            this.restartLMANServiceToolStripMenuItem.Name = "restartLMANServiceToolStripMenuItem";
            this.restartLMANServiceToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.restartLMANServiceToolStripMenuItem.Text = "Restart LMANService";
            this.restartLMANServiceToolStripMenuItem.Click += new System.EventHandler(this.restartLMANServiceToolStripMenuItem_Click);
            // 
            // startLMANServiceToolStripMenuItem
            // 
            this.startLMANServiceToolStripMenuItem.Name = "startLMANServiceToolStripMenuItem";
            this.startLMANServiceToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.startLMANServiceToolStripMenuItem.Text = "Start LMANService";
            this.startLMANServiceToolStripMenuItem.Click += new System.EventHandler(this.startLMANServiceToolStripMenuItem_Click);
            // 
            // stopLMANServiceToolStripMenuItem
            // 
            this.stopLMANServiceToolStripMenuItem.Name = "stopLMANServiceToolStripMenuItem";
            this.stopLMANServiceToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.stopLMANServiceToolStripMenuItem.Text = "Stop LMANService";
            this.stopLMANServiceToolStripMenuItem.Click += new System.EventHandler(this.stopLMANServiceToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.A;
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.destinationPathToolStripMenuItem,
            this.archiveDestinationToolStripMenuItem,
            this.licenceInfoToolStripMenuItem,
            this.helperToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.H;
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click_1);
            // 
            // destinationPathToolStripMenuItem
            // 
            this.destinationPathToolStripMenuItem.Name = "destinationPathToolStripMenuItem";
            this.destinationPathToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.destinationPathToolStripMenuItem.Text = "DestinationPath";
            this.destinationPathToolStripMenuItem.Click += new System.EventHandler(this.destinationPathToolStripMenuItem_Click);
            // 
            // archiveDestinationToolStripMenuItem
            // 
            this.archiveDestinationToolStripMenuItem.Name = "archiveDestinationToolStripMenuItem";
            this.archiveDestinationToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.archiveDestinationToolStripMenuItem.Text = "ArchiveDestination";
            this.archiveDestinationToolStripMenuItem.Click += new System.EventHandler(this.archiveDestinationToolStripMenuItem_Click);
            // 
            // licenceInfoToolStripMenuItem
            // 
            this.licenceInfoToolStripMenuItem.Name = "licenceInfoToolStripMenuItem";
            this.licenceInfoToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.licenceInfoToolStripMenuItem.Text = "LicenceInfo";
            this.licenceInfoToolStripMenuItem.Click += new System.EventHandler(this.licenceInfoToolStripMenuItem_Click);
            // 
            // helperToolStripMenuItem
            // 
            this.helperToolStripMenuItem.Name = "helperToolStripMenuItem";
            this.helperToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.helperToolStripMenuItem.Text = "Helper";
            this.helperToolStripMenuItem.Click += new System.EventHandler(this.helperToolStripMenuItem_Click);
            // 
            // screenLockedToolStripMenuItem
            // 
            this.screenLockedToolStripMenuItem.Name = "screenLockedToolStripMenuItem";
            this.screenLockedToolStripMenuItem.Size = new System.Drawing.Size(92, 20);
            this.screenLockedToolStripMenuItem.Text = "ScreenLocked";
            this.screenLockedToolStripMenuItem.Click += new System.EventHandler(this.screenLockedToolStripMenuItem_Click);
            // 
            // startStopButton
            // 
            this.startStopButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.startStopButton.Location = new System.Drawing.Point(880, 27);
            this.startStopButton.Name = "startStopButton";
            this.startStopButton.Size = new System.Drawing.Size(75, 23);
            this.startStopButton.TabIndex = 2;
            this.startStopButton.Text = "START";
            this.startStopButton.UseVisualStyleBackColor = true;
            this.startStopButton.Click += new System.EventHandler(this.startStopButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.serviceStatusLabel,
            this.toolStripMesaj,
            this.toolStripMessageCount});
            this.statusStrip1.Location = new System.Drawing.Point(0, 454);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(967, 22);
            this.statusStrip1.TabIndex = 3;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // serviceStatusLabel
            // 
            this.serviceStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.serviceStatusLabel.Name = "serviceStatusLabel";
            this.serviceStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // toolStripMesaj
            // 
            this.toolStripMesaj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripMesaj.Name = "toolStripMesaj";
            this.toolStripMesaj.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.toolStripMesaj.Size = new System.Drawing.Size(909, 17);
            this.toolStripMesaj.Spring = true;
            this.toolStripMesaj.Text = "Message";
            this.toolStripMesaj.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripMessageCount
            // 
            this.toolStripMessageCount.Margin = new System.Windows.Forms.Padding(0, 3, 30, 2);
            this.toolStripMessageCount.Name = "toolStripMessageCount";
            this.toolStripMessageCount.Size = new System.Drawing.Size(13, 17);
            this.toolStripMessageCount.Text = "0";
            // 
            // LmanNotifyIcon
            // 
            this.LmanNotifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("LmanNotifyIcon.Icon")));
            this.LmanNotifyIcon.Text = "Nordvik LMAN";
            this.LmanNotifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LmanNotifyIcon_MouseDoubleClick_1);
            // 
            // startupSettingToolStripMenuItem
            // 
            this.startupSettingToolStripMenuItem.Name = "startupSettingToolStripMenuItem";
            this.startupSettingToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.T;
            this.startupSettingToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.startupSettingToolStripMenuItem.Text = "Startup Setting";
            this.startupSettingToolStripMenuItem.Click += new System.EventHandler(this.startupSettingToolStripMenuItem_Click);
            // 
            // SimpleBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(967, 476);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.startStopButton);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(828, 319);
            this.Name = "SimpleBoard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Nordvik LMAN Log Monitor - www.vendor.example";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SimpleBoard_FormClosing);
            this.Load += new System.EventHandler(this.SimpleBoard_Load);
            this.Shown += new System.EventHandler(this.SimpleBoard_Shown);
            this.SizeChanged += new System.EventHandler(this.SimpleBoard_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader SystemTime;
        private System.Windows.Forms.ColumnHeader RouterTime;
        private System.Windows.Forms.ColumnHeader Level;
        private System.Windows.Forms.ColumnHeader Type;
        private System.Windows.Forms.ColumnHeader Message;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem applicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lMANServiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem sourceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem userSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lmanserviceStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem restartLMANServiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startLMANServiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopLMANServiceToolStripMenuItem;
        private System.Windows.Forms.Button startStopButton;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel serviceStatusLabel;
        private System.Windows.Forms.ToolStripMenuItem licenceInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem archiveDestinationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helperToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem destinationPathToolStripMenuItem;
        private LMAN.GUIHelpers.ReadOnlyRichTextBox serverList;
        private System.Windows.Forms.ToolStripMenuItem screenLockedToolStripMenuItem;
        private System.Windows.Forms.NotifyIcon LmanNotifyIcon;
        private System.Windows.Forms.ToolStripStatusLabel toolStripMesaj;
        private System.Windows.Forms.ToolStripStatusLabel toolStripMessageCount;
        private System.Windows.Forms.ToolStripMenuItem startupSettingToolStripMenuItem;
    }
}
