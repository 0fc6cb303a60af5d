using LMANHelper;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace LMANService.Parser
{
    /// <summary>
    /// Reads the datagrams of the link between the window and the service: bytes 0-3 are ASCII
    /// "LMAN", byte 4 the kind, byte 5 the sub-kind and bytes 6.. the UTF-8 payload.
    /// </summary>
    public class MessageParser
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss";
        static readonly byte[] Header = Encoding.ASCII.GetBytes("LMAN");

        public static bool HasHeader(byte[] data)
        {
            return data != null && data.Length >= 6 && data.Take(4).SequenceEqual(Header);
        }

        public static string Payload(byte[] data)
        {
            return Encoding.UTF8.GetString(data, 6, data.Length - 6);
        }

        public static byte[] Pack(MessageKinds kind, byte subKind, string payload)
        {
            return Header.Concat(new byte[] { (byte)kind, subKind }).Concat(Encoding.UTF8.GetBytes(payload ?? "")).ToArray();
        }

        /// <summary>
        /// An RFC 3164 line: "&lt;PRI&gt;Mmm dd hh:mm:ss rest". PRI 0-191 gives the severity
        /// (PRI % 8) and the facility (PRI / 8); a line without a valid PRI is kept whole as the
        /// message, and one without a valid time stamp keeps all after the PRI.
        /// </summary>
        public StandartSyslog Parse_Syslog(string line)
        {
            StandartSyslog result = new StandartSyslog { SystemDateTime = DateTime.Now.ToString(DateFormat), RouterDateTime = "", Level = "", Type = "", Message = line };
            int end = line.IndexOf('>');
            int pri;
            if (!line.StartsWith("<") || end < 2 || end > 4 || !line.Substring(1, end - 1).All(char.IsDigit)
                || !int.TryParse(line.Substring(1, end - 1), out pri) || pri >= Helper.Facility.Count * 8)
            {
                return result;
            }
            result.Level = Helper.Severity[pri % 8];
            result.Type = Helper.Facility[pri / 8];
            string rest = line.Substring(end + 1);
            DateTime stamp;
            if (rest.Length >= 15 && DateTime.TryParseExact(rest.Substring(0, 15).Replace("  ", " "), "MMM d HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out stamp))
            {
                result.RouterDateTime = stamp.ToString(DateFormat);
                rest = rest.Substring(15);
            }
            result.Message = rest.Trim();
            return result;
        }

        /// <summary>
        /// The entries ("MAC|true" or "MAC|false") of an audit datagram's MAC confirmation, or
        /// null when the datagram is not one.
        /// </summary>
        public List<String> Parse_MACConfirmation(byte[] rawData)
        {
            if (!HasHeader(rawData) || rawData[4] != (byte)MessageKinds.Audit || rawData[5] != 0x01)
            {
                return null;
            }
            return Payload(rawData).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }
    }

    public enum MessageKinds : byte
    {
        Syslog = 1,
        ServerConnect = 2,
        ServerDisconnect = 3,
        Audit = 4,
        ClientConnect = 5,
        HeartBeat = 6,
        ClientDisconnect = 7,
    }
}
