/*
 * Runs a small HTTP server that serves static files from a "web" folder beside the executable and
 * relays WebSocket sessions to a TCP host, optionally over TLS. It also merges node and mesh lists
 * from a local mesh controller and an optional swarm server. Start builds the web server, the mesh
 * controller and, when both swarm credentials are set, the swarm server with a reconnect timer;
 * Stop tears them down. A request to webrelay.ashx upgrades the session and parks browser data in
 * pendingRelayData while the connect and optional TLS handshake finish. The buffer is then flushed
 * and a read loop passes relay bytes through the session's interceptor back to the browser.
 * GetNodes and GetMeshes build arrays on demand and cache them until a controller or swarm event
 * clears both caches.
 */
using System;
using System.Web;
using System.Collections;
using System.Net.Sockets;
using System.Net;
using System.Net.Security;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Diagnostics;
using System.Threading;
using System.Security.Cryptography.X509Certificates;
using System.Web.Configuration;
using MeshInterface;

namespace ManageabilitySwitchbox
{
    public class SwitchboxServer
    {
        public delegate void ChangeHandler(SwitchboxServer sender);
        public delegate void DebugHandler(SwitchboxServer sender, EventSeverity level, String message);
        /// <summary>
        /// Raised by Debug for every message, including those logged from async socket callbacks
        /// and timer callbacks, so handlers may run on threads other than the one that called
        /// Start.
        /// </summary>
        public event DebugHandler OnDebugMessage;
        /// <summary>
        /// Raised only after a mesh controller policy update; swarm server changes clear the caches
        /// without raising this event.
        /// </summary>
        public event ChangeHandler OnMeshListChanged;
        /// <summary>
        /// Raised only after a mesh controller node state update; swarm node list changes clear the
        /// caches silently.
        /// </summary>
        public event ChangeHandler OnNodeListChanged;
        /// <summary>
        /// Handed to MicroWebServer when Start runs; it is passed as is, including when it is null.
        /// </summary>
        public static X509Certificate2 WebServerCertificate = null;

        /// <summary>
        /// Read only when Start creates the web server, so a change takes effect on the next Start.
        /// </summary>
        public int HttpPort = 888;
        public bool DebugShowEachHttpCall = false;
        /// <summary>
        /// When true, Debug also appends every message to the events log, not only messages about
        /// HTTP calls.
        /// </summary>
        public bool DebugLogEachHttpCall = false;

        /// <summary>
        /// WebServer_onDebug casts the web server's severity to this enum by numeric value, so the
        /// member order must line up with MicroWebServer.EventSeverity.
        /// </summary>
        public enum EventSeverity
        {
            Information,
            Warning,
            Error
        };
        
        /// <summary>
        /// Static helper that writes a message to the error log category kept by
        /// MeshUtils.LogToFile.
        /// </summary>
        public static void LogToFile(string message)
        {
            MeshUtils.LogToFile("LogSwitchboxErrors", message);
        }

        /// <summary>
        /// Debug uses this when DebugLogEachHttpCall is set.
        /// </summary>
        public static void LogEventsToFile(string message)
        {
            MeshUtils.LogToFile("LogSwitchboxEvents", message);
        }

        /// <summary>
        /// Created in Start, then closed and set to null in Stop.
        /// </summary>
        public MicroWebServer WebServer = null; 

        public MeshControl MeshControler = null;
        public MeshSwarmServer SwarmServer = null;
        /// <summary>
        /// The service the swarm server connects to; with the MeshCentralIntel value, Start turns
        /// off the swarm server's AutoUseProxy.
        /// </summary>
        public MeshServiceInfo SwarmServerService = MeshServiceInfo.MeshCentral;
        /// <summary>
        /// Both user and password must be non-empty for Start to create a swarm server at all.
        /// </summary>
        public String SwarmServerUser = null;
        public String SwarmServerPass = null;
        /// <summary>
        /// Created with only a callback, so it does not fire until
        /// SwarmServer_OnConnectionStateChanged arms it after a disconnect.
        /// </summary>
        public System.Threading.Timer SwarmServerTimer = null;
        /// <summary>
        /// Result of the last GetNodes call; null means the next call rebuilds it.
        /// </summary>
        public NodeTrak[] NodeListCache = null;
        /// <summary>
        /// Result of the last GetMeshes call; null means the next call rebuilds it.
        /// </summary>
        public PolicyInfoBlock[] MeshListCache = null;
        /// <summary>
        /// When non-null, every request, static files included, must pass digest auth; keys must be
        /// lowercase user names because the request user is lowercased before lookup, and values
        /// are the password hashes given to CheckUserAuth.
        /// </summary>
        public Hashtable HttpDigestAccounts = null;

