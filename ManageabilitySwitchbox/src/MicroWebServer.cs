/*
 * Accepts TCP connections on one port over both IPv4 and IPv6, optionally wraps each one in a
 * server-side TLS stream, and hands it to a new MicroWebServerSession through CreateSession.
 * Restart, which the constructor runs, opens both listeners and arms one asynchronous accept on
 * each. AcceptTcpClientSink handles a connection and then re-arms that same listener, so each
 * listener keeps one accept pending. With a certificate, the TLS handshake completes in
 * OnAuthenticateAsServer before the session is created. Accepted clients go into a static list
 * shared by every instance; Close disconnects and empties that list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Net.Security;
using System.Net;
using MeshInterface;

namespace ManageabilitySwitchbox
{
    public class MicroWebServer
    {
        /// <summary>
        /// Static, so connections from all instances land in one list. Every access locks the list
        /// itself, because the accept and handshake callbacks run on pool threads.
        /// </summary>
        internal static List<TcpClient> clients = new List<TcpClient>();
        private X509Certificate2 certificate = null;
        private TcpListener listener;
        private TcpListener listener6;
        private int port;
        public string digestRealm = "MicroWebServer";
        /// <summary>
        /// A GUID with its dashes removed, which gives 32 hex characters. It is made once per
        /// instance and nothing here renews it.
        /// </summary>
        public string digestNonce = System.Guid.NewGuid().ToString().Replace("-", string.Empty);
        
        public MicroWebServer(int port, X509Certificate2 certificate)
        {
            this.port = port;
            this.certificate = certificate;
            // Listening starts inside the constructor, so an error from TcpListener.Start, such as
            // the port already being bound, propagates out of construction.
            Restart();
        }

        public void CreateFault()
        {
            // Stops the IPv4 listener but keeps the reference. The pending accept then fails to
            // re-arm, and because the failing listener still equals listener, AcceptTcpClientSink
            // calls Restart, which rebuilds both listeners.
            listener.Stop();
        }

        public void Restart()
        {
            if (listener != null)
            {
                listener.Stop();
                listener = null;
                Debug(EventSeverity.Information, "Stopped web socket listener (1).");
            }
            if (listener6 != null)
            {
                listener6.Stop();
                listener6 = null;
            }
            Debug(EventSeverity.Information, "Starting web socket listener.");
            listener = new TcpListener(new IPEndPoint(IPAddress.Any, port));
            listener.Start(30);
            listener6 = new TcpListener(new IPEndPoint(IPAddress.IPv6Any, port));
            // Restricting this socket to IPv6 lets it bind the same port as the IPv4 listener; a
            // dual-stack IPv6 socket would also claim IPv4 and clash with the first bind.
            listener6.Server.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.IPv6Only, true);
            listener6.Start(30);
            // Each accept passes its own listener as state, so the callback re-arms the right one.
            // A failure here is only logged, which leaves that address family with no pending
            // accept.
            try { listener.BeginAcceptTcpClient(new AsyncCallback(AcceptTcpClientSink), listener); }
            catch (Exception ex) { Debug(EventSeverity.Error, "Weblistener IPv4: " + ex.ToString()); }
            try { listener6.BeginAcceptTcpClient(new AsyncCallback(AcceptTcpClientSink), listener6); }
            catch (Exception ex) { Debug(EventSeverity.Error, "Weblistener IPv6: " + ex.ToString()); }
        }

        public void Close()
        {
            // The listeners are nulled as they stop. The accept callbacks then fail to re-arm,
            // find no match against the fields, and do not call Restart.
            if (listener != null) { listener.Stop(); listener = null; }
            if (listener6 != null) { listener6.Stop(); listener6 = null; }
            // Works on a copy so the lock is not held while disconnecting. Errors from each client
            // are ignored, so one bad socket does not stop the rest.
            List<TcpClient> t; lock (clients) { t = new List<TcpClient>(clients.ToArray()); }
            foreach (TcpClient c in t)
            {
                try
                {
                    c.Client.Disconnect(false);
                    c.Close();
                }
                catch (Exception) { }
            }
            lock (clients) { clients.Clear(); }
        }

        void AcceptTcpClientSink(IAsyncResult ar)
        {
            TcpListener l = ((TcpListener)ar.AsyncState);

            TcpClient c = null;
            // EndAcceptTcpClient throws once the listener has stopped; the exception is swallowed,
            // c stays null, and control goes straight to the re-arm step.
            try { c = l.EndAcceptTcpClient(ar); }
            catch (Exception) { }
            if (c != null)
            try
            {
                if (certificate == null)
                {
                    CreateSession(c, null);
                }
                else
                {
                    try
                    {
                        SslStream s = new SslStream(c.GetStream(), false, new RemoteCertificateValidationCallback(RemoteCertificateValidationCallback), new LocalCertificateSelectionCallback(LocalCertificateSelectionCallback));
                        // The handshake runs asynchronously, with no client certificate required
                        // and no revocation check. The stream and the client travel to
                        // OnAuthenticateAsServer as an object array.
                        s.BeginAuthenticateAsServer(certificate, false, System.Security.Authentication.SslProtocols.Default | System.Security.Authentication.SslProtocols.Tls11 | System.Security.Authentication.SslProtocols.Tls12, false, OnAuthenticateAsServer, new Object[] { s, c });
                    }
                    catch (Exception)
                    {
                        c.Client.Disconnect(false);
                        c.Close();
                        c = null;
                    }
                }

                if (c != null)
                {
                    lock (clients) { clients.Add(c); }
                }
            }
            catch (Exception ex)
            {
                Debug(EventSeverity.Error, "WebSocket exception2: " + ex.ToString());
            }

            // Re-arming happens after every accept, successful or not. If it fails while l is
            // still a current listener, Restart rebuilds both; after Close has nulled the fields,
            // the comparison fails and the accept loop simply ends.
            try { l.BeginAcceptTcpClient(new AsyncCallback(AcceptTcpClientSink), l); }
            catch (Exception) { if ((l == listener) || (l == listener6)) Restart(); }
        }

        private X509Certificate LocalCertificateSelectionCallback(object sender, string targetHost, X509CertificateCollection localCertificates, X509Certificate remoteCertificate, string[] acceptableIssuers)
        {
            return certificate;
        }

        private bool RemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            return true;
        }

        void OnAuthenticateAsServer(IAsyncResult a)
        {
            Object[] objs = (Object[])a.AsyncState;
            SslStream s = (SslStream)objs[0];
            TcpClient c = (TcpClient)objs[1];
            // A failed handshake removes the client from the shared list and disposes both the
            // stream and the socket, ignoring errors, so no session is created for it.
            try { s.EndAuthenticateAsServer(a); }
            catch (Exception)
            {
                lock (clients) { clients.Remove(c); }
                try { s.Dispose(); } catch (Exception) { }
                try
                {
                    c.Client.Disconnect(false);
                    c.Close();
                }
                catch (Exception) { }
                return;
            }
            CreateSession(c, s);
        }

        /// <summary>
        /// Virtual, so a derived server can create a different session type. s is null for plain
        /// TCP, and the new session object is not stored here.
        /// </summary>
        internal virtual void CreateSession(TcpClient c, SslStream s) { new MicroWebServerSession(this, c, s); }

        public event onDebugHandler onDebug;
        public enum EventSeverity { Information = 0, Warning = 1, Error = 2 }
        public delegate void onDebugHandler(EventSeverity severity, string msg);

        public void Debug(EventSeverity severity, string msg)
        {
            if (onDebug != null) onDebug(severity, msg);
        }

        public void Debug(MicroWebServerSession session, EventSeverity severity, string msg)
        {
            // Prefixes the digest user name when one is known, so log lines from an authenticated
            // session show who caused them.
            if ((session != null) && (session.DigestUser != null))
            {
                msg = session.DigestUser + " - " + msg;
            }
            if (onDebug != null) { onDebug(severity, msg); }
        }

        // onHttpRequest
        // This event is called when HTTP data is received.
        //
        // Args (MicroWebServer server, MicroWebServerSession session, string directive, string path, Hashtable headers, 
        //   byte[] data, bool endOfRequest)
        // This method MUST not block. Blocking will prevent the web server from working properly.
        public event onHttpRequestHandler onHttpRequest;
        public delegate void onHttpRequestHandler(MicroWebServer server, MicroWebServerSession session, string directive, string path, Hashtable headers, byte[] data, bool endOfRequest);
        
        public void FireOnHttpRequest(MicroWebServer server, MicroWebServerSession session, string directive, string path, Hashtable headers, byte[] data, bool endOfRequest)
        {
            if (onHttpRequest != null) onHttpRequest(server, session, directive, path, headers, data, endOfRequest);
        }
    }
}
