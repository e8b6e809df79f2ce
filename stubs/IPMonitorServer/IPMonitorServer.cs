// Stand-in for the LAN monitor server that ClassLibraryCommon.IPMonitorClient searches for over UDP.
// It waits for the query byte 110 and answers the sender with 22 bytes: 7, the announced IP address
// (15 bytes, zero-padded), the announced port (5 bytes, zero-padded) and the XOR of the first 21 bytes.
// Start: mono IPMonitorServer.exe <listen port> <announced IP> <announced port>
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace IPMonitorServer
{
    public class Responder : IDisposable
    {
        private readonly UdpClient udp;
        private readonly byte[] reply = new byte[22];

        public Responder(int listenPort, string announcedIP, int announcedPort)
        {
            reply[0] = 7;
            Encoding.ASCII.GetBytes(announcedIP).CopyTo(reply, 1);
            Encoding.ASCII.GetBytes(announcedPort.ToString()).CopyTo(reply, 16);
            for (int i = 0; i < 21; i++)
                reply[21] ^= reply[i];
            udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, listenPort));
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            try
            {
                while (true)
                {
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    byte[] query = udp.Receive(ref sender);
                    if (query.Length == 1 && query[0] == 110)
                        udp.Send(reply, reply.Length, sender);
                }
            }
            catch (ObjectDisposedException) { }
            catch (SocketException) { }
        }

        public void Dispose()
        {
            udp.Close();
        }

        public static void Main(string[] args)
        {
            using (new Responder(int.Parse(args[0]), args[1], int.Parse(args[2])))
                Thread.Sleep(Timeout.Infinite);
        }
    }
}