        /// <summary>
        /// Sets process-wide certificate validation through ServicePointManager, so it affects
        /// other web requests made in this process, not just this server.
        /// </summary>
        public void Start()
        {
            // Setup a SSL certificate checker
            ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(RemoteCertificateValidationCallbackSink);

            // Event handlers are attached right after construction, before the mesh controller and
            // swarm server exist.
            WebServer = new MicroWebServer(HttpPort, WebServerCertificate);
            // Set event handlers
            WebServer.onDebug += new MicroWebServer.onDebugHandler(WebServer_onDebug);
            WebServer.onHttpRequest += new MicroWebServer.onHttpRequestHandler(WebServer_onHttpRequest);

            // Setup the MESH controller
            MeshControler = new MeshControl(null, null, null, false);
            // Node and policy updates from the controller drop both caches and raise this class's
            // change events.
            MeshControler.OnNodeStateUpdated += new MeshControl.NodeUpdateHandler(MeshControler_OnNodeStateUpdated);
            MeshControler.OnPolicyUpdated += new MeshControl.PolicyUpdateHandler(MeshControler_OnPolicyUpdated);

            // If we are connecting to a Swarm server, connect and setup the reconnect timer
            if (string.IsNullOrEmpty(SwarmServerUser) == false && string.IsNullOrEmpty(SwarmServerPass) == false)
            {
                // The auto flags set next ask the swarm server to keep its mesh and node lists
                // loaded, and the handlers drop the local caches when they change.
                SwarmServer = new MeshSwarmServer(SwarmServerService, SwarmServerUser, SwarmServerPass);
                SwarmServer.AutoUpdateMeshs = true;
                SwarmServer.AutoLoadMeshBlocks = true;
                SwarmServer.AutoUpdateNodes = true;
                SwarmServer.AutoLoadNodeBlocks = true;
                SwarmServer.OnConnectionStateChanged += new MeshSwarmServer.OnServerChangedHandler(SwarmServer_OnConnectionStateChanged);
                SwarmServer.OnMeshListChanged += new MeshSwarmServer.OnServerChangedHandler(SwarmServer_OnMeshInfoChanged);
                SwarmServer.OnNodeListChanged += new MeshSwarmServer.OnMeshChangedHandler(SwarmServer_OnNodeListChanged);
                if (SwarmServerService == MeshServiceInfo.MeshCentralIntel) { SwarmServer.AutoUseProxy = false; }
                // One-shot reconnect timer; it is only armed from the connection state handler.
                SwarmServerTimer = new System.Threading.Timer(new TimerCallback(SwarmServer_OnTimer));
                // The first connection attempt is started here; later attempts come from the
                // timer.
                SwarmServer.Connect();
            }

            // Debug 
            Debug(EventSeverity.Information, String.Format("Server started, HTTP/{0}", HttpPort));
        }

