using System;
using System.Net.Sockets;
using System.Net;
using System.IO;
using System.Threading;
using System.Text;
using System.Collections;

namespace ManageabilityStack
{

    public class TcpRedirector
    {
        SerialHighDriver serial;
        /// <summary>
        /// Connection ids begin at a random value and count upward. They are shared by every
        /// mapping, so an id alone identifies one connection across the whole redirector.
        /// </summary>
        int nextId = new System.Random().Next();
        /// <summary>
        /// Maps a connection id to the TcpRedirect that owns it. ListenerEvent adds entries, and
        /// only an incoming TCPL block removes them.
        /// </summary>
        Hashtable tcpIdList = new Hashtable();
        /// <summary>
        /// Keyed by local port. Because Hashtable.Add is used, a second mapping on the same local
        /// port throws ArgumentException.
        /// </summary>
        public Hashtable redirectorList = new Hashtable();

        /// <summary>
        /// Construnctor
        /// </summary>
        /// <param name="serial"></param>
        public TcpRedirector(SerialHighDriver serial, string mappings)
        {
            this.serial = serial;
            serial.ProcessDataBlockEvent += new SerialHighDriver.ProcessDataBlockHandler(ProcessDataBlockHandler);
            // Mappings use the same format that GetMappingString produces. For example,
            // "8080:80|2222:22" calls AddMapping(8080, 80) and then AddMapping(2222, 22). An entry
            // without a colon or with a non-numeric port throws from the indexing or from
            // int.Parse.
            if (mappings != null && mappings.Length > 0)
            {
                string[] x = mappings.Split('|');
                foreach (string xx in x)
                {
                    string[] y = xx.Split(':');
                    int local = int.Parse(y[0]);
                    int remote = int.Parse(y[1]);
                    AddMapping(local, remote);
                }
            }
        }

        /// <summary>
        /// Dispose the class
        /// </summary>
        public void Dispose()
        {
            // Unsubscribing first stops incoming serial blocks from being routed to redirects that
            // are being torn down.
            serial.ProcessDataBlockEvent -= new SerialHighDriver.ProcessDataBlockHandler(ProcessDataBlockHandler);
            // Each redirect's Dispose sends TCPL for its open connections before closing their
            // sockets.
            foreach (int localport in redirectorList.Keys)
            {
                TcpRedirect redirect = (TcpRedirect)redirectorList[localport];
                redirect.Dispose();
            }
            redirectorList.Clear();
        }

        /// <summary>
        /// Check if a local port is already in use
        /// </summary>
        /// <param name="localPort"></param>
        public bool IsMapped(int localPort)
        {
            // Keys are local ports only, so two mappings to the same remote port from different
            // local ports are both allowed.
            return redirectorList.ContainsKey(localPort);
        }

        /// <summary>
        /// Add a new TCP port redirection, localport to the target on the remote port.
        /// </summary>
        /// <param name="localPort"></param>
        /// <param name="remotePort"></param>
        public void AddMapping(int localPort, int remotePort)
        {
            // The redirect is created, and its listener started, before the port is added to the
            // table. A listener that fails to start still gets added, and its state reads
            // "Halted".
            TcpRedirect redirect = new TcpRedirect(this, localPort, remotePort);
            lock (redirectorList) { redirectorList.Add(localPort, redirect); }
        }

        /// <summary>
        /// Remove a TCP port redirection on a given local port
        /// </summary>
        /// <param name="localPort"></param>
        public void RemoteMapping(int localPort)
        {
            // An unknown port makes the lookup return null, so the call does nothing.
            TcpRedirect redirect = (TcpRedirect)redirectorList[localPort];
            if (redirect == null) return;
            redirect.Dispose();
            lock (redirectorList) { redirectorList.Remove(localPort); }
        }

        /// <summary>
        /// Return the number of connections, total data in and total data out on a given port.
        /// </summary>
        /// <param name="localPort"></param>
        /// <param name="connections"></param>
        /// <param name="datain"></param>
        /// <param name="dataout"></param>
        public void GetMappingData(int localPort, out int connections, out int datain, out int dataout)
        {
            // A connection count of -1 signals that the port is not mapped, which tells it apart
            // from a mapping with no open connections.
            connections = -1;
            datain = 0;
            dataout = 0;
            TcpRedirect redirect = (TcpRedirect)redirectorList[localPort];
            if (redirect == null) return;
            connections = redirect.connections;
            datain = redirect.datain;
            dataout = redirect.dataout;
        }

        /// <summary>
        /// Return a list of local redirecting ports
        /// </summary>
        /// <returns></returns>
        public int[] GetMappings()
        {
            int[] x;
            lock (redirectorList)
            {
                x = new int[redirectorList.Count];
                int i = 0;
                foreach (int k in redirectorList.Keys) { x[i++] = k; }
            }
            return x;
        }

