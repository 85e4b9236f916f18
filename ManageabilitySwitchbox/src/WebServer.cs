/*
 * Runs an HttpListener front end for the switchbox. It relays requests to managed nodes or named
 * hosts, serves a small API that lists meshes and nodes from the parent SwitchboxServer, sends
 * wake packets, and otherwise serves static files from a web folder next to the executable. Start
 * opens the listener and the broadcast UDP socket used for waking; GetContextSink receives each
 * request and passes it to ProcessContext. Each request is entered in HttpContextTracking on
 * arrival and leaves through CloseHttpContextTracking or FailHttpContextTracking, which also end
 * the response. Relayed requests finish later in requestor_OnRequestCompleted, which gets the
 * context back as the request tag.
 */
using System;
using System.Web;
using System.IO;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using MeshInterface;

namespace ManageabilitySwitchbox
{
    public class WebServer
    {
        public SwitchboxServer parent = null;
        public HttpListener server = null;
        public HttpRequestor requestor = null;
        /// <summary>
        /// Counts received contexts; it is incremented from the listener callback without a lock.
        /// </summary>
        public int HttpRequests = 0;
        /// <summary>
        /// When this is non-null at Start, the listener requires Digest authentication. Nothing
        /// shown here reads the table's contents.
        /// </summary>
        public Hashtable UserAccounts = null;
        /// <summary>
        /// Maps each in-flight HttpListenerContext to a string. The string starts with the arrival
        /// time and collects any text added by AddHttpContextTrackingCheck. Entries leave when the
        /// response is closed or failed, so the count is the number of requests still open.
        /// </summary>
        public Hashtable HttpContextTracking = new Hashtable();
        /// <summary>
        /// Created once by Start and reused across later calls to Start. Stop closes and clears it,
        /// after which sendMagicPacket does nothing.
        /// </summary>
        UdpClient wakeclient = null;

        public WebServer(SwitchboxServer parent)
        {
            this.parent = parent;
            requestor = new HttpRequestor();
            // Relays complete through this handler, which receives the original
            // HttpListenerContext as the request tag.
            requestor.OnRequestCompleted += new HttpRequestor.RequestCompletedHandler(requestor_OnRequestCompleted);
        }

        public void Debug(SwitchboxServer.EventSeverity level, string msg)
        {
            parent.Debug(level, msg);
        }

        public void Start(int port)
        {
            if (wakeclient == null)
            {
                wakeclient = new UdpClient();
                // Connecting a UDP socket only sets its default destination, so Send in
                // sendMagicPacket needs no endpoint argument.
                wakeclient.Connect(IPAddress.Broadcast, 0);
            }

            server = new HttpListener();
            // The authentication scheme has to be set before Start. The realm is what Digest
            // challenges present to clients.
            if (UserAccounts != null) { server.AuthenticationSchemes = AuthenticationSchemes.Digest; }

            server.Realm = "Switchbox3";

            // The + wildcard accepts the port for any host name in the request.
            server.Prefixes.Add(String.Format("http://+:{0}/", port));
            try
            {
                server.Start();
            }
            catch (HttpListenerException e)
            {
                Debug(SwitchboxServer.EventSeverity.Error, "server.Start() error: " + e.ToString());
                // On failure no accept is armed, so no requests are handled until Start is called
                // again.
                return;
            }

            // Passes this as the state object, but GetContextSink reads the server field instead.
            server.BeginGetContext(new AsyncCallback(GetContextSink), this);
        }

        public void Stop()
        {
            Debug(SwitchboxServer.EventSeverity.Information, "WebServer: Stop");
            if (wakeclient != null) { wakeclient.Close(); wakeclient = null; }
            // The field is cleared before Close. Close completes the pending GetContextSink, which
            // then sees null and returns without re-arming.
            if (server != null) { HttpListener s = server; server = null; s.Close(); }
        }

