// Stand-in for the mesh service, which is not part of this tree. It speaks the message framing
// of MeshInterface's MeshSwarmServer ([type u16][length u16][body]) on 127.0.0.1 only,
// accepts one user and password, serves one mesh with two nodes whose push blocks name the
// device stand-in (127.0.0.1 and its port) as the management address of the first node, and
// relays TCP tunnels (type 34) to ports on 127.0.0.1. TLS on a tunnel is not done: the flag is
// ignored. UDP tunnels are not served.
// Start: mono MeshService.exe <port> <user> <password> [device port, default 16992] [-register]
// -register adds "Mesh stand-in" to the custom service list that the service list reads.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Security.Cryptography;
using MeshInterface;

namespace MeshServiceStandIn
{
    public class MeshServiceStandIn
    {
        public static byte[] MeshId = Id("mesh-1"), Node1Id = Id("node-1"), Node2Id = Id("node-2");
        public int Port;
        private string user, pass;
        private int devicePort;
        private TcpListener listener;

        public MeshServiceStandIn(int port, string user, string pass, int devicePort)
        {
            this.user = user; this.pass = pass; this.devicePort = devicePort;
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() => { try { while (true) { TcpClient c = listener.AcceptTcpClient(); new Thread(() => Serve(c)) { IsBackground = true }.Start(); } } catch (Exception) { } }) { IsBackground = true }.Start();
        }

        public void Stop() { listener.Stop(); }

        public static void Main(string[] args)
        {
            if (args.Length < 3) { Console.WriteLine("Usage: MeshService.exe <port> <user> <password> [device port] [-register]"); return; }
            int dport = (args.Length > 3 && args[3] != "-register") ? int.Parse(args[3]) : 16992;
            MeshServiceStandIn s = new MeshServiceStandIn(int.Parse(args[0]), args[1], args[2], dport);
            if (Array.IndexOf(args, "-register") >= 0)
                MeshInterface.MeshServiceInfo.AddCustomService(new MeshInterface.MeshServiceInfo("Mesh stand-in", "127.0.0.1", s.Port, null, new Uri("http://127.0.0.1:" + s.Port + "/"), false, null));
            Console.WriteLine("Mesh service stand-in on 127.0.0.1:" + s.Port + ", device at 127.0.0.1:" + dport);
            Thread.Sleep(Timeout.Infinite);
        }

        private void Serve(TcpClient c)
        {
            NetworkStream s = c.GetStream();
            Dictionary<int, TcpClient> relays = new Dictionary<int, TcpClient>();
            bool loggedIn = false;
            try
            {
                byte[] h = new byte[4];
                while (Read(s, h, 0, 4))
                {
                    int type = Short(h, 0), len = Short(h, 2);
                    byte[] m = new byte[len];
                    if (len < 4 || !Read(s, m, 4, len)) break;
                    if (type == 1)
                    {
                        int ulen = Short(m, 4);
                        loggedIn = Encoding.UTF8.GetString(m, 6, ulen) == user && Encoding.UTF8.GetString(m, 6 + ulen, len - 6 - ulen) == pass;
                        Send(s, 2, Bytes(loggedIn ? 0 : 2));   // 2 = MeshErrorCodes.AUTHENTICATION_FAILED
                        if (!loggedIn) break;
                    }
                    else if (!loggedIn) break;
                    else if (type == 3)
                    {
                        byte[] name = (Short(m, 4) & 1) != 0 ? Encoding.UTF8.GetBytes("Stand-in mesh") : new byte[0];
                        Send(s, 4, MeshId, Bytes(name.Length), name);
                    }
                    else if (type == 5)
                    {
                        int flags = Short(m, 36);
                        byte[] b1 = (flags & 6) != 0 ? PushBlock(Node1Id, "node-1", true) : new byte[0];
                        byte[] b2 = (flags & 2) != 0 ? PushBlock(Node2Id, "node-2", false) : new byte[0];
                        Send(s, 6, MeshId, Node1Id, Bytes(1), Bytes(b1.Length), b1, Node2Id, Bytes(0), Bytes(b2.Length), b2);
                    }
                    else if (type == 34) Relay(s, m, relays);
                }
            }
            catch (Exception) { }
            lock (relays) { foreach (TcpClient r in relays.Values) r.Close(); }
            c.Close();
        }

