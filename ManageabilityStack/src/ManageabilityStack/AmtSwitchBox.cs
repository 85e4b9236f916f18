using System;
using System.IO;
using System.Text;
using System.Threading;
using System.Net.Sockets;
using System.Net.Security;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace ManageabilityStack
{
    /// <summary>
    /// The console's client of a switchbox. The box has a web port (the relay server, with TLS
    /// when UseTls; Connect reads its certificate from the handshake) and a telnet-style monitor
    /// port (TelnetPort, 0 for none). On the monitor port the box asks "username:", "password:"
    /// and "SOL to:", answered with "`" and one byte: under 32 it is the event filter and the box
    /// then streams event records (see AmtSwitchBoxInterceptor, which the box keeps connected
    /// while Connected); "v" asks the version line, "s" the session list (lines "session host
    /// sent received", "mapping host", "channel port sent received", then "end"), "c" followed by
    /// a base64 PFX (empty password) and "\n" sets the TLS certificate of the web port (answer "ok").
    /// </summary>
    public class AmtSwitchBox
    {
        public enum AmtSwitchBoxObjState
        {
            Disconnected,
            Connecting,
            Connected
        }

        [Flags]
        public enum AmtConnectWarnings
        {
            None = 0,
            DNSNameMismatch = 1,
            CertificateExpired = 2,
            CertificateNotValid = 4,        // see CertificateError
            CertificateNotTrusted = 8,
            BadRedirectionPort = 16
        }

        public class RemoteManagementChannel
        {
            public int port;
            public long sentbytes, recvbytes;
        }

        public class RemoteManagementMapping
        {
            public string host;
            public List<RemoteManagementChannel> channels = new List<RemoteManagementChannel>();
        }

        public class RemoteManagementSession
        {
            public string host;
            public long bytesent, byterecv;
            public List<RemoteManagementMapping> mappings = new List<RemoteManagementMapping>();
        }

        public delegate void AmtSwitchboxEventHandler(int type, string header, string msg, int icon, byte[] buf);
        public event AmtSwitchboxEventHandler OnEvent;

        public string HostName;
        public int Port;
        public int TelnetPort;
        public string Username;
        public string Password;
        public bool RememberPassword;
        public bool UseTls;
        public string VersionString = "";
        public AmtSwitchBoxObjState state = AmtSwitchBoxObjState.Disconnected;
        public AmtConnectWarnings Warnings = AmtConnectWarnings.None;
        public X509ChainStatusFlags CertificateError = X509ChainStatusFlags.NoError;
        private X509Certificate2[] tlsCertificates = null;
        private AmtSwitchBoxInterceptor interceptor;
        private Thread connectThread = null;

        public AmtSwitchBox(string hostName, int port, int telnetPort, string username, string password, bool rememberPassword, bool useTls)
        {
            HostName = hostName;
            Port = port;
            TelnetPort = telnetPort;
            Username = username;
            Password = password;
            RememberPassword = rememberPassword;
            UseTls = useTls;
            interceptor = new AmtSwitchBoxInterceptor(this);
            interceptor.OnEvent = delegate (int type, string header, string msg, int icon, byte[] buf) { if (OnEvent != null) OnEvent(type, header, msg, icon, buf); };
            interceptor.OnStateChanged += new AmtSwitchBoxInterceptor.ObjectStateHandler(interceptor_OnStateChanged);
            interceptor.UpdateEventFilter(true, false, false, false, false);
        }

        public string WebURL
        {
            get { return (UseTls ? "https://" : "http://") + HostName + ":" + Port + "/"; }
        }

        /// <summary>
        /// The certificates of the web port's last TLS handshake, its own first; null without TLS.
        /// </summary>
        public X509Certificate2[] GetTlsCertificates()
        {
            return tlsCertificates;
        }

        /// <summary>
        /// Starts connecting on a worker thread: the web port, then the monitor port's version and
        /// the interceptor, whose login makes the box Connected.
        /// </summary>
        public void Connect()
        {
            lock (this)
            {
                if (state != AmtSwitchBoxObjState.Disconnected) return;
                state = AmtSwitchBoxObjState.Connecting;
                connectThread = new Thread(new ThreadStart(ConnectEx));
                connectThread.IsBackground = true;
                connectThread.Start();
            }
        }

        private void ConnectEx()
        {
            try
            {
                Warnings = AmtConnectWarnings.None;
                CertificateError = X509ChainStatusFlags.NoError;
                tlsCertificates = null;
                using (TcpClient client = new TcpClient(HostName, Port))
                {
                    if (UseTls) using (SslStream ssl = new SslStream(client.GetStream(), false, new RemoteCertificateValidationCallback(ValidateServerCertificate))) ssl.AuthenticateAsClient(HostName);
                }
                if (TelnetPort != 0) VersionString = Command("v").Trim();
            }
            catch (Exception ex)
            {
                AmtDebugForm.LogException(this, ex);
                lock (this) { if (connectThread == Thread.CurrentThread) { connectThread = null; state = AmtSwitchBoxObjState.Disconnected; } }
                return;
            }
            lock (this)
            {
                // A Disconnect during the attempt has already set the state.
                if (connectThread != Thread.CurrentThread) return;
                connectThread = null;
                if (TelnetPort == 0) state = AmtSwitchBoxObjState.Connected; else interceptor.Connect();
            }
        }

        private void interceptor_OnStateChanged(AmtSwitchBoxInterceptor sender, AmtSwitchBoxObjState newState)
        {
            lock (this) { if (state == AmtSwitchBoxObjState.Connecting) state = newState; }
        }

        public void Disconnect()
        {
            lock (this)
            {
                connectThread = null;
                state = AmtSwitchBoxObjState.Disconnected;
            }
            interceptor.Disconnect();
        }

        public void UpdateEventFilter(bool events, bool connections, bool soap, bool redirection, bool other)
        {
            interceptor.UpdateEventFilter(events, connections, soap, redirection, other);
        }

        /// <summary>
        /// The box's remote management sessions; null without a monitor port.
        /// </summary>
        public RemoteManagementSession[] GetRemoteManagementSessions()
        {
            if (TelnetPort == 0) return null;
            List<RemoteManagementSession> sessions = new List<RemoteManagementSession>();
            foreach (string line in Command("s").Split('\n'))
            {
                string[] f = line.Trim().Split(' ');
                if (f[0] == "session") sessions.Add(new RemoteManagementSession { host = f[1], bytesent = long.Parse(f[2]), byterecv = long.Parse(f[3]) });
                else if (f[0] == "mapping") sessions[sessions.Count - 1].mappings.Add(new RemoteManagementMapping { host = f[1] });
                else if (f[0] == "channel")
                {
                    List<RemoteManagementMapping> mappings = sessions[sessions.Count - 1].mappings;
                    mappings[mappings.Count - 1].channels.Add(new RemoteManagementChannel { port = int.Parse(f[1]), sentbytes = long.Parse(f[2]), recvbytes = long.Parse(f[3]) });
                }
            }
            return sessions.ToArray();
        }

        /// <summary>
        /// Sends the certificate with its private key to the box, for its web port; true when
        /// the box took it.
        /// </summary>
        public bool SetCertificate(X509Certificate2 certificate)
        {
            return Command("c" + Convert.ToBase64String(certificate.Export(X509ContentType.Pfx, ""))).Trim() == "ok";
        }

        /// <summary>
        /// Logs in on the monitor port, sends "`" + command and returns the answer up to the close.
        /// </summary>
        private string Command(string command)
        {
            using (TcpClient client = new TcpClient(HostName, TelnetPort))
            {
                client.ReceiveTimeout = 10000;
                NetworkStream stream = client.GetStream();
                ReadUntil(stream, "username:");
                Write(stream, Username + "\n");
                ReadUntil(stream, "password:");
                Write(stream, Password + "\n");
                ReadUntil(stream, "SOL to:");
                Write(stream, "`" + command + "\n");
                return ReadUntil(stream, null);
            }
        }

        private static string ReadUntil(NetworkStream stream, string prompt)
        {
            StringBuilder text = new StringBuilder();
            byte[] buf = new byte[4096];
            while ((prompt == null) || (text.ToString().IndexOf(prompt) < 0))
            {
                if (text.ToString().IndexOf("username or password incorrect") >= 0) throw new UnauthorizedAccessException("Switchbox: username or password incorrect.");
                int n = stream.Read(buf, 0, buf.Length);
                if (n <= 0)
                {
                    if (prompt == null) break;
                    throw new IOException("Switchbox: connection closed.");
                }
                text.Append(Encoding.UTF8.GetString(buf, 0, n));
            }
            return text.ToString();
        }

        private static void Write(NetworkStream stream, string msg)
        {
            byte[] buf = Encoding.UTF8.GetBytes(msg);
            stream.Write(buf, 0, buf.Length);
        }

        /// <summary>
        /// The box carries its own certificate, so the connection goes ahead whatever the check
        /// finds; what it finds becomes Warnings.
        /// </summary>
        private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            List<X509Certificate2> certificates = new List<X509Certificate2>();
            if (chain != null) foreach (X509ChainElement e in chain.ChainElements) certificates.Add(new X509Certificate2(e.Certificate));
            if (certificates.Count == 0 && certificate != null) certificates.Add(new X509Certificate2(certificate));
            tlsCertificates = certificates.ToArray();

            if ((errors & SslPolicyErrors.RemoteCertificateNameMismatch) != 0) Warnings |= AmtConnectWarnings.DNSNameMismatch;
            if ((errors & SslPolicyErrors.RemoteCertificateNotAvailable) != 0) Warnings |= AmtConnectWarnings.CertificateNotValid;
            if ((errors & SslPolicyErrors.RemoteCertificateChainErrors) != 0 && chain != null)
            {
                foreach (X509ChainStatus status in chain.ChainStatus)
                {
                    if ((status.Status & X509ChainStatusFlags.NotTimeValid) != 0) Warnings |= AmtConnectWarnings.CertificateExpired;
                    else if ((status.Status & (X509ChainStatusFlags.UntrustedRoot | X509ChainStatusFlags.PartialChain)) != 0) Warnings |= AmtConnectWarnings.CertificateNotTrusted;
                    else { Warnings |= AmtConnectWarnings.CertificateNotValid; CertificateError |= status.Status; }
                }
            }
            return true;
        }
    }
}