        private void GetContextSink(IAsyncResult ar)
        {
            // A null field means Stop has run; returning here ends the accept loop.
            if (server == null) return;
            // The next accept is armed before this request is handled, so a slow or throwing
            // request does not hold up new connections. If arming fails, the field is nulled and
            // no further accept is armed.
            try { server.BeginGetContext(new AsyncCallback(GetContextSink), this); } catch (Exception e)
            {
                Debug(SwitchboxServer.EventSeverity.Error, "CRITICAL ERROR: " + e.ToString());
                SwitchboxServer.LogToFile("CRITICAL ERROR: " + e.ToString());
                server = null;
            }
            HttpListenerContext context = null;
            // If EndGetContext fails, for example after Close, context stays null and the callback
            // does nothing more.
            try { context = server.EndGetContext(ar); } catch (Exception) { }

            if (context != null)
            {
                HttpRequests++;
                // Tracking starts before processing, so a request that throws is still removed by
                // FailHttpContextTracking, which answers 503 with the exception text.
                AddHttpContextTracking(context);
                try { ProcessContext(context); }
                catch (Exception e)
                {
                    Debug(SwitchboxServer.EventSeverity.Error, "Exception: " + e.ToString());
                    SwitchboxServer.LogToFile(e.ToString() + " -- " + GetLoggableUrl(context.Request.Url));
                    FailHttpContextTracking(context, 503, "Got exception error in ProcessContext()\r\n\r\n" + e.ToString());
                }
            }
        }

        private static string GetLoggableUrl(Uri url)
        {
            string s = url.ToString();
            int i = s.IndexOf("AUTHPASS");
            if (i < 0) return s;
            int j = s.IndexOf('/', i);
            return s.Substring(0, i + 8) + "****" + ((j < 0) ? "" : s.Substring(j));
        }

