// Stand-in for a switchbox's monitor port, the telnet-style port of 013's AmtSwitchBox and
// AmtSwitchBoxInterceptor, which 016's relay server does not serve. It listens on 127.0.0.1 only
// and asks "username:", "password:" (one account; otherwise "username or password incorrect")
// and "SOL to:", answered with "`" and one byte:
//   under 32: the event filter (1 events, 2 connections, 4 SOAP, 8 redirection, 16 other HTTP);
//     the connection then gets event records of those types ("zzzz", length u32 = 6 + text,
//     type, direction, time u32, text; big-endian) and may send new filters the same way;
//   "v": the version line; "s": the list of the sessions now going through the stand-in
//     ("session client sent received", "mapping host", "channel port sent received", "end"; no
//     session: just "end"); "c" + base64 PFX (empty password) + "\n": the new TLS certificate,
//     written to the certificate file if one was given (016 loads it with -cert:FILE -certpass:
//     at its next start), answered "ok". Each closes the connection.
// "SOL to:" answered with "host:port" instead opens a session through the stand-in: it connects
// to that port (e.g. a device's redirection port) and relays both ways, counting the bytes, until
// either side closes.
// The events are its own: a connections record for each login (sent when its first command
// arrives, to every event connection, itself included) and an events record when the
// certificate is set. It does not look into the relayed traffic.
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
        private List<Session> sessions = new List<Session>();

        class Session { public string client, host; public int port; public long sent, received; }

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
                    if (b != '`')
                    {
                        if (b <= ' ') continue;
                        Broadcast(2, login);
                        Relay(c, (char)b + ReadLine(s));
                        break;
                    }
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
                    else if (cmd == 's')
                    {
                        StringBuilder list = new StringBuilder();
                        lock (sessions) { foreach (Session r in sessions) list.Append("session " + r.client + " " + r.sent + " " + r.received + "\r\nmapping " + r.host + "\r\nchannel " + r.port + " " + r.sent + " " + r.received + "\r\n"); }
                        Send(s, list + "end\r\n");
                    }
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

        // A session to host:port through the stand-in, listed while it runs.
        private void Relay(TcpClient c, string target)
        {
            int i = target.LastIndexOf(':');
            Session r = new Session { client = c.Client.RemoteEndPoint.ToString(), host = target.Substring(0, i), port = int.Parse(target.Substring(i + 1)) };
            TcpClient t = new TcpClient(r.host, r.port);
            lock (sessions) { sessions.Add(r); }
            try
            {
                Thread back = new Thread(() => Pipe(t.GetStream(), c.GetStream(), ref r.received)) { IsBackground = true };
                back.Start();
                Pipe(c.GetStream(), t.GetStream(), ref r.sent);
                back.Join();
            }
            finally { lock (sessions) { sessions.Remove(r); } }
        }

        // Copies until either side ends, counting each block before it is passed on; then closes both.
        static void Pipe(NetworkStream from, NetworkStream to, ref long count)
        {
            byte[] buf = new byte[65536];
            int n;
            try { while ((n = from.Read(buf, 0, buf.Length)) > 0) { Interlocked.Add(ref count, n); to.Write(buf, 0, n); } } catch (Exception) { }
            from.Close();
            to.Close();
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
