/*
 * Runs the main log monitor window. It loads the configuration, listens on a UDP receiver for
 * syslog and audit messages, and puts each syslog line at the top of a list that is capped at 1001
 * rows. A start/stop toggle, driven by the static Helper.isStarted flag, sends client connect,
 * disconnect and 10-second heartbeat messages to the configured UI server. Load runs the splash,
 * licence and login dialogs and then starts a 10-minute check timer; Shown builds the receiver
 * afterwards, so udpForClient stays null until Shown has run. Status warnings go to one label,
 * whose Tag holds the GUIErrors code that later decides whether the warning is cleared.
 */
using LMAN.GUIHelpers;
using LMANHelper;
using LMANHelper.MultiLanguageHelper;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;
using LMAN.LicenceForms;
using LMANService.LogWorker;
using LMANService.Parser;
using LMAN.MenuForms.Setup;
using LMAN.MenuForms.UserSettings;

namespace LMAN
{
    public partial class SimpleBoard : Form
    {
        /// <summary>
        /// Public and static, so other code can set it; this form only reads it, in CheckForm,
        /// where false triggers the licence lock.
        /// </summary>
        public static bool check = true;

        /// <summary>
        /// Used only in SimpleBoard_Load to decrypt Configurations.con.AppStatus before it is
        /// compared with "1".
        /// </summary>
        private Security sec = new Security();
        private String serverName = "";
        /// <summary>
        /// 10000 ms, so one heartbeat every 10 seconds. It is configured in Shown but is enabled
        /// only by StartAction and disabled by StopAction.
        /// </summary>
        private System.Timers.Timer heartBeatTimer = new System.Timers.Timer(10000);
        /// <summary>
        /// 86400000 ms, which is 24 hours. It repeats the same checks as checkTimer and is stopped
        /// by CheckForm when the licence lock is shown.
        /// </summary>
        private System.Timers.Timer checkTimerDay = new System.Timers.Timer(86400000);
        /// <summary>
        /// 600000 ms, which is 10 minutes. CheckTimer_Elapsed disables it after its first tick, so
        /// it runs the checks once and then leaves them to checkTimerDay.
        /// </summary>
        private System.Timers.Timer checkTimer = new System.Timers.Timer(600000);

        public SimpleBoard()
        {
            // Set before the window appears. Shown resets it to false, so the form stays on top
            // only while it is first being shown.
            TopMost = true;
            InitializeComponent();
            // Must follow InitializeComponent, because it writes into the menu items and list
            // columns that InitializeComponent creates.
            TranslateUI();
        }

        /// <summary>
        /// Reads every visible caption again through MLangHelper, so calling it at any time
        /// reflects the current language.
        /// </summary>
        private void TranslateUI()
        {
            // The button text follows the live start state: "stop" while Helper.isStarted is true,
            // otherwise "start".
            startStopButton.Text = MLangHelper.GetTranslate(Helper.isStarted ? "stop" : "start");
            applicationToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_setup");
            lanToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_lan");
            sourceToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_source");
            userSettingsToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_userSettings");
            exitToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_exit");
            lMANServiceToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_lmanServiceMenu");
            this.lmanserviceStatusToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_serviceStatus");
            restartLMANServiceToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_restartService");
            startLMANServiceToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_startService");
            stopLMANServiceToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_stopService");
            helpToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_help");
            aboutToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_about");
            // The indices 0 to 4 follow the column order given to listView1 (system time, router
            // time, level, type, message).
            listView1.Columns[0].Text = MLangHelper.GetTranslate("SimpleBoard_columns_SystemTime");
            listView1.Columns[1].Text = MLangHelper.GetTranslate("SimpleBoard_columns_RouterTime");
            listView1.Columns[2].Text = MLangHelper.GetTranslate("SimpleBoard_columns_Level");
            listView1.Columns[3].Text = MLangHelper.GetTranslate("SimpleBoard_columns_Type");
            listView1.Columns[4].Text = MLangHelper.GetTranslate("SimpleBoard_columns_Message");

            destinationPathToolStripMenuItem.Text = MLangHelper.GetTranslate("Simpleboard_Destinationpath");
            helperToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_help");
            archiveDestinationToolStripMenuItem.Text = MLangHelper.GetTranslate("MenuForm_ArchiveLocationOpen");
            licenceInfoToolStripMenuItem.Text = MLangHelper.GetTranslate("LicenceInfoForm_LicenceInfo");
            toolStripMesaj.Text = MLangHelper.GetTranslate("SimpleBoard_ToolStripMessage");
            screenLockedToolStripMenuItem.Text = MLangHelper.GetTranslate("SimpleBoard_SecreenLocked");
            startupSettingToolStripMenuItem.Text = MLangHelper.GetTranslate("StartupForm_Setting");
        }