        /// <summary>
        /// Called by MicroWebServer for each request; on a session already upgraded to WebSocket,
        /// the code treats later calls as browser data, with endOfRequest marking the end of the
        /// relay.
        /// </summary>
        void WebServer_onHttpRequest(MicroWebServer server, MicroWebServerSession session, String directive, string path, Hashtable headers, byte[] data, bool endOfRequest)
        {
            // The root path maps to default.htm in the web folder.
            if (path == "/") path = "/default.htm";
            Uri uri = new Uri("http://localhost/" + path);

            // See if there is a query
            Hashtable queryRequest = new Hashtable();
            // Splits "?host=a&port=80&tls=0" into host→"a", port→"80", tls→"0"; values are not
            // URL-decoded, a bare "x" maps to "", "x=1=2" keeps only "1", and a repeated key keeps
            // the last value.
            if ((uri.Query != null) && (uri.Query.Length > 0))
            {
                String[] items = uri.Query.Substring(1).Split('&');
                foreach (String i in items)
                {
                    String[] a = i.Split('=');
                    queryRequest[a[0]] = (a.Length > 1) ? a[1] : "";
                }
            }

            // Check if digest authentication is required
            if (HttpDigestAccounts != null)
            {
                // Authentication runs before any routing, so a rejected user gets 401 for both
                // relay and file requests.
                String user = session.GetAuthUser();
                if (user != null) { user = user.ToLower(); }
                if ((user == null) || HttpDigestAccounts.ContainsKey(user) == false)
                {
                    // A missing or unknown user is rejected before any hash check.
                    session.WriteHttpResponse(401, "Authentication Error", "<html>Switchbox websocket server<br />Authentication error</html>");
                    return;
                }

                String passwordHash = (String)HttpDigestAccounts[user];
                // The stored hash for the user is checked against the session's digest
                // credentials.
                if (session.CheckUserAuth(user, passwordHash) == false)
                {
                    session.WriteHttpResponse(401, "Authentication Error", "<html>Switchbox websocket server<br />Authentication error</html>");
                    return;
                }
            }

            // Compared with the doubled-slash form produced by the URI built above.
            if (String.Compare(uri.LocalPath, "//webrelay.ashx") == 0)
            {
                // host, port and tls must all be present to relay; otherwise the session is only
                // upgraded, with no relay behind it.
                if (queryRequest.ContainsKey("host") && queryRequest.ContainsKey("port") && queryRequest.ContainsKey("tls"))
                {
                    // Get form elements
                    String host = null;
                    int port = 0;
                    int tls = 0;
                    int p = 0;
                    int serverAuth = 0;
                    if (queryRequest.ContainsKey("host")) host = (String)queryRequest["host"];
                    // TryParse leaves 0 on non-numeric input, so a bad tls means plain TCP, and a
                    // missing p or serverauth selects the NULL interceptor.
                    if (queryRequest.ContainsKey("port")) Int32.TryParse((String)queryRequest["port"], out port);
                    if (queryRequest.ContainsKey("tls")) Int32.TryParse((String)queryRequest["tls"], out tls);
                    if (queryRequest.ContainsKey("p")) Int32.TryParse((String)queryRequest["p"], out p);
                    if (queryRequest.ContainsKey("serverauth")) Int32.TryParse((String)queryRequest["serverauth"], out serverAuth);
                    
                    // On the first call the session is upgraded and held, then an interceptor is
                    // chosen: p=1 with serverauth=1 gives WSMAN, p=2 with serverauth=1 gives
                    // REDIR, and anything else gives NULL; then the async connect starts.
                    if (session.IsWebSocket() == false)
                    {
                        // WebSocket not already setup, see if we can switch to it.
                        if (session.UpdateToWebSocket() == false) { session.WriteHttpResponse(500, "Websocket Error", "<html>Switchbox websocket server<br />Websocket upgrade error</html>"); return; }

                        // Once the websocket is open, don't try to read anymore,
                        // the later websocket reading is on handled on the fast 
                        // relay socket.
                        session.Hold();

                        // Create the reply interceptor.
                        if ((p == 1) && (serverAuth == 1)) session.interceptor = new WebSocketInterceptorWSMAN(host, port, queryRequest, null, null);
                        else if ((p == 2) && (serverAuth == 1)) session.interceptor = new WebSocketInterceptorREDIR(host, port, queryRequest, null, null);
                        else session.interceptor = new WebSocketInterceptorNULL(queryRequest);

                        // Setup the remote TCP connection.
                        session.pendingRelayData = new MemoryStream();
                        // A non-zero tls makes onRelaySocketConnected start a TLS handshake
                        // instead of reading at once.
                        session.setupTls = (tls != 0);
                        // Kept so the TLS handshake can use the relay host as the target name.
                        session.relayHost = host;
                        session.relayClient = new TcpClient();
                        // pendingRelayData was created first, so browser data arriving before the
                        // connect or handshake finishes is buffered, not lost.
                        session.relayClient.BeginConnect(host, port, new AsyncCallback(onRelaySocketConnected), session);
                    }
                    else
                    {
                        // WebSocket is already setup
                        if ((session.relayClient != null) && (data != null))
                        {
                            // The interceptor may rewrite or withhold browser data (returning
                            // null) and can ask for the relay to close.
                            bool CLOSE = false;
                            data = session.interceptor.processBrowserData(data, 0, data.Length, out CLOSE);
                            if (CLOSE) { endOfRequest = true; }

                            // Forward data to AMT via WebSocket relay
                            if (data != null)
                            {
                                // The same lock is taken by the connect and handshake callbacks
                                // around the flush, so data lands either in the buffer before it
                                // is flushed or on the stream after it, keeping byte order.
                                lock (session)
                                {
                                    // Still connecting or handshaking, so the bytes are queued for
                                    // the flush.
                                    if (session.pendingRelayData != null) { session.pendingRelayData.Write(data, 0, data.Length); }
                                    else
                                    {
                                        // secureClientStream is set only for TLS relays, and it
                                        // wraps the TCP stream, so writing to the raw stream would
                                        // skip encryption.
                                        if (session.secureClientStream == null)
                                        {
                                            // A failed write is treated as the end of the session,
                                            // so the relay client is closed below.
                                            try { session.relayClient.GetStream().Write(data, 0, data.Length); } catch (Exception) { endOfRequest = true; }
                                        }
                                        else
                                        {
                                            try { session.secureClientStream.Write(data, 0, data.Length); } catch (Exception) { endOfRequest = true; }
                                        }
                                    }
                                }
                            }
                        }

                        // Close the TCP reader socket
                        if (endOfRequest)
                        {
                            // Closing the TCP client ends the relay side; close errors are
                            // ignored.
                            try { session.relayClient.Close(); } catch (Exception) { }
                        }
                    }
                }
                else
                {
                    // WebSocket no arguments?, see if we can switch.
                    if (session.UpdateToWebSocket() == false) { session.WriteHttpResponse(500, "Websocket Error", "<html>Switchbox websocket server<br />Invalid arguments</html>"); }
                }
            }
            else
            {
                // Look for a file that matches
                FileInfo file = new FileInfo(System.Windows.Forms.Application.ExecutablePath);
                // "/default.htm" becomes "<exe dir>\web\default.htm" after the query part is
                // dropped and slashes become the platform separator; any exception while building
                // the path gives a 404.
                try { file = new FileInfo(Path.Combine(file.DirectoryName, "web") + path.Split('?')[0].Replace('/', Path.DirectorySeparatorChar)); } catch (Exception) { file = null; }
                if ((file != null) && file.Exists)
                {
                    // Compute the content type.
                    String contentType = "application/octet-stream";
                    // The comparison is case-sensitive, so ".HTM" falls back to
                    // application/octet-stream.
                    if (String.Compare(file.Extension, ".htm") == 0) contentType = "text/html";
                    else if (String.Compare(file.Extension, ".html") == 0) contentType = "text/html";
                    else if (String.Compare(file.Extension, ".js") == 0) contentType = "application/javascript";
                    else if (String.Compare(file.Extension, ".ico") == 0) contentType = "image/x-icon";

                    // We have a valid file, serve it!
                    byte[] r = System.IO.File.ReadAllBytes(file.FullName);
                    // The response header is built by hand, including any auth header from the
                    // session; the whole file is read into memory first.
                    session.Write("HTTP/1.1 200 OK\r\n" + session.GetAuthHeader() + "Content-Length: " + r.Length + "\r\nContent-Type: " + contentType + "\r\n\r\n");
                    session.Write(r);
                }
                else
                {
                    // Invalid file
                    session.WriteHttpResponse(404, "File not found", "<html>Switchbox websocket server<br />File Not Found</html>");
                }
            }
        }