        /// <summary>
        /// Get statistics for the whole class
        /// </summary>
        /// <param name="Connections"></param>
        /// <param name="InData"></param>
        /// <param name="OutData"></param>
        public void GetStats(out int Connections, out int InData, out int OutData)
        {
            Connections = 0;
            InData = 0;
            OutData = 0;
            // Sums the current connection counts and the cumulative byte counters of all mappings.
            // datain counts bytes written into local sockets, and dataout counts bytes sent to the
            // serial link.
            lock (redirectorList) { foreach (TcpRedirect x in redirectorList.Values) { Connections += x.connections; InData += x.datain; OutData += x.dataout; } }
        }

        /// <summary>
        /// Get a list of mappings as a string
        /// </summary>
        /// <returns></returns>
        public string GetMappingString()
        {
            string val = "";
            foreach (TcpRedirect redirect in redirectorList.Values)
            {
                if (val.Length != 0) val += "|";
                val += redirect.localport + ":" + redirect.remoteport;
            }
            return val;
        }

        private int GetNextId()
        {
            // Returns the value before the increment, so ids stay unique when accepts on different
            // listeners run at the same time. For example, if nextId is 100, the increment makes
            // it 101 and 100 is returned.
            return Interlocked.Increment(ref nextId) - 1;
        }

        /// <summary>
        /// This method handles serial packets with data for the TCP redirection module
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="name"></param>
        /// <param name="data"></param>
        public void ProcessDataBlockHandler(SerialHighDriver sender, string name, byte[] data)
        {
            // Names shorter than five characters cannot hold a "TCPx|" prefix, so they are dropped
            // before Substring(0, 5) could throw.
            if (name.Length < 5) return;
            if (name.Substring(0, 3).CompareTo("TCP") != 0) return;                          // All TCP datablocks start with "TCP", discard the rest          
            if (name.Substring(0, 5).CompareTo("TCPL|") == 0)                               // Remote do a shutdown
            {
                // The id is everything after the prefix. A non-numeric tail makes int.Parse throw
                // a FormatException.
                int id = int.Parse(name.Substring(5));
                TcpRedirector.TcpRedirect redirect = (TcpRedirector.TcpRedirect)tcpIdList[id];
                if (redirect != null) redirect.Close(id);
                // The id is removed even when no redirect owns it, so a late close for an unknown
                // connection leaves no entry behind.
                tcpIdList.Remove(id);
            }

            if (name.Substring(0, 5).CompareTo("TCPD|") == 0)                               // Data block
            {
                int id = int.Parse(name.Substring(5));
                TcpRedirector.TcpRedirect redirect = (TcpRedirector.TcpRedirect)tcpIdList[id];
                // Data for an id that is not in tcpIdList is discarded.
                if (redirect == null) return;
                string st = System.Text.Encoding.UTF8.GetString(data);
                try
                {
                    TcpClient c = redirect.GetClient(id);
                    if (c != null)
                    {
                        try { c.GetStream().Write(data, 0, data.Length); } catch (Exception) { }
                        redirect.datain += data.Length;
                    }
                }
                catch (System.IO.IOException)
                {
                    // Tells the remote side to close this connection, using the same TCPL block
                    // that ReadEvent sends.
                    serial.WriteDataBlock("TCPL|" + id, null);
                }
            }
        }

        /// <summary>
        /// One listening port together with its live connections. tcpList maps connection ids to
        /// sockets, and tcpBufList holds each connection's pending read buffer.
        /// </summary>
        public class TcpRedirect
        {
            /// <summary>
            /// The local IP port that is being redirected
            /// </summary>
            public int localport;

            /// <summary>
            /// The remote port that is being redirected to
            /// </summary>
            public int remoteport;

            /// <summary>
            /// Number of connections currently being serviced
            /// </summary>
            public int connections { get { return tcpList.Count; } }

            /// <summary>
            /// Amount of data sent by this redirection
            /// </summary>
            public int dataout;

            /// <summary>
            /// Amount of data received by this redirection
            /// </summary>
            public int datain;

            /// <summary>
            /// String describing the current state of the port redirection
            /// </summary>
            public string state = "Unintialized";

            /// <summary>
            /// Nothing in the shown code reads Tag. It is open for callers to attach their own
            /// object.
            /// </summary>
            public object Tag = null;

            private Hashtable tcpList = new Hashtable();
            private Hashtable tcpBufList = new Hashtable();
            private TcpListener tcpListener = null;
            TcpRedirector parent;

            public TcpRedirect(TcpRedirector parent, int local, int remote)
            {
                this.parent = parent;
                localport = local;
                remoteport = remote;
                dataout = 0;
                datain = 0;
                // Binding to IPAddress.Loopback accepts connections only from the local machine.
                tcpListener = new TcpListener(IPAddress.Loopback, localport);
                try
                {
                    tcpListener.Start();
                    tcpListener.BeginAcceptTcpClient(this.ListenerEvent, this);
                }
                catch (SocketException) 
                { 
                    // If Start fails, for example because the port is already in use, the listener
                    // is cleared. UpdateState then reports "Halted" and no connections are
                    // accepted.
                    tcpListener = null; 
                }
                UpdateState();
            }