        /// <summary>
        /// Runs after SimpleBoard_Load, so the splash, licence and login dialogs have already
        /// closed when the receiver is built here.
        /// </summary>
        private void SimpleBoard_Shown(object sender, EventArgs e)
        {
            // Configuration is read from file only when no database file name is loaded yet, so an
            // earlier load is not repeated.
            if (String.IsNullOrEmpty(Configurations.con.DatabaseFileName))
            {
                Configurations.ReadConfigParametersFromFile();
            }

            serverName = Configurations.con.UIClient.ServerName;



            // With zero sources a warning is shown and tagged NoSourceFind.
            // Source_SaveButtonClicked and StartAction look for that tag to clear it.
            if (Configurations.con.SourcesToListen.Count <= 0)
            {
                ChangeStatusLabelInvoker(SystemIcons.Warning, MLangHelper.GetTranslate("NoSourceFound"), GUIErrors.NoSourceFind);
            }

            // The receiver is bound to the UIClient settings. All its events are raised off the UI
            // thread, so their handlers marshal back with Invoke.
            udpForClient = new UdpReceiver(Configurations.con.UIClient, ReceiverTypes.MultipleReceiver);
            udpForClient.SyslogMessageReceived += UdpForClient_SyslogMessageReceived;
            udpForClient.ServerConnectMessageReceived += UdpForClient_ServerConnectMessageReceived;
            udpForClient.ServerDisconnectMessageReceived += UdpForClient_ServerDisconnectMessageReceived;
            udpForClient.AuditMessageReceived += UdpForClient_AuditMessageReceived;

            udpForClient.StartReceive();

            // Only the handler and AutoReset are set here; the heartbeat does not run until
            // StartAction enables it.
            heartBeatTimer.Elapsed += new ElapsedEventHandler(HeartBeatTimer_Elapsed);
            heartBeatTimer.AutoReset = true;
            TopMost = false;

            checkTimer.Elapsed += CheckTimer_Elapsed;
            checkTimer.AutoReset = true;
            checkTimer.Enabled = true;

            checkTimerDay.Elapsed += CheckTimerDay_Elapsed;
            checkTimerDay.AutoReset = true;
            checkTimerDay.Enabled = true;

            // Auto-start goes through the button's click handler, so it starts only if
            // Helper.isStarted is still false; otherwise the same click would stop.
            if (Configurations.con.StartupStatus && Configurations.con.SourcesToListen.Count > 0)
            {
                startStopButton.PerformClick();
            }
        }

        /// <summary>
        /// Runs on a timer thread. The checks go to a Task, so the timer thread is not held while
        /// AppCheckAll works.
        /// </summary>
        private void CheckTimerDay_Elapsed(object sender, ElapsedEventArgs e)
        {

            Task t = new Task(() =>
            {
                AppCheck.AppCheckAll();
                CheckForm();
            }
            );
            t.Start();
        }

        /// <summary>
        /// First and only tick of the 10-minute timer: it runs the checks, disables itself and
        /// starts the daily timer for all later checks.
        /// </summary>
        private void CheckTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Task t = new Task(() =>
            {
                AppCheck.AppCheckAll();
                CheckForm();
            }
            );
            t.Start();
            checkTimer.Enabled = false;
            checkTimerDay.Start();
        }

