/*
 * Represents one relay channel through the mesh server, identified by a 16-bit relay id and
 * registered in the server's TcpTunnels table from construction until it is closed or
 * disconnected. Outgoing frames (connect, data, disconnect) share an 8-byte big-endian header: a
 * fixed type value, the total frame length including the header, the relay id, and an operation
 * code. The server feeds incoming frames for this id into ProcessCommand. That method updates the
 * trying and connected flags and raises OnConnectionStateChanged or OnData. Start must be called
 * after the handlers are attached so the connect request goes out with them in place.
 */
using System.Net;
using System.Net.Sockets;
using System;
using System.IO;

namespace MeshInterface
{
    public class MeshTcpTunnelStream
    {
        /// <summary>
        /// Values are read straight from the wire in ProcessCommand as a 16-bit code, so their
        /// order must match the numbers the other side sends.
        /// </summary>
        public enum TcpDisconnectCodes
        {
            Unknown,
            NoLeaderNodeFound,
            TargetNodeNotFound,
            TlsSecurityFailed,
            RemoteDisconnect,
            ExceptionError,
            LeaderDisconnect,
            ConsoleDisconnect,
            BadCommand,
            AuthFailed,
            AuthRequired,
            ForcedDisconnection,
            DuplicateAgent,
            MaxSocketsReached,
            DataOverflow,
            AutoClose,
            AccessDenied,
            HttpRequest, // 17
            LicenseLimit,
            DirectConnectFail,
            UnknownCommand,
            Timeout
        }

        public delegate void OnConnectionStateChangedHandler(MeshTcpTunnelStream sender);
        public delegate void OnDataHandler(MeshTcpTunnelStream sender, byte[] data);

        public event OnConnectionStateChangedHandler OnConnectionStateChanged;
        public event OnDataHandler OnData;

        private MeshSwarmServer server;
        public byte[] targetnode;
        public ushort port;
        public bool oob;
        public bool tls;
        /// <summary>
        /// user is the owner matched by MeshTcpTunnel's searches, and tag and tag2 hold whatever
        /// data that owner attaches.
        /// </summary>
        public object user, tag, tag2;
        public bool tryingconnect = false;
        public bool connected = false;
        public IPEndPoint ep;
        internal ushort relayid = 0;
        public int inbytes = 0;
        public int outbytes = 0;
        public TcpDisconnectCodes errorcode = MeshTcpTunnelStream.TcpDisconnectCodes.Unknown;
        /// <summary>
        /// Shared by all instances and incremented without a lock. As a ushort it wraps from 65535
        /// back to 0.
        /// </summary>
        private static ushort NextRelayId = 1;

        public MeshTcpTunnelStream(MeshSwarmServer server, byte[] nodeid, ushort port, bool oob, bool tls, object user)
        {
            this.server = server;
            this.relayid = NextRelayId++;
            this.targetnode = nodeid;
            this.ep = null;
            this.oob = oob;
            this.tls = tls;
            this.port = port;
            this.user = user;
            // Registration happens in the constructor, so a stream is visible to the server's
            // frame routing before Start sends anything.
            lock (server.TcpTunnels) { server.TcpTunnels.Add(this.relayid, this); }
        }

        public MeshTcpTunnelStream(MeshSwarmServer server, byte[] nodeid, IPEndPoint ep, bool tls, object user)
        {
            this.server = server;
            this.relayid = NextRelayId++;
            this.targetnode = nodeid;
            this.ep = ep;
            this.oob = false;
            this.tls = tls;
            this.port = 0;
            this.user = user;
            lock (server.TcpTunnels) { server.TcpTunnels.Add(this.relayid, this); }
        }

        /// <summary>
        /// Chooses the frame by whether an endpoint was given: null ep sends a port-based CONNECT,
        /// otherwise a CONNECTIP.
        /// </summary>
        public void Start()
        {
            if (this.ep == null)
            {
                WriteAgentConnect(relayid, targetnode, oob, tls, port);
            }
            else
            {
                WriteAgentConnect(relayid, targetnode, ep, tls);
            }
        }

        /// <summary>
        /// The table lookup makes a second Close, or a Close after a remote DISCONNECT or ERROR
        /// (which already removed the entry), do nothing. Handlers run before removal, so they can
        /// still find this stream by id.
        /// </summary>
        public void Close()
        {
            lock (server.TcpTunnels) { if (server.TcpTunnels.ContainsKey(this.relayid) == false) return; }
            tryingconnect = false;
            connected = false;
            WriteAgentCommand(relayid, TcpRelayOperation.DISCONNECT);
            if (OnConnectionStateChanged != null) OnConnectionStateChanged(this);
            lock (server.TcpTunnels) { server.TcpTunnels.Remove(this.relayid); }
        }

        /// <summary>
        /// Returns false and sends nothing until a CONNECT reply has set connected.
        /// </summary>
        public bool Send(byte[] buffer, int offset, int len)
        {
            if (connected == false) return false;
            WriteAgentData(relayid, buffer, offset, len);
            this.outbytes += len;
            return true;
        }