        /// <summary>
        /// Tests requests in order: OPTIONS preflight, WebSocket header, relay paths, /api/wake,
        /// the /api listings, then static files. Each non-relay branch ends the response through
        /// CloseHttpContextTracking or FailHttpContextTracking. Relays hand the context to the
        /// requestor, and it is ended later in requestor_OnRequestCompleted.
        /// </summary>
        private void ProcessContext(HttpListenerContext context)
        {
            if (parent.DebugShowEachHttpCall)
            {
                if (context.Request.ContentLength64 == 0) { parent.Debug(SwitchboxServer.EventSeverity.Information, context.Request.HttpMethod + ": " + GetLoggableUrl(context.Request.Url)); }
                else { parent.Debug(SwitchboxServer.EventSeverity.Information, context.Request.HttpMethod + ": " + GetLoggableUrl(context.Request.Url) + ", len=" + context.Request.ContentLength64); }
            }

            // Set CORS sharing
            context.Response.AppendHeader("Access-Control-Allow-Origin", "*");
            // The origin wildcard and the echoed requested headers are added to every response,
            // not only to preflights.
            if (context.Request.Headers["Access-Control-Request-Headers"] != null)
            {
                context.Response.Headers.Set("Access-Control-Allow-Headers", context.Request.Headers["Access-Control-Request-Headers"]);
            }
            context.Response.Headers.Set("Cache-Control", "no-cache");

            // The preflight is answered with 200 and no body; CloseHttpContextTracking sends that
            // response and drops tracking.
            if (context.Request.HttpMethod.Equals("OPTIONS"))
            {
                // CORS support
                context.Response.StatusCode = 200;
                context.Response.Headers.Add("Allow", "OPTIONS,GET,POST");
                context.Response.Headers.Add("Public", "OPTIONS,GET,POST");
                if (context.Request.Headers["Access-Control-Request-Headers"] != null)
                {
                    context.Response.Headers.Set("Access-Control-Allow-Headers", context.Request.Headers["Access-Control-Request-Headers"]);
                }
                CloseHttpContextTracking(context);
            }
            else if (context.Request.Headers["Sec-WebSocket-Version"] != null)
            {
                CreateNewWebSocketSession(context);
            }
            else
            {
                System.Collections.Specialized.NameValueCollection qs = System.Web.HttpUtility.ParseQueryString(context.Request.Url.Query);
                int type = 0;
                string proto = "http";
                string hostname = null;
                NetworkCredential credentials = null;
                // Index of the first Uri segment after the relay target. It becomes 5 when
                // AUTHUSER and AUTHPASS segments sit at indexes 3 and 4.
                int credentialsuffix = 3;

                // Check relay nodes
                if (context.Request.Url.Segments.Length > 2)
                {
                    // Uri.Segments keeps each segment's trailing slash, so /relaynode/ID/x gives
                    // "/", "relaynode/", "ID/", "x". More than two segments means a target segment
                    // is present. Type 1 routes by node id, type 2 by host name, and the
                    // s-prefixed paths choose https.
                    if (context.Request.Url.LocalPath.StartsWith("/relaynode/")) { type = 1; }
                    if (context.Request.Url.LocalPath.StartsWith("/srelaynode/")) { type = 1; proto = "https"; }
                    if (context.Request.Url.LocalPath.StartsWith("/relayhost/")) { type = 2; }
                    if (context.Request.Url.LocalPath.StartsWith("/srelayhost/")) { type = 2; proto = "https"; }
                }

                // If this is a node relay, decode the node ID
                if (type == 1)
                {
                    // Segment 2 has to begin with a 64-character node id. Whatever follows,
                    // normally the trailing slash, starts the path on the node. The id is
                    // upper-cased before the case-sensitive lookup.
                    string nodeid = context.Request.Url.Segments[2].Substring(0, 64).ToUpper();
                    string restofpath = context.Request.Url.Segments[2].Substring(64);
                    NodeTrak[] nodes = parent.GetNodes();
                    string host = GetHostNameFromNodeId(nodes, nodeid);
                    if (host == null) { FailHttpContextTracking(context, 503, "Unable to route request"); return; }
                    // An unknown node id ends the request with 503 before any body is read.
                    hostname = proto + "://" + host + restofpath;
                }

                // If this is a host relay, use the host name from the path
                if (type == 2)
                {
                    hostname = proto + "://" + context.Request.Url.Segments[2];
                }

                // If this is an authenticated relay, we are going to authenticate to the remote host using these credentials
                if ((type > 0) && (context.Request.Url.Segments.Length > 4) && (context.Request.Url.Segments[3].StartsWith("AUTHUSER")) && (context.Request.Url.Segments[4].StartsWith("AUTHPASS")))
                {
                    // Strips the 8-character prefix and the trailing slash. For example,
                    // AUTHUSERbob/ has length 12, so Substring(8, 3) gives bob; the password
                    // segment is handled the same way.
                    string user = context.Request.Url.Segments[3].Substring(8, context.Request.Url.Segments[3].Length - 9);
                    string pass = context.Request.Url.Segments[4].Substring(8, context.Request.Url.Segments[4].Length - 9);
                    credentials = new NetworkCredential(user, pass);
                    credentialsuffix = credentialsuffix + 2;
                }

                // If this is a relay, get the data and start a request
                if (type > 0)
                {
                    // Appends the segments from credentialsuffix onward, then the raw query
                    // including its ?. This rebuilds the remote URL without the relay and
                    // credential segments.
                    for (int i = credentialsuffix; i < context.Request.Url.Segments.Length; i++) { hostname = hostname + context.Request.Url.Segments[i]; }
                    hostname = hostname + context.Request.Url.Query;
                    byte[] tmp = MeshUtils.GetByteArray();
                    MemoryStream ms = new MemoryStream();
                    int tmplen;
                    // The whole request body is buffered in memory before the relay starts, and
                    // the pooled read buffer is returned once copying ends.
                    while ((tmplen = context.Request.InputStream.Read(tmp, 0, tmp.Length)) > 0) { ms.Write(tmp, 0, tmplen); }
                    byte[] data = ms.ToArray();
                    MeshUtils.RecycleByteArray(tmp);
                    // The context is passed as the tag so the completion handler can answer the
                    // original request. This branch returns without closing the response.
                    requestor.LaunchRequest(hostname, data, null, credentials, context);
                    return;
                }


                // If this is a wake node request, try to wake the node
                if ((String.Compare(context.Request.Url.LocalPath, "/api/wake", true) == 0) && (qs["node"] != null) && (qs["node"].Length == 64))
                {
                    string nodeid = qs["node"];
                    NodeTrak[] nodes = parent.GetNodes();
                    string ret = "Node not found";
                    if (nodes != null)
                    {
                        NodeTrak node = GetNodeFromNodeId(nodes, nodeid);
                        if ((node != null) && (node.NodeInfo != null) && (node.NodeInfo.LocalInterfaces != null))
                        {
                            foreach (LocalInterfaceStruct lint in node.NodeInfo.LocalInterfaces)
                            {
                                sendMagicPacket(lint.mac);
                            }
                            ret = "OK";
                        }
                    }
                    byte[] buf = System.Text.Encoding.UTF8.GetBytes(ret);
                    context.Response.ContentType = "text/plain";
                    context.Response.OutputStream.Write(buf, 0, buf.Length);
                    CloseHttpContextTracking(context);
                }
                
                // Scripting API routed /api/...
                if (String.Compare(context.Request.Url.LocalPath, "/api/meshes.txt", true) == 0)
                {
                    string meshid = qs["mesh"];
                    StringBuilder sb = MeshUtils.GetStringBuilder();
                    PolicyInfoBlock[] meshes = parent.GetMeshes();

                    foreach (PolicyInfoBlock mesh in meshes)
                    {
                        // With no mesh parameter every mesh is listed; otherwise only the mesh
                        // whose PolicyIdHex equals the parameter, one "id, name" line each.
                        if ((meshid == null) || (meshid == mesh.PolicyIdHex))
                        {
                            sb.AppendFormat("{0}, {1}\r\n", mesh.PolicyIdHex, mesh.Name);
                        }
                    }

                    byte[] buf = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                    context.Response.ContentType = "text/plain";
                    context.Response.OutputStream.Write(buf, 0, buf.Length);
                    CloseHttpContextTracking(context);
                    MeshUtils.RecycleStringBuilder(sb);
                    return;
                } 
                else if (String.Compare(context.Request.Url.LocalPath, "/api/settings.json", true) == 0)
                {
                    NodeTrak[] nodes = parent.GetNodes();
                    PolicyInfoBlock[] meshes = parent.GetMeshes();
                    StringBuilder sb = MeshUtils.GetStringBuilder();
                    sb.Append("{ \"settings\": { ");
                    // Reports only the node and mesh counts taken from the parent.
                    sb.AppendFormat("\"nodecount\":{0},", nodes.Length);
                    sb.AppendFormat("\"meshcount\":{0}", meshes.Length);
                    sb.Append("} }");
                    byte[] buf = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(buf, 0, buf.Length);
                    CloseHttpContextTracking(context);
                    MeshUtils.RecycleStringBuilder(sb);
                    return;
                }
                else if (String.Compare(context.Request.Url.LocalPath, "/api/meshes.json", true) == 0)
                {
                    string meshid = qs["mesh"];
                    StringBuilder sb = MeshUtils.GetStringBuilder();
                    PolicyInfoBlock[] meshes = parent.GetMeshes();
                    sb.Append("{ \"meshes\":[ ");
                    bool first = true;
                    foreach (PolicyInfoBlock mesh in meshes)
                    {
                        if ((meshid == null) || (meshid == mesh.PolicyIdHex))
                        {
                            // The first flag puts a comma before every element but the first, so
                            // commas appear only between elements for any number of matches,
                            // including none.
                            if (first == false) { sb.AppendFormat(","); } else { first = false; }
                            sb.Append("{ ");
                            sb.AppendFormat("\"name\":\"{0}\"", mesh.Name);
                            sb.AppendFormat(",\"id\":\"{0}\"", mesh.PolicyIdHex);
                            sb.Append(" }\r\n");
                        }
                    }
                    sb.Append("] }");
                    byte[] buf = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(buf, 0, buf.Length);
                    CloseHttpContextTracking(context);
                    MeshUtils.RecycleStringBuilder(sb);
                    return;
                }
                else if (String.Compare(context.Request.Url.LocalPath, "/api/nodes.txt", true) == 0)
                {
                    string nodeid = qs["node"];
                    StringBuilder sb = MeshUtils.GetStringBuilder();
                    NodeTrak[] nodes = parent.GetNodes();
                    foreach (NodeTrak node in nodes)
                    {
                        // Nodes without NodeInfo are skipped. Each remaining line holds the id,
                        // computer name, agent version, agent type and power state.
                        if ((node.NodeInfo != null) && ((nodeid == null) || (nodeid == node.NodeIdHex)))
                        {
                            sb.AppendFormat("{0}, {1}, {2}, {3}, {4}\r\n", node.NodeIdHex, node.NodeInfo.ComputerInfo.Name, node.NodeInfo.ComputerInfo.AgentVersion, node.NodeInfo.ComputerInfo.AgentType, node.power.ToString());
                        }
                    }

                    byte[] buf = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                    context.Response.ContentType = "text/plain";
                    context.Response.OutputStream.Write(buf, 0, buf.Length);
                    CloseHttpContextTracking(context);
                    MeshUtils.RecycleStringBuilder(sb);
                    return;
                }
                else if (String.Compare(context.Request.Url.LocalPath, "/api/nodes.json", true) == 0)
                {
                    string nodeid = qs["node"];
                    StringBuilder sb = MeshUtils.GetStringBuilder();
                    NodeTrak[] nodes = parent.GetNodes();
                    PolicyInfoBlock[] meshes = parent.GetMeshes();
                    sb.Append("{ \"nodes\":[ ");
                    bool first = true;
                    foreach (NodeTrak node in nodes)
                    {
                        if ((node.NodeInfo != null) && ((nodeid == null) || (nodeid == node.NodeIdHex)))
                        {
                            if (first == false) { sb.AppendFormat(","); } else { first = false; }
                            sb.Append("{ ");
                            sb.AppendFormat("\"name\":\"{0}\"", node.NodeInfo.ComputerInfo.Name);
                            sb.AppendFormat(",\"agentver\":\"{0}\"", node.NodeInfo.ComputerInfo.AgentVersion);
                            sb.AppendFormat(",\"agentarch\":\"{0}\"", node.NodeInfo.ComputerInfo.AgentType);
                            sb.AppendFormat(",\"powerstate\":\"{0}\"", node.power.ToString());
                            sb.AppendFormat(",\"id\":\"{0}\"", node.NodeIdHex);
                            sb.AppendFormat(",\"meshid\":\"{0}\"", node.NodeInfo.TrustedPolicyHex);
                            // Only the first local interface is reported, as a colon-separated MAC
                            // and its address.
                            if ((node.NodeInfo.LocalInterfaces != null) && (node.NodeInfo.LocalInterfaces.Length > 0))
                            {
                                sb.AppendFormat(",\"localintMac\":\"{0}\"", getStringMacAddress(node.NodeInfo.LocalInterfaces[0].mac));
                                sb.AppendFormat(",\"localintIPv4\":\"{0}\"", node.NodeInfo.LocalInterfaces[0].Address.ToString());
                            }
                            // A non-null Tag adds cloud:true; otherwise the key is left out rather
                            // than set to false.
                            if (node.Tag != null) { sb.AppendFormat(",\"cloud\":true"); }
                            // The mesh name comes from matching the node's TrustedPolicyHex
                            // against the mesh list, and is left out when no mesh matches.
                            string meshname = GetMeshNameFromList(meshes, node.NodeInfo.TrustedPolicyHex);
                            if (meshname != null) { sb.AppendFormat(",\"meshname\":\"{0}\"", meshname); }
                            if (node.NodeInfo.MeInfo != null)
                            {
                                sb.Append(",\"intelme\":{");
                                sb.AppendFormat("\"version\":\"{0}\"", node.NodeInfo.MeInfo.Version);
                                // A bool's ToString gives True or False, so ToLower yields an
                                // unquoted JSON true or false.
                                sb.AppendFormat(",\"tls\":{0}", node.NodeInfo.MeInfo.TlsEnabled.ToString().ToLower());
                                sb.AppendFormat(",\"provisioningstate\":\"{0}\"", node.NodeInfo.MeInfo.provisioningstate.ToString());
                                sb.AppendFormat(",\"provisioningmode\":\"{0}\"", node.NodeInfo.MeInfo.provisioningmode.ToString());
                                sb.Append("}");
                            }
                            sb.Append(" }\r\n");
                        }
                    }
                    sb.Append("] }");

                    byte[] buf = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(buf, 0, buf.Length);
                    CloseHttpContextTracking(context);
                    MeshUtils.RecycleStringBuilder(sb);
                    return;
                }

                // Locate the HTML page requested
                string filename = context.Request.Url.LocalPath.Replace('/', Path.DirectorySeparatorChar);
                // The URL path is turned into a relative file path, and the bare root maps to
                // default.html.
                if (filename == Path.DirectorySeparatorChar.ToString()) filename = Path.DirectorySeparatorChar + "default.html";

                // Check if the HTML page requested exists within the web folder, if so, send it back.
                string webroot = Path.GetFullPath(Path.Combine(Application.StartupPath, "web")).TrimEnd(Path.DirectorySeparatorChar);
                // The trailing separator was trimmed from webroot, so webroot plus one separator
                // is the exact prefix tested below.
                FileInfo f = new FileInfo(webroot + filename);
                // FileInfo normalises the combined path, so a path whose dot segments resolve
                // outside the web folder fails the prefix test and gets 404, just like a missing
                // file. The prefix comparison ignores case.
                if (!f.FullName.StartsWith(webroot + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase) || (f.Exists == false))
                {
                    FailHttpContextTracking(context, 404, "Unknown or missing file");
                }
                else
                {
                    // The content type is set only for known extensions; other files are sent
                    // without one. The whole file is read into memory and written in a single
                    // call.
                    SetMimeType(context, f.Extension);
                    byte[] data = File.ReadAllBytes(f.FullName);
                    context.Response.OutputStream.Write(data, 0, data.Length);
                    CloseHttpContextTracking(context);
                }
            }
        }

