using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace MeshInterface
{
    /// <summary>
    /// One UDP socket shared by reliable UDP clients. A datagram that belongs to a client's
    /// session goes to that client; every other datagram is raised as OnTraffic.
    /// </summary>
    public class RUdpServer
    {
        public delegate void OnTrafficHandler(RUdpServer sender, IPEndPoint ep, byte[] data);
        public event OnTrafficHandler OnTraffic;
        public uint MTU { get; set; }
        private UdpClient udp;
        private List<RUdpClient> clients = new List<RUdpClient>();

        public RUdpServer(int localPort)
        {
            MTU = 1200;
            udp = new UdpClient(localPort);
            udp.BeginReceive(ReceiveSink, null);
        }

        public void Send(IPEndPoint ep, byte[] data) { if (udp != null) udp.Send(data, data.Length, ep); }

        public RUdpClient GetNewClient(IPEndPoint ep)
        {
            RUdpClient c = new RUdpClient(this, ep);
            lock (clients) { clients.Add(c); }
            return c;
        }

        internal void RemoveClient(RUdpClient c) { lock (clients) { clients.Remove(c); } }

        public void Close()
        {
            List<RUdpClient> list;
            lock (clients) { list = new List<RUdpClient>(clients); }
            foreach (RUdpClient c in list) c.Close();
            if (udp != null) { udp.Close(); udp = null; }
        }

        private void ReceiveSink(IAsyncResult ar)
        {
            IPEndPoint ep = null;
            byte[] data = null;
            UdpClient u = udp;
            if (u == null) return;
            try { data = u.EndReceive(ar, ref ep); } catch (ObjectDisposedException) { return; } catch (SocketException) { }
            if (data != null)
            {
                RUdpClient target = null;
                lock (clients) { foreach (RUdpClient c in clients) { if (c.Owns(ep, data)) target = c; } }
                if (target != null) target.Process(data);
                else if (OnTraffic != null) OnTraffic(this, ep, data);
            }
            try { u.BeginReceive(ReceiveSink, null); } catch (Exception) { }
        }
    }

    /// <summary>
    /// A reliable, ordered and encrypted byte channel over UDP. The 56-byte key gives an 8-byte
    /// session id sent in clear (which tells the session's datagrams apart), a 32-byte HMAC-SHA256
    /// key and a 16-byte AES-128 key. Datagram: session id (8), IV (16), AES-CBC(HMAC (32),
    /// kind u8, sequence u32, acknowledge u32, payload). Kinds: 1 open, 2 open answer, 3 data,
    /// 4 acknowledge, 5 close. Data waits for its acknowledge and is sent again every 500 ms;
    /// the other side delivers it in sequence order.
    /// </summary>
    public class RUdpClient
    {
        public enum State { Disconnected, Connecting, Connected }
        public delegate void OnStateChangeHandler(RUdpClient sender);
        public delegate void OnDataHandler(RUdpClient sender, byte[] data, out uint consumed);
        public event OnStateChangeHandler OnStateChanged;
        public event OnDataHandler OnData;
        public State CurrentState = State.Disconnected;

        private RUdpServer server;
        private IPEndPoint ep;
        private byte[] sessionid = new byte[8], hashkey = new byte[32], aeskey = new byte[16];
        private uint sendseq = 1, recvseq = 1;
        private SortedDictionary<uint, byte[]> unacked = new SortedDictionary<uint, byte[]>();
        private Dictionary<uint, byte[]> early = new Dictionary<uint, byte[]>();
        private MemoryStream pending = new MemoryStream();
        private System.Threading.Timer timer;
        private DateTime started;
        private ListBox viewerList = null;

        internal RUdpClient(RUdpServer server, IPEndPoint ep) { this.server = server; this.ep = ep; }

        public void SetCryptoKey(byte[] key)
        {
            Array.Copy(key, 0, sessionid, 0, 8);
            Array.Copy(key, 8, hashkey, 0, 32);
            Array.Copy(key, 40, aeskey, 0, 16);
        }

        public void Connect()
        {
            if (CurrentState != State.Disconnected) return;
            started = DateTime.UtcNow;
            SetState(State.Connecting);
            SendPacket(1, 0, null);
            timer = new System.Threading.Timer(Tick, null, 500, 500);
        }

        public void Send(byte[] data, int off, int len)
        {
            int chunk = (int)server.MTU - 100;
            while (len > 0)
            {
                int n = Math.Min(chunk, len);
                byte[] part = new byte[n];
                Array.Copy(data, off, part, 0, n);
                uint seq;
                lock (unacked) { seq = sendseq++; unacked[seq] = part; }
                SendPacket(3, seq, part);
                off += n; len -= n;
            }
        }

        public void Close()
        {
            if (CurrentState == State.Disconnected) return;
            SendPacket(5, 0, null);
            Shutdown();
        }

        private void Shutdown()
        {
            if (timer != null) { timer.Dispose(); timer = null; }
            server.RemoveClient(this);
            SetState(State.Disconnected);
        }

        private void SetState(State s)
        {
            if (CurrentState == s) return;
            CurrentState = s;
            if (OnStateChanged != null) OnStateChanged(this);
        }

        private void Tick(object o)
        {
            if (CurrentState == State.Connecting)
            {
                if (DateTime.UtcNow.Subtract(started).TotalSeconds > 30) { Shutdown(); return; }
                SendPacket(1, 0, null);
            }
            List<KeyValuePair<uint, byte[]>> resend;
            lock (unacked) { resend = new List<KeyValuePair<uint, byte[]>>(unacked); }
            foreach (KeyValuePair<uint, byte[]> p in resend) SendPacket(3, p.Key, p.Value);
        }

        internal bool Owns(IPEndPoint from, byte[] data)
        {
            if (!from.Equals(ep) || data.Length < 24) return false;
            for (int i = 0; i < 8; i++) { if (data[i] != sessionid[i]) return false; }
            return true;
        }

        internal void Process(byte[] data)
        {
            byte[] msg = Decrypt(data);
            if (msg == null || msg.Length < 9) return;
            int kind = msg[0];
            uint seq = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(msg, 1));
            uint ack = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(msg, 5));
            Log("in  " + kind + " seq " + seq + " ack " + ack + " len " + (msg.Length - 9));
            if (kind == 5) { Shutdown(); return; }
            if (kind == 1) SendPacket(2, 0, null);
            if (kind == 1 || kind == 2) { SetState(State.Connected); return; }
            if (kind == 4) { lock (unacked) { foreach (uint k in new List<uint>(unacked.Keys)) { if (k < ack) unacked.Remove(k); } } return; }
            if (kind != 3) return;
            SetState(State.Connected);
            lock (pending)
            {
                if (seq >= recvseq) { byte[] p = new byte[msg.Length - 9]; Array.Copy(msg, 9, p, 0, p.Length); early[seq] = p; }
                byte[] next;
                while (early.TryGetValue(recvseq, out next)) { early.Remove(recvseq); recvseq++; pending.Write(next, 0, next.Length); }
                SendPacket(4, 0, null);
                if (OnData != null && pending.Length > 0)
                {
                    uint consumed;
                    byte[] all = pending.ToArray();
                    OnData(this, all, out consumed);
                    pending = new MemoryStream();
                    if (consumed < all.Length) pending.Write(all, (int)consumed, all.Length - (int)consumed);
                }
            }
        }

        private void SendPacket(int kind, uint seq, byte[] payload)
        {
            MemoryStream m = new MemoryStream();
            m.WriteByte((byte)kind);
            m.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)seq)), 0, 4);
            m.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((int)recvseq)), 0, 4);
            if (payload != null) m.Write(payload, 0, payload.Length);
            Log("out " + kind + " seq " + seq + " ack " + recvseq + " len " + (payload == null ? 0 : payload.Length));
            try { server.Send(ep, Encrypt(m.ToArray())); } catch (Exception) { }
        }

        private byte[] Encrypt(byte[] msg)
        {
            byte[] iv = new byte[16];
            MeshUtils.CryptoRandom.GetBytes(iv);
            MemoryStream plain = new MemoryStream();
            using (HMACSHA256 h = new HMACSHA256(hashkey)) { plain.Write(h.ComputeHash(msg), 0, 32); }
            plain.Write(msg, 0, msg.Length);
            byte[] enc;
            using (Aes aes = Aes.Create()) { enc = aes.CreateEncryptor(aeskey, iv).TransformFinalBlock(plain.ToArray(), 0, (int)plain.Length); }
            MemoryStream r = new MemoryStream();
            r.Write(sessionid, 0, 8); r.Write(iv, 0, 16); r.Write(enc, 0, enc.Length);
            return r.ToArray();
        }

        private byte[] Decrypt(byte[] data)
        {
            try
            {
                byte[] iv = new byte[16];
                Array.Copy(data, 8, iv, 0, 16);
                byte[] plain;
                using (Aes aes = Aes.Create()) { plain = aes.CreateDecryptor(aeskey, iv).TransformFinalBlock(data, 24, data.Length - 24); }
                byte[] msg = new byte[plain.Length - 32];
                Array.Copy(plain, 32, msg, 0, msg.Length);
                byte[] hash = new byte[32];
                Array.Copy(plain, hash, 32);
                using (HMACSHA256 h = new HMACSHA256(hashkey)) { if (!MeshUtils.ByteArrayCompare(h.ComputeHash(msg), hash)) return null; }
                return msg;
            }
            catch (Exception) { return null; }
        }

        // A small window that lists the packets of this channel as they pass.
        public void ShowPacketViewer()
        {
            if (viewerList != null) return;
            Form f = new Form();
            f.Text = "Packets - " + ep.ToString();
            viewerList = new ListBox();
            viewerList.Dock = DockStyle.Fill;
            f.Controls.Add(viewerList);
            f.FormClosed += delegate { viewerList = null; };
            f.Show();
        }

        public void HidePacketViewer() { if (viewerList != null) viewerList.FindForm().Close(); }

        private void Log(string s)
        {
            ListBox l = viewerList;
            if (l != null) try { l.BeginInvoke((MethodInvoker)delegate { l.Items.Add(DateTime.Now.ToString("T") + " " + s); }); } catch (Exception) { }
        }
    }
}