        /// <summary>
        /// Completion callback for BeginConnect; for plain TCP it starts the interceptor, flushes
        /// queued browser data and begins the relay read loop, and for TLS it hands off to the
        /// handshake.
        /// </summary>
        void onRelaySocketConnected(IAsyncResult ar)
        {
            MicroWebServerSession session = (MicroWebServerSession)ar.AsyncState;
            try
            {
                // Rethrows a connect failure, which the catch below logs before closing the
                // session.
                session.relayClient.EndConnect(ar);
                // An interceptor Start that returns false closes the session before any data is
                // relayed.
                if (session.setupTls == false)
                {
                    // Non TLS connection.
                    if (session.interceptor.Start(session.relayClient.GetStream()) == false) { session.Close(); return; }
                    // Paired with the Hold done at upgrade time, once the relay stream is ready.
                    session.Release();
                    lock (session)
                    {
                        // GetBuffer can return an array longer than the data, so only Length bytes
                        // are written.
                        if (session.pendingRelayData.Length != 0)
                        {
                            session.relayClient.GetStream().Write(session.pendingRelayData.GetBuffer(), 0, (int)session.pendingRelayData.Length);
                        }
                        // After this, browser data written under the same lock goes straight to
                        // the relay stream.
                        session.pendingRelayData = null;
                    }
                    // One 64 KB buffer per session is passed in the read state and reused for
                    // every read in the loop.
                    byte[] buffer = new byte[65536];
                    session.relayClient.GetStream().BeginRead(buffer, 0, buffer.Length, new AsyncCallback(onRelaySocketData), new object[] { session, buffer });
                }
                else
                {
                    // Setup TLS connection.
                    session.secureClientStream = new System.Net.Security.SslStream(session.relayClient.GetStream(), false, RemoteCertificateValidationCallbackSink, null, System.Net.Security.EncryptionPolicy.RequireEncryption);
                    // The relay host is the target name; the validation callback accepts only
                    // certificates with no policy errors, and a failed handshake closes the
                    // session in onAuthenticateAsClient.
                    session.secureClientStream.BeginAuthenticateAsClient(session.relayHost, new AsyncCallback(onAuthenticateAsClient), session);
                }
            }
            catch (Exception ex)
            {
                // Any failure in connect, interceptor start or the first write is logged and ends
                // the browser session.
                Debug(EventSeverity.Error, ex.ToString());
                session.Close();
            }
        }

