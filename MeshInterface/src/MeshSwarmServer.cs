using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Net.Security;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace MeshInterface
{
    /// <summary>
    /// Client of a mesh service account. Every message, both ways, is
    /// [type u16][total length u16, header included][body], numbers in network order:
    ///  1 login            user length u16, user, password (UTF-8)      -> 2 result: code u16 (0 = ok, else MeshErrorCodes)
    ///  3 mesh list        flags u16 (1 = with mesh names)              -> 4 meshes: { mesh id (32), name length u16, name }
    ///  5 node list        mesh id (32), flags u16 (2 = push blocks,    -> 6 nodes: mesh id (32), { node id (32), power u16,
    ///                     4 = push blocks of nodes with an engine only)       block length u16, push block }
    /// 20 hop to an agent  node id (32), options u32, message
    /// 23 ping packet      request id u32                               -> 24 request id u32, IPv4 (4), port u16, UDP packet
    ///                                                                     25 request id u32, IPv4, port (our public UDP end point)
    /// 26 agent ping       node id (32), request id u32, IPv4, port     -> 28 request id u32, IPv4, port (the agent's end point)
    /// 27 agent send       node id (32), IPv4, port, UDP packet
    /// 34 TCP relay        relay id u16, op u16, payload (see MeshTcpTunnelStream)
    /// A service with a certificate hash is reached over TLS and its certificate must match the hash.
    /// </summary>
    public class MeshSwarmServer
    {
        public enum State { Disconnected, Connecting, Connected }

        public class MeshSummaryInfo
        {
            public byte[] meshid;
            public PolicyInfoBlock policy;
            public NodeSummaryInfo[] nodes;
        }

        public class NodeSummaryInfo
        {
            public byte[] nodeid;
            public int powerstate;
            public byte[] pushblock;
        }

        [Serializable]
        public class MeshSwarmServerSettings
        {
            public MeshServiceInfo ServiceInfo;
            public string Username;
            public string Password;

            public static MeshSwarmServerSettings GetSettings(MeshSwarmServer server)
            {
                MeshSwarmServerSettings s = new MeshSwarmServerSettings();
                s.ServiceInfo = server.ServiceInfo;
                s.Username = server.Username;
                s.Password = server.password;
                return s;
            }
        }

        public delegate void OnServerChangedHandler(MeshSwarmServer sender);
        public delegate void OnMeshChangedHandler(MeshSwarmServer sender, MeshSummaryInfo mesh);
        public delegate void OnNodeInfoChangedHandler(MeshSwarmServer sender, MeshSummaryInfo mesh, NodeSummaryInfo node);
        public delegate void OnErrorCodeHandler(MeshSwarmServer sender, MeshErrorCodes code, int extra);
        public delegate void MessageHandler(MeshSwarmServer sender, MeshMessage message);
        public delegate void OnTunnelsChangedHandler(MeshSwarmServer sender, MeshTcpTunnel[] tunnels);
        public event OnServerChangedHandler OnConnectionStateChanged;
        public event OnServerChangedHandler OnMeshListChanged;
        public event OnMeshChangedHandler OnMeshInfoChanged;
        public event OnMeshChangedHandler OnNodeListChanged;
        public event OnNodeInfoChangedHandler OnNodeInfoChanged;
        public event OnErrorCodeHandler OnError;
        public event MessageHandler OnMessage;   // Messages this class does not handle itself
        public event OnTunnelsChangedHandler OnTunnelsChanged;   // All tunnels, on any tunnel's change

        public MeshServiceInfo ServiceInfo;
        public string Username;
        private string password;
        public State CurrentState = State.Disconnected;
        public MeshSummaryInfo[] Meshs = null;
        public bool AutoUpdateMeshs = false;
        public bool AutoUpdateNodes = false;
        public bool AutoLoadMeshBlocks = false;
        public bool AutoLoadNodeBlocks = false;
        public bool AutoLoadAmtNodeBlocks = false;
        public bool AutoUseProxy = true;         // Kept for callers; this client connects directly
        public Dictionary<ushort, MeshTcpTunnelStream> TcpTunnels = new Dictionary<ushort, MeshTcpTunnelStream>();
        public List<MeshAgentUdpTunnel> UdpTunnels = new List<MeshAgentUdpTunnel>();
        public List<MeshTcpTunnel> TcpTunnelList = new List<MeshTcpTunnel>();   // Every tunnel that reported, closed ones too

        private TcpClient client = null;
        private Stream stream = null;
        private readonly object writeLock = new object();

        public MeshSwarmServer(MeshServiceInfo service, string user, string pass)
        {
            ServiceInfo = service;
            Username = user;
            password = pass;
        }

        public void Connect()
        {
            lock (this) { if (CurrentState != State.Disconnected) return; CurrentState = State.Connecting; }
            if (OnConnectionStateChanged != null) OnConnectionStateChanged(this);
            Thread t = new Thread(Run);
            t.IsBackground = true;
            t.Start();
        }

        public void Disconnect()
        {
            TcpClient c;
            lock (this) { c = client; client = null; stream = null; }
            if (c != null) c.Close();
            SetDisconnected();
        }

        private void SetDisconnected()
        {
            lock (this) { if (CurrentState == State.Disconnected) return; CurrentState = State.Disconnected; }
            List<MeshTcpTunnelStream> streams;
            lock (TcpTunnels) { streams = new List<MeshTcpTunnelStream>(TcpTunnels.Values); }
            foreach (MeshTcpTunnelStream s in streams) s.ProcessCommand(Short((short)TcpRelayOperation.DISCONNECT), 0, 2);
            if (OnConnectionStateChanged != null) OnConnectionStateChanged(this);
        }

        private void Run()
        {
            TcpClient c = (ServiceInfo.EndPoint != null) ? new TcpClient(ServiceInfo.EndPoint.AddressFamily) : new TcpClient();
            try
            {
                if (ServiceInfo.EndPoint != null) c.Connect(ServiceInfo.EndPoint); else c.Connect(ServiceInfo.Host, ServiceInfo.Port);
                Stream s = c.GetStream();
                if (ServiceInfo.Hash != null)
                {
                    SslStream ssl = new SslStream(s, false, CheckServerCertificate);
                    ssl.AuthenticateAsClient(ServiceInfo.Host != null ? ServiceInfo.Host : ServiceInfo.EndPoint.Address.ToString());
                    s = ssl;
                }
                lock (this) { if (CurrentState != State.Connecting) { c.Close(); return; } client = c; stream = s; }
                byte[] user = Encoding.UTF8.GetBytes(Username ?? ""), pass = Encoding.UTF8.GetBytes(password ?? "");
                Write(Frame(1, Short((short)user.Length), user, pass));
            }
            catch (Exception)
            {
                c.Close();
                if (CurrentState == State.Connecting && OnError != null) OnError(this, MeshErrorCodes.CONNECTION_FAILED, 0);
                SetDisconnected();
                return;
            }

            try
            {
                byte[] header = new byte[4];
                while (ReadFull(stream, header, 4))
                {
                    int len = (ushort)GetShort(header, 2);
                    if (len < 4) break;
                    byte[] msg = new byte[len];
                    Array.Copy(header, msg, 4);
                    if (!ReadFull(stream, msg, len, 4)) break;
                    ProcessMessage(msg);
                }
            }
            catch (Exception) { }
            lock (this) { if (client == c) { client = null; stream = null; } }
            c.Close();
            SetDisconnected();
        }

        private void ProcessMessage(byte[] msg)
        {
            switch (GetShort(msg, 0))
            {
                case 2: // Login result
                    {
                        MeshErrorCodes code = (MeshErrorCodes)GetShort(msg, 4);
                        if (code != 0)
                        {
                            if (OnError != null) OnError(this, code, 0);
                            Disconnect();
                            return;
                        }
                        lock (this) { CurrentState = State.Connected; }
                        if (OnConnectionStateChanged != null) OnConnectionStateChanged(this);
                        if (AutoUpdateMeshs) Write(Frame(3, Short((short)(AutoLoadMeshBlocks ? 1 : 0))));
                        break;
                    }
                case 4: // Mesh list
                    {
                        List<MeshSummaryInfo> list = new List<MeshSummaryInfo>();
                        for (int ptr = 4; ptr + 34 <= msg.Length;)
                        {
                            MeshSummaryInfo m = new MeshSummaryInfo();
                            m.meshid = Sub(msg, ptr, 32);
                            int nlen = GetShort(msg, ptr + 32);
                            m.policy = new PolicyInfoBlock(m.meshid, Encoding.UTF8.GetString(msg, ptr + 34, nlen));
                            ptr += 34 + nlen;
                            list.Add(m);
                        }
                        Meshs = list.ToArray();
                        if (OnMeshListChanged != null) OnMeshListChanged(this);
                        foreach (MeshSummaryInfo m in Meshs)
                        {
                            if (OnMeshInfoChanged != null) OnMeshInfoChanged(this, m);
                            if (AutoUpdateNodes) Write(Frame(5, m.meshid, Short((short)((AutoLoadNodeBlocks ? 2 : 0) | (AutoLoadAmtNodeBlocks ? 4 : 0)))));
                        }
                        break;
                    }
                case 6: // Node list of one mesh
                    {
                        MeshSummaryInfo mesh = null;
                        byte[] meshid = Sub(msg, 4, 32);
                        MeshSummaryInfo[] meshs = Meshs;
                        if (meshs != null) foreach (MeshSummaryInfo m in meshs) { if (MeshUtils.ByteArrayCompare(m.meshid, meshid)) mesh = m; }
                        if (mesh == null) return;
                        List<NodeSummaryInfo> list = new List<NodeSummaryInfo>();
                        for (int ptr = 36; ptr + 36 <= msg.Length;)
                        {
                            NodeSummaryInfo n = new NodeSummaryInfo();
                            n.nodeid = Sub(msg, ptr, 32);
                            n.powerstate = GetShort(msg, ptr + 32);
                            int blen = GetShort(msg, ptr + 34);
                            if (blen > 0) n.pushblock = Sub(msg, ptr + 36, blen);
                            ptr += 36 + blen;
                            list.Add(n);
                        }
                        mesh.nodes = list.ToArray();
                        if (OnNodeListChanged != null) OnNodeListChanged(this, mesh);
                        if (OnNodeInfoChanged != null) foreach (NodeSummaryInfo n in mesh.nodes) OnNodeInfoChanged(this, mesh, n);
                        break;
                    }
                case 24: // A UDP packet to send to the service
                    {
                        MeshAgentUdpTunnel t = FindUdpTunnel(GetInt(msg, 4));
                        if (t != null) t.GotPingPacket(Sub(msg, 14, msg.Length - 14), GetEndPoint(msg, 8));
                        break;
                    }
                case 25: // The service got our UDP packet
                    {
                        MeshAgentUdpTunnel t = FindUdpTunnel(GetInt(msg, 4));
                        if (t != null) t.GotSelfPingPacket(GetEndPoint(msg, 8));
                        break;
                    }
                case 28: // The service got the agent's UDP packet
                    {
                        MeshAgentUdpTunnel t = FindUdpTunnel(GetInt(msg, 4));
                        if (t != null) t.GotAgentPingPacket(GetEndPoint(msg, 8));
                        break;
                    }
                case 34: // TCP relay
                    {
                        MeshTcpTunnelStream s = null;
                        lock (TcpTunnels) { TcpTunnels.TryGetValue((ushort)GetShort(msg, 4), out s); }
                        if (s != null && msg.Length >= 8) s.ProcessCommand(msg, 6, msg.Length - 6);
                        break;
                    }
                default:
                    if (OnMessage != null) OnMessage(this, new MeshMessage((ushort)GetShort(msg, 0), msg));
                    break;
            }
        }

        public void Write(byte[] frame)
        {
            try { lock (writeLock) { if (stream != null) { stream.Write(frame, 0, frame.Length); stream.Flush(); } } }
            catch (Exception) { }
        }

        public void SendHopMessage(byte[] nodeid, int options, byte[] msg) { Write(Frame(20, nodeid, Int(options), msg)); }
        public void RequestPingPacket(int requestId) { Write(Frame(23, Int(requestId))); }
        public void RequestPing(byte[] nodeid, IPEndPoint ep, int requestId) { Write(Frame(26, nodeid, Int(requestId), EndPoint(ep))); }
        public void RequestPing(byte[] nodeid, IPEndPoint ep, byte[] packet) { Write(Frame(27, nodeid, EndPoint(ep), packet)); }

        public MeshAgentUdpTunnel CreateUdpTunnel(NodeSummaryInfo node)
        {
            MeshAgentUdpTunnel t = new MeshAgentUdpTunnel(this, node);
            lock (UdpTunnels) { UdpTunnels.Add(t); }
            return t;
        }

        public MeshTcpTunnelStream CreateTcpTunnelStream(byte[] node, ushort port, bool oob, bool tls, object user) { return new MeshTcpTunnelStream(this, node, port, oob, tls, user); }
        public MeshTcpTunnelStream CreateTcpTunnelStream(byte[] node, IPEndPoint ep, bool tls, object user) { return new MeshTcpTunnelStream(this, node, ep, tls, user); }

        public int GetTunnelStreamCount(MeshTcpTunnel tunnel)
        {
            int count = 0;
            lock (TcpTunnels) { foreach (MeshTcpTunnelStream s in TcpTunnels.Values) { if (s.user == tunnel) count++; } }
            return count;
        }

        // Called on every change of a tunnel's counters: the tunnel joins TcpTunnelList, each listed
        // tunnel's stream count is read again from TcpTunnels, and the whole list goes to
        // OnTunnelsChanged (e.g. for a tunnel list window to redraw).
        public void TriggerFullTunnelUpdate(MeshTcpTunnel tunnel)
        {
            MeshTcpTunnel[] tunnels;
            lock (TcpTunnelList) { if (!TcpTunnelList.Contains(tunnel)) TcpTunnelList.Add(tunnel); tunnels = TcpTunnelList.ToArray(); }
            foreach (MeshTcpTunnel t in tunnels) t.TunnelCount = GetTunnelStreamCount(t);
            if (OnTunnelsChanged != null) OnTunnelsChanged(this, tunnels);
        }

        private MeshAgentUdpTunnel FindUdpTunnel(int requestId)
        {
            lock (UdpTunnels) { foreach (MeshAgentUdpTunnel t in UdpTunnels) { if (t.currentRequestId == requestId) return t; } }
            return null;
        }

        private bool CheckServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            byte[] hash;
            using (SHA256 sha = SHA256.Create()) { hash = sha.ComputeHash(certificate.GetRawCertData()); }
            lock (MeshServiceInfo.SwarmServerCertChains) { MeshServiceInfo.SwarmServerCertChains[ServiceInfo] = chain; }
            return string.Compare(MeshUtils.BytesToHex(hash), ServiceInfo.Hash, true) == 0;
        }

        internal static byte[] Frame(short type, params byte[][] parts)
        {
            MemoryStream ms = new MemoryStream();
            int len = 4;
            foreach (byte[] p in parts) len += p.Length;
            ms.Write(Short(type), 0, 2);
            ms.Write(Short((short)len), 0, 2);
            foreach (byte[] p in parts) ms.Write(p, 0, p.Length);
            return ms.ToArray();
        }

        static byte[] Short(short v) { return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(v)); }
        static byte[] Int(int v) { return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(v)); }
        static byte[] EndPoint(IPEndPoint ep)
        {
            byte[] r = new byte[6];
            if (ep != null) { Array.Copy(ep.Address.GetAddressBytes(), r, 4); Array.Copy(Short((short)ep.Port), 0, r, 4, 2); }
            return r;
        }
        static int GetShort(byte[] b, int off) { return (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(b, off)); }
        static int GetInt(byte[] b, int off) { return IPAddress.NetworkToHostOrder(BitConverter.ToInt32(b, off)); }
        static IPEndPoint GetEndPoint(byte[] b, int off) { return new IPEndPoint(new IPAddress(Sub(b, off, 4)), GetShort(b, off + 4)); }
        static byte[] Sub(byte[] b, int off, int len) { byte[] r = new byte[len]; Array.Copy(b, off, r, 0, len); return r; }
        static bool ReadFull(Stream s, byte[] buf, int len, int off = 0)
        {
            while (off < len) { int r = s.Read(buf, off, len - off); if (r <= 0) return false; off += r; }
            return true;
        }
    }
}
