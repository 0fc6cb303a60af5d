// Stand-in for the Windows service LMANService, run by stubs/bin/sc ("sc start") under mono.
// It reads LMANServer.config through Configurations, listens on UIServer for the window's
// connect (5), heartbeat (6) and disconnect (7) datagrams and on SyslogServerPort for syslog.
// While a window is connected (its last connect or heartbeat less than 30 s ago), each line from
// a recorded source's IP goes to UIClient as kind 1, followed by a MAC confirmation (kind 4,
// sub-kind 1) of every recorded source heard from so far: "MAC|true" only when the MAC that
// /proc/net/arp holds for its IP equals the recorded one. Custom commands 200, 201 and 202,
// handed over by sc through the file in LMAN_SERVICE_COMMANDS, count as 5, 6 and 7.
using LMANHelper;
using LMANService.Parser;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LMANService
{
    static class Program
    {
        static UdpClient ui;
        static IPEndPoint window;
        static DateTime lastBeat = DateTime.MinValue;
        static readonly List<ConfigParameters.IPAndPort> heard = new List<ConfigParameters.IPAndPort>();

        static void Main()
        {
            Configurations.ReadConfigParametersFromFile();
            if (String.IsNullOrEmpty(Configurations.con.DatabaseFileName))
                Configurations.ReadConfigParametersFromFile();
            ConfigParameters con = Configurations.con;
            window = new IPEndPoint(IPAddress.Parse(con.UIClient.IPAddress), con.UIClient.Port);
            ui = new UdpClient(new IPEndPoint(IPAddress.Parse(con.UIServer.IPAddress), con.UIServer.Port));
            UdpClient syslog = new UdpClient(new IPEndPoint(IPAddress.Any, con.SyslogServerPort));
            Console.WriteLine("LMANService: UI on " + ui.Client.LocalEndPoint + ", syslog on " + syslog.Client.LocalEndPoint);
            new Thread(ReceiveWindow) { IsBackground = true }.Start();
            new Thread(ReadCommands) { IsBackground = true }.Start();

            IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                byte[] line = syslog.Receive(ref remote);
                string ip = remote.Address.ToString();
                ConfigParameters.IPAndPort source = con.SourcesToListen.FirstOrDefault(s => s.IPAddress == ip);
                if (source == null || !Connected)
                    continue;
                if (!heard.Contains(source))
                    heard.Add(source);
                SendToWindow(MessageKinds.Syslog, 0, System.Text.Encoding.UTF8.GetString(line));
                Dictionary<string, string> arp = ReadArp();
                SendToWindow(MessageKinds.Audit, 1, String.Join(";", heard.Select(s =>
                    s.MACAddress + "|" + (arp.ContainsKey(s.IPAddress) && arp[s.IPAddress] == Normalise(s.MACAddress) ? "true" : "false"))));
            }
        }

        static bool Connected
        {
            get { return DateTime.Now - lastBeat < TimeSpan.FromSeconds(30); }
        }

        static void Handle(MessageKinds kind)
        {
            Console.WriteLine("LMANService: " + kind);
            if (kind == MessageKinds.ClientConnect || kind == MessageKinds.HeartBeat)
            {
                bool wasConnected = Connected;
                lastBeat = DateTime.Now;
                if (kind == MessageKinds.ClientConnect || !wasConnected)
                    SendToWindow(MessageKinds.ServerConnect, 0, "");
            }
            else if (kind == MessageKinds.ClientDisconnect)
            {
                lastBeat = DateTime.MinValue;
                SendToWindow(MessageKinds.ServerDisconnect, 0, "");
            }
        }

        static void SendToWindow(MessageKinds kind, byte subKind, string payload)
        {
            byte[] data = MessageParser.Pack(kind, subKind, payload);
            lock (ui)
                ui.Send(data, data.Length, window);
        }

        static void ReceiveWindow()
        {
            IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                try
                {
                    byte[] data = ui.Receive(ref remote);
                    if (MessageParser.HasHeader(data) && data[4] >= (byte)MessageKinds.ClientConnect && data[4] <= (byte)MessageKinds.ClientDisconnect)
                        Handle((MessageKinds)data[4]);
                }
                catch (SocketException ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        /// <summary>Follows the commands file that sc appends to; 200-202 map to kinds 5-7.</summary>
        static void ReadCommands()
        {
            string file = Environment.GetEnvironmentVariable("LMAN_SERVICE_COMMANDS");
            if (String.IsNullOrEmpty(file))
                return;
            long done = 0;
            while (true)
            {
                Thread.Sleep(200);
                if (!File.Exists(file))
                    continue;
                string[] lines;
                using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (StreamReader reader = new StreamReader(fs))
                    lines = reader.ReadToEnd().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                for (; done < lines.Length; done++)
                {
                    int command;
                    if (int.TryParse(lines[done].Trim(), out command) && command >= 200 && command <= 202)
                        Handle((MessageKinds)(command - 200 + (int)MessageKinds.ClientConnect));
                }
            }
        }

        static string Normalise(string mac)
        {
            return new string((mac ?? "").Where(Uri.IsHexDigit).ToArray()).ToUpperInvariant();
        }

        /// <summary>IP to MAC, from /proc/net/arp ("IP HWtype Flags HWaddress Mask Device").</summary>
        static Dictionary<string, string> ReadArp()
        {
            Dictionary<string, string> arp = new Dictionary<string, string>();
            if (File.Exists("/proc/net/arp"))
                foreach (string row in File.ReadAllLines("/proc/net/arp").Skip(1))
                {
                    string[] f = row.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (f.Length >= 4)
                        arp[f[0]] = Normalise(f[3]);
                }
            return arp;
        }
    }
}
