using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Collections;
using ManageabilityStack;

namespace ManageabilitySwitchbox
{
    /// <summary>
    /// Sits in a /webrelay.ashx relay: sees the browser's data before it goes to the device and
    /// the device's data before it goes to the browser. Returns what to pass on (null for
    /// nothing) and sets close to end the relay. This base passes everything unchanged.
    /// </summary>
    public class WebSocketInterceptor
    {
        // Runs once the relay to the device is open, before any data passes; false ends the relay.
        public virtual bool Start(Stream relayStream) { return true; }
        public virtual byte[] processBrowserData(byte[] buf, int off, int len, out bool close) { close = false; return Copy(buf, off, len); }
        public virtual byte[] processAmtData(byte[] buf, int off, int len, out bool close) { close = false; return Copy(buf, off, len); }

        protected static byte[] Copy(byte[] buf, int off, int len)
        {
            byte[] r = new byte[len];
            Array.Copy(buf, off, r, 0, len);
            return r;
        }
    }

    // Plain relay.
    public class WebSocketInterceptorNULL : WebSocketInterceptor
    {
        public WebSocketInterceptorNULL(Hashtable query) { }
    }

    /// <summary>
    /// WS-Management relay with server-side authentication: the browser sends its HTTP requests
    /// without credentials, this interceptor keeps the device's last Digest challenge and adds
    /// an Authorization header to each request, with the user and password given here or in the
    /// query (user=, pass=). A request the device answers with a challenge is sent once more with
    /// it, and only that answer goes to the browser (a wrong password: the device's 401).
    /// </summary>
    public class WebSocketInterceptorWSMAN : WebSocketInterceptor
    {
        private string user, pass, realm, nonce, qop;
        private int nc = 0, skip = 0;
        private Stream relay;
        private byte[] request;

        public WebSocketInterceptorWSMAN(string host, int port, Hashtable query, string user, string pass)
        {
            this.user = user ?? (string)query["user"];
            this.pass = pass ?? (string)query["pass"];
        }

        public override bool Start(Stream relayStream) { relay = relayStream; return true; }

        public override byte[] processAmtData(byte[] buf, int off, int len, out bool close)
        {
            close = false;
            // What is left of a challenge answered below goes nowhere.
            int n = Math.Min(skip, len);
            skip -= n; off += n; len -= n;
            if (len == 0) return null;
            string s = Encoding.ASCII.GetString(buf, off, len);
            int i = s.IndexOf("WWW-Authenticate: Digest ", StringComparison.OrdinalIgnoreCase);
            if (i >= 0)
            {
                string line = s.Substring(i + 25, s.IndexOf("\r\n", i) - i - 25);
                realm = MicroWebServerSession.DigestValue(line, "realm"); nonce = MicroWebServerSession.DigestValue(line, "nonce"); qop = MicroWebServerSession.DigestValue(line, "qop"); nc = 0;
                if (request != null)
                {
                    Match length = Regex.Match(s, "\r\nContent-Length:\\s*(\\d+)", RegexOptions.IgnoreCase);
                    skip = Math.Max(0, s.IndexOf("\r\n\r\n") + 4 + (length.Success ? int.Parse(length.Groups[1].Value) : 0) - len);
                    byte[] again = processBrowserData(request, 0, request.Length, out close);
                    request = null;
                    relay.Write(again, 0, again.Length);
                    return null;
                }
            }
            return Copy(buf, off, len);
        }

        public override byte[] processBrowserData(byte[] buf, int off, int len, out bool close)
        {
            close = false;
            string s = Encoding.ASCII.GetString(buf, off, len);
            int eol = s.IndexOf("\r\n");
            string[] first = (eol > 0) ? s.Substring(0, eol).Split(' ') : null;
            if (user == null || first == null || first.Length != 3 || !first[2].StartsWith("HTTP/") || s.IndexOf("\r\nAuthorization:", StringComparison.OrdinalIgnoreCase) >= 0) return Copy(buf, off, len);
            request = Copy(buf, off, len);
            if (nonce == null) return request;
            string ncs = (++nc).ToString("x8"), cnonce = Guid.NewGuid().ToString("N");
            string ha1 = MicroWebServerSession.Md5(user + ":" + realm + ":" + pass), ha2 = MicroWebServerSession.Md5(first[0] + ":" + first[1]);
            string auth = "Authorization: Digest username=\"" + user + "\", realm=\"" + realm + "\", nonce=\"" + nonce + "\", uri=\"" + first[1] + "\", ";
            if (qop != null) auth += "qop=auth, nc=" + ncs + ", cnonce=\"" + cnonce + "\", response=\"" + MicroWebServerSession.Md5(ha1 + ":" + nonce + ":" + ncs + ":" + cnonce + ":auth:" + ha2) + "\"";
            else auth += "response=\"" + MicroWebServerSession.Md5(ha1 + ":" + nonce + ":" + ha2) + "\"";
            byte[] head = Encoding.ASCII.GetBytes(s.Substring(0, eol + 2) + auth + "\r\n");
            byte[] r = new byte[head.Length + len - eol - 2];
            Array.Copy(head, r, head.Length);
            Array.Copy(buf, off + eol + 2, r, head.Length, len - eol - 2);
            return r;
        }
    }

    /// <summary>
    /// Redirection relay with server-side authentication: the relay opens the serial-over-LAN
    /// session and logs in on the browser's behalf, with the user and password given here or in
    /// the query (user=, pass=), then the data passes unchanged.
    /// </summary>
    public class WebSocketInterceptorREDIR : WebSocketInterceptor
    {
        private string user, pass;

        public WebSocketInterceptorREDIR(string host, int port, Hashtable query, string user, string pass)
        {
            this.user = user ?? (string)query["user"];
            this.pass = pass ?? (string)query["pass"];
        }

        public override bool Start(Stream relayStream)
        {
            try { return AmtRedirectorWrapper.Login(relayStream, user, pass) == AmtRedirectorWrapper.IMRResult.SUCCESS; } catch (Exception) { return false; }
        }
    }
}
