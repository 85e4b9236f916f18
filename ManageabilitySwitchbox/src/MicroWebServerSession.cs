using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Collections;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography;

namespace ManageabilitySwitchbox
{
    /// <summary>
    /// One browser connection of the MicroWebServer. It reads HTTP requests (header and
    /// Content-Length body) and hands each to MicroWebServer.FireOnHttpRequest. Once upgraded to
    /// a WebSocket, each incoming frame's payload is handed over the same way, with the path of
    /// the upgrade request, and Write(byte[]) sends frames (text frames of base64 when the
    /// browser asked for the "base64" sub-protocol, binary frames otherwise).
    /// </summary>
    public class MicroWebServerSession
    {
        private MicroWebServer server;
        private TcpClient client;
        private Stream stream;
        private byte[] buffer = new byte[65536];
        private int bufferLen = 0;
        private bool websocket = false;
        private bool base64 = false;
        private bool held = false, reading = true, closed = false, authRequested = false;
        private readonly object readLock = new object(), writeLock = new object();
        private string directive, path;
        private Hashtable headers;

        public string DigestUser = null;
        public WebSocketInterceptor interceptor = null;
        public MemoryStream pendingRelayData = null;
        public bool setupTls = false;
        public string relayHost = null;
        public TcpClient relayClient = null;
        public SslStream secureClientStream = null;

        public MicroWebServerSession(MicroWebServer server, TcpClient client, SslStream sslstream)
        {
            this.server = server;
            this.client = client;
            this.stream = (sslstream != null) ? (Stream)sslstream : client.GetStream();
            Pump();
        }

        public bool IsWebSocket() { return websocket; }

        // Stops reading from the browser until Release; what was already read waits in the buffer.
        public void Hold() { lock (readLock) { held = true; } }

        public void Release()
        {
            lock (readLock) { held = false; if (reading) return; reading = true; }
            ThreadPool.QueueUserWorkItem(delegate { Pump(); });
        }

        private void Pump()
        {
            while (true)
            {
                int r = Process();
                if (r < 0) { Close(); return; }
                lock (readLock) { if (held) { reading = false; return; } }
                if (r == 0) break;
            }
            if (bufferLen == buffer.Length) Array.Resize(ref buffer, buffer.Length * 2);
            try { stream.BeginRead(buffer, bufferLen, buffer.Length - bufferLen, ReadSink, null); }
            catch (Exception) { Close(); }
        }

        private void ReadSink(IAsyncResult ar)
        {
            int n = 0;
            try { n = stream.EndRead(ar); } catch (Exception) { }
            if (n <= 0)
            {
                if (websocket && !closed) server.FireOnHttpRequest(server, this, directive, path, headers, null, true);
                Close();
                return;
            }
            bufferLen += n;
            Pump();
        }

        // Handles what the buffer holds: -1 to close, 1 when stopped by Hold, 0 when more data is needed.
        private int Process()
        {
            while (!closed)
            {
                lock (readLock) { if (held) return 1; }
                int used = websocket ? ProcessFrame() : ProcessRequest();
                if (used <= 0) return used;
                Array.Copy(buffer, used, buffer, 0, bufferLen - used);
                bufferLen -= used;
            }
            return -1;
        }

        private int ProcessRequest()
        {
            string str = Encoding.ASCII.GetString(buffer, 0, bufferLen);
            int end = str.IndexOf("\r\n\r\n");
            if (end < 0) return 0;
            string[] lines = str.Substring(0, end).Split(new string[] { "\r\n" }, StringSplitOptions.None);
            string[] first = lines[0].Split(' ');
            if (first.Length != 3) return -1;
            Hashtable h = new Hashtable();
            for (int i = 1; i < lines.Length; i++)
            {
                int x = lines[i].IndexOf(':');
                if (x > 0) h[lines[i].Substring(0, x).Trim().ToLower()] = lines[i].Substring(x + 1).Trim();
            }
            int clen = 0;
            if (h.ContainsKey("content-length")) int.TryParse((string)h["content-length"], out clen);
            if (bufferLen < end + 4 + clen) return 0;
            byte[] data = null;
            if (clen > 0) { data = new byte[clen]; Array.Copy(buffer, end + 4, data, 0, clen); }
            directive = first[0]; path = first[1]; headers = h; DigestUser = null; authRequested = false;
            server.FireOnHttpRequest(server, this, directive, path, headers, data, true);
            return end + 4 + clen;
        }

        private int ProcessFrame()
        {
            if (bufferLen < 2) return 0;
            int opcode = buffer[0] & 0x0F, pos = 2;
            bool mask = (buffer[1] & 0x80) != 0;
            long len = buffer[1] & 0x7F;
            if (len == 126) { if (bufferLen < 4) return 0; len = (buffer[2] << 8) | buffer[3]; pos = 4; }
            else if (len == 127) { if (bufferLen < 10) return 0; len = IPAddress.NetworkToHostOrder(BitConverter.ToInt64(buffer, 2)); pos = 10; }
            if (mask) pos += 4;
            if (bufferLen < pos + len) return (pos + len > 16 * 1024 * 1024) ? -1 : 0;
            byte[] payload = new byte[len];
            Array.Copy(buffer, pos, payload, 0, len);
            if (mask) { for (int i = 0; i < payload.Length; i++) payload[i] ^= buffer[pos - 4 + (i % 4)]; }
            if (opcode == 8) { server.FireOnHttpRequest(server, this, directive, path, headers, null, true); return -1; }
            if (opcode == 9) { SendFrame(10, payload); }
            else if (opcode <= 2)
            {
                if (opcode == 1 && base64) { try { payload = Convert.FromBase64String(Encoding.UTF8.GetString(payload)); } catch (FormatException) { return -1; } }
                server.FireOnHttpRequest(server, this, directive, path, headers, payload, false);
            }
            return pos + (int)len;
        }

