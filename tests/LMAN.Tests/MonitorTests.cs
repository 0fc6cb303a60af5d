/*
 * Tests the receiving side. UdpReceiver listens on a loopback endpoint and raises one event per
 * kind of datagram, and MessageParser both packs test datagrams and parses them back into fields.
 * Each receiving test sends a packed datagram over loopback, then waits on an event set from the
 * handler, because the handler may run after Send returns.
 */
using LMANHelper;
using LMANService.LogWorker;
using LMANService.Parser;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Xunit;

public class MonitorTests
{
    /// <summary>
    /// A fixed loopback endpoint. The audit test uses another port, so the two receivers never
    /// share one.
    /// </summary>
    static readonly ConfigParameters.IPAndPort Endpoint = new ConfigParameters.IPAndPort { IPAddress = "127.0.0.1", Port = 52200 };

    /// <summary>
    /// Sends one datagram from a short-lived client to a loopback port.
    /// </summary>
    static void Send(byte[] data, int port)
    {
        using (UdpClient client = new UdpClient())
            client.Send(data, data.Length, "127.0.0.1", port);
    }

    [Fact]
    public void UdpReceiver_SyslogDatagramRaisesItsParsedLine()
    {
        UdpReceiver receiver = new UdpReceiver(Endpoint, ReceiverTypes.MultipleReceiver);
        StandartSyslog received = null;
        ManualResetEvent done = new ManualResetEvent(false);
        receiver.SyslogMessageReceived += (s, e) => { received = e; done.Set(); };
        receiver.StartReceive();
        // A second StartReceive on the same receiver must not stop the message from arriving.
        receiver.StartReceive();

        // PRI 190 is 23 times 8 plus 6: facility 23 is local7 and severity 6 is Informational. The
        // line has no year, so the current year is expected in RouterDateTime.
        Send(MessageParser.Pack(MessageKinds.Syslog, 0, "<190>Mar  7 14:05:09 vigor WAN up"), Endpoint.Port);

        Assert.True(done.WaitOne(5000));
        Assert.Equal("Informational", received.Level);
        Assert.Equal("local use 7  (local7)", received.Type);
        Assert.Equal(DateTime.Now.Year + "-03-07 14:05:09", received.RouterDateTime);
        Assert.Equal("vigor WAN up", received.Message);
        // SystemDateTime is stamped when the line is received.
        Assert.True((DateTime.Now - DateTime.Parse(received.SystemDateTime)).TotalMinutes < 1);
    }

    [Fact]
    public void UdpReceiver_AuditDatagramReachesItsHandler_AndGivesTheMacEntries()
    {
        UdpReceiver receiver = new UdpReceiver(new ConfigParameters.IPAndPort { IPAddress = "127.0.0.1", Port = 52201 }, ReceiverTypes.MultipleReceiver);
        byte[] received = null;
        ManualResetEvent done = new ManualResetEvent(false);
        receiver.AuditMessageReceived += (s, e) => { received = e; done.Set(); };
        receiver.StartReceive();

        Send(MessageParser.Pack(MessageKinds.Audit, 1, "001122AABBCC|true;00AABBCCDDEE|false"), 52201);

        Assert.True(done.WaitOne(5000));
        // The payload is split on semicolons, and each entry is kept as MAC|flag.
        Assert.Equal(new List<string> { "001122AABBCC|true", "00AABBCCDDEE|false" }, receiver.parser.Parse_MACConfirmation(received));
    }

    [Fact]
    public void Parser_PriBoundsAndLinesWithoutPriOrStamp()
    {
        MessageParser parser = new MessageParser();
        // PRI 0 is kernel and Emergency. Without a timestamp the date stays empty and the rest of
        // the line is the message.
        StandartSyslog first = parser.Parse_Syslog("<0>kernel panic");
        Assert.Equal(new[] { "Emergency", "kernel messages", "", "kernel panic" }, new[] { first.Level, first.Type, first.RouterDateTime, first.Message });
        // 191 is 23 times 8 plus 7, the highest valid PRI, so it gives Debug.
        Assert.Equal("Debug", parser.Parse_Syslog("<191>x").Level);
        // Anything that is not a PRI of one to three digits within 0-191 leaves every field empty
        // and keeps the whole line as the message.
        foreach (string line in new[] { "<192>too high", "<>empty", "<1a>letters", "<1234>long", "no pri at all" })
        {
            StandartSyslog whole = parser.Parse_Syslog(line);
            Assert.Equal(new[] { "", "", "", line }, new[] { whole.Level, whole.Type, whole.RouterDateTime, whole.Message });
        }
    }

    [Fact]
    public void Parser_OnlyAMacConfirmationGivesEntries()
    {
        MessageParser parser = new MessageParser();
        // Entries come only from an audit packed as in the receiver test. Other packed values,
        // other kinds, a foreign header and a two-byte buffer all give null instead of throwing.
        Assert.Null(parser.Parse_MACConfirmation(MessageParser.Pack(MessageKinds.Audit, 2, "AA|true")));
        Assert.Null(parser.Parse_MACConfirmation(MessageParser.Pack(MessageKinds.Syslog, 1, "AA|true")));
        Assert.Null(parser.Parse_MACConfirmation(Encoding.ASCII.GetBytes("XMAN\x04\x01" + "AA|true")));
        Assert.Null(parser.Parse_MACConfirmation(new byte[] { 1, 2 }));
    }
}
