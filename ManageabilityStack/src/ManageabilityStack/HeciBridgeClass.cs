/*
 * Bridges TCP clients on the loopback interface to the HECI device. Each connection's bytes are
 * buffered until a full request has arrived, as sized by HeciWrapper.GetHeciRequestMessageLength.
 * The request is then run through Heci.ExecuteCommand and the response is written back on the same
 * socket. Accepts and reads are chained asynchronous callbacks, each queuing the next, and each
 * connection's buffer state travels in a TcpClientState. HeciMessageEvent lets callers observe
 * each request after it is answered.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;

namespace ManageabilityStack
{
    public class HeciBridgeClass
    {
        private ushort port;
        public HeciWrapper Heci;

        public delegate void HeciMessageHandler(HeciBridgeClass bridge, TcpClient client, byte[] buf, int buflen);
        public event HeciMessageHandler HeciMessageEvent;
        /// <summary>
        /// Null while stopped; Start does nothing while it is set, and the accept callback stops
        /// queuing accepts once Stop clears it.
        /// </summary>
        private TcpListener tcpListener = null;
        /// <summary>
        /// Accepted connections, added under a lock; Stop closes and clears them.
        /// </summary>
        private ArrayList tcpClients = new ArrayList();

        public HeciBridgeClass(HeciWrapper heci, UInt16 port)
        {
            this.Heci = heci;
            this.port = port;
        }

        /// <summary>
        /// Listens on the loopback address only, so only local processes can connect; returns false
        /// and stays stopped if the listener cannot start.
        /// </summary>
        public bool Start()
        {
            if (tcpListener != null) return true;
            tcpListener = new TcpListener(System.Net.IPAddress.Loopback, port);
            try 
            {
                tcpListener.Start();
                tcpListener.BeginAcceptTcpClient(new AsyncCallback(ListenerEvent), this);
            }
            catch (SocketException)
            {
                tcpListener = null;
                return false;
            }
            return true;
        }

        public void Stop()
        {
            if (tcpListener != null) { tcpListener.Stop(); tcpListener = null; }
            foreach (TcpClient tcpClient in tcpClients)
            {
                tcpClient.Close();
            }
            tcpClients.Clear();
        }

        /// <summary>
        /// Each accepted client gets its own 30000-byte buffer and first read before the next
        /// accept is queued; an ObjectDisposedException from a stopped listener ends the chain.
        /// </summary>
        private void ListenerEvent(IAsyncResult r)
        {
            if (tcpListener == null) return;
            TcpClient client;
            try { client = tcpListener.EndAcceptTcpClient(r); }
            catch (ObjectDisposedException) { return; }
            lock (tcpClients) { tcpClients.Add(client); }
            byte[] buf = new byte[30000];
            client.GetStream().BeginRead(buf, 0, 30000, new AsyncCallback(ReadEvent), new TcpClientState(client, buf));
            tcpListener.BeginAcceptTcpClient(new AsyncCallback(ListenerEvent), this);
        }

        /// <summary>
        /// Per-connection receive buffer and the count of bytes in it not yet handled.
        /// </summary>
        private class TcpClientState
        {
            public TcpClient client;
            public byte[] buf;
            public int read;

            public TcpClientState(TcpClient client, byte[] buf)
            {
                this.client = client;
                this.buf = buf;
                this.read = 0;
            }
        }

        /// <summary>
        /// Appends the newly received bytes, answers one complete request if one is present, then
        /// queues the next read after the bytes still held; a zero-length read or a read error
        /// closes the connection.
        /// </summary>
        private void ReadEvent(IAsyncResult r)
        {
            TcpClientState state = (TcpClientState)r.AsyncState;
            if (state == null) return;
            TcpClient client = state.client;
            int read;

            // Check the next received block
            try { read = client.GetStream().EndRead(r); }
            catch (InvalidOperationException) { client.Close(); return; }
            catch (System.IO.IOException) { client.Close(); return; }

            // If the connections was closed, close on this end.
            if (read == 0) { client.Close(); return; }
            state.read += read;

            // See if the command is complete. Length depends on HECI protocol version SUPPORT
            int cmdLength = HeciWrapper.GetHeciRequestMessageLength(state.buf);
            // A negative length, or one larger than the 30000-byte buffer, can never be completed,
            // so the connection is closed.
            if (cmdLength < 0 || cmdLength > state.buf.Length) { client.Close(); return; }
            // Until the request is complete, the read below keeps filling the buffer after the
            // bytes already held.
            if (state.read >= cmdLength)
            {
                // Command complete, inject onto HECI and return response
                byte[] buf = new byte[cmdLength];
                Array.Copy(state.buf, buf, cmdLength);
                // Passes 10000 as the HECI timeout for the command.
                byte[] response = Heci.ExecuteCommand(buf, 10000);
                if (response == null) { client.Close(); }
                try { client.GetStream().Write(response, 0, response.Length); }
                catch (Exception) { client.Close(); }

                // Execute a command event if needed
                if (HeciMessageEvent != null) HeciMessageEvent(this, client, buf, cmdLength);

                // Keep only the bytes that follow the handled command
                state.read -= cmdLength;
                // Example: with 20 bytes held and a 12-byte command, 8 bytes remain and are moved
                // to the front to start the next request.
                Array.Copy(state.buf, cmdLength, state.buf, 0, state.read);
            }

            // Begin reading
            try { client.GetStream().BeginRead(state.buf, state.read, 30000 - state.read, new AsyncCallback(ReadEvent), state); }
            catch (ObjectDisposedException) { client.Close(); }
            catch (InvalidOperationException) { client.Close(); }
            catch (System.IO.IOException) { client.Close(); }
        }
    }
}