            public void Dispose()
            {
                if (tcpListener != null)
                {
                    tcpListener.Stop();
                    tcpListener = null;
                }
                // The remote side is sent TCPL for every open connection before the local sockets
                // are closed.
                foreach (int id in tcpList.Keys)
                {
                    parent.serial.WriteDataBlock("TCPL|" + id, null, 0, 0);
                }
                Thread.Sleep(10);
                // The keys are copied first, so that read callbacks calling Close(id) and removing
                // entries do not disturb the enumeration.
                foreach (int id in new ArrayList(tcpList.Keys))
                {
                    TcpClient c = (TcpClient)tcpList[id];
                    if (c != null) c.Close();
                }
                tcpList.Clear();
                tcpBufList.Clear();
                state = "Disposed";
            }

            private void ListenerEvent(IAsyncResult r)
            {
                // A local copy is taken because Dispose may null the field while this callback
                // runs.
                TcpListener listener = tcpListener;
                if (listener == null) return;
                TcpClient newclient;
                try
                {
                    newclient = listener.EndAcceptTcpClient(r);
                }
                catch (ObjectDisposedException)
                {
                    // After Stop, EndAcceptTcpClient throws ObjectDisposedException, which ends
                    // the accept loop.
                    return;
                }
                int id = parent.GetNextId();
                // The connection is registered both here and in the parent's tcpIdList, so TCPD
                // and TCPL blocks arriving on the serial link can be routed back to it.
                tcpList.Add(id, newclient);
                parent.tcpIdList.Add(id, this);
                // The next accept is started before this connection is set up, so new clients can
                // connect while it is being announced.
                try { listener.BeginAcceptTcpClient(this.ListenerEvent, this); }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { }
                // Asks the remote side to open a connection to its own loopback address on
                // remoteport, tagged with this id.
                parent.serial.WriteDataBlock("TCPC|127.0.0.1:" + this.remoteport + "|" + id, null);
                UpdateState();
                byte[] buffer = new byte[1024];
                // The buffer is stored by id because the read callback gets only the id as its
                // async state.
                tcpBufList[id] = buffer;
                try { newclient.GetStream().BeginRead(buffer, 0, 1024, this.ReadEvent, id); }
                catch (ObjectDisposedException) { }
                catch (InvalidOperationException) { parent.serial.WriteDataBlock("TCPL|" + id, null, 0, 0); Close(id); }
                catch (IOException) { parent.serial.WriteDataBlock("TCPL|" + id, null, 0, 0); Close(id); }
            }

            private void ReadEvent(IAsyncResult r)
            {
                int id = (int)r.AsyncState;
                byte[] buffer = (byte[])tcpBufList[id];
                TcpClient c = (TcpClient)tcpList[id];
                if (c == null) return;
                int bytesRead;
                try { bytesRead = c.GetStream().EndRead(r); }
                catch (InvalidOperationException) { parent.serial.WriteDataBlock("TCPL|" + id, null, 0, 0); Close(id); return; }
                catch (IOException) { parent.serial.WriteDataBlock("TCPL|" + id, null, 0, 0); Close(id); return; }
                // A zero-byte read means the local peer closed the connection. The remote side is
                // told with TCPL, and the socket is released.
                if (bytesRead == 0)
                {
                    // connection has been closed
                    parent.serial.WriteDataBlock("TCPL|" + id, null, 0, 0);
                    Close(id);
                }
                else
                {
                    parent.serial.WriteDataBlock("TCPD|" + id, buffer, 0, bytesRead);

                    dataout += bytesRead;
                    // Each read gets a fresh buffer, leaving the one just passed to WriteDataBlock
                    // untouched by the next read.
                    buffer = new byte[1024];
                    tcpBufList[id] = buffer;
                    try { c.GetStream().BeginRead(buffer, 0, 1024, ReadEvent, id); }
                    catch (ObjectDisposedException) { }
                    catch (InvalidOperationException) { parent.serial.WriteDataBlock("TCPL|" + id, null, 0, 0); Close(id); }
                    catch (IOException) { parent.serial.WriteDataBlock("TCPL|" + id, null, 0, 0); Close(id); }
                }
            }

            /// <summary>
            /// An id that is not in tcpList changes nothing, but the state string is still
            /// refreshed.
            /// </summary>
            public void Close(int id)
            {
                // Close does not remove the id from the parent's tcpIdList. Only an incoming TCPL
                // block does that.
                TcpClient c = (TcpClient)tcpList[id];
                if (c != null)
                {
                    c.Close();
                    tcpList.Remove(id);
                    tcpBufList.Remove(id);
                }
                UpdateState();
            }

            public TcpClient GetClient(int id)
            {
                return (TcpClient)tcpList[id];
            }

            private void UpdateState()
            {
                // A null listener wins over the connection count, so a mapping whose port could
                // not be bound, or that was disposed, reads "Halted".
                if (tcpListener == null) { state = "Halted"; return; }
                switch (tcpList.Count)
                {
                    case 0: state = "Accepting"; break;
                    case 1: state = "Connected"; break;
                    // Three open connections, for example, produce "3 Connections".
                    default: state = tcpList.Count + " Connections"; break;
                }
            }
        }
    }
}