        public bool UpdateToWebSocket()
        {
            string key = (string)headers["sec-websocket-key"];
            if (websocket || key == null) return false;
            using (SHA1 sha1 = SHA1.Create()) { key = Convert.ToBase64String(sha1.ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11"))); }
            string protocol = (string)headers["sec-websocket-protocol"];
            string reply = "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + key + "\r\n";
            if (protocol != null && protocol.IndexOf("base64", StringComparison.OrdinalIgnoreCase) >= 0) { base64 = true; reply += "Sec-WebSocket-Protocol: base64\r\n"; }
            else if (protocol != null && protocol.IndexOf("binary", StringComparison.OrdinalIgnoreCase) >= 0) { reply += "Sec-WebSocket-Protocol: binary\r\n"; }
            Write(reply + "\r\n");
            websocket = true;
            return true;
        }

        public void Write(string s) { WriteRaw(Encoding.UTF8.GetBytes(s)); }

        public void Write(byte[] data)
        {
            if (!websocket) { WriteRaw(data); return; }
            if (base64) SendFrame(1, Encoding.ASCII.GetBytes(Convert.ToBase64String(data))); else SendFrame(2, data);
        }

        private void SendFrame(int opcode, byte[] data)
        {
            MemoryStream ms = new MemoryStream();
            ms.WriteByte((byte)(0x80 | opcode));
            if (data.Length < 126) ms.WriteByte((byte)data.Length);
            else if (data.Length < 65536) { ms.WriteByte(126); ms.WriteByte((byte)(data.Length >> 8)); ms.WriteByte((byte)data.Length); }
            else { ms.WriteByte(127); ms.Write(BitConverter.GetBytes(IPAddress.HostToNetworkOrder((long)data.Length)), 0, 8); }
            ms.Write(data, 0, data.Length);
            WriteRaw(ms.ToArray());
        }

        private void WriteRaw(byte[] data)
        {
            try { lock (writeLock) { stream.Write(data, 0, data.Length); stream.Flush(); } }
            catch (Exception) { Close(); }
        }

        public void WriteHttpResponse(int code, string reason, string html)
        {
            byte[] body = Encoding.UTF8.GetBytes(html);
            Write("HTTP/1.1 " + code + " " + reason + "\r\n" + GetAuthHeader() + "Content-Type: text/html\r\nContent-Length: " + body.Length + "\r\n\r\n");
            WriteRaw(body);
        }

        // Digest: the user named in the request's Authorization header, or null.
        public string GetAuthUser()
        {
            authRequested = true;
            return GetAuthValue("username");
        }

        // passwordHash is MD5("user:realm:password") in hex, the digest HA1.
        public bool CheckUserAuth(string user, string passwordHash)
        {
            string nonce = GetAuthValue("nonce"), uri = GetAuthValue("uri"), response = GetAuthValue("response"), qop = GetAuthValue("qop");
            if (passwordHash == null || nonce != server.digestNonce || uri == null || response == null) return false;
            string ha2 = Md5(directive + ":" + uri);
            string expected = (qop == null) ? Md5(passwordHash + ":" + nonce + ":" + ha2) : Md5(passwordHash + ":" + nonce + ":" + GetAuthValue("nc") + ":" + GetAuthValue("cnonce") + ":" + qop + ":" + ha2);
            if (string.Compare(expected, response, true) != 0) return false;
            DigestUser = user;
            return true;
        }

        // The Digest challenge, for answers to a request that asked for digest and is not yet authenticated.
        public string GetAuthHeader()
        {
            if (!authRequested || DigestUser != null) return "";
            return "WWW-Authenticate: Digest realm=\"" + server.digestRealm + "\", nonce=\"" + server.digestNonce + "\", qop=\"auth\"\r\n";
        }

        private string GetAuthValue(string name)
        {
            string auth = (headers == null) ? null : (string)headers["authorization"];
            if (auth == null || !auth.StartsWith("Digest ", StringComparison.OrdinalIgnoreCase)) return null;
            return DigestValue(auth.Substring(7), name);
        }

        // A value of a Digest header's name=value list (quotes removed), or null.
        public static string DigestValue(string list, string name)
        {
            foreach (string part in list.Split(','))
            {
                int x = part.IndexOf('=');
                if (x > 0 && string.Compare(part.Substring(0, x).Trim(), name, true) == 0) return part.Substring(x + 1).Trim().Trim('"');
            }
            return null;
        }

        public static string Md5(string s)
        {
            using (MD5 md5 = MD5.Create()) { return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(s))).Replace("-", "").ToLower(); }
        }

        public void Close()
        {
            lock (readLock) { if (closed) return; closed = true; }
            try { if (relayClient != null) relayClient.Close(); } catch (Exception) { }
            try { stream.Close(); } catch (Exception) { }
            try { client.Close(); } catch (Exception) { }
            lock (MicroWebServer.clients) { MicroWebServer.clients.Remove(client); }
        }
    }
}
