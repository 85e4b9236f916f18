/*
 * Sets up a direct, encrypted UDP path to one mesh agent through NAT, with a mesh server relaying
 * the handshake, and then runs a reliable UDP tunnel over the same socket. Connect starts a staged
 * handshake tracked in InternalState. We ask the server for a ping packet and send it from a local
 * UDP socket so the server learns our public endpoint, have the agent send to that endpoint, then
 * exchange echo packets until both directions work. A 2-second retry timer resends the current
 * stage, and a 100-second timer first bounds the handshake and later drives keepalives and a
 * 5-minute link timeout. Handshake packets are sealed with a per-instance session key
 * (HMAC-SHA256, then AES-128-CBC), while tunnel traffic uses a separate key sent to the agent
 * through the server.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Timers;
using System.Diagnostics;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace MeshInterface
{
    /// <summary>
    /// Instances are built with an internal constructor and do nothing until Connect; Dispose
    /// disconnects and also removes the instance from the server's UdpTunnels list.
    /// </summary>
    public class MeshAgentUdpTunnel : IDisposable
    {
        /// <summary>
        /// Public, coarse state; the finer handshake progress (stages 0 to 6) lives in
        /// InternalState.
        /// </summary>
        public enum State { Disconnected = 0, Connecting = 1, Connected = 2 };
        public delegate void OnDataHandler(MeshAgentUdpTunnel sender, byte[] data, out uint consumedptr);
        public delegate void OnDebugHandler(MeshAgentUdpTunnel sender, string message);
        public delegate void UpdateStatusHandler(MeshAgentUdpTunnel sender);

        public MeshSwarmServer server;         // If this Udp tunnel is created straight through a Mesh Swarm server
        public event OnDataHandler OnData;
        public event OnDebugHandler OnDebug;
        void Debug(string msg) { if (OnDebug != null) { OnDebug(this, msg); } }
        public event UpdateStatusHandler OnStatusUpdate;

        /// <summary>
        /// Its nodeid is written into every handshake packet, and incoming echoes are accepted only
        /// when they carry the same id.
        /// </summary>
        public MeshSwarmServer.NodeSummaryInfo targetnode = null;
        public State CurrentState = State.Disconnected;
        /// <summary>
        /// Local UDP socket that carries every handshake, MTU and hairpin packet, and after stage 6
        /// also the reliable tunnel; created at stage 2 and closed by Disconnect.
        /// </summary>
        private RUdpServer NatTraversalClient = null;
        /// <summary>
        /// Our address as seen by the mesh server, learned at stage 3; hairpin probes are sent to
        /// it.
        /// </summary>
        private IPEndPoint NatTraversalClientPublicEP = null;
        /// <summary>
        /// Agent address, set at stage 4 from the server's report or at stage 5 from the source of
        /// the agent's packet.
        /// </summary>
        private IPEndPoint MeshAgentEP = null;
        private RUdpClient ReliableUdpTunnel = null;
        /// <summary>
        /// 50 bytes: bytes 0-1 are an index echoed at the front of every packet, 2-33 the HMAC key
        /// and 34-49 the AES-128 key.
        /// </summary>
        private byte[] SessionCryptoKey = null;
        private byte[] TunnelCryptoKey = null;
        /// <summary>
        /// 0 when idle, 1 to 6 while handshaking; Disconnect resets it to 0.
        /// </summary>
        private int InternalState = 0;
        internal int currentRequestId = 0;
        /// <summary>
        /// Static, so request ids are unique across all tunnels in the process.
        /// </summary>
        private static int nextRequestId = 1;
        private System.Timers.Timer timer = new System.Timers.Timer();
        private System.Timers.Timer replaytimer = new System.Timers.Timer();
        /// <summary>
        /// Holds the sender timestamp from the newest accepted echo packet, not the local receipt
        /// time; MinValue means no echo yet.
        /// </summary>
        private DateTime LastEchoReceived = DateTime.MinValue;
        public bool HairpinSupport = false;

        // Packet that we are asked to send
        private byte[] pingPacket = null;
        /// <summary>
        /// Kept together with pingPacket so the retry timer can resend stage 2 without asking the
        /// server again.
        /// </summary>
        private IPEndPoint pingPacketServer = null;

        /// <summary>
        /// Only wires events and builds the session key; no network traffic happens until Connect.
        /// </summary>
        internal MeshAgentUdpTunnel(MeshSwarmServer server, MeshSwarmServer.NodeSummaryInfo targetnode)
        {
            this.server = server;
            this.targetnode = targetnode;

            timer.Elapsed += new ElapsedEventHandler(timer_Elapsed);
            replaytimer.Elapsed += new ElapsedEventHandler(replaytimer_Elapsed);
            server.OnMessage += new MeshSwarmServer.MessageHandler(server_OnMessage);

            SessionCryptoKey = new byte[50];
            MeshUtils.CryptoRandom.GetBytes(SessionCryptoKey);
            // Forcing the index bytes to 255 means every encrypted packet starts with FF FF, and
            // DecryptMessage drops any packet whose first two bytes differ.
            SessionCryptoKey[0] = 255;
            SessionCryptoKey[1] = 255;
        }

        private void server_OnMessage(MeshSwarmServer sender, MeshMessage message)
        {
        }

        // Retry protocol events
        private void replaytimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The retry timer switches itself off once the handshake is no longer in progress,
            // whether it succeeded or Disconnect ran.
            if (CurrentState != State.Connecting) { replaytimer.Enabled = false; return; }
            Debug("Relay Stage " + InternalState + ".");
            // Every 2 s this re-sends whatever step the handshake is stuck on. Stage 6 has no
            // retry because the retry timer is stopped there.
            switch (InternalState)
            {
                // Stage 1 re-asks with the same request id, so a late reply to the first request
                // is still valid.
                case 1: { server.RequestPingPacket(currentRequestId); break; }
                // Resends the stored packet to the stored server endpoint, reusing the existing
                // socket.
                case 2: { GotPingPacketEx(); break; }
                case 3: { GotSelfPingPacketEx(); break; }
                // Stages 4 and 5 both keep pushing pairs of echoes at the agent until its echo
                // comes back.
                case 4: { SendEchoPacketToAgent(2); break; }
                case 5: { SendEchoPacketToAgent(2); break; }
                default: break;
            }
        }

        // Keep Alive Events
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // With a 100 s interval, a tunnel still connecting at the first tick has failed its
            // handshake. Once connected, an echo timestamp 3 minutes old sends 2 keepalives and
            // one 6 minutes old disconnects; a MinValue timestamp counts as ages old and also
            // disconnects.
            if (CurrentState == State.Connecting)
            {
                Disconnect();
            }
            else if (DateTime.UtcNow.Subtract(LastEchoReceived).TotalMinutes > 5)
            {
                // Link down
                Disconnect();
            }
            else if (DateTime.UtcNow.Subtract(LastEchoReceived).TotalMinutes > 2)
            {
                // Slow down keepalives
                SendEchoPacketToAgent(2);
            }
            else
            {
                // Keep on doing keepalives
                SendEchoPacketToAgent(1);
            }
        }

        /// <summary>
        /// The viewer belongs to the reliable tunnel, so these calls do nothing before stage 6 or
        /// after Disconnect.
        /// </summary>
        public void ShowPacketViewer() { if (ReliableUdpTunnel != null) { ReliableUdpTunnel.ShowPacketViewer(); } }
        public void HidePacketViewer() { if (ReliableUdpTunnel != null) { ReliableUdpTunnel.HidePacketViewer(); } }

        public void Connect()
        {
            // Calls made while connecting or connected are ignored; Disconnect must run first.
            if (CurrentState != State.Disconnected) return;
            UpdateState(State.Connecting);
            InternalState = 1;
            Debug("Stage 1: Request a encrypted UDP packet from the Mesh server.");

            // Request a packet from the Mesh server
            LastEchoReceived = DateTime.MinValue;
            // Pre-increment on a counter starting at 1, so the first Connect in the process uses
            // id 2.
            currentRequestId = ++nextRequestId;
            server.RequestPingPacket(currentRequestId);

            // Setup timers
            timer.Interval = 100000;
            // Both timers are started here and stopped together in Disconnect.
            timer.Enabled = true;
            replaytimer.Interval = 2000;
            replaytimer.Enabled = true;

            // Setup the tunnel Crypto key
            TunnelCryptoKey = new byte[56];
            // A fresh tunnel key for each Connect; it goes to the agent in the hop message below
            // and later to the reliable tunnel.
            MeshUtils.CryptoRandom.GetBytes(TunnelCryptoKey);
            // Layout, all big-endian: 16-bit, 16-bit, 32-bit, 32-bit, then the 56 key bytes.
            BinaryWriter bw = MeshUtils.GetBinaryWriter();
            bw.Write(IPAddress.HostToNetworkOrder((short)21));              // Code the type of message, this command is 21
            bw.Write(IPAddress.HostToNetworkOrder((short)68));              // Send an encrypted udp connect tunnel
            bw.Write(IPAddress.HostToNetworkOrder(20));                // Indicates the NAT traversal protocol we are going to use
            bw.Write(IPAddress.HostToNetworkOrder(0));                 // Option flags, currently not used.
            bw.Write(TunnelCryptoKey);
            // Tell the agent we want a echo test reply from the agent
            server.SendHopMessage(targetnode.nodeid, 0, ((MemoryStream)bw.BaseStream).ToArray());
            // The bytes were already copied out by ToArray, so the writer can go back to the pool.
            MeshUtils.RecycleBinaryWriter(bw);
        }

        public void Disconnect()
        {
            // Safe to call repeatedly; the second call returns at once.
            if (CurrentState == State.Disconnected) return;

            // Close Reliable UDP tunnel if open
            if (ReliableUdpTunnel != null) { ReliableUdpTunnel.Close(); ReliableUdpTunnel = null; }

            // Close NAT Traversal client if open
            if (NatTraversalClient != null) { NatTraversalClient.Close(); NatTraversalClient = null; }

            // Reset state
            InternalState = 0;
            NatTraversalClientPublicEP = null;
            MeshAgentEP = null;
            timer.Enabled = false;
            replaytimer.Enabled = false;
            LastEchoReceived = DateTime.MinValue;
            // Status listeners are notified last, after all fields are reset.
            UpdateState(State.Disconnected);
        }

        private void UpdateState(State newstate)
        {
            // OnStatusUpdate fires only on an actual change.
            if (CurrentState == newstate) return;
            CurrentState = newstate;
            if (OnStatusUpdate != null) { OnStatusUpdate(this); }
        }

        public void Dispose()
        {
            Disconnect();
            if (server.UdpTunnels.Contains(this)) server.UdpTunnels.Remove(this);
        }

        /// <summary>
        /// Stage 2 entry: gets the packet the mesh server wants us to send and the endpoint to send
        /// it to.
        /// </summary>
        internal void GotPingPacket(byte[] packet, IPEndPoint ep)
        {
            // Start the procedure by getting our own UDP server bound and ready to go
            InternalState = 2;
            Debug("Stage 2: Mesh server gave us a UDP packet to send.");
            pingPacket = packet;
            pingPacketServer = ep;
            GotPingPacketEx();
        }

        private void GotPingPacketEx()
        {
            // Created once and reused on retries so every resend leaves from the same socket and
            // NAT mapping.
            if (NatTraversalClient == null)
            {
                NatTraversalClient = new RUdpServer(0);
                NatTraversalClient.OnTraffic += new RUdpServer.OnTrafficHandler(NatTraversalClient_OnTraffic);
            }
            NatTraversalClient.Send(pingPacketServer, pingPacket);
        }

        // This method handles decryption and verify of the packet, server should just bypass this
        private void NatTraversalClient_OnTraffic(RUdpServer sender, IPEndPoint ep, byte[] data)
        {
            // Receives every datagram on the socket; anything that fails decryption or
            // authentication is dropped silently.
            if (data == null || ep == null) return;
            int len = data.Length;
            data = DecryptMessage(SessionCryptoKey, data);
            if (data == null || data.Length < 2) return; // Decryption failed
            ushort cmd = (ushort)IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(data, 0));
            // Echo layout: 2-byte command, 32-byte node id at offset 2, 8-byte UTC ticks at offset
            // 34, so 42 bytes minimum.
            if ((cmd == 1 || cmd == 2) && data.Length >= 42)
            {
                byte[] nodeid = new byte[32];
                Array.Copy(data, 2, nodeid, 0, 32);
                DateTime ticks = new DateTime(BitConverter.ToInt64(data, 34), DateTimeKind.Utc);
                // Only a strictly newer timestamp counts, so a repeated copy of the same echo
                // changes nothing, not even the stage.
                if (ticks > LastEchoReceived)
                {
                    LastEchoReceived = ticks;
                    if (MeshUtils.ByteArrayCompare(nodeid, targetnode.nodeid))
                    {
                        // Command 1 is the packet the agent was asked to send us; its source
                        // address becomes the agent endpoint.
                        if (cmd == 1 && InternalState < 5)
                        {
                            InternalState = 5;
                            MeshAgentEP = ep;
                            Debug("Stage 5: We received the UDP packet the Mesh server told the agent to send us, " + ep.ToString() + ".");
                            // Three echoes go back, since any of them may be lost.
                            SendEchoPacketToAgent(3);
                        }
                        else if (cmd == 2 && InternalState < 6)
                        {
                            // Command 2 is the agent answering our echo, which proves traffic
                            // flows both ways.
                            InternalState = 6;
                            Debug("Stage 6: We received a UDP echo packet, round trip completed.");

                            // Create the tunnel
                            ReliableUdpTunnel = NatTraversalClient.GetNewClient(MeshAgentEP);
                            ReliableUdpTunnel.OnStateChanged += new RUdpClient.OnStateChangeHandler(ReliableUdpTunnel_OnStateChanged);
                            ReliableUdpTunnel.OnData += new RUdpClient.OnDataHandler(ReliableUdpTunnel_OnData);
                            ReliableUdpTunnel.SetCryptoKey(TunnelCryptoKey);
                            ReliableUdpTunnel.Connect();

                            // Stop the retry timer, keep the keepalive/timeout timer running
                            timer.Enabled = true;
                            replaytimer.Enabled = false;

                            // Start by testing the MTU
                            TestMtu();
                        }
                    }
                }
            }
            else if (cmd == 4)
            {
                // A returned MTU probe larger than the current MTU raises it to the decrypted
                // length and probes again above the new value.
                if (NatTraversalClient != null && data.Length > NatTraversalClient.MTU)
                {
                    Debug("We raised the MTU to " + NatTraversalClient.MTU + ", Real packet size is " + len + ".");
                    NatTraversalClient.MTU = (uint)data.Length;
                    TestMtu();
                }
            }
            else if (cmd == 5)
            {
                // Command 5 coming back means our own hairpin probe looped through the NAT to our
                // public endpoint.
                if (HairpinSupport == false) { Debug("Hairpin support detected."); }
                HairpinSupport = true;
            }
        }

        /// <summary>
        /// Reliable UDP tunnel event. Called when the state of the reliable UDP tunnel changes.
        /// </summary>
        /// <param name="client">Reliable UDP tunnel client</param>
        private void ReliableUdpTunnel_OnStateChanged(RUdpClient client)
        {
            // When the reliable layer drops, the whole tunnel is torn down, including the socket
            // and timers.
            if (client.CurrentState == RUdpClient.State.Disconnected) { Disconnect(); }
            else if (client.CurrentState == RUdpClient.State.Connected)
            {
                UpdateState(State.Connected);
                TestMtu();
            }
        }

        /// <summary>
        /// Reliable UDP tunnel event. Called when data is received from the tunnel.
        /// </summary>
        /// <param name="data">Reliable UDP tunnel data</param>
        private void ReliableUdpTunnel_OnData(RUdpClient client, byte[] data, out uint consumedptr)
        {
            // Defaults to nothing consumed when there is no subscriber or the tunnel is not
            // connected.
            consumedptr = 0;
            // Notify that we got data.
            if (OnData != null && client.CurrentState == RUdpClient.State.Connected) OnData(this, data, out consumedptr);
        }

        /// <summary>
        /// Stage 3 entry: the mesh server has seen our ping and reports our public endpoint.
        /// </summary>
        internal void GotSelfPingPacket(IPEndPoint ep)
        {
            InternalState = 3;
            NatTraversalClientPublicEP = ep;
            Debug("Stage 3: Mesh server got our own UDP packet, " + ep.ToString() + ".");
            GotSelfPingPacketEx();
        }

        /// <summary>
        /// Also run by the retry timer, so both requests are repeated every 2 s while stage 3
        /// lasts.
        /// </summary>
        internal void GotSelfPingPacketEx()
        {
            BinaryWriter bw = MeshUtils.GetBinaryWriter();
            bw.Write(IPAddress.HostToNetworkOrder((short)1));
            bw.Write(targetnode.nodeid);
            server.RequestPing(targetnode.nodeid, null, currentRequestId); // Tell agent we are able to send UDP to ourselves - Works on Windows and Linux
            MeshUtils.RecycleBinaryWriter(bw);

            bw = MeshUtils.GetBinaryWriter();
            bw.Write(IPAddress.HostToNetworkOrder((short)1));
            bw.Write(targetnode.nodeid);
            bw.Write(DateTime.UtcNow.Ticks);
            // The encrypted command 1 packet with the current time is what the agent is asked to
            // send to our public endpoint; NatTraversalClient_OnTraffic moves to stage 5 when it
            // arrives.
            server.RequestPing(targetnode.nodeid, NatTraversalClientPublicEP, EncryptMessage(SessionCryptoKey, ((MemoryStream)bw.BaseStream).ToArray())); // Tell the agent to try to send UDP to us
            MeshUtils.RecycleBinaryWriter(bw);
        }

        internal void GotAgentPingPacket(IPEndPoint ep)
        {
            // Ignored after stage 4 so a late server report cannot overwrite the endpoint learned
            // directly at stage 5.
            if (InternalState > 4) return;
            MeshAgentEP = ep;
            InternalState = 4;
            Debug("Stage 4: Mesh server got the UDP packet from the agent, " + ep.ToString() + ".");
            SendEchoPacketToAgent(3);
        }

        /// <summary>
        /// No-op until both the agent endpoint and the socket exist. Example: 2 + 32 + 8 = 42
        /// payload bytes, plus a 32-byte HMAC is 74, padded to 80, plus 2 index and 16 IV bytes is
        /// 98 bytes on the wire.
        /// </summary>
        private void SendEchoPacketToAgent(int sendcount)
        {
            if (MeshAgentEP == null || NatTraversalClient == null) return;
            BinaryWriter bw = MeshUtils.GetBinaryWriter();
            bw.Write(IPAddress.HostToNetworkOrder((short)2));
            bw.Write(targetnode.nodeid);
            bw.Write(DateTime.UtcNow.Ticks);
            byte[] echoresponse = EncryptMessage(SessionCryptoKey, ((MemoryStream)bw.BaseStream).ToArray());
            // The same encrypted bytes are sent sendcount times; the receiver accepts only the
            // first copy because of the timestamp check.
            for (int i = 0; i < sendcount; i++) NatTraversalClient.Send(MeshAgentEP, echoresponse); // Send an test echo back to agent
            MeshUtils.RecycleBinaryWriter(bw);
        }

        public void Send(byte[] data, int off, int len)
        {
            // Data is dropped silently unless the tunnel is fully connected.
            if (CurrentState == State.Connected && ReliableUdpTunnel != null) ReliableUdpTunnel.Send(data, off, len);
        }

        public bool SendMtuTestTraffic(int size)
        {
            if (CurrentState != State.Connected || MeshAgentEP == null) return false;

            // Create and send MTU test message
            BinaryWriter bw = MeshUtils.GetBinaryWriter();
            bw.Write(IPAddress.HostToNetworkOrder((short)4));
            // The payload is size zero bytes after the command, so the plaintext is size + 2 bytes
            // before sealing.
            bw.Write(new byte[size]);
            byte[] echoresponse = EncryptMessage(SessionCryptoKey, ((MemoryStream)bw.BaseStream).ToArray());
            // Returns true even if the send threw; the result only says a probe was attempted.
            try { NatTraversalClient.Send(MeshAgentEP, echoresponse); } catch (Exception) { }
            MeshUtils.RecycleBinaryWriter(bw);
            return true;
        }

        public bool SendHairpinDetection()
        {
            // Returns false once hairpin support is known, while disconnected, or before stage 3
            // has supplied our public endpoint.
            if (HairpinSupport == true || CurrentState == State.Disconnected || NatTraversalClientPublicEP == null) return false;

            // Create and send hairpin detection message
            BinaryWriter bw = MeshUtils.GetBinaryWriter();
            bw.Write(IPAddress.HostToNetworkOrder((short)5));
            byte[] echoresponse = EncryptMessage(SessionCryptoKey, ((MemoryStream)bw.BaseStream).ToArray());
            try { NatTraversalClient.Send(NatTraversalClientPublicEP, echoresponse); } catch (Exception) { }
            try { NatTraversalClient.Send(NatTraversalClientPublicEP, echoresponse); } catch (Exception) { }
            MeshUtils.RecycleBinaryWriter(bw);
            return true;
        }

        /// <summary>
        /// Example with MTU 1000: probes of size 1256, 1128, 1064, 1032, 1016, 1008, 1004, 1002 and
        /// 1001 are sent, nine in total, because i halves from 256 down to 1.
        /// </summary>
        private void TestMtu()
        {
            // Send an MTU test packet
            for (int i = 256; i > 0; i /= 2) SendMtuTestTraffic((int)NatTraversalClient.MTU + i);
        }

        /// <summary>
        /// Expects index (2) + IV (16) + AES-CBC ciphertext of HMAC (32) + payload, and returns the
        /// payload or null on any mismatch or exception.
        /// </summary>
        private static byte[] DecryptMessage(byte[] key, byte[] msg)
        {
            byte[] plainmsg = null;
            try
            {
                if (key == null || key.Length != 50) return null;
                // Get the key index
                ushort index = (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(key, 0));
                byte[] hashkey = new byte[32];
                byte[] aeskey = new byte[16];
                Array.Copy(key, 2, hashkey, 0, 32);
                Array.Copy(key, 2 + 32, aeskey, 0, 16);

                // Check if the index is valid and key is of valid length
                if (msg == null || msg.Length < 20) return null;

                // Get the buffer index
                ushort msgindex = (ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(msg, 0));
                // Packets sealed with another key index are rejected before any decryption is
                // tried.
                if (index != msgindex) return null; // Indexes do not match, deny decryption.

                // Get the AES IV
                byte[] aesiv = new byte[16];
                Array.Copy(msg, 2, aesiv, 0, 16);

                // Decrypt the message
                byte[] enc = new byte[msg.Length - 18];
                Array.Copy(msg, 18, enc, 0, enc.Length);
                byte[] decrypted = null;
                using (Rijndael aes = new RijndaelManaged())
                {
                    aes.KeySize = 128;
                    aes.Mode = CipherMode.CBC;
                    aes.Padding = PaddingMode.PKCS7;
                    aes.Key = aeskey;
                    aes.IV = aesiv;
                    using (CryptoStream decrypt = new CryptoStream(new MemoryStream(enc), aes.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        // msg.Length is always larger than the plaintext, so one Read call gets
                        // all of it.
                        byte[] data = new byte[msg.Length];
                        int plen = decrypt.Read(data, 0, msg.Length);
                        if (plen < 16) return null; // No room for hash
                        decrypted = new byte[plen];
                        Array.Copy(data, 0, decrypted, 0, plen);
                    }
                }

                // Check the hash
                using (HMACSHA256 sha = new HMACSHA256(hashkey))
                {
                    // The HMAC covers only the payload after the first 32 bytes, which hold the
                    // stored hash.
                    byte[] hash1 = sha.ComputeHash(decrypted, 32, decrypted.Length - 32);
                    byte[] hash2 = new byte[32];
                    Array.Copy(decrypted, 0, hash2, 0, 32);
                    if (MeshUtils.ByteArrayCompare(hash1, hash2) == false) return null; // Hash check failed.

                    // Return the decrypted data
                    plainmsg = new byte[decrypted.Length - 32];
                    Array.Copy(decrypted, 32, plainmsg, 0, decrypted.Length - 32);
                }
            }
            catch (Exception) { return null; }
            return plainmsg;
        }

        private static byte[] EncryptMessage(byte[] key, byte[] msg)
        {
            // Output: the key's 2 index bytes, a fresh random 16-byte IV, then the AES-128-CBC
            // encryption of HMAC-SHA256(payload) followed by the payload.
            if (key == null || key.Length != 50 || msg == null) return null;
            MemoryStream m = MeshUtils.GetMemoryStream();

            byte[] hashkey = new byte[32];
            byte[] aeskey = new byte[16];
            Array.Copy(key, 2, hashkey, 0, 32);
            Array.Copy(key, 2 + 32, aeskey, 0, 16);

            // Hash the message
            byte[] aesiv = new byte[16];
            MeshUtils.CryptoRandom.GetBytes(aesiv);
            using (HMACSHA256 sha = new HMACSHA256(hashkey))
            {
                byte[] hash = sha.ComputeHash(msg);
                m.Write(hash, 0, hash.Length);
                m.Write(msg, 0, msg.Length);
                // msg now holds hash plus payload; the pooled stream is cleared so it can build
                // the final packet below.
                msg = m.ToArray();
                m.SetLength(0);
            }

            // Encrypt the message
            byte[] enc;
            using (Rijndael aes = new RijndaelManaged())
            {
                aes.KeySize = 128;
                aes.Mode = CipherMode.CBC;
                aes.Padding = PaddingMode.PKCS7;
                aes.Key = aeskey;
                aes.IV = aesiv;
                using (MemoryStream encrypted = new MemoryStream())
                {
                    using (CryptoStream encrypt = new CryptoStream(encrypted, aes.CreateEncryptor(), CryptoStreamMode.Write))
                    {
                        encrypt.Write(msg, 0, msg.Length);
                        encrypt.FlushFinalBlock();
                        enc = encrypted.ToArray();
                    }
                }
            }

            // Return the encrypted data
            m.Write(key, 0, 2);
            m.Write(aesiv, 0, 16);
            m.Write(enc, 0, enc.Length);
            byte[] ret = m.ToArray();
            MeshUtils.RecycleMemoryStream(m);
            return ret;
        }
    }
}
