// Stand-in for the Solrevex client's backend server, which can't be had.
// A console program that listens on 127.0.0.1:<port>: over TCP it reads the client's frames
// (Solrevex.Method.NetData_Util), decodes each request with the client's own contracts and answers
// with the response frame (message id + 1); over UDP on the same port it answers the node-list
// request (MsgID.GetServerNodeInfoReqMessage_VALUE) with one datagram.
// The work is done by Backend from a data file (default: data.json beside the program) and memory.
// Usage: mono SolrevexServer.exe <port> [<data file>]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using com.jalnetix.solrevex.Client;
using Newtonsoft.Json;
using Solrevex.Method;

namespace SolrevexServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");
            Backend backend = new Backend(JsonConvert.DeserializeObject<ServerData>(File.ReadAllText(dataFile)));

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            new Thread(() => ServeUdp(udp, backend)) { IsBackground = true }.Start();
            Console.WriteLine("listening 127.0.0.1:" + port + " data " + dataFile);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, backend)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// One connection: one session (the user logged in on it, the server chosen on it).
        /// </summary>
        static void Serve(TcpClient client, Backend backend)
        {
            Session session = new Session();
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    int msgType;
                    byte[] body;
                    while (NetData_Util.ReadPacket(stream, out msgType, out body))
                    {
                        byte[] answer = backend.Answer(session, msgType, body);
                        if (answer != null)
                        {
                            stream.Write(answer, 0, answer.Length);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("connection closed: " + e.Message);
            }
        }

        static void ServeUdp(UdpClient udp, Backend backend)
        {
            while (true)
            {
                IPEndPoint from = null;
                byte[] datagram = udp.Receive(ref from);
                int msgType;
                byte[] body;
                try
                {
                    if (NetData_Util.ReadPacket(new MemoryStream(datagram), out msgType, out body)
                        && msgType == MsgID.GetServerNodeInfoReqMessage_VALUE)
                    {
                        byte[] answer = backend.Answer(new Session(), msgType, body);
                        udp.Send(answer, answer.Length, from);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("bad datagram: " + e.Message);
                }
            }
        }
    }
}