        /// <summary>
        /// Formats the bytes as upper-case hex pairs joined by colons; for example, {0x0A, 0xB1}
        /// gives 0A:B1, and an empty array gives an empty string.
        /// </summary>
        private static string getStringMacAddress(byte[] MacAddress)
        {
            StringBuilder result = new StringBuilder();
            for (int i = 0; i < MacAddress.Length; i++)
            {
                result.Append(MacAddress[i].ToString("X2"));
                if (i != MacAddress.Length - 1)
                    result.Append(":");
            }
            return result.ToString();
        }

        /// <summary>
        /// Finishes a relayed request; tag is the context that was given to LaunchRequest. On
        /// success the remote status and body are copied to the client. Otherwise the status code
        /// and its enum name are sent as an error.
        /// </summary>
        void requestor_OnRequestCompleted(HttpRequestor sender, bool success, object tag, string url, byte[] data, HttpStatusCode status)
        {
            HttpListenerContext context = (HttpListenerContext)tag;
            if (success)
            {
                context.Response.StatusCode = (int)status;
                context.Response.OutputStream.Write(data, 0, data.Length);
                CloseHttpContextTracking(context);
            }
            else
            {
                FailHttpContextTracking(context, (int)status, status.ToString());
            }
        }

        /// <summary>
        /// Hashtable.Add throws on a duplicate key and the exception is swallowed, so a context
        /// tracked twice keeps its first timestamp.
        /// </summary>
        public void AddHttpContextTracking(HttpListenerContext context)
        {
            if (context == null) return;
            try
            {
                lock (HttpContextTracking)
                {
                    HttpContextTracking.Add(context, DateTime.Now.ToShortTimeString() + " - ");
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Appends text to the context's entry. For an untracked context the lookup yields null,
        /// null plus check is just check, and the indexer then adds a new entry.
        /// </summary>
        public void AddHttpContextTrackingCheck(HttpListenerContext context, string check)
        {
            if (context == null) return;
            try
            {
                lock (HttpContextTracking)
                {
                    string x = (string)HttpContextTracking[context];
                    x += check;
                    HttpContextTracking[context] = x;
                }
            }
            catch (Exception ex) { SwitchboxServer.LogToFile(ex.ToString()); }
        }

        public void RemoveHttpContextTracking(HttpListenerContext context)
        {
            if (context == null) return;
            try
            {
                lock (HttpContextTracking)
                {
                    HttpContextTracking.Remove(context);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Number of requests received but not yet closed or failed.
        /// </summary>
        public int GetHttpContextTrackingCount()
        {
            lock (HttpContextTracking)
            {
                return HttpContextTracking.Count;
            }
        }

        /// <summary>
        /// Removes tracking first, then closes the response, which sends whatever status, headers
        /// and body were already set. Errors from either step are ignored.
        /// </summary>
        public void CloseHttpContextTracking(HttpListenerContext context)
        {
            if (context == null) return;
            try
            {
                lock (HttpContextTracking)
                {
                    HttpContextTracking.Remove(context);
                }
            } catch (Exception) { }
            try { context.Response.Close(); } catch (Exception) { }
        }

        /// <summary>
        /// Sets the status, closes the response with a short "HTTP Error" body carrying the code,
        /// and drops tracking. The overload below also appends the message after a comma. Close is
        /// called with willBlock false, so it does not wait for the send.
        /// </summary>
        public void FailHttpContextTracking(HttpListenerContext context, int code)
        {
            if (context == null) return;
            try { context.Response.StatusCode = code; } catch (Exception) { }
            try { context.Response.Close(Encoding.UTF8.GetBytes("HTTP Error " + code), false); } catch (Exception) { }
            try
            {
                lock (HttpContextTracking)
                {
                    HttpContextTracking.Remove(context);
                }
            } catch (Exception) { }
        }

        public void FailHttpContextTracking(HttpListenerContext context, int code, string message)
        {
            if (context == null) return;
            try { context.Response.StatusCode = code; } catch (Exception) { }
            try { context.Response.Close(Encoding.UTF8.GetBytes("HTTP Error " + code + ", " + message), false); } catch (Exception) { }
            try
            {
                lock (HttpContextTracking)
                {
                    HttpContextTracking.Remove(context);
                }
            } catch (Exception) { }
        }

        /// <summary>
        /// Lower-cases the extension so .HTML and .html match; unlisted extensions leave
        /// ContentType untouched.
        /// </summary>
        private void SetMimeType(HttpListenerContext context, string ext)
        {
            ext = ext.ToLower();
            if (ext == ".htm") { context.Response.ContentType = "text/html"; }
            else if (ext == ".html") { context.Response.ContentType = "text/html"; }
            else if (ext == ".ico") { context.Response.ContentType = "image/vnd.microsoft.icon"; }
            else if (ext == ".css") { context.Response.ContentType = "text/css"; }
            else if (ext == ".js") { context.Response.ContentType = "application/javascript"; }
        }

        /// <summary>
        /// Linear search by exact, case-sensitive id; returns null when no mesh matches.
        /// </summary>
        public static string GetMeshNameFromList(PolicyInfoBlock[] meshes, string MeshId)
        {
            foreach (PolicyInfoBlock p in meshes) { if (p.PolicyIdHex == MeshId) return p.Name; }
            return null;
        }

        /// <summary>
        /// Returns the text of GetIntelAmtAddress for the first node with a matching id, or null,
        /// which the relay path turns into a 503.
        /// </summary>
        public static string GetHostNameFromNodeId(NodeTrak[] nodes, string NodeId)
        {
            foreach (NodeTrak n in nodes)
            {
                if (n.NodeIdHex == NodeId)
                {
                    return n.GetIntelAmtAddress().ToString();
                }
            }
            return null;
        }

        public static NodeTrak GetNodeFromNodeId(NodeTrak[] nodes, string NodeId)
        {
            foreach (NodeTrak n in nodes)
            {
                if (n.NodeIdHex == NodeId)
                {
                    return n;
                }
            }
            return null;
        }

        /// <summary>
        /// Builds one packet from wakeheader followed by sixteen copies of the MAC, the Wake-on-LAN
        /// magic packet layout, and sends it twice to the broadcast destination set in Start.
        /// GetBuffer can be longer than the written data, so the stream's Length limits what is
        /// sent.
        /// </summary>
        public void sendMagicPacket(byte[] MACAdd)
        {
            if (wakeclient == null) return;
            System.IO.BinaryWriter BW = MeshUtils.GetBinaryWriter();
            BW.Write(wakeheader, 0, wakeheader.Length);
            for (int i = 0; i < 16; i++) BW.Write(MACAdd, 0, MACAdd.Length);
            wakeclient.Send(((System.IO.MemoryStream)BW.BaseStream).GetBuffer(), (int)((System.IO.MemoryStream)BW.BaseStream).Length);
            wakeclient.Send(((System.IO.MemoryStream)BW.BaseStream).GetBuffer(), (int)((System.IO.MemoryStream)BW.BaseStream).Length);
            MeshUtils.RecycleBinaryWriter(BW);
        }

        public void CreateNewWebSocketSession(HttpListenerContext context)
        {
        }

        static byte[] wakeheader = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
    }
}