        /// <summary>
        /// Callers must be off the UI thread, because the whole body sits inside the InvokeRequired
        /// branch. Both timer tasks meet that rule.
        /// </summary>
        private void CheckForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    // When check is false, the service and the client session are stopped and
                    // daily checks end before the licence form blocks modally.
                    if (check == false)
                    {
                        Helper.stopService("LMANService");
                        StopAction();
                        checkTimerDay.Stop();
                        LicenceMainForm r = new LicenceMainForm();
                        r.ShowInTaskbar = false;
                        r.TopLevel = true;
                        r.BringToFront();
                        r.ShowDialog();
                    }
                }));
            }
        }

        /// <summary>
        /// Only messages whose byte at index 5 equals 0x01 go on to the MAC confirmation parser. A
        /// message shorter than 6 bytes makes the index throw.
        /// </summary>
        private void UdpForClient_AuditMessageReceived(object sender, byte[] e)
        {
            if (e[5] == 0x01)
            {
                AuditMessageMACConfirmation(e);
            }
        }

        /// <summary>
        /// Each parsed entry that contains "false" (in any case) counts as a failed confirmation.
        /// Its text before the first "|" is matched against source MAC addresses.
        /// </summary>
        private void AuditMessageMACConfirmation(byte[] rawData)
        {
            try
            {
                List<String> result = udpForClient.parser.Parse_MACConfirmation(rawData);
                if (result != null)
                {
                    bool showWarning = false;
                    foreach (String res in result)
                    {
                        // The first failing entry decides the result; the break below skips any
                        // later entries.
                        if (res.ToLower().Contains("false"))
                        {
                            showWarning = true;

                            String[] splitted = res.Split(new String[] { "|" }, StringSplitOptions.None);
                            foreach (ConfigParameters.IPAndPort item in Configurations.con.SourcesToListen)
                            {
                                // The comparison is trimmed and case-insensitive, so "AA:BB "
                                // matches "aa:bb". A failure that matches no source sets
                                // showWarning but leaves the label unchanged.
                                if (item.MACAddress.Trim().ToLower() == splitted[0].Trim().ToLower())
                                {
                                    ChangeStatusLabelInvoker(SystemIcons.Warning, MLangHelper.GetTranslate("MACAddressNotConfirm") + splitted[0], GUIErrors.MACAddressWarning);
                                }
                            }
                            break;
                        }
                    }
                    // When every entry passed, only a MAC warning is removed; warnings with other
                    // tags, such as NoSourceFind, stay on the label.
                    if (!showWarning)
                    {
                        if (!string.IsNullOrWhiteSpace(this.serviceStatusLabel.Text))
                        {
                            if (this.serviceStatusLabel.Tag.ToString() == GUIErrors.MACAddressWarning.ToString())
                            {
                                clearServiceStatusLabel();
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                // Any parsing or label failure is logged and swallowed, so a malformed audit
                // message does not reach the receiver's thread.
                Helper.LogIt(ex.ToString());
            }

        }

        /// <summary>
        /// Runs on a pool thread every 10 seconds while enabled. It sends straight through the
        /// receiver without touching any controls.
        /// </summary>
        private void HeartBeatTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            udpForClient.SendHeartBeatMessage(Configurations.con.UIServer);
        }

        private void UdpForClient_SyslogMessageReceived(object sender, StandartSyslog e)
        {
            // Invoke blocks the receiver's thread until the row is added on the UI thread, so rows
            // keep their arrival order.
            listView1.Invoke(new MethodInvoker(delegate ()
            {
                // The field order matches the five columns, with the newest row inserted at index
                // 0.
                String[] row = { e.SystemDateTime, e.RouterDateTime, e.Level, e.Type, e.Message };
                listView1.Items.Insert(0, new ListViewItem(row));
                MessageCount++;

                // The list keeps 1001 rows. For example, the 1002nd message makes the count 1002,
                // and the oldest row, at index 1001, is removed.
                if (listView1.Items.Count > 1001)
                {
                    listView1.Items.RemoveAt(1001);
                }
                // The counter shows every message received since launch, not the rows kept, so it
                // keeps rising after rows start being removed.
                toolStripMessageCount.Text = MessageCount.ToString();
            }
            ));
        }

        private UdpReceiver udpForClient;

        private void UdpForClient_ServerDisconnectMessageReceived(object sender, EventArgs e)
        {
        }

        private void UdpForClient_ServerConnectMessageReceived(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Counts syslog messages since the window opened; it is changed only on the UI thread
        /// inside the syslog handler.
        /// </summary>
        long MessageCount;

        private void SimpleBoard_Load(object sender, EventArgs e)
        {
            // The splash is modal, so the licence and login checks below wait until it closes.
            // Splash_FormClosed then brings this form forward.
            splash s = new splash();
            s.FormClosed += Splash_FormClosed;
            s.ShowDialog();

            // The licence form opens only when the email, key or app status is empty and the
            // decrypted status is not "1".
            if (String.IsNullOrEmpty(Configurations.con.Email) ||
                String.IsNullOrEmpty(Configurations.con.Key) || String.IsNullOrEmpty(Configurations.con.AppStatus))
            {
                if (sec.DecryptStr(Configurations.con.AppStatus) != "1")
                {
                    LicenceMainForm lcmf = new LicenceMainForm();
                    lcmf.ShowDialog();
                }
            }
            // The password login is shown only when the startup setting is off.
            if (!Configurations.con.StartupStatus)
            {
                LoginWithPassword loginForm = new LoginWithPassword();
                loginForm.ShowDialog();
            }
            
            // Load always runs before Shown, so the 10-minute check is counting before the
            // receiver exists.
            checkTimer.Start();

        }
        private void Splash_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.BringToFront();
        }
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LMAN.MenuForms.About.AboutForm af = new LMAN.MenuForms.About.AboutForm();
            af.ShowDialog();
        }

        private void lanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LMAN.MenuForms.Setup.LAN.LANForm lf = new MenuForms.Setup.LAN.LANForm();
            lf.ShowDialog();
        }

        private void sourceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LMAN.MenuForms.Setup.SourceForm sf = new MenuForms.Setup.SourceForm();
            sf.SaveButtonClicked += Source_SaveButtonClicked;
            sf.ShowDialog();
        }

        /// <summary>
        /// Raised by the source form on save. With no sources the session stops and the warning
        /// returns; otherwise a shown NoSourceFind warning is cleared and the session restarts.
        /// </summary>
        private void Source_SaveButtonClicked(object sender, EventArgs e)
        {
            if (Configurations.con.SourcesToListen.Count <= 0)
            {
                StopAction();
                ChangeStatusLabelInvoker(SystemIcons.Warning, MLangHelper.GetTranslate("NoSourceFound"), GUIErrors.NoSourceFind);

            }
            else
            {
                // Text is checked before Tag, because clearServiceStatusLabel empties the text but
                // leaves the old Tag in place.
                if (!string.IsNullOrWhiteSpace(this.serviceStatusLabel.Text))
                {
                    if (this.serviceStatusLabel.Tag.ToString() == GUIErrors.NoSourceFind.ToString())
                    {
                        clearServiceStatusLabel();
                        StopAction();
                        // Example: launched with zero sources, so the warning is shown. The user
                        // adds one and saves, so the warning clears and StopAction then
                        // StartAction run.
                        StartAction();
                    }
                }
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Only when the service is installed: it stops the heartbeat, tells the server this client
        /// is leaving and stops the service. udpForClient is null if the form closes before Shown.
        /// </summary>
        private void SimpleBoard_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (Helper.IsLMANServiceInstalled)
            {
                heartBeatTimer.Stop();
                if (udpForClient != null)
                {
                    udpForClient.SendClientDisconnectMessage(Configurations.con.UIServer);
                }
                Helper.stopService("LMANService");
            }

        }

        /// <summary>
        /// Replaces the status with one icon, text and code. The icon is reduced to 16x16 and
        /// converted to a bitmap; the temporary Icon is disposed by the using block.
        /// </summary>
        private void ChangeStatusLabel(System.Drawing.Icon icon, String text, GUIErrors errorCode)
        {
            // The bitmap drawn for the previous status is released once it is replaced.
            Image previous = this.serviceStatusLabel.Image;
            clearServiceStatusLabel();
            if (icon == null)
            {
                this.serviceStatusLabel.Image = null;
            }
            else
            {
                Bitmap image;
                using (Icon small = new Icon(icon, 16, 16))
                    image = small.ToBitmap();
                this.serviceStatusLabel.ImageAlign = ContentAlignment.MiddleLeft;
                this.serviceStatusLabel.Image = image;
            }

            this.serviceStatusLabel.TextAlign = ContentAlignment.MiddleRight;
            this.serviceStatusLabel.Text = text;
            // The error code is kept in Tag, where other methods read it through ToString to
            // decide which warning they may clear.
            this.serviceStatusLabel.Tag = errorCode;
            previous?.Dispose();
        }

        /// <summary>
        /// Receiver and timer threads call this one, and it forwards to the UI thread when needed.
        /// On the UI thread it calls ChangeStatusLabel directly.
        /// </summary>
        private void ChangeStatusLabelInvoker(System.Drawing.Icon icon, String text, GUIErrors errorCode)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate ()
                {
                    ChangeStatusLabel(icon, text, errorCode);
                }
                ));
            }
            else
            {
                ChangeStatusLabel(icon, text, errorCode);
            }
        }

        /// <summary>
        /// Empties the image and text only; Tag keeps the last code, which is why every check tests
        /// Text first.
        /// </summary>
        private void clearServiceStatusLabel()
        {
            this.serviceStatusLabel.Image = null;
            this.serviceStatusLabel.Text = "";
        }

        /// <summary>
        /// Toggles on the shared Helper.isStarted flag, which StartAction and StopAction keep in
        /// step with the button text.
        /// </summary>
        private void startStopButton_Click(object sender, EventArgs e)
        {
            if (!Helper.isStarted)
            {
                //start
                StartAction();
            }
            else
            {
                //stop
                if (Helper.isStarted)
                {
                    StopAction();
                }
            }
        }

        /// <summary>
        /// The service check only shows an error; the empty-source check is the one that returns
        /// before anything starts.
        /// </summary>
        public void StartAction()
        {
            //servisin kontrolu
            if (!Helper.IsLmanServiceRunning)
                MessageBox.Show(this, MLangHelper.GetTranslate("SimpleForm_PleaseStartService"), MLangHelper.GetTranslate("Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

            if (Configurations.con.SourcesToListen.Count <= 0)
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("RecordASource"), MLangHelper.GetTranslate("EmptySourceRecord"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            //error clean
            if (!string.IsNullOrWhiteSpace(this.serviceStatusLabel.Text))
            {
                // Only a NoSourceFind warning is cleared when starting; a MAC warning stays shown.
                if (this.serviceStatusLabel.Tag.ToString() == GUIErrors.NoSourceFind.ToString())
                {
                    clearServiceStatusLabel();
                }
            }

            // The timer is started first, then the receiver; connect and heartbeat go out at once
            // so the server does not wait 10 seconds for the first one.
            heartBeatTimer.Enabled = true;
            heartBeatTimer.Start();

            udpForClient.StartReceive();
            Helper.ExecuteClientConnect();
            Helper.ExecuteHeartBeat();
            udpForClient.SendClientConnectMessage(Configurations.con.UIServer);
            udpForClient.SendHeartBeatMessage(Configurations.con.UIServer);
            startStopButton.Text = MLangHelper.GetTranslate("stop");
            // The flag is set last, so it reads true only after every start step has run without
            // throwing.
            Helper.isStarted = true;
        }

        /// <summary>
        /// Ends the heartbeat and the connection state and resets the button. The receiver is not
        /// stopped here.
        /// </summary>
        private void StopAction()
        {
            heartBeatTimer.Enabled = false;
            heartBeatTimer.Stop();
            Helper.ExecuteClientDisconnect();
            udpForClient.SendClientDisconnectMessage(Configurations.con.UIServer);
            startStopButton.Text = MLangHelper.GetTranslate("start");
            Helper.isStarted = false;
        }

        private void userSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LMAN.MenuForms.UserSettings.UserSettings userSettingsForm = new LMAN.MenuForms.UserSettings.UserSettings();
            userSettingsForm.LanguageChanged += Form_LanguageChanged;
            userSettingsForm.ShowDialog();
        }

        /// <summary>
        /// TranslateUI reapplies the texts in the new language to the controls in place, so the
        /// lines shown, the status and the start state stay.
        /// </summary>
        private void Form_LanguageChanged(object sender, EventArgs e)
        {
            //translate
            TranslateUI();
        }

        /// <summary>
        /// The service is restarted only after the user confirms with OK.
        /// </summary>
        private void restartLMANServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, MLangHelper.GetTranslate("RestartServiceQuestion"), MLangHelper.GetTranslate("RestartServiceQuestionHeader"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                Helper.RestartLMANService();
            }
        }

        /// <summary>
        /// If the service already runs, an information box is shown and nothing is started.
        /// </summary>
        private void startLMANServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Helper.IsLmanServiceRunning)
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("ServiceIsRunning"), MLangHelper.GetTranslate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;

            }
            Helper.startService("LMANService");
        }

        /// <summary>
        /// Confirmation is asked only when the service runs; a stopped service just gets an
        /// information box.
        /// </summary>
        private void stopLMANServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Helper.IsLmanServiceRunning)
            {
                if (MessageBox.Show(this, MLangHelper.GetTranslate("StopServiceQuestion"), MLangHelper.GetTranslate("StopServiceQuestionHeader"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    Helper.stopService("LMANService");
                }
            }
            else
            {
                MessageBox.Show(this, MLangHelper.GetTranslate("ServiceIsStopped"), MLangHelper.GetTranslate("Information"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
        }

        private void lmanserviceStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(this, MLangHelper.GetTranslate("ServiceStatusMes") + Helper.LMANServiceStatus.ToString(), MLangHelper.GetTranslate("ServiceStatusHeader"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void helpToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
        }

        private void destinationPathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuForms.Help.DestinationPathForm df = new MenuForms.Help.DestinationPathForm();
            df.ShowInTaskbar = false;
            df.ShowDialog();
        }

        private void licenceInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuForms.Help.LicenceInfo.LicenceInfoForm lif = new MenuForms.Help.LicenceInfo.LicenceInfoForm();
            lif.ShowInTaskbar = false;
            lif.ShowDialog();
        }

        /// <summary>
        /// Opens Explorer on the folder that contains DestinationPath, not on the path itself.
        /// </summary>
        private void archiveDestinationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("explorer.exe", Path.GetDirectoryName(Configurations.con.DestinationPath));
        }

        private void helperToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MenuForms.Help.HelpForm hf = new MenuForms.Help.HelpForm();
            hf.ShowInTaskbar = false;
            hf.ShowDialog();
        }

        /// <summary>
        /// Both branches ask the same Yes/No question and open a lock form at 70% opacity with this
        /// window's size. They differ in font size and placement.
        /// </summary>
        private void screenLockedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                DialogResult result = MessageBox.Show(MLangHelper.GetTranslate("SecreenLocked_MessageBox") + "\n" + MLangHelper.GetTranslate("SecreenLocked_MessageBoxContine"), MLangHelper.GetTranslate("SimpleBoard_SecreenLocked"), MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    LMAN.MenuForms.ScreenLocked.SecreenLockForm sl = new MenuForms.ScreenLocked.SecreenLockForm();
                    sl.Size = this.Size;
                    sl.BringToFront();
                    sl.ShowInTaskbar = false;
                    // Maximized case: 24-point text, and the lock form keeps its own default start
                    // position.
                    sl.screenLocketText.Font = new Font(sl.screenLocketText.Font.Name, 24, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold);
                    sl.Opacity = 0.7;
                    sl.ShowDialog();

                }
            }
            else {
                DialogResult result = MessageBox.Show(MLangHelper.GetTranslate("SecreenLocked_MessageBox") + "\n" + MLangHelper.GetTranslate("SecreenLocked_MessageBoxContine"), MLangHelper.GetTranslate("SimpleBoard_SecreenLocked"), MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    LMAN.MenuForms.ScreenLocked.SecreenLockForm sl = new MenuForms.ScreenLocked.SecreenLockForm();
                    sl.Size = this.Size;
                    sl.BringToFront();
                    sl.ShowInTaskbar = false;
                    sl.screenLocketText.Font = new Font(sl.screenLocketText.Font.Name, 14, System.Drawing.FontStyle.Underline | System.Drawing.FontStyle.Bold);
                    sl.Opacity = 0.7;
                    sl.StartPosition = FormStartPosition.Manual;
                    // Centres the lock form on this window. Example: window at (100,50), 800x600;
                    // sl is the same size, so X = 400-400+100 = 100 and Y = 300-300+50 = 50.
                    sl.Location = new Point(this.Width / 2 - sl.Width / 2 + this.Location.X, this.Height / 2 - sl.Height / 2 + this.Location.Y);
                    sl.ShowDialog();

                }
            }
        }

        /// <summary>
        /// Minimizing moves the window to the tray icon with a balloon; the 500 passed to
        /// ShowBalloonTip is a timeout in milliseconds.
        /// </summary>
        private void SimpleBoard_SizeChanged(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                LmanNotifyIcon.Visible = true;
                LmanNotifyIcon.BalloonTipText = MLangHelper.GetTranslate("SimpleBoard_NotifyIconText");
                LmanNotifyIcon.ShowBalloonTip(500);
                this.ShowInTaskbar = false;
            }
        }

        /// <summary>
        /// Double-clicking the tray icon reverses the minimize: the icon is hidden, the taskbar
        /// entry returns and the window is restored to Normal.
        /// </summary>
        private void LmanNotifyIcon_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            LmanNotifyIcon.Visible = false;
            this.ShowInTaskbar = true;
            this.WindowState = FormWindowState.Normal;
            Show();
        }

        /// <summary>
        /// Opens the startup setting dialog modally; StartupStatus, which Load and Shown read, is a
        /// setting shown here.
        /// </summary>
        private void startupSettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LMAN.MenuForms.Setup.Startup.StartupForm sf = new MenuForms.Setup.Startup.StartupForm();
            sf.ShowDialog();
        }
    }
}
