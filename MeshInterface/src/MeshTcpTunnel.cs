/*
 * Exposes a loopback TCP listener whose accepted connections are each carried over the mesh server
 * as a relay stream to a target node, either to a port on that node or to an IPv4 endpoint reached
 * through it. Each accepted TcpClient gets one MeshTcpTunnelStream, and the client and its
 * 2048-byte read buffer are kept in the stream's tag and tag2. Bytes read locally go out through
 * the stream's Send, and bytes from the stream's OnData are written back to the client. When
 * either side ends, the stream and the client are closed together. Each count change is reported
 * through UpdateStatus.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections;

namespace MeshInterface
{
    public class MeshTcpTunnel
    {
        public delegate void UpdateStatusHandler(MeshTcpTunnel sender);
        public event UpdateStatusHandler OnStatusUpdate;

        public MeshSwarmServer server;
        public byte[] targetnode = null;
        public System.Windows.Forms.ListViewItem listitem = null;
        public int localport;
        public ushort targetport;
        public System.Net.Sockets.TcpListener listener = null;
        public bool oob;
        public bool tls;
        public int OutBytes = 0;
        public int InBytes = 0;
        public int TunnelCount = 0;
        public MeshErrorCodes Error = MeshErrorCodes.UNKNOWN;
        public IPEndPoint ep;
    
        /// <summary>
        /// Port form: ep stays null, which later makes each accepted connection request the target
        /// node's own port.
        /// </summary>
        public MeshTcpTunnel(MeshSwarmServer server, byte[] targetnode, int localport, ushort targetport, bool oob, bool tls)
        {
            this.server = server;
            this.targetnode = targetnode;
            this.localport = localport;
            this.ep = null;
            this.targetport = targetport;
            this.oob = oob;
            this.tls = tls;
            UpdateStatus();
        }

        /// <summary>
        /// Endpoint form: a non-null ep makes each accepted connection ask the target node to reach
        /// that address, and oob is forced off.
        /// </summary>
        public MeshTcpTunnel(MeshSwarmServer server, byte[] targetnode, int localport, IPEndPoint ep, bool tls)
        {
            this.server = server;
            this.targetnode = targetnode;
            this.localport = localport;
            this.ep = ep;
            this.targetport = 0;
            this.oob = false;
            this.tls = tls;
            UpdateStatus();
        }

        /// <summary>
        /// Returns true at once if already listening. Binding is loopback only, so only local
        /// programs can use the tunnel. Passing localport 0 lets the OS pick a port, which is read
        /// back into localport after the accept loop has been started.
        /// </summary>
        public bool Start()
        {
            if (this.listener != null)  return true;
            try
            { 
                this.listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, localport);
                this.listener.Start();
                this.listener.BeginAcceptTcpClient(this.AcceptTcpClientSink, null);
            }
            catch (SocketException)
            {
                if (this.listener != null) this.listener.Stop();
                this.listener = null;
                return false;
            }
            this.localport = ((IPEndPoint)listener.LocalEndpoint).Port;
            UpdateStatus();
            return true;
        }

        /// <summary>
        /// Streams are closed before the listener is stopped. Nulling the listener makes the next
        /// re-arm in AcceptTcpClientSink throw, and that exception is swallowed, which ends the
        /// accept loop.
        /// </summary>
        public void Close()
        {
            CloseAllStreams();
            if (this.listener != null) this.listener.Stop();
            this.listener = null;
        }

        /// <summary>
        /// Drops every stream but keeps listening, then zeroes both byte counters.
        /// </summary>
        public void Reset()
        {
            CloseAllStreams();
            this.OutBytes = 0;
            this.InBytes = 0;
            UpdateStatus();
        }

        /// <summary>
        /// The server table is copied under its lock and searched outside it, so callbacks that add
        /// or remove streams during the search cannot break the enumeration. Only streams owned by
        /// this tunnel match.
        /// </summary>
        public MeshTcpTunnelStream GetTunnelById(ushort id)
        {
            ArrayList tunnels = null;
            lock (server.TcpTunnels) { tunnels = new ArrayList(server.TcpTunnels.Values); }
            foreach (MeshTcpTunnelStream t in tunnels)
            {
                if (t.user == this && t.relayid == id) return t;
            }
            return null;
        }

        /// <summary>
        /// Works from a snapshot of the server table because each t.Close() removes its entry from
        /// that table.
        /// </summary>
        public void CloseAllStreams()
        {
            ArrayList tunnels = null;
            lock (server.TcpTunnels) { tunnels = new ArrayList(server.TcpTunnels.Values); }
            foreach (MeshTcpTunnelStream t in tunnels)
            {
                if (t.user == this)
                {
                    TcpClient c = (TcpClient)t.tag;
                    if (c.Connected == false)
                    {
                        c.Close();
                        t.Close();
                        t.tag = null;
                        t.tag2 = null;
                    }
                    else
                    {
                        c.Close();
                        t.Close();
                        t.tag = null;
                        t.tag2 = null;
                    }
                }
            }
            this.UpdateStatus();
        }

        /// <summary>
        /// TunnelCount is recomputed from the server's own count on every call, so the local ++ and
        /// -- adjustments elsewhere only hold until the next call here.
        /// </summary>
        public void UpdateStatus()
        {
            this.TunnelCount = server.GetTunnelStreamCount(this);
            server.TriggerFullTunnelUpdate(this);
            if (this.OnStatusUpdate != null) OnStatusUpdate(this);
        }

        /// <summary>
        /// The accept loop runs on the async callback thread. A failed EndAccept leaves connect
        /// null and skips stream creation, but the listener is re-armed either way so one bad
        /// accept does not stop the tunnel.
        /// </summary>
        void AcceptTcpClientSink(IAsyncResult ar)
        {
            TcpClient connect = null;
            try { connect = listener.EndAcceptTcpClient(ar); }
            catch (Exception) { }
            if (connect != null)
            {
                MeshTcpTunnelStream t;
                if (this.ep == null)
                {
                    t = server.CreateTcpTunnelStream(targetnode, this.targetport, this.oob, this.tls, this);
                }
                else
                {
                    t = server.CreateTcpTunnelStream(targetnode, this.ep, this.tls, this);
                }
                // Handlers are attached and tag/tag2 are set before Start sends the connect
                // request, so a fast CONNECT reply finds the client and buffer in place.
                t.OnConnectionStateChanged += new MeshTcpTunnelStream.OnConnectionStateChangedHandler(c_OnConnectionStateChanged);
                t.OnData += new MeshTcpTunnelStream.OnDataHandler(c_OnData);
                t.tag = connect;
                t.tag2 = new byte[2048];
                t.Start();
                TunnelCount++;
                UpdateStatus();
            }
            try { listener.BeginAcceptTcpClient(AcceptTcpClientSink, null); }
            catch (Exception) { }
        }

        /// <summary>
        /// Mesh-to-local direction. Write or disposed-stream failures are dropped silently, and
        /// cleanup is left to the disconnect path.
        /// </summary>
        void c_OnData(MeshTcpTunnelStream sender, byte[] data)
        {
            TcpClient c = (TcpClient)sender.tag;
            if (c != null)
            {
                try
                {
                    c.GetStream().Write(data, 0, data.Length);
                    InBytes += data.Length;
                    UpdateStatus();
                }
                catch (System.IO.IOException)
                {
                }
                catch (System.InvalidOperationException)
                {
                }
            }
        }

        /// <summary>
        /// When the stream reports connected, the first local read is started. Any other state
        /// change, or a failed read start, closes the client and clears the tags. For example, a
        /// remote DISCONNECT arrives as connected == false and lands in the cleanup branch.
        /// </summary>
        void c_OnConnectionStateChanged(MeshTcpTunnelStream sender)
        {
            bool success = false;
            TcpClient c = (TcpClient)sender.tag;
            byte[] buffer = (byte[])sender.tag2;
            if (sender.connected == true)
            {
                this.Error = MeshErrorCodes.UNKNOWN;
                try
                {
                    c.GetStream().BeginRead(buffer, 0, 2048, ReadTcpClientSink, sender);
                    success = true;
                }
                catch (System.IO.IOException)
                {
                }
            }
            if (success == false)
            {
                if (c != null) c.Close();
                sender.tag = null;
                sender.tag2 = null;
                TunnelCount--;
                UpdateStatus();
            }
        }

        /// <summary>
        /// Local-to-mesh direction. A zero length covers both end of stream and any EndRead
        /// failure. Either one closes the relay stream, whose Close raises OnConnectionStateChanged
        /// while tag still holds the client, so c_OnConnectionStateChanged closes the client too.
        /// </summary>
        void ReadTcpClientSink(IAsyncResult ar)
        {
            MeshTcpTunnelStream sender = (MeshTcpTunnelStream)ar.AsyncState;
            TcpClient c = (TcpClient)sender.tag;
            byte[] buffer = (byte[])sender.tag2;
            int len = 0;
            try { if (c != null && c.Connected) len = c.GetStream().EndRead(ar); }
            catch (Exception) { }
            if (len == 0)
            {
                sender.Close();
                sender.tag = null;
                sender.tag2 = null;
                UpdateStatus();
                return;
            }
            // At most 2048 bytes are read per pass, which keeps each data frame's length field at
            // 2056 or below.
            sender.Send(buffer, 0, len);
            this.OutBytes += len;
            UpdateStatus();
            try
            {
                // The next read is started only after the current chunk has been sent, so chunks
                // reach the mesh in order.
                c.GetStream().BeginRead(buffer, 0, 2048, ReadTcpClientSink, sender);
            }
            catch (Exception) { }
        }
    }
}
