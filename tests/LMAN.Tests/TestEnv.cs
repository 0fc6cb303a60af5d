using LMANHelper;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One machine for the tests: stubs/bin first on PATH, a service state folder of their own, the
/// refusing licence server on the address of App.config, and fresh settings for each test.
/// </summary>
static class TestEnv
{
    public static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
    public static readonly string State = Path.Combine(Path.GetTempPath(), "lman-test-sc-" + Guid.NewGuid().ToString("N"));

    static TestEnv()
    {
        string root = Bin;
        while (!Directory.Exists(Path.Combine(root, "stubs", "bin")))
            root = Path.GetDirectoryName(root);
        Environment.SetEnvironmentVariable("PATH", Path.Combine(root, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("LMAN_SC_STATE", State);
        string address = System.Configuration.ConfigurationManager.AppSettings["LicenceServerAddress"];
        new Thread(() => LicenceServer.Program.Main(new[] { address })) { IsBackground = true }.Start();
    }

    /// <summary>Settings as a first start makes them, on ports of the tests' own.</summary>
    public static ConfigParameters Fresh()
    {
        Helper.isStarted = false;
        StopService();
        File.Delete(Configurations.ConfigFileNameAndPath);
        Configurations.ReadConfigParametersFromFile();
        Configurations.ReadConfigParametersFromFile();
        ConfigParameters con = Configurations.con;
        con.UIClient.Port = 52114;
        con.UIServer.Port = 52115;
        con.SyslogServerPort = 52514;
        con.Language = "en";
        Configurations.SaveConfigParametersToFile();
        return con;
    }

    public static ConfigParameters.IPAndPort Source(string name, string ip, string mac = "001122AABBCC")
    {
        return new ConfigParameters.IPAndPort { ServerName = name, ServerDescription = name + " router", IPAddress = ip, Port = 514, MACAddress = mac, ServerBrand = "Draytek", ServerBrandModel = "Vigor 2860 Series" };
    }

    /// <summary>Registers LMANService at the test folder as the installer does and starts it.</summary>
    public static void StartService()
    {
        if (!Helper.IsLMANServiceInstalled)
            Helper.RecordLMANServiceToSystem(Path.Combine(Bin, "LMAN.exe"));
        if (!Helper.IsLmanServiceRunning)
            Helper.startService("LMANService");
        Thread.Sleep(1500);
    }

    public static void StopService()
    {
        if (Helper.IsLmanServiceRunning)
            Helper.stopService("LMANService");
    }

    /// <summary>Closes the receiver's socket, which nothing in the program closes before it ends.</summary>
    public static void Close(LMANService.LogWorker.UdpReceiver receiver)
    {
        Field<System.Net.Sockets.UdpClient>(receiver, "client").Close();
    }

    public static void Close(LMAN.SimpleBoard board)
    {
        board.Close();
        Close(Field<LMANService.LogWorker.UdpReceiver>(board, "udpForClient"));
    }

    /// <summary>
    /// Puts a program of that name first on PATH that writes its arguments to the file returned.
    /// </summary>
    public static string Fake(string program)
    {
        string folder = Path.Combine(Path.GetTempPath(), "fake-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string script = Path.Combine(folder, program);
        File.WriteAllText(script, "#!/bin/sh\necho \"$@\" > " + folder + "/args\n");
        System.Diagnostics.Process.Start("chmod", "+x " + script).WaitForExit();
        Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
        return Path.Combine(folder, "args");
    }

    public static string Log()
    {
        string file = Configurations.AppMainPath + "\\ServerLog.txt";
        return File.Exists(file) ? File.ReadAllText(file) : "";
    }

    public static T Get<T>(Form form, string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    public static object Call(object target, string method, params object[] args)
    {
        return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
    }

    public static T Field<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
    }

    /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
    public static bool Pump(Func<bool> condition, int milliseconds = 5000)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (!condition() && DateTime.Now < end)
        {
            Application.DoEvents();
            Thread.Sleep(20);
        }
        return condition();
    }
}

/// <summary>
/// Answers the modal dialogs that open while it lives: a message box is recorded as
/// "caption: text" and answered with the button named; any other dialog is recorded by its type
/// name and handed to OnDialog, or closed.
/// </summary>
sealed class Dialogs : IDisposable
{
    public readonly List<string> Seen = new List<string>();
    public string Button = "OK";
    public Func<Form, bool> OnDialog;
    readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
    readonly HashSet<Form> handled = new HashSet<Form>();

    public Dialogs(string button = "OK", Func<Form, bool> onDialog = null)
    {
        Button = button;
        OnDialog = onDialog;
        timer.Tick += Tick;
        timer.Start();
    }

    public string All => string.Join("\n", Seen);

    void Tick(object sender, EventArgs e)
    {
        Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.GetType().Name != "splash");
        if (form == null || !handled.Add(form))
            return;
        if (form.GetType().Name == "MessageBoxForm")
        {
            Seen.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form));
            Button button = form.Controls.OfType<Button>().FirstOrDefault(b => b.Text == Button);
            if (button != null)
                button.PerformClick();
            else
                form.Close();
            return;
        }
        Seen.Add(form.GetType().Name);
        // Run from the message loop, not from this tick, so that a message box it opens is answered too.
        form.BeginInvoke((Action)(() =>
        {
            if (OnDialog == null || !OnDialog(form))
                form.Close();
        }));
    }

    public void Dispose()
    {
        timer.Stop();
        timer.Dispose();
    }
}