        /// <summary>
        /// TLS version of the plain path above: after the handshake it starts the interceptor on
        /// the SslStream, flushes queued data under the lock and starts the read loop.
        /// </summary>
        void onAuthenticateAsClient(IAsyncResult ar)
        {
            MicroWebServerSession session = (MicroWebServerSession)ar.AsyncState;
            // Handshake errors, including rejected certificates, are logged and close the session.
            try { session.secureClientStream.EndAuthenticateAsClient(ar); }
            catch (Exception ex)
            {
                Debug(EventSeverity.Error, ex.ToString());
                session.Close();
                return;
            }
            if (session.interceptor.Start(session.secureClientStream) == false) { session.Close(); return; }
            session.Release();
            lock (session)
            {
                // Same flush as the plain path, written through the SslStream so the queued bytes
                // are encrypted.
                if (session.pendingRelayData.Length != 0)
                {
                    session.secureClientStream.Write(session.pendingRelayData.GetBuffer(), 0, (int)session.pendingRelayData.Length);
                }
                session.pendingRelayData = null;
            }
            byte[] buffer = new byte[65536];
            // Reading from the SslStream makes onRelaySocketData receive decrypted data.
            session.secureClientStream.BeginRead(buffer, 0, buffer.Length, new AsyncCallback(onRelaySocketData), new object[] { session, buffer });
        }

