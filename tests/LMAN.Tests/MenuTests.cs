/*
 * Drives the main window and the setup forms the way a user would, clicking menu items and buttons
 * found by field or control name. Each test checks both the visible result and the exact sequence
 * of dialogs. Dialogs catches message boxes and forms: Seen lists each one as "caption: text" or
 * as the form's type name, Button sets the answer given, and an optional handler is called with
 * each form shown so it can fill and click it. Most tests write settings through TestEnv.Fresh and
 * SaveConfigParametersToFile, optionally start the service, and then open the board. The service's
 * identity is checked through the pid file it writes in TestEnv.State.
 */
using LMAN;
using LMAN.MenuForms.Setup;
using LMAN.MenuForms.Setup.LAN;
using LMAN.MenuForms.Setup.LAN.ServerRecords;
using LMANHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// Menu items are not part of a form's Controls tree, so they are fetched as fields by name and
    /// clicked without a visible menu.
    /// </summary>
    static void Click(Form form, string menuItem)
    {
        TestEnv.Field<ToolStripMenuItem>(form, menuItem).PerformClick();
    }

    /// <summary>
    /// Saves settings with StartupStatus set and the given sources, optionally starts the service,
    /// then opens the board through BoardTests.Open. The board is expected to come up without a
    /// login step.
    /// </summary>
    static SimpleBoard OpenWithoutLogin(bool service, params ConfigParameters.IPAndPort[] sources)
    {
        ConfigParameters con = TestEnv.Fresh();
        con.StartupStatus = true;
        con.SourcesToListen.AddRange(sources);
        Configurations.SaveConfigParametersToFile();
        if (service)
            TestEnv.StartService();
        return BoardTests.Open();
    }

    [Fact]
    public void ServiceMenu_StatusStartStopRestart_WithTheirQuestionsAndMessages()
    {
        using (Dialogs dialogs = new Dialogs())
        {
            SimpleBoard board = OpenWithoutLogin(true);
            // Dialogs raised while the board opened are cleared, so only the menu's own dialogs
            // are compared.
            dialogs.Seen.Clear();
            Click(board, "lmanserviceStatusToolStripMenuItem");
            // Start on a running service only reports that it already runs, so this stop is the
            // first to ask a question. The default answer confirms it.
            Click(board, "startLMANServiceToolStripMenuItem");
            Click(board, "stopLMANServiceToolStripMenuItem");
            Assert.False(Helper.IsLmanServiceRunning);
            // A second stop finds the service already stopped and reports that without asking.
            Click(board, "stopLMANServiceToolStripMenuItem");
            Click(board, "lmanserviceStatusToolStripMenuItem");
            // Start on a stopped service starts it with no question or message, which is why
            // nothing for it appears in the list below.
            Click(board, "startLMANServiceToolStripMenuItem");
            Assert.True(Helper.IsLmanServiceRunning);
            // The pid is read before the restart, so a changed pid proves the process was really
            // replaced.
            string pid = File.ReadAllText(Path.Combine(TestEnv.State, "LMANService.pid"));
            Click(board, "restartLMANServiceToolStripMenuItem");
            Assert.True(Helper.IsLmanServiceRunning);
            Assert.NotEqual(pid, File.ReadAllText(Path.Combine(TestEnv.State, "LMANService.pid")));
            // Answering Cancel to the stop question must leave the service running.
            dialogs.Button = "Cancel";
            Click(board, "stopLMANServiceToolStripMenuItem");
            Assert.True(Helper.IsLmanServiceRunning);

            // Seven dialogs are expected in order, and the silent start adds none.
            Assert.Equal(new[] {
                "Service Status: LMANService status: Running",
                "Information: LMANService is already running.",
                "Stop Service: Stop LMANService?",
                "Information: LMANService is already stopped.",
                "Service Status: LMANService status: Stopped",
                "Restart Service: Restart LMANService?",
                "Stop Service: Stop LMANService?" }, dialogs.Seen);
            TestEnv.Close(board);
        }
    }

    [Fact]
    public void Exit_SendsTheDisconnectAndStopsTheService()
    {
        using (Dialogs dialogs = new Dialogs())
        {
            SimpleBoard board = OpenWithoutLogin(true, TestEnv.Source("r1", "127.0.0.1"));
            // Monitoring has begun because a source is configured and the service was running when
            // the board opened.
            Assert.True(Helper.isStarted);
            Click(board, "exitToolStripMenuItem");
            // Pumping with a condition that never holds simply lets queued work run for the given
            // time, so the exit can finish sending the disconnect and stopping the service.
            TestEnv.Pump(() => false, 300);
            Assert.False(board.Visible);
            Assert.False(Helper.IsLmanServiceRunning);
            // The service's own log shows that it received the client's disconnect.
            Assert.Contains("ClientDisconnect", File.ReadAllText(Path.Combine(TestEnv.State, "LMANService.log")));
            TestEnv.Close(board);
        }
    }

    [Fact]
    public void Lan_ShowsTheHost_RefusesBadPorts_SavesAValidOneAndRestartsTheService()
    {
        ConfigParameters con = TestEnv.Fresh();
        con.SourcesToListen.Add(TestEnv.Source("r1", "10.0.0.1"));
        Configurations.SaveConfigParametersToFile();
        TestEnv.StartService();
        string pid = File.ReadAllText(Path.Combine(TestEnv.State, "LMANService.pid"));
        using (Dialogs dialogs = new Dialogs())
        {
            LANForm form = new LANForm();
            form.Show();
            // The form shows the machine's host name.
            Assert.Equal(System.Net.Dns.GetHostName(), TestEnv.Get<TextBox>(form, "computerNameText").Text);
            // Save starts disabled. Typing a port is what enables it, and the loop below relies on
            // that.
            Assert.False(TestEnv.Get<Button>(form, "saveButton").Enabled);
            // The ports are tried in turn. abc and 70000 are invalid, 52115 is reported as used by
            // the service, and 514 as used by the client or a source. Only 52116 passes, saves and
            // closes the form, so four errors are expected.
            foreach (string port in new[] { "abc", "52115", "514", "70000", "52116" })
            {
                TestEnv.Get<TextBox>(form, "portNumberText").Text = port;
                TestEnv.Get<Button>(form, "saveButton").PerformClick();
            }
            Assert.Equal(new[] {
                "Error: The port number is not valid (1-65535).",
                "Error: This port is used by the service.",
                "Error: This port is used by the client or by a source.",
                "Error: The port number is not valid (1-65535)." }, dialogs.Seen);
            // The valid port closes the form after saving.
            Assert.False(form.Visible);
        }
        // The new client port is in the file, and the changed pid shows that the service was
        // restarted.
        Configurations.ReadConfigParametersFromFile();
        Assert.Equal(52116, Configurations.con.UIClient.Port);
        Assert.True(Helper.IsLmanServiceRunning);
        Assert.NotEqual(pid, File.ReadAllText(Path.Combine(TestEnv.State, "LMANService.pid")));

        // Both ports changed: both saved, one restart. A program named sc first on PATH records
        // each call and hands it on.
        string path = Environment.GetEnvironmentVariable("PATH"), calls = Path.Combine(TestEnv.State, "sc.calls");
        Directory.CreateDirectory(Path.Combine(TestEnv.State, "record"));
        // The script appends its first argument to sc.calls, then runs sc again with the original
        // PATH so that it reaches the real program and not itself.
        File.WriteAllText(Path.Combine(TestEnv.State, "record", "sc"), "#!/bin/sh\necho $1 >> " + calls + "\nPATH='" + path + "' exec sc \"$@\"\n");
        // The script must be executable to be run from PATH.
        System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(TestEnv.State, "record", "sc")).WaitForExit();
        // Putting the record folder first makes this script the sc found until PATH is restored.
        Environment.SetEnvironmentVariable("PATH", Path.Combine(TestEnv.State, "record") + ":" + path);
        try
        {
            LANForm both = new LANForm();
            both.Show();
            TestEnv.Get<TextBox>(both, "portNumberText").Text = "52117";
            TestEnv.Get<TextBox>(both, "serverPortNumberText").Text = "52118";
            TestEnv.Get<Button>(both, "saveButton").PerformClick();
            Assert.False(both.Visible);
        }
        finally
        {
            // PATH is restored even if the form throws, so later code finds the real sc.
            Environment.SetEnvironmentVariable("PATH", path);
        }
        // Exactly one stop and one start show that changing both ports restarts the service once,
        // not once per port.
        Assert.Equal(new[] { "stop", "start" }, File.ReadAllLines(calls));
        // Both new ports were saved by the single click.
        Configurations.ReadConfigParametersFromFile();
        Assert.Equal(52117, Configurations.con.UIClient.Port);
        Assert.Equal(52118, Configurations.con.UIServer.Port);
    }

    /// <summary>
    /// Fills every field of a source form. The model list follows the chosen brand, so the brand is
    /// set first and then the first model is selected.
    /// </summary>
    static void Fill(Form form, string name, string description, string ip, string mac, string brand = "Draytek")
    {
        TestEnv.Get<TextBox>(form, "sourceNameText").Text = name;
        TestEnv.Get<TextBox>(form, "sourceDescriptionText").Text = description;
        TestEnv.Get<TextBox>(form, "sourceIPAddressText").Text = ip;
        TestEnv.Get<MaskedTextBox>(form, "macAddressText").Text = mac;
        TestEnv.Get<ComboBox>(form, "brandNameCombo").SelectedItem = brand;
        ComboBox models = TestEnv.Get<ComboBox>(form, "modelNameCombo");
        models.SelectedIndex = 0;
    }

    [Fact]
    public void AddNewSource_ChecksInTheirOrder_ThenRaisesTheSevenValues()
    {
        ConfigParameters con = TestEnv.Fresh();
        con.SourcesToListen.Add(TestEnv.Source("r1", "10.0.0.1"));
        using (Dialogs dialogs = new Dialogs())
        {
            AddNewSourceForm form = new AddNewSourceForm();
            string[] added = null;
            form.AddNewSourceEvent += (s, e) => added = e;
            form.Show();
            Button add = TestEnv.Get<Button>(form, "addNewSourceButton");
            // Clicking with empty fields gives the first error. The next attempt has an incomplete
            // MAC address, which also counts as an unfilled field.
            add.PerformClick();
            Fill(form, "r2", "d", "10.0.0.2", "0011:22");
            add.PerformClick();
            TextBox port = TestEnv.Get<TextBox>(form, "sourcePortNumberText");
            // Each row breaks one rule, and the errors show the order of the checks: name over 50
            // characters, description over 200, bad IP, port 0 and a non-number, a taken name, a
            // taken IP, and a port used by the interface. The last row pads the name with spaces,
            // which are trimmed, so it passes and raises the event.
            foreach (string[] row in new[] {
                new[] { new string('n', 51), "d", "10.0.0.2", "514" },
                new[] { "r2", new string('d', 201), "10.0.0.2", "514" },
                new[] { "r2", "d", "10.0.0.300", "514" },
                new[] { "r2", "d", "10.0.0.2", "0" },
                new[] { "r2", "d", "10.0.0.2", "x" },
                new[] { "r1", "d", "10.0.0.2", "514" },
                new[] { "r2", "d", "10.0.0.1", "514" },
                new[] { "r2", "d", "10.0.0.2", "52115" },
                new[] { " r2 ", "d", "10.0.0.2", "514" } })
            {
                Fill(form, row[0], row[1], row[2], "0011:22aa:bbcc");
                port.Text = row[3];
                add.PerformClick();
            }
            Assert.Equal(new[] {
                "Error: Please fill in every field.",
                "Error: Please fill in every field.",
                "Error: The source name can be at most 50 characters.",
                "Error: The source description can be at most 200 characters.",
                "Error: The IP address is not valid.",
                "Error: The source port number is not valid (1-65535).",
                "Error: The source port number is not valid (1-65535).",
                "Error: This source name is already in use.",
                "Error: This IP address is already used by another source.",
                "Error: This port is used by the interface." }, dialogs.Seen);
            // The event carries seven strings: name, description, IP, port, the MAC uppercased
            // with separators removed, brand and model.
            Assert.Equal(new[] { "r2", "d", "10.0.0.2", "514", "001122AABBCC", "Draytek", "Vigor 2620 Series" }, added);
            Assert.False(form.Visible);
        }
    }

    [Fact]
    public void SourceForm_EditReplaces_RemoveKeepsListAndSettingsAligned_LimitOfTen()
    {
        ConfigParameters con = TestEnv.Fresh();
        con.SourcesToListen.Add(TestEnv.Source("r1", "10.0.0.1"));
        con.SourcesToListen.Add(TestEnv.Source("r2", "10.0.0.2"));
        Configurations.SaveConfigParametersToFile();
        int models = 0;
        // Handler for the edit form: it counts the models offered, changes only the description
        // and saves. Other forms are left unhandled.
        Func<Form, bool> edit = form =>
        {
            if (!(form is EditSelectedSourceForm))
                return false;
            models = TestEnv.Get<ComboBox>(form, "modelNameCombo").Items.Count;
            TestEnv.Get<TextBox>(form, "sourceDescriptionText").Text = "edited";
            TestEnv.Get<Button>(form, "editSourceButton").PerformClick();
            return true;
        };
        // OK answers every question, including the removal warning.
        using (Dialogs dialogs = new Dialogs("OK", edit))
        {
            SourceForm form = new SourceForm();
            form.Show();
            ListView list = TestEnv.Get<ListView>(form, "sourceListView");
            list.Items[0].Selected = true;
            TestEnv.Get<Button>(form, "editSelectedSourceButton").PerformClick();
            // Editing removes the old row and appends the changed one, so r1 moves after r2 in
            // both the list and the settings. The pump waits for the list to update.
            Assert.True(TestEnv.Pump(() => list.Items.Count == 2 && list.Items[1].SubItems[1].Text == "edited"));
            List<ConfigParameters.IPAndPort> sources = Configurations.con.SourcesToListen;
            Assert.Equal(new[] { "r2", "r1" }, sources.Select(s => s.ServerName));
            Assert.Equal("edited", sources[1].ServerDescription);
            // The edit form offers every model of the source's brand.
            Assert.Equal(con.BrandList["Draytek"].Count, models);

            // Index 0 now holds r2, so r2 is the one removed. The list and the settings must still
            // match afterwards.
            list.Items[0].Selected = true;
            TestEnv.Get<Button>(form, "removeSelectedSourceButton").PerformClick();
            Assert.Equal(new[] { "r1" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { "r1" }, sources.Select(s => s.ServerName));

            // Nine more sources bring the count to ten, the limit, so adding is refused before any
            // add form opens.
            for (int i = 0; i < 9; i++)
                sources.Add(TestEnv.Source("s" + i, "10.0.1." + i));
            TestEnv.Get<Button>(form, "addNewSourceButton").PerformClick();
            // The dialogs are the edit form, the removal warning naming r2, and the limit error.
            // No add form appears.
            Assert.Equal(new[] { "EditSelectedSourceForm", "Warning: Remove the selected source?\nr2", "Error: At most 10 sources can be recorded." }, dialogs.Seen);
            form.Close();
        }
    }

    [Fact]
    public void SourceMenu_SavingAFirstSourceWritesSettingsRestartsServiceAndStartsMonitoring()
    {
        // Handler for the whole flow. In the source list it clicks add and then save; in the add
        // form it fills one source and adds it. The add form is handled during the add click, so
        // the source is already listed when save is pressed.
        Func<Form, bool> setup = form =>
        {
            if (form is SourceForm)
            {
                TestEnv.Get<Button>(form, "addNewSourceButton").PerformClick();
                TestEnv.Get<Button>(form, "saveButton").PerformClick();
                return true;
            }
            if (!(form is AddNewSourceForm))
                return false;
            Fill(form, "r1", "office router", "127.0.0.1", "001122aabbcc");
            TestEnv.Get<Button>(form, "addNewSourceButton").PerformClick();
            return true;
        };
        using (Dialogs dialogs = new Dialogs("OK", setup))
        {
            SimpleBoard board = OpenWithoutLogin(true);
            // With no sources, the board says so in the status bar instead of monitoring.
            Assert.Equal("No source has been recorded.", TestEnv.Field<ToolStripStatusLabel>(board, "serviceStatusLabel").Text);
            Click(board, "sourceToolStripMenuItem");
            // After saving, the status text is cleared and the button reads STOP, so monitoring
            // has started.
            Assert.Equal("", TestEnv.Field<ToolStripStatusLabel>(board, "serviceStatusLabel").Text);
            Assert.Equal("STOP", TestEnv.Get<Button>(board, "startStopButton").Text);
            // LicenceMainForm is shown while the board opens, before the menu's own forms.
            Assert.Equal(new[] { "LicenceMainForm", "SourceForm", "AddNewSourceForm", "Sources Saved: The sources have been saved and the service restarted." }, dialogs.Seen);
            // Nulling con and reading again proves that the source reached the file.
            Configurations.con = null;
            Configurations.ReadConfigParametersFromFile();
            Assert.Equal("127.0.0.1", Configurations.con.SourcesToListen.Single().IPAddress);
            Assert.True(Helper.IsLmanServiceRunning);
            TestEnv.Close(board);
        }
    }

    [Fact]
    public void UserSettings_TurkishRetranslatesTheWindowAndIsSaved()
    {
        // Handler that picks tr in the settings form and saves.
        Func<Form, bool> turkish = form =>
        {
            if (!(form is LMAN.MenuForms.UserSettings.UserSettings))
                return false;
            TestEnv.Get<ComboBox>(form, "languageCombo").SelectedItem = "tr";
            TestEnv.Get<Button>(form, "saveButton").PerformClick();
            return true;
        };
        using (Dialogs dialogs = new Dialogs("OK", turkish))
        {
            SimpleBoard board = OpenWithoutLogin(true, TestEnv.Source("r1", "127.0.0.1"));
            Button button = TestEnv.Get<Button>(board, "startStopButton");
            Assert.Equal("STOP", button.Text);
            Click(board, "userSettingsToolStripMenuItem");
            // The same button instance is relabelled, so the window is translated in place and not
            // rebuilt.
            Assert.Same(button, TestEnv.Get<Button>(board, "startStopButton"));
            // Both the button and the application menu now show their Turkish texts. The
            // confirmation message itself is shown in Turkish too.
            Assert.Equal("DURDUR", button.Text);
            Assert.Equal("Kurulum", TestEnv.Field<ToolStripMenuItem>(board, "applicationToolStripMenuItem").Text);
            Assert.Equal("Bilgi: Kullanıcı ayarları kaydedildi.", dialogs.Seen.Last());
            TestEnv.Close(board);
        }
        // Reading after the board is closed shows that the language choice was saved.
        Configurations.con = null;
        Configurations.ReadConfigParametersFromFile();
        Assert.Equal("tr", Configurations.con.Language);
    }

    [Fact]
    public void About_ShowsTheProgramAndItsVersion()
    {
        string text = null;
        Func<Form, bool> about = form =>
        {
            // Labels are sorted before joining, so the text does not depend on their order in the
            // form.
            text = string.Join(" ", form.Controls.OfType<Label>().Select(l => l.Text).OrderBy(t => t));
            return false;
        };
        using (Dialogs dialogs = new Dialogs("OK", about))
        {
            SimpleBoard board = OpenWithoutLogin(false);
            Click(board, "aboutToolStripMenuItem");
            // The handler may run after the click returns, so the message loop is pumped until it
            // has.
            Assert.True(TestEnv.Pump(() => text != null));
            Assert.Equal("Nordvik LMAN Log Monitor Version 1.0.0", text);
            Assert.Equal("AboutForm", dialogs.Seen.Last());
            TestEnv.Close(board);
        }
    }

    [Fact]
    public void ArchiveDestination_OpensTheFolderOfDestinationPathInTheFileManager()
    {
        // The file path returned is where the launched explorer.exe records what it was asked to
        // open.
        string opened = TestEnv.Fake("explorer.exe");
        using (Dialogs dialogs = new Dialogs())
        {
            SimpleBoard board = OpenWithoutLogin(false);
            Click(board, "archiveDestinationToolStripMenuItem");
            Assert.True(TestEnv.Pump(() => File.Exists(opened)));
            // The file manager receives the directory part of DestinationPath.
            Assert.Equal(Path.GetDirectoryName(Configurations.con.DestinationPath), File.ReadAllText(opened).Trim());
            TestEnv.Close(board);
        }
    }

    [Fact]
    public void ScreenLock_AskedFirst_ThenTheOverlayClosesFromItsExitItem()
    {
        string lockedText = null;
        // Handler for the lock overlay: it checks the 0.7 opacity and the message, then closes the
        // overlay from its own Exit item.
        Func<Form, bool> unlock = form =>
        {
            if (!(form is LMAN.MenuForms.ScreenLocked.SecreenLockForm))
                return false;
            Assert.Equal(0.7, form.Opacity, 2);
            lockedText = ((LMAN.MenuForms.ScreenLocked.SecreenLockForm)form).screenLocketText.Text;
            TestEnv.Field<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
            return true;
        };
        using (Dialogs dialogs = new Dialogs("Yes", unlock))
        {
            SimpleBoard board = OpenWithoutLogin(false);
            Click(board, "screenLockedToolStripMenuItem");
            Assert.Equal(new[] { "LicenceMainForm", "Lock Screen: The screen will be locked.\nTo continue, right-click and choose Exit.", "SecreenLockForm" }, dialogs.Seen);
            Assert.Equal("To continue, right-click and choose Exit.", lockedText);
            // No overlay remains open after Exit.
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is LMAN.MenuForms.ScreenLocked.SecreenLockForm);
            // Answering No to the lock question shows nothing further, so the question itself is
            // the only new entry and the count becomes four.
            dialogs.Button = "No";
            Click(board, "screenLockedToolStripMenuItem");
            Assert.Equal(4, dialogs.Seen.Count);
            TestEnv.Close(board);
        }
    }

    [Fact]
    public void Tray_MinimiseHidesToTheTrayIcon_DoubleClickBringsTheWindowBack()
    {
        TestEnv.Fresh().StartupStatus = true;
        Configurations.SaveConfigParametersToFile();
        using (Dialogs dialogs = new Dialogs())
        {
            // Without a window manager a shown window cannot be minimised, so the window is
            // minimised before it is shown, and the resize that follows is raised by hand.
            SimpleBoard board = new SimpleBoard();
            NotifyIcon icon = TestEnv.Field<NotifyIcon>(board, "LmanNotifyIcon");
            board.WindowState = FormWindowState.Minimized;
            // The handler is called directly because no resize event is raised here.
            TestEnv.Call(board, "SimpleBoard_SizeChanged", board, EventArgs.Empty);
            // Once minimised, the board leaves the taskbar and shows the tray icon with its
            // balloon text.
            Assert.True(icon.Visible);
            Assert.False(board.ShowInTaskbar);
            Assert.Equal("LMAN is running in the background.", icon.BalloonTipText);

            // A left double-click on the icon brings the window back. Afterwards udpForClient gets
            // set, and the pump waits up to ten seconds for that.
            TestEnv.Call(board, "LmanNotifyIcon_MouseDoubleClick_1", icon, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(TestEnv.Pump(() => TestEnv.Field<object>(board, "udpForClient") != null, 10000));
            Assert.False(icon.Visible);
            Assert.True(board.ShowInTaskbar);
            Assert.True(board.Visible);
            Assert.Equal(FormWindowState.Normal, board.WindowState);
            TestEnv.Close(board);
        }
    }
}
