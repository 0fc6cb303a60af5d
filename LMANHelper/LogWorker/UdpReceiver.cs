/*
 * Binds a UdpClient to a configured address and port, then sends and receives through that one
 * socket. A background loop reads datagrams and dispatches each by its kind byte to one of the
 * events. The send methods post kind-only datagrams to a given server from the caller's thread.
 * Event handlers run on the receive thread, not on the thread that created the receiver.
 */
using LMANHelper;
using LMANService.Parser;
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace LMANService.LogWorker
{
    public enum ReceiverTypes
    {
        /// <summary>The port may be shared with other receivers (SO_REUSEADDR).</summary>
        MultipleReceiver,
    }

    /// <summary>
    /// The window's end of the UDP link: bound to its endpoint, it raises an event for each
    /// syslog, server connect/disconnect and audit datagram, and sends client connect,
    /// heartbeat and disconnect datagrams to the service.
    /// </summary>
    public class UdpReceiver
    {
        public MessageParser parser = new MessageParser();
        public event EventHandler<StandartSyslog> SyslogMessageReceived;
        public event EventHandler ServerConnectMessageReceived;
        public event EventHandler ServerDisconnectMessageReceived;
        public event EventHandler<byte[]> AuditMessageReceived;

        /// <summary>
        /// Receiving and sending share this socket, so every datagram sent carries the bound
        /// address and port as its source.
        /// </summary>
        readonly UdpClient client = new UdpClient();
        Thread receiveThread;

        public UdpReceiver(ConfigParameters.IPAndPort endPoint, ReceiverTypes type)
        {
            if (type == ReceiverTypes.MultipleReceiver)
            {
                // The reuse option has to be set before Bind; setting it afterwards would not let
                // another socket share the port.
                client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            }
            // IPAddress.Parse throws on a malformed address and Bind throws if the port cannot be
            // taken, so a bad endpoint makes the constructor fail.
            client.Client.Bind(new IPEndPoint(IPAddress.Parse(endPoint.IPAddress), endPoint.Port));
        }

        /// <summary>
        /// Starts the receive loop on a background thread; while it runs, further calls do nothing.
        /// </summary>
        public void StartReceive()
        {
            // Locking on the client makes concurrent calls take turns, so only one receive loop
            // can run on the socket.
            lock (client)
            {
                if (receiveThread != null && receiveThread.IsAlive)
                    return;
                // A background thread does not keep the process alive after the foreground threads
                // end.
                receiveThread = new Thread(ReceiveLoop) { IsBackground = true, Name = "UdpReceiver" };
                receiveThread.Start();
            }
        }

        public void SendClientConnectMessage(ConfigParameters.IPAndPort server)
        {
            Send(MessageKinds.ClientConnect, server);
        }

        public void SendHeartBeatMessage(ConfigParameters.IPAndPort server)
        {
            Send(MessageKinds.HeartBeat, server);
        }

        public void SendClientDisconnectMessage(ConfigParameters.IPAndPort server)
        {
            Send(MessageKinds.ClientDisconnect, server);
        }

        void Send(MessageKinds kind, ConfigParameters.IPAndPort server)
        {
            try
            {
                // Pack is always given 0 and an empty string here, so the kind is the only thing
                // that tells these three messages apart.
                byte[] data = MessageParser.Pack(kind, 0, "");
                client.Send(data, data.Length, new IPEndPoint(IPAddress.Parse(server.IPAddress), server.Port));
            }
            catch (Exception ex)
            {
                // A failed send is logged and dropped; it is not retried.
                Helper.LogIt(ex.ToString());
            }
        }

        void ReceiveLoop()
        {
            // Receive overwrites remote with each sender's endpoint; dispatch below does not use
            // it.
            IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
            while (true)
            {
                try
                {
                    byte[] data = client.Receive(ref remote);
                    // Datagrams that HasHeader rejects are skipped without logging; data[4] is
                    // read only after HasHeader has accepted the datagram.
                    if (!MessageParser.HasHeader(data))
                        continue;
                    // A kind byte that matches no case falls through the switch, and the datagram
                    // is ignored.
                    switch ((MessageKinds)data[4])
                    {
                        case MessageKinds.Syslog:
                            // Only the payload goes to the syslog parser, while the audit case
                            // below passes the whole datagram, header included.
                            SyslogMessageReceived?.Invoke(this, parser.Parse_Syslog(MessageParser.Payload(data)));
                            break;
                        case MessageKinds.ServerConnect:
                            ServerConnectMessageReceived?.Invoke(this, EventArgs.Empty);
                            break;
                        case MessageKinds.ServerDisconnect:
                            ServerDisconnectMessageReceived?.Invoke(this, EventArgs.Empty);
                            break;
                        case MessageKinds.Audit:
                            AuditMessageReceived?.Invoke(this, data);
                            break;
                    }
                }
                catch (ObjectDisposedException)
                {
                    // Disposing the client ends the loop here; this is the loop's only exit.
                    return;
                }
                catch (Exception ex)
                {
                    // Any other error, including an exception thrown by an event handler, is
                    // logged and the loop goes on reading.
                    Helper.LogIt(ex.ToString());
                }
            }
        }
    }
}
