// Stand-in for a computer's management firmware: an HTTP/1.1 server on 127.0.0.1 that requires
// HTTP Digest (MD5, qop=auth) with the given user and password and answers WS-Management on /wsman
// from the in-memory DeviceState loaded from the data file (see WsManSide.cs).
// Extension contract (other sides go in their own .cs files in this folder, as parts of the
// partial class DeviceServer; the project compiles every .cs file here):
//   partial void HandleSoap(string path, string soapAction, string body, ref string response, ref bool handled);
//     called for a POST to any path other than /wsman, after Digest succeeded; set response to the
//     reply envelope (sent as 200, or 500 when it holds a Fault) and handled = true; else 404.
//   partial void StartExtraSides(); / partial void StopExtraSides();  called by Start() and Stop().
// State (DeviceState): Classes = class -> instances (property -> text value); Find(cls), Get(cls,
// keys), Get(cls, property), Set(cls, property, value), Add, Remove; lock (State) for several steps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace AmtDevice
{
    public partial class DeviceServer
    {
        public DeviceState State;
        public string User, Password;
        public string Realm;

        private TcpListener listener;
        private Thread acceptThread;
        private int port;
        private Dictionary<string, DateTime> nonces = new Dictionary<string, DateTime>();

        partial void HandleSoap(string path, string soapAction, string body, ref string response, ref bool handled);
        partial void StartExtraSides();
        partial void StopExtraSides();

        public DeviceServer(int port, string user, string password, string dataFile)
        {
            this.port = port;
            User = user;
            Password = password;
            State = DeviceState.Load(dataFile);
            Realm = State.Get("AMT_GeneralSettings", "DigestRealm");
            AuditLogChanged();
        }

        /// <summary>
        /// The records of a log, oldest first: instances of "AMT_AuditLog:Record" (the audit log) or
        /// "AMT_MessageLog:Record" (the event log), each with Record = the record's bytes in base64.
        /// </summary>
        private List<string> LogRecords(string log)
        {
            return State.Find(log + ":Record").ConvertAll(r => r["Record"]);
        }

        private void ClearLog(string log)
        {
            foreach (Dictionary<string, string> r in State.Find(log + ":Record")) State.Remove(log + ":Record", r);
            AuditLogChanged();
        }

        /// <summary>
        /// Starts an agent's session (AMT_AgentPresenceWatchdog, by DeviceID): it runs (CurrentState
        /// 4) under a new session sequence number, kept in "AgentSession".
        /// </summary>
        private uint StartAgentSession(Dictionary<string, string> agent)
        {
            uint number = uint.Parse(State.Get("AgentSession", agent["DeviceID"]) ?? "0") + 1;
            State.Set("AgentSession", agent["DeviceID"], number.ToString());
            agent["CurrentState"] = "4";
            return number;
        }

        /// <summary>
        /// AMT_AuditLog's record count and time of the last record follow its records.
        /// </summary>
        private void AuditLogChanged()
        {
            List<string> records = LogRecords("AMT_AuditLog");
            State.Set("AMT_AuditLog", "CurrentNumberOfRecords", records.Count.ToString());
            State.Set("AMT_AuditLog", "TimeOfLastRecord", "<Datetime xmlns=\"http://schemas.dmtf.org/wbem/wscim/1/common\">" +
                new DateTime(1970, 1, 1).AddSeconds(AuditClock(records.Count == 0 ? null : records[records.Count - 1])).ToString("yyyy-MM-ddTHH:mm:ssZ") + "</Datetime>");
        }

        /// <summary>
        /// The clock (seconds since 1970) of an audit record, read as the stack's AmtAuditLogRecord
        /// reads it: after the IDs, the initiator and the initiator's block; 0 for no record.
        /// </summary>
        private static uint AuditClock(string record)
        {
            if (record == null) return 0;
            byte[] r = Convert.FromBase64String(record);
            int i = r[4] == 0 ? 6 + r[5] : r[4] == 1 ? 10 + r[9] : 5;
            return (uint)(r[i] << 24 | r[i + 1] << 16 | r[i + 2] << 8 | r[i + 3]);
        }

        /// <summary>
        /// The port listened on (the chosen one when started with port 0).
        /// </summary>
        public int Port
        {
            get { return port; }
        }

        public void Start()
        {
            // Started on port 0, the device takes a free port whose Port + 2 (the redirection
            // side) is free too.
            int wanted = port;
            while (true)
            {
                listener = new TcpListener(IPAddress.Loopback, wanted);
                listener.Start();
                port = ((IPEndPoint)listener.LocalEndpoint).Port;
                StartExtraSides();
                if (wanted != 0 || redirectionListener != null) break;
                listener.Stop();
            }
            acceptThread = new Thread(AcceptLoop) { IsBackground = true };
            acceptThread.Start();
        }

        public void Stop()
        {
            StopExtraSides();
            listener.Stop();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                catch (InvalidOperationException) { return; } // stopped before the first accept
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// HTTP/1.1 persistent connection: read each request, check Digest, answer, until the client
        /// closes it or asks Connection: close (or speaks HTTP/1.0). A request that cannot be read or
        /// answered (a probe, a TLS hello, a line without a path) ends this connection only.
        /// </summary>
        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    bool open;
                    do
                    {
                        string[] requestLine = ReadLine(stream).Split(' ');
                        Dictionary<string, string> headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
                        {
                            int colon = line.IndexOf(':');
                            if (colon > 0) headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                        }
                        string method = requestLine[0], path = requestLine[1];
                        string value;
                        if (headers.TryGetValue("Expect", out value) && value.ToLowerInvariant() == "100-continue") Write(stream, "HTTP/1.1 100 Continue\r\n\r\n");
                        byte[] body = ReadBody(stream, headers);
                        open = requestLine[2] == "HTTP/1.1" && !(headers.TryGetValue("Connection", out value) && value.ToLowerInvariant().Contains("close"));

                        if (method == "HEAD" || method == "GET" && path == "/")
                        {
                            Respond(stream, 200, "OK", null, null, method == "HEAD");
                            continue;
                        }
                        if (!headers.TryGetValue("Authorization", out value) || !CheckDigest(method, value))
                        {
                            string nonce = Guid.NewGuid().ToString("N");
                            lock (nonces) nonces[nonce] = DateTime.Now;
                            Respond(stream, 401, "Unauthorized", "WWW-Authenticate: Digest realm=\"" + Realm + "\", nonce=\"" + nonce + "\", stale=\"false\", qop=\"auth\"\r\n", null, false);
                            continue;
                        }
                        string request = Encoding.UTF8.GetString(body), response = null;
                        bool handled = false;
                        if (method == "POST" && path.ToLowerInvariant() == "/wsman")
                        {
                            response = HandleWsMan(request);
                            handled = true;
                        }
                        else if (method == "POST")
                        {
                            string action;
                            headers.TryGetValue("SOAPAction", out action);
                            HandleSoap(path, action == null ? null : action.Trim('"'), request, ref response, ref handled);
                        }
                        if (!handled) Respond(stream, 404, "Not Found", null, null, false);
                        else Respond(stream, response.Contains("Fault>") ? (path.ToLowerInvariant() == "/wsman" ? 400 : 500) : 200, "OK", null, response, false);
                    }
                    while (open);
                }
                catch (Exception) { }
            }
        }

        private static string ReadLine(Stream s)
        {
            StringBuilder sb = new StringBuilder();
            for (int c = s.ReadByte(); c >= 0 && c != '\n'; c = s.ReadByte())
                if (c != '\r') sb.Append((char)c);
            return sb.ToString();
        }

        private static byte[] ReadBody(Stream s, Dictionary<string, string> headers)
        {
            string value;
            MemoryStream body = new MemoryStream();
            if (headers.TryGetValue("Transfer-Encoding", out value) && value.ToLowerInvariant().Contains("chunked"))
            {
                for (int size = Convert.ToInt32(ReadLine(s).Split(';')[0].Trim(), 16); size > 0; size = Convert.ToInt32(ReadLine(s).Split(';')[0].Trim(), 16))
                {
                    Copy(s, body, size);
                    ReadLine(s);
                }
                while (ReadLine(s).Length > 0) { }
            }
            else if (headers.TryGetValue("Content-Length", out value)) Copy(s, body, int.Parse(value));
            return body.ToArray();
        }

        private static void Copy(Stream from, Stream to, int count)
        {
            byte[] buf = new byte[8192];
            while (count > 0)
            {
                int n = from.Read(buf, 0, Math.Min(buf.Length, count));
                if (n <= 0) throw new IOException("Connection closed");
                to.Write(buf, 0, n);
                count -= n;
            }
        }

        private static void Write(Stream s, string text)
        {
            byte[] data = Encoding.ASCII.GetBytes(text);
            s.Write(data, 0, data.Length);
        }

        private void Respond(Stream s, int status, string reason, string extraHeaders, string body, bool headOnly)
        {
            byte[] data = Encoding.UTF8.GetBytes(body == null ? "" : body);
            Write(s, "HTTP/1.1 " + status + " " + reason + "\r\nServer: Intel(R) Active Management Technology " + AmtVersion("") + "\r\n" + (extraHeaders ?? "") +
                "Content-Type: " + (body != null && body.Contains(SoapNs) ? "application/soap+xml; charset=UTF-8" : "text/xml; charset=UTF-8") + "\r\n" +
                "Content-Length: " + data.Length + "\r\n\r\n");
            if (!headOnly) s.Write(data, 0, data.Length);
            s.Flush();
        }

        /// <summary>
        /// The firmware version: VersionString of the CIM_SoftwareIdentity instance "AMT".
        /// </summary>
        private string AmtVersion(string fallback)
        {
            Dictionary<string, string> amt = State.Get("CIM_SoftwareIdentity", new Dictionary<string, string> { { "InstanceID", "AMT" } });
            return amt != null && amt.ContainsKey("VersionString") ? amt["VersionString"] : fallback;
        }

        /// <summary>
        /// RFC 2617 Digest with MD5: the user, realm and a nonce this server issued must match,
        /// and the response must be the one computed with this server's password.
        /// </summary>
        private bool CheckDigest(string method, string header)
        {
            if (!header.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) return false;
            Dictionary<string, string> p = new Dictionary<string, string>();
            foreach (System.Text.RegularExpressions.Match m in System.Text.RegularExpressions.Regex.Matches(header.Substring(7), "(\\w+)\\s*=\\s*(\"([^\"]*)\"|([^,\\s]*))"))
                p[m.Groups[1].Value.ToLowerInvariant()] = m.Groups[3].Success ? m.Groups[3].Value : m.Groups[4].Value;
            string user, realm, nonce, uri, response;
            if (!p.TryGetValue("username", out user) || !p.TryGetValue("realm", out realm) || !p.TryGetValue("nonce", out nonce) ||
                !p.TryGetValue("uri", out uri) || !p.TryGetValue("response", out response)) return false;
            lock (nonces) if (!nonces.ContainsKey(nonce)) return false;
            if (user != User || realm != Realm) return false;
            string ha1 = Md5(User + ":" + Realm + ":" + Password), ha2 = Md5(method + ":" + uri);
            string expected = p.ContainsKey("qop") ? Md5(ha1 + ":" + nonce + ":" + p["nc"] + ":" + p["cnonce"] + ":" + p["qop"] + ":" + ha2) : Md5(ha1 + ":" + nonce + ":" + ha2);
            return expected == response.ToLowerInvariant();
        }

        private static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
        }
    }
}
