/*
 * Runs service control through Helper against real processes: registering, starting, stopping,
 * restarting and deleting services, sending custom commands to a running service, and killing
 * processes by name. The service writes its pid to LMANService.pid in TestEnv.State, and Pid reads
 * it to tell a restarted process from the old one. Every service registered by these tests is
 * deleted again before the test ends.
 */
using LMANHelper;
using LMANService.LogWorker;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using Xunit;

public class ServiceTests
{
    /// <summary>
    /// Reads the pid that the running service wrote.
    /// </summary>
    static int Pid()
    {
        return int.Parse(File.ReadAllText(Path.Combine(TestEnv.State, "LMANService.pid")));
    }

    [Fact]
    public void Service_RegisterStartStatusStopRestartDelete_ThroughHelper()
    {
        TestEnv.Fresh();
        // Registration alone leaves the service installed but stopped.
        Helper.RecordLMANServiceToSystem(Path.Combine(TestEnv.Bin, "LMAN.exe"));
        Assert.True(Helper.IsLMANServiceInstalled);
        Assert.False(Helper.IsLmanServiceRunning);
        Assert.Equal(ServiceControllerStatus.Stopped, Helper.LMANServiceStatus);

        Helper.startService("LMANService");
        Assert.True(Helper.IsLmanServiceRunning);
        Assert.Equal(ServiceControllerStatus.Running, Helper.LMANServiceStatus);
        int first = Pid();
        // The pid belongs to a process named LMANService, so the service program itself is
        // running.
        Assert.Equal("LMANService", Process.GetProcessById(first).ProcessName);

        Helper.RestartLMANService();
        Assert.True(Helper.IsLmanServiceRunning);
        Assert.NotEqual(first, Pid());

        Helper.stopService("LMANService");
        Assert.Equal(ServiceControllerStatus.Stopped, Helper.LMANServiceStatus);
        Helper.deleteService("LMANService");
        Assert.False(Helper.IsLMANServiceInstalled);

        // A service whose program fails at once never runs; the wait for it still ends.
        Process.Start(new ProcessStartInfo("sc", "create Broken binPath= \"" + Path.Combine(TestEnv.Bin, "Broken.exe") + "\"") { UseShellExecute = false }).WaitForExit();
        // The program for Broken exits with status 1 at once, so the service can never reach
        // Running.
        File.WriteAllText(Path.Combine(TestEnv.State, "Broken"), "#!/bin/sh\nexit 1\n");
        Process.Start("chmod", "+x " + Path.Combine(TestEnv.State, "Broken")).WaitForExit();
        // The start runs on a background thread, so a hang cannot hold up the run. Join bounds the
        // wait at 50 seconds, and the timeout is expected in the log, not thrown.
        Thread start = new Thread(() => Helper.startService("Broken")) { IsBackground = true };
        start.Start();
        Assert.True(start.Join(50000));
        Assert.Contains("TimeoutException", TestEnv.Log());
        Helper.deleteService("Broken");
    }

    [Fact]
    public void CustomCommands_AreHandedToTheRunningService()
    {
        ConfigParameters con = TestEnv.Fresh();
        // A receiver on the UI client endpoint acts as the window and catches the service's
        // connect and disconnect replies.
        UdpReceiver window = new UdpReceiver(con.UIClient, ReceiverTypes.MultipleReceiver);
        AutoResetEvent connected = new AutoResetEvent(false), disconnected = new AutoResetEvent(false);
        window.ServerConnectMessageReceived += (s, e) => connected.Set();
        window.ServerDisconnectMessageReceived += (s, e) => disconnected.Set();
        window.StartReceive();
        // With no service running, the connect command logs an InvalidOperationException instead
        // of throwing.
        Helper.ExecuteClientConnect();
        Assert.Contains("InvalidOperationException", TestEnv.Log());

        TestEnv.StartService();
        // Once the service runs, connect and disconnect are each answered with the matching
        // message.
        Helper.ExecuteClientConnect();
        Assert.True(connected.WaitOne(5000));
        Helper.ExecuteClientDisconnect();
        Assert.True(disconnected.WaitOne(5000));
        TestEnv.StopService();
        TestEnv.Close(window);

        // The signer is registered as IpLogImzalayici; ManuelTimeStamp names it IPLogImzalayici.
        Process.Start(new ProcessStartInfo("sc", "create IpLogImzalayici binPath= \"" + Path.Combine(TestEnv.Bin, "LMANService.exe") + "\"") { UseShellExecute = false }).WaitForExit();
        // LMANService.exe is registered under the IpLogImzalayici name so that the command it
        // receives is written to IpLogImzalayici.commands. The file must hold exactly one command
        // number.
        Helper.startService("IpLogImzalayici");
        Helper.ManuelTimeStamp();
        Helper.stopService("IpLogImzalayici");
        Helper.deleteService("IpLogImzalayici");
        Assert.Equal("129\n", File.ReadAllText(Path.Combine(TestEnv.State, "IpLogImzalayici.commands")));
    }

    [Fact]
    public void KillCommands_EndTheNamedProcesses()
    {
        TestEnv.StartService();
        // killService ends the process by name. The second call, with no such process left, must
        // not throw.
        Helper.killService("LMANService");
        Assert.True(TestEnv.Pump(() => !Helper.IsLmanServiceRunning));
        Helper.killService("LMANService");

        Process signer = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(TestEnv.Bin, "LicenceServer.exe") + "\" http://127.0.0.1:18095/ service.exe") { UseShellExecute = false, RedirectStandardOutput = true });
        // The sleep gives the process time to start before the kill.
        Thread.Sleep(500);
        Helper.killIPLogImzalayici();
        // killIPLogImzalayici must end the process started with service.exe on its command line
        // within five seconds.
        Assert.True(signer.WaitForExit(5000));
    }
}
