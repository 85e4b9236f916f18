// Stand-in for a switchbox's monitor port, the telnet-style port of 013's AmtSwitchBox and
// AmtSwitchBoxInterceptor, which 016's relay server does not serve. It listens on 127.0.0.1 only
// and asks "username:", "password:" (one account; otherwise "username or password incorrect")
// and "SOL to:", answered with "`" and one byte:
//   under 32: the event filter (1 events, 2 connections, 4 SOAP, 8 redirection, 16 other HTTP);
//     the connection then gets event records of those types ("zzzz", length u32 = 6 + text,
//     type, direction, time u32, text; big-endian) and may send new filters the same way;
//   "v": the version line; "s": a fixed sample session list ("session host sent received",
//     "mapping host", "channel port sent received", "end"); "c" + base64 PFX (empty password) +
//     "\n": the new TLS certificate, written to the certificate file if one was given (016 loads
//     it with -cert:FILE -certpass: at its next start), answered "ok". Each closes the connection.
// The events are its own: a connections record for each login (sent when its first command
// arrives, to every event connection, itself included) and an events record when the
// certificate is set. No SOAP or redirection traffic passes through it.
// Start: mono SwitchboxMonitor.exe <port> <user> <password> [certificate file]
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace SwitchboxMonitorStandIn
{
    public class SwitchboxMonitor
    {
        public int Port;
        private string user, pass, certFile;
        private TcpListener listener;
        private Dictionary<NetworkStream, int> filters = new Dictionary<NetworkStream, int>();

        public SwitchboxMonitor(int port, string user, string pass, string certFile)
        {
            this.user = user; this.pass = pass; this.certFile = certFile;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() => { try { while (true) { TcpClient c = listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } } catch (Exception) { } }) { IsBackground = true }.Start();
        }

        public void Stop() { listener.Stop(); }

        public static void Main(string[] args)
        {
            if (args.Length < 3) { Console.WriteLine("Usage: SwitchboxMonitor.exe <port> <user> <password> [certificate file]"); return; }
            SwitchboxMonitor s = new SwitchboxMonitor(int.Parse(args[0]), args[1], args[2], args.Length > 3 ? args[3] : null);
            Console.WriteLine("Switchbox monitor stand-in on 127.0.0.1:" + s.Port);
            Thread.Sleep(Timeout.Infinite);
        }

        private void Serve(TcpClient c)
        {
            NetworkStream s = c.GetStream();
            try
            {
                Send(s, "username:");
                string u = ReadLine(s);
                Send(s, "password:");
                if (u != user || ReadLine(s) != pass) { Send(s, "username or password incorrect\r\n"); return; }
                Send(s, "SOL to:");
                string login = "<desc>" + user + " logged in from " + c.Client.RemoteEndPoint + "</desc>";
                int b;
                while ((b = s.ReadByte()) >= 0)
                {
                    if (b != '`') continue;
                    int cmd = s.ReadByte();
                    if (cmd < 32)
                    {
                        s.ReadByte();
                        bool first;
                        lock (filters) { first = !filters.ContainsKey(s); filters[s] = cmd; }
                        if (first) Broadcast(2, login);
                        continue;
                    }
                    string arg = ReadLine(s);
                    Broadcast(2, login);
                    if (cmd == 'v') Send(s, "Switchbox monitor stand-in 1.0\r\n");
                    else if (cmd == 's') Send(s, "session 127.0.0.1:0 2400 5800\r\nmapping 127.0.0.1\r\nchannel 16992 2000 5000\r\nchannel 16994 400 800\r\nend\r\n");
                    else if (cmd == 'c')
                    {
                        byte[] pfx = Convert.FromBase64String(arg);
                        X509Certificate2 cert = new X509Certificate2(pfx);
                        if (certFile != null) File.WriteAllBytes(certFile, pfx);
                        Broadcast(1, "<desc>TLS certificate set: " + cert.Subject + "</desc>");
                        Send(s, "ok\r\n");
                    }
                    break;
                }
            }
            catch (Exception) { }
            finally
            {
                lock (filters) { filters.Remove(s); }
                c.Close();
            }
        }

        private void Broadcast(int type, string text)
        {
            byte[] t = Encoding.UTF8.GetBytes(text);
            uint time = (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            byte[] r = new byte[14 + t.Length];
            Encoding.ASCII.GetBytes("zzzz").CopyTo(r, 0);
            Int(6 + t.Length).CopyTo(r, 4);
            r[8] = (byte)type;
            Int((int)time).CopyTo(r, 10);
            t.CopyTo(r, 14);
            List<NetworkStream> targets = new List<NetworkStream>();
            lock (filters) { foreach (KeyValuePair<NetworkStream, int> f in filters) { if ((f.Value & type) != 0) targets.Add(f.Key); } }
            foreach (NetworkStream s in targets) { try { lock (s) { s.Write(r, 0, r.Length); } } catch (Exception) { } }
        }

        static void Send(NetworkStream s, string text) { byte[] b = Encoding.UTF8.GetBytes(text); lock (s) { s.Write(b, 0, b.Length); } }
        static byte[] Int(int v) { return new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
        static string ReadLine(Stream s)
        {
            MemoryStream line = new MemoryStream();
            int b;
            while ((b = s.ReadByte()) >= 0 && b != '\n') line.WriteByte((byte)b);
            return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
        }
    }
}