        /// <summary>
        /// Read loop callback: it ends the read, passes bytes through the interceptor to the
        /// browser and starts the next read with the same state, until a zero-length read, a close
        /// request or an error.
        /// </summary>
        void onRelaySocketData(IAsyncResult ar)
        {
            object[] state = (object[])ar.AsyncState;
            MicroWebServerSession session = (MicroWebServerSession)state[0];
            byte[] buffer = (byte[])state[1];

            try
            {
                // EndRead errors are caught and leave length at 0, so they close the session just
                // like a normal remote close.
                int length = 0;

                // Read data from the websocket
                try
                {
                    // Must end the read on the same stream it was started on, chosen by whether
                    // TLS was set up.
                    if (session.secureClientStream != null) { length = session.secureClientStream.EndRead(ar); }
                    else { length = session.relayClient.GetStream().EndRead(ar); }
                }
                catch (Exception) { }

                if (length == 0)
                {
                    Debug(EventSeverity.Information, "TCP relay closed.");
                    session.Close();
                    return;
                }

                // Process relay data
                bool CLOSE = false;
                // The interceptor may transform relay data, return null to send nothing, or ask to
                // close.
                byte[] data = session.interceptor.processAmtData(buffer, 0, length, out CLOSE);

                // Check if the connection should be closed
                if (CLOSE) { session.Close(); return; }

                // Send the data back to the browser
                if (data != null) { session.Write(data); }
                // The next read reuses the same state array, and so the same buffer, which is safe
                // because the data has already been written to the session.
                if (session.secureClientStream != null) { session.secureClientStream.BeginRead(buffer, 0, buffer.Length, new AsyncCallback(onRelaySocketData), ar.AsyncState); }
                else { session.relayClient.GetStream().BeginRead(buffer, 0, buffer.Length, new AsyncCallback(onRelaySocketData), ar.AsyncState); }
            }
            catch (Exception ex)
            {
                // Errors while writing to the browser or starting the next read close the session.
                Debug(EventSeverity.Error, ex.ToString());
                session.Close();
            }
        }

        void WebServer_onDebug(MicroWebServer.EventSeverity severity, String msg)
        {
            // Numeric cast between the two severity enums; see EventSeverity.
            Debug((EventSeverity)severity, msg);
        }

        /// <summary>
        /// Timer callback; if this attempt ends disconnected again, the state handler re-arms the
        /// timer, giving a retry every minute.
        /// </summary>
        void SwarmServer_OnTimer(object sender)
        {
            if (SwarmServer != null) SwarmServer.Connect();
        }

        void SwarmServer_OnConnectionStateChanged(MeshSwarmServer sender)
        {
            // Ignores late events after Stop has set SwarmServer to null.
            if (SwarmServer == null) return;
            Debug(EventSeverity.Information, "SwarmServer: " + sender.CurrentState.ToString());
            // Due time 60000 ms with period -1 fires once, so each disconnect schedules exactly
            // one retry.
            if (SwarmServer.CurrentState == MeshSwarmServer.State.Disconnected)
            {
                // Try to reconnect in one minute
                SwarmServerTimer.Change(60000, -1);
            }
        }

        /// <summary>
        /// Clears both caches so the next GetNodes or GetMeshes rebuilds them; no change event is
        /// raised.
        /// </summary>
        void SwarmServer_OnMeshInfoChanged(MeshSwarmServer sender)
        {
            MeshListCache = null;
            NodeListCache = null;
        }

        void SwarmServer_OnNodeListChanged(MeshSwarmServer sender, MeshSwarmServer.MeshSummaryInfo mesh)
        {
            MeshListCache = null;
            NodeListCache = null;
        }

        /// <summary>
        /// Clears both caches, since nodes and meshes are merged together, then notifies listeners.
        /// </summary>
        void MeshControler_OnPolicyUpdated(MeshControl sender, MeshControl.ActionCode action, PolicyInfoBlock policy)
        {
            MeshListCache = null;
            NodeListCache = null;
            if (OnMeshListChanged != null) OnMeshListChanged(this);
        }

        void MeshControler_OnNodeStateUpdated(MeshControl sender, MeshControl.ActionCode action, NodeTrak node)
        {
            MeshListCache = null;
            NodeListCache = null;
            if (OnNodeListChanged != null) OnNodeListChanged(this);
        }

        /// <summary>
        /// SwarmServer is nulled first so connection events that arrive during shutdown are
        /// ignored; each component is guarded so Stop can run even if Start did not finish.
        /// </summary>
        public void Stop()
        {
            if (SwarmServer != null) { SwarmServer.Disconnect(); SwarmServer = null; }

            if (WebServer != null) WebServer.Close();
            WebServer = null;

            if (MeshControler != null) MeshControler.Dispose();
            MeshControler = null;

            Debug(EventSeverity.Information, "Server stopped");
        }

