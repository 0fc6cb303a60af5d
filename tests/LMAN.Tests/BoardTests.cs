/*
 * Drives the main window SimpleBoard end to end: start-up through the licence form and login, live
 * syslog monitoring through the service, the MAC warning, the row cap and the periodic licence
 * check. Each test calls TestEnv.Fresh, saves what it needs through Configurations, starts the
 * service only when it needs one, and opens the board with Open. Dialogs collects the dialogs that
 * appear, and the tests compare its Seen list or newline-joined All text with the expected
 * sequence. Private controls and handlers are reached by field or method name, so renaming them in
 * SimpleBoard breaks these tests.
 */
using LMAN;
using LMAN.GUIHelpers;
using LMANHelper;
using LMANService.LogWorker;
using LMANService.Parser;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class BoardTests
{
    /// <summary>Shows the main window as Program.Main does and waits until it has been shown.</summary>
    public static SimpleBoard Open()
    {
        SimpleBoard board = new SimpleBoard();
        board.Show();
        // The board counts as ready once the private udpForClient field is non-null; the 10 s
        // limit lets a slow start pass, while a start that never sets the field fails the assert.
        Assert.True(TestEnv.Pump(() => TestEnv.Field<UdpReceiver>(board, "udpForClient") != null, 10000));
        return board;
    }

    static void SendFrom(string ip, string line, int port)
    {
        // Binding the sender to the given address makes it the datagram's source IP, and the
        // service keeps a line only when that IP belongs to a recorded source.
        using (UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), 0)))
        {
            byte[] data = Encoding.UTF8.GetBytes(line);
            client.Send(data, data.Length, "127.0.0.1", port);
        }
    }

    static ListView Rows(SimpleBoard board) => TestEnv.Field<ListView>(board, "listView1");
    static ToolStripStatusLabel Label(SimpleBoard board, string name) => TestEnv.Field<ToolStripStatusLabel>(board, name);

    [Fact]
    public void StartUp_SplashLicenceFormLogin_ThenNoSourceWarning()
    {
        TestEnv.Fresh();
        File.Delete(Configurations.ConfigFileNameAndPath);
        Configurations.con = new ConfigParameters();
        // Handles only the login form: a wrong password first, which must raise the error dialog,
        // then "admin", which a fresh config is expected to accept.
        Func<Form, bool> login = form =>
        {
            if (!(form is LoginWithPassword))
                return false;
            TestEnv.Get<TextBox>(form, "passwordText").Text = "wrong";
            TestEnv.Get<Button>(form, "loginButton").PerformClick();
            TestEnv.Get<TextBox>(form, "passwordText").Text = "admin";
            TestEnv.Get<Button>(form, "loginButton").PerformClick();
            return true;
        };
        using (Dialogs dialogs = new Dialogs("OK", login))
        {
            SimpleBoard board = Open();
            // The error comes after LoginWithPassword because the callback raises it while the
            // login form is open.
            Assert.Equal(new[] { "LicenceMainForm", "LoginWithPassword", "Error: The password is wrong." }, dialogs.Seen);
            Assert.Equal(51114, Configurations.con.UIClient.Port);
            // With no source recorded the status label carries the warning and the button stays at
            // START.
            Assert.Equal("No source has been recorded.", Label(board, "serviceStatusLabel").Text);
            Assert.Equal("START", TestEnv.Get<Button>(board, "startStopButton").Text);
            TestEnv.Close(board);

            // A new start through Program.Main shows the saved language in the main window.
            Configurations.con.Language = "tr";
            Configurations.SaveConfigParametersToFile();
            Configurations.con = new ConfigParameters();
            // Program.Main blocks in its message loop, so a Windows Forms timer ticking on that
            // loop waits for the board to be ready, reads the caption of
            // applicationToolStripMenuItem and closes the board, which lets Invoke return.
            string setup = null;
            System.Windows.Forms.Timer shown = new System.Windows.Forms.Timer { Interval = 100 };
            shown.Tick += (s, e) =>
            {
                board = Application.OpenForms.OfType<SimpleBoard>().FirstOrDefault();
                if (board == null || TestEnv.Field<UdpReceiver>(board, "udpForClient") == null)
                    return;
                shown.Stop();
                setup = TestEnv.Field<ToolStripMenuItem>(board, "applicationToolStripMenuItem").Text;
                TestEnv.Close(board);
            };
            shown.Start();
            // Main is non-public and static, hence the flags; con was reset after saving, so
            // "Kurulum" can only come from the language read back from the file.
            typeof(SimpleBoard).Assembly.GetType("LMAN.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
            Assert.Equal("Kurulum", setup);
        }
    }

    [Fact]
    public void Monitor_AutoStartShowsRecordedSourcesLinesNewestFirst_StopStopsTheFlow_CloseStopsTheService()
    {
        ConfigParameters con = TestEnv.Fresh();
        con.SourcesToListen.Add(TestEnv.Source("r1", "127.0.0.1"));
        con.SourcesToListen.Add(TestEnv.Source("r2", "127.0.0.2", "00AABBCCDDEE"));
        // StartupStatus true makes the board start monitoring as it opens, which the STOP caption
        // confirms.
        con.StartupStatus = true;
        Configurations.SaveConfigParametersToFile();
        TestEnv.StartService();
        using (Dialogs dialogs = new Dialogs())
        {
            SimpleBoard board = Open();
            Assert.Equal(new[] { "LicenceMainForm" }, dialogs.Seen);
            Assert.Equal("STOP", TestEnv.Get<Button>(board, "startStopButton").Text);
            // The service drops, without queuing, any line that arrives before it counts the
            // window as connected, so the pause gives the connection time to settle.
            Thread.Sleep(500);

            SendFrom("127.0.0.1", "<13>Dec 14 10:00:00 r1 first", 52514);
            SendFrom("127.0.0.3", "<13>Dec 14 10:00:01 r3 not recorded", 52514);
            Assert.True(TestEnv.Pump(() => Rows(board).Items.Count == 1));
            SendFrom("127.0.0.2", "<11>Dec 14 10:00:02 r2 second", 52514);
            Assert.True(TestEnv.Pump(() => Rows(board).Items.Count == 2));
            ListViewItem newest = Rows(board).Items[0];
            // PRI 11 gives severity index 11 % 8 = 3 and facility index 11 / 8 = 1, expected as
            // "Error" and "user-level messages"; the stamp carries no year, so parsing takes the
            // current one, and the message is the trimmed rest.
            Assert.Equal(new[] { DateTime.Now.Year + "-12-14 10:00:02", "Error", "user-level messages", "r2 second" }, newest.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text));
            // Newest first: r1's earlier line has moved to index 1.
            Assert.Equal("r1 first", Rows(board).Items[1].SubItems[4].Text);
            Assert.Equal("2", Label(board, "toolStripMessageCount").Text);
            // The service reports "false" for each source heard unless /proc/net/arp maps its IP
            // to the recorded MAC, and the board turns that into the warning.
            Assert.True(TestEnv.Pump(() => Label(board, "serviceStatusLabel").Text.StartsWith("MAC address not confirmed: ")));
            Assert.Equal(GUIErrors.MACAddressWarning, Label(board, "serviceStatusLabel").Tag);

            TestEnv.Get<Button>(board, "startStopButton").PerformClick();
            Assert.Equal("START", TestEnv.Get<Button>(board, "startStopButton").Text);
            Thread.Sleep(500);
            SendFrom("127.0.0.1", "<13>Dec 14 10:00:03 r1 after stop", 52514);
            // A condition that is never met keeps pumping for the whole second, giving a late row
            // time to show up before the count is checked.
            TestEnv.Pump(() => false, 1000);
            Assert.Equal(2, Rows(board).Items.Count);

            TestEnv.Close(board);
            Assert.False(Helper.IsLmanServiceRunning);
        }
    }

    [Fact]
    public void Board_MacWarningClearedByLaterConfirmation_RowsCappedAt1001_StartWithoutServiceOrSource()
    {
        // No service is started and no source saved, so START must fail twice, first for the
        // service and then for the source.
        ConfigParameters con = TestEnv.Fresh();
        con.StartupStatus = true;
        Configurations.SaveConfigParametersToFile();
        using (Dialogs dialogs = new Dialogs())
        {
            SimpleBoard board = Open();
            TestEnv.Get<Button>(board, "startStopButton").PerformClick();
            Assert.Equal("LicenceMainForm\nError: LMANService is not running, please start the service.\nNo Source Recorded: Please record a source under Setup > Source.", dialogs.All);
            Assert.Equal("START", TestEnv.Get<Button>(board, "startStopButton").Text);

            Configurations.con.SourcesToListen.Add(TestEnv.Source("r1", "127.0.0.1"));
            // The source exists only in memory, and the board receives the audit datagrams
            // straight on its UIClient port, built exactly as the service packs them, so no
            // service is needed.
            byte[] notConfirmed = MessageParser.Pack(MessageKinds.Audit, 1, "001122aabbcc|false");
            using (UdpClient service = new UdpClient())
            {
                service.Send(notConfirmed, notConfirmed.Length, "127.0.0.1", con.UIClient.Port);
                Assert.True(TestEnv.Pump(() => Label(board, "serviceStatusLabel").Text == "MAC address not confirmed: 001122aabbcc"));
                byte[] confirmed = MessageParser.Pack(MessageKinds.Audit, 1, "001122aabbcc|true");
                service.Send(confirmed, confirmed.Length, "127.0.0.1", con.UIClient.Port);
                // A later "true" for the same MAC clears the warning.
                Assert.True(TestEnv.Pump(() => Label(board, "serviceStatusLabel").Text == ""));
            }

            for (int i = 1; i <= 1002; i++)
                TestEnv.Call(board, "UdpForClient_SyslogMessageReceived", null, new StandartSyslog { Message = "line " + i });
            Assert.Equal(1001, Rows(board).Items.Count);
            Assert.Equal("line 1002", Rows(board).Items[0].SubItems[4].Text);
            Assert.Equal("line 2", Rows(board).Items[1000].SubItems[4].Text);
            Assert.Equal("1002", Label(board, "toolStripMessageCount").Text);
            TestEnv.Close(board);
        }
    }

    [Fact]
    public void PeriodicLicenceCheck_RefusedStopsServiceAndMonitoring_AndShowsLicenceForm()
    {
        ConfigParameters con = TestEnv.Fresh();
        con.SourcesToListen.Add(TestEnv.Source("r1", "127.0.0.1"));
        con.StartupStatus = true;
        Configurations.SaveConfigParametersToFile();
        TestEnv.StartService();
        using (Dialogs dialogs = new Dialogs())
        {
            SimpleBoard board = Open();
            Assert.True(Helper.isStarted);

            // Calls the timer handler directly so the licence check runs at once; the licence
            // server is expected to refuse, which must stop the service and monitoring and reopen
            // the licence form.
            TestEnv.Call(board, "CheckTimer_Elapsed", null, null);

            Assert.True(TestEnv.Pump(() => dialogs.Seen.Count == 2, 15000));
            Assert.Equal("LicenceMainForm", dialogs.Seen[1]);
            Assert.False(SimpleBoard.check);
            Assert.False(Helper.IsLmanServiceRunning);
            Assert.False(Helper.isStarted);
            Assert.Equal("START", TestEnv.Get<Button>(board, "startStopButton").Text);
            TestEnv.Close(board);
        }
        // SimpleBoard.check is static and shared with other tests, so it is set back after the
        // refusal cleared it.
        SimpleBoard.check = true;
    }
}