        /// <summary>
        /// Header-only frame of 8 bytes: the length field is 8 and the operation is the command
        /// itself.
        /// </summary>
        void WriteAgentCommand(ushort relayid, TcpRelayOperation command)
        {
            using (MemoryStream ms = new MemoryStream(4 + 4))
            {
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)34)), 0, 2);
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)(4 + 4))), 0, 2);
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)relayid)), 0, 2);
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)command)), 0, 2);
                this.server.Write(ms.ToArray());
            }
        }

        /// <summary>
        /// Length field counts header plus payload. For example, len 100 gives a frame length of
        /// 108.
        /// </summary>
        void WriteAgentData(ushort relayid, byte[] buffer, int offset, int len)
        {
            using (MemoryStream ms = new MemoryStream(4 + 4 + len))
            {
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)34)), 0, 2);       // Mesh Server, Relay, Protocol 1, TCP
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)(4 + 4 + len))), 0, 2);                          // Command Length
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)relayid)), 0, 2);                                // Relay ID
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)TcpRelayOperation.DATA)), 0, 2);                 // Relay Op
                ms.Write(buffer, offset, len);                                                                      // Data
                this.server.Write(ms.ToArray());
            }
        }

        /// <summary>
        /// Silently sends nothing unless the node id is exactly 32 bytes. Flags combine bit 1 for
        /// oob and bit 2 for tls, so both set gives 3. The 41-byte frame is the header, node id,
        /// flags byte and then the port.
        /// </summary>
        void WriteAgentConnect(ushort relayid, byte[] nodeid, bool oob, bool tls, ushort port)
        {
            if (nodeid.Length != 32) return;

            byte flags = 0;
            if (oob) flags += 1;
            if (tls) flags += 2;

            using (MemoryStream ms = new MemoryStream(4 + 4 + 32 + 2 + 1))
            {
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)34)), 0, 2);       // Mesh Server, Relay, Protocol 1, TCP
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)(4 + 4 + 32 + 2 + 1))), 0, 2);                                // Request Length
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)relayid)), 0, 2);                                // Relay ID
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)TcpRelayOperation.CONNECT)), 0, 2);              // Relay Op
                ms.Write(nodeid, 0, 32);
                ms.WriteByte(flags);
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)port)), 0, 2);
                this.server.Write(ms.ToArray());
            }
        }

        /// <summary>
        /// 47-byte frame. After the node id comes the 4-byte IPv4 address, then the port, then the
        /// flags byte, which is a different field order from the port-based connect. Only tls can
        /// be set in the flags here.
        /// </summary>
        void WriteAgentConnect(ushort relayid, byte[] nodeid, IPEndPoint endpnt, bool tls)
        {
            if (nodeid.Length != 32 || (ep.AddressFamily != AddressFamily.InterNetwork)) return;

            byte flags = 0;
            if (tls) flags += 2;

            using (MemoryStream ms = new MemoryStream(4 + 4 + 32 + 4 + 2 + 1))
            {
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)34)), 0, 2);       // Mesh Server, Relay, Protocol 1, TCP
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)(4 + 4 + 32 + 4 + 2 + 1))), 0, 2);                          // Request Length
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)relayid)), 0, 2);                                // Relay ID
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)TcpRelayOperation.CONNECTIP)), 0, 2);           // Relay Op
                ms.Write(nodeid, 0, 32);                                                                            // Node ID
                ms.Write(endpnt.Address.GetAddressBytes(), 0, 4);                                                   // IP Address
                ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)ep.Port)), 0, 2);                                      // Port
                ms.WriteByte(flags);
                this.server.Write(ms.ToArray());
            }
        }

        internal void ProcessCommand(byte[] buffer, int offset, int len)
        {
            // buffer at offset starts at the 2-byte operation code, and len counts from there, so
            // the relay header has already been stripped.
            TcpRelayOperation op = (TcpRelayOperation)IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(buffer, offset));
            switch (op)
            {
                case TcpRelayOperation.TRYING: { this.tryingconnect = true; break; }
                case TcpRelayOperation.CONNECT: 
                    {
                        this.tryingconnect = true;
                        this.connected = true;
                        if (this.OnConnectionStateChanged != null) this.OnConnectionStateChanged(this);
                        break;
                    }
                case TcpRelayOperation.DISCONNECT:
                case TcpRelayOperation.ERROR:
                    {
                        // An error code is taken only when at least 2 bytes follow the operation.
                        // For len 4, bytes offset+2 and offset+3 give the code.
                        if (len >= 4) this.errorcode = (TcpDisconnectCodes)IPAddress.NetworkToHostOrder((short)BitConverter.ToUInt16(buffer, offset + 2));
                        this.tryingconnect = false;
                        this.connected = false;
                        // Removal happens before the handlers run, so a later Close from the owner
                        // sees no entry and returns without sending another DISCONNECT.
                        lock (server.TcpTunnels) { server.TcpTunnels.Remove(this.relayid); }
                        if (this.OnConnectionStateChanged != null) this.OnConnectionStateChanged(this);
                        break;
                    }
                case TcpRelayOperation.DATA:
                    {
                        // The payload is everything after the 2-byte operation code. For example,
                        // len 102 yields 100 data bytes, copied into a fresh array for the
                        // handler.
                        this.inbytes += (len - 2);
                        byte[] payload = new byte[len - 2];
                        System.Array.Copy(buffer, offset + 2, payload, 0, len - 2);
                        if (this.OnData != null) this.OnData(this, payload);
                        break;
                    }
            }
        }
    }
}