        /// <summary>
        /// Forwards to listeners and, when DebugLogEachHttpCall is set, to the events log file.
        /// </summary>
        public void Debug(EventSeverity level, String msg)
        {
            if (OnDebugMessage != null) OnDebugMessage(this, level, msg);
            if (DebugLogEachHttpCall) { LogEventsToFile(msg); }
        }

        /// <summary>
        /// Accepts only when the error code is 0.
        /// </summary>
        public bool CheckValidationResult(ServicePoint sp, X509Certificate certificate, WebRequest request, int error)
        {
            return error == 0;
        }

        /// <summary>
        /// Used both as the process-wide callback set in Start and for each relay SslStream; it
        /// accepts only certificates with no policy errors at all.
        /// </summary>
        public static bool RemoteCertificateValidationCallbackSink(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        /// <summary>
        /// Returns null before Start or after Stop; otherwise it returns the cached array, which is
        /// shared with later callers until a change event clears it.
        /// </summary>
        public NodeTrak[] GetNodes()
        {
            if (MeshControler == null) return null;
            if (NodeListCache != null) return NodeListCache;

            // Cloning the store table lets swarm nodes be added without changing the controller's
            // own table.
            Hashtable nodeList = (Hashtable)MeshControler.store.Nodes.Clone();

            if (SwarmServer != null)
            {
                MeshSwarmServer.MeshSummaryInfo[] meshs = SwarmServer.Meshs;
                if (meshs != null)
                {
                    foreach (MeshSwarmServer.MeshSummaryInfo mesh in meshs)
                    {
                        if (mesh.nodes != null)
                        {
                            foreach (MeshSwarmServer.NodeSummaryInfo node in mesh.nodes)
                            {
                                // Keys are hex strings of the node id; a node already present
                                // under that key is skipped, so local entries win over swarm
                                // entries.
                                String nodeidstr = MeshUtils.BytesToHex(node.nodeid);
                                // Swarm nodes without a push block cannot be turned into a
                                // NodeTrak and are left out.
                                if ((nodeList.ContainsKey(nodeidstr) == false) && (node.pushblock != null)) {
                                    NodeTrak node2 = new NodeTrak(node.pushblock);
                                    // Tag marks the node as coming from the swarm server rather
                                    // than the local store.
                                    node2.Tag = SwarmServer;
                                    // The swarm power state is offset by one, so powerstate 0
                                    // becomes PowerState value 1.
                                    node2.power = (LinkTrak.PowerState)(node.powerstate + 1);
                                    nodeList.Add(nodeidstr, node2);
                                }
                            }
                        }
                    }
                }
            }

            // Array order follows Hashtable enumeration, so it is not stable between rebuilds.
            ArrayList v = new ArrayList(nodeList.Values);
            NodeListCache = (NodeTrak[])v.ToArray(typeof(NodeTrak));
            return NodeListCache;
        }

        /// <summary>
        /// Same merge as GetNodes, for meshes: local policies are taken first, then each swarm mesh
        /// whose hex id is not already present is added.
        /// </summary>
        public PolicyInfoBlock[] GetMeshes()
        {
            if (MeshControler == null) return null;
            if (MeshListCache != null) return MeshListCache;

            Hashtable meshList = (Hashtable)MeshControler.store.Policies.Clone();

            if (SwarmServer != null)
            {
                MeshSwarmServer.MeshSummaryInfo[] meshs = SwarmServer.Meshs;
                if (meshs != null)
                {
                    foreach (MeshSwarmServer.MeshSummaryInfo mesh in meshs)
                    {
                        String meshidstr = MeshUtils.BytesToHex(mesh.meshid);
                        if (meshList.ContainsKey(meshidstr) == false)
                        {
                            // The swarm mesh's policy is added as is, under its hex mesh id.
                            meshList.Add(meshidstr, mesh.policy);
                        }
                    }
                }
            }

            ArrayList v = new ArrayList(meshList.Values);
            MeshListCache = (PolicyInfoBlock[])v.ToArray(typeof(PolicyInfoBlock));
            return MeshListCache;
        }
    }
}