        // Relay ops: 1 connect to a node port, 8 connect to a node-side IPv4 end point, 3 data, 4 close.
        private void Relay(NetworkStream s, byte[] m, Dictionary<int, TcpClient> relays)
        {
            int id = Short(m, 4), op = Short(m, 6);
            TcpClient target;
            lock (relays) { relays.TryGetValue(id, out target); }
            if (op == 3 && target != null) { try { target.GetStream().Write(m, 8, m.Length - 8); } catch (Exception) { } }
            else if (op == 4 && target != null) { lock (relays) { relays.Remove(id); } target.Close(); }
            else if (op == 1 || op == 8)
            {
                byte[] node = new byte[32];
                Array.Copy(m, 8, node, 0, 32);
                IPAddress addr = (op == 8) ? new IPAddress(new byte[] { m[40], m[41], m[42], m[43] }) : IPAddress.Loopback;
                int port = (op == 8) ? Short(m, 44) : Short(m, 41);
                if (!MeshUtils.ByteArrayCompare(node, Node1Id) && !MeshUtils.ByteArrayCompare(node, Node2Id)) { Send(s, 34, Bytes(id), Bytes(5), Bytes(2)); return; }    // ERROR, TargetNodeNotFound
                if (!IPAddress.IsLoopback(addr)) { Send(s, 34, Bytes(id), Bytes(5), Bytes(16)); return; }                       // ERROR, AccessDenied
                Send(s, 34, Bytes(id), Bytes(2));                                                                              // TRYING
                target = new TcpClient();
                try { target.Connect(addr, port); } catch (Exception) { Send(s, 34, Bytes(id), Bytes(5), Bytes(4)); return; } // ERROR, RemoteDisconnect
                lock (relays) { relays[id] = target; }
                Send(s, 34, Bytes(id), Bytes(1));                                                                              // CONNECT
                TcpClient t = target;
                new Thread(() =>
                {
                    byte[] buf = new byte[4096];
                    int n;
                    try { while ((n = t.GetStream().Read(buf, 0, buf.Length)) > 0) { byte[] d = new byte[n]; Array.Copy(buf, d, n); Send(s, 34, Bytes(id), Bytes(3), d); } } catch (Exception) { }
                    bool mine;
                    lock (relays) { mine = relays.ContainsKey(id) && relays[id] == t; if (mine) relays.Remove(id); }
                    if (mine) Send(s, 34, Bytes(id), Bytes(4));                                                               // DISCONNECT
                }) { IsBackground = true }.Start();
            }
        }

        // Push block records: 1 node id, 2 computer, 3 interface, 4 management engine, 5 mesh id.
        private byte[] PushBlock(byte[] nodeid, string name, bool engine)
        {
            MemoryStream ms = new MemoryStream();
            Record(ms, 1, nodeid);
            Record(ms, 2, Int(1), Int(1), Encoding.UTF8.GetBytes(name));
            Record(ms, 3, new byte[] { 0, 0x11, 0x22, 0x33, 0x44, (byte)(engine ? 1 : 2) }, new byte[] { 127, 0, 0, 1 }, new byte[16]);
            if (engine) Record(ms, 4, new byte[] { 2, 1, 0 }, new byte[] { 127, 0, 0, 1 }, Bytes(devicePort), Encoding.UTF8.GetBytes("11.8.50"));
            Record(ms, 5, MeshId);
            return ms.ToArray();
        }

        static void Record(MemoryStream ms, int type, params byte[][] parts) { byte[] r = Frame(type, parts); ms.Write(r, 0, r.Length); }
        static byte[] Frame(int type, params byte[][] parts)
        {
            MemoryStream ms = new MemoryStream();
            int len = 4;
            foreach (byte[] p in parts) len += p.Length;
            ms.Write(Bytes(type), 0, 2); ms.Write(Bytes(len), 0, 2);
            foreach (byte[] p in parts) ms.Write(p, 0, p.Length);
            return ms.ToArray();
        }
        static void Send(NetworkStream s, int type, params byte[][] parts) { byte[] f = Frame(type, parts); lock (s) { s.Write(f, 0, f.Length); } }
        static byte[] Bytes(int v) { return new byte[] { (byte)(v >> 8), (byte)v }; }
        static byte[] Int(int v) { return new byte[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v }; }
        static int Short(byte[] b, int off) { return (b[off] << 8) | b[off + 1]; }
        static byte[] Id(string s) { using (SHA256 sha = SHA256.Create()) { return sha.ComputeHash(Encoding.UTF8.GetBytes(s)); } }
        static bool Read(Stream s, byte[] b, int off, int len) { while (off < len) { int r = s.Read(b, off, len - off); if (r <= 0) return false; off += r; } return true; }
    }
}
