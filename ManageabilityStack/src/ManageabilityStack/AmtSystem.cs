using System;
using System.Net;
using System.Threading;
using System.Collections;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Web.Services.Protocols;
using ManageabilityStack.GeneralInfo;

namespace ManageabilityStack
{
    /// <summary>
    /// Connection state of an AmtSystem.
    /// </summary>
    public enum AmtSystemObjState
    {
        NotConnected,
        Initializing,
        Ready,
        AmtSystemFailed
    }

    /// <summary>
    /// Warnings found while connecting; the system is usable but the user should know.
    /// </summary>
    [Flags]
    public enum SystemWarning
    {
        None = 0,
        TargetNameMismatch = 1,     // TLS certificate name, or the device's own name, differs from HostName
        CertificateExpired = 2,
        CertificateError = 4,       // see AmtSystem.CertificateError
        RootNotTrusted = 8,
        MutualAuthKeyNoExport = 16,
        MissingZeroTouchCaps = 32
    }

    /// <summary>
    /// One managed computer: how to reach it, what its firmware is, and the objects that manage
    /// each of its features. Connect reads the firmware level and decides between WS-Management
    /// (WsMan != null) and the SOAP services; WsManOnly is set when the device has no SOAP
    /// services at all.
    /// </summary>
    public class AmtSystem
    {
        public delegate void ObjectStateHandler(AmtSystem system);
        public delegate void FetchHandler(AmtSystem system, object fetched);

        /// <summary>
        /// Raised on the connecting thread at every change of State.
        /// </summary>
        public event ObjectStateHandler OnStateChanged;
        /// <summary>
        /// Raised once per sub-object whose cache was fetched after connecting, then once with
        /// null when the connection's fetching is done.
        /// </summary>
        public event FetchHandler OnFetchCompleted;

        public string HostName;
        public int Port;
        public string Username;
        public string Password;
        public bool RememberPassword;
        public bool UseTls = false;
        public Guid PlatformId = Guid.Empty;
        public string FrendlyName = null;
        public string MeshId = null;
        public object Tag = null;
        public object ControlForm = null;
        public WebProxy HttpProxy = null;
        public AmtRedirectorWrapper.SOCKSProxy SocksProxy = null;

        public uint AmtRev = 0;
        public uint AmtRevMin = 0;
        public float CoreVersion = 0;
        public bool LimitedFeatures = false;
        public bool WsManOnly = false;
        /// <summary>
        /// Use WS-Management where the device also offers SOAP. Without it WS-Management is used
        /// only on devices that have no SOAP services.
        /// </summary>
        public bool WsManSupport;
        /// <summary>
        /// Never use WS-Management.
        /// </summary>
        public bool WebServicesOnly = false;
        public bool AutoFetchCache = true;

        private AmtSystemObjState state = AmtSystemObjState.NotConnected;
        public SystemWarning Warnings = SystemWarning.None;
        public SslPolicyErrors CertificateError = SslPolicyErrors.None;
        private X509Certificate2[] tlsCertificates = null;
        private Thread connectThread = null;

        public AmtGeneralInfo Info;
        public AmtRemoteControl Remote;
        public AmtCircuitBreaker CircuitBreaker;
        public AmtWatchdogRemote Watchdog;
        public AmtRedirect Redirection;
        public AmtAssetManager Assets;
        public AmtNetworkAdmin Network;
        public AmtSecurityAdmin SecurityAdmin;
        public AmtAuditLog AuditLog;
        public AmtEventLog Events;
        public AmtUserConsent UserConsent;
        public AmtRedirectorWrapper RedirectorWrapper;
        public WsManCore WsMan;

        private static ArrayList tlsSystems = new ArrayList();

        static AmtSystem()
        {
            ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(ValidateServerCertificate);
        }

        public AmtSystem(string hostName, int port, string username, string password, bool rememberPassword, bool wsManSupport)
        {
            HostName = hostName;
            Port = port;
            Username = username;
            Password = password;
            RememberPassword = rememberPassword;
            WsManSupport = wsManSupport;
        }

        public AmtSystemObjState State
        {
            get { return state; }
        }

        public bool IsMobile
        {
            get { return (AmtRev == 2) && (AmtRevMin >= 5); }
        }

        public string NetworkName
        {
            get { return (FrendlyName != null) ? FrendlyName : HostName; }
        }

        public string WebURL
        {
            get { return (UseTls ? "https://" : "http://") + HostName + ":" + Port + "/"; }
        }

        /// <summary>
        /// The certificates the device presented in its last TLS handshake, the device's own
        /// first; null without TLS.
        /// </summary>
        public X509Certificate2[] GetTlsCertificates()
        {
            return tlsCertificates;
        }

        /// <summary>
        /// Builds the SOAP client of one device service, pointed at this system.
        /// </summary>
        public T CreateService<T>() where T : SoapHttpClientProtocol
        {
            T service = (T)Activator.CreateInstance(typeof(T), HostName + ":" + Port);
            if (UseTls) service.Url = "https" + service.Url.Substring(4);
            CredentialCache credentials = new CredentialCache();
            credentials.Add(new Uri(service.Url), "Digest", new NetworkCredential(Username, Password));
            service.Credentials = credentials;
            service.PreAuthenticate = true;
            service.Timeout = Properties.Settings.Default.HttpTimeout * 1000;
            service.Proxy = HttpProxy;
            return service;
        }

        /// <summary>
        /// Builds the SOAP clients once so their XML serializers are ready before the first
        /// connection.
        /// </summary>
        public static void PreLoadModules()
        {
            try
            {
                new GeneralInfoService("localhost").Dispose();
                new RemoteControlService("localhost").Dispose();
                new SecurityAdministrationService("localhost").Dispose();
            }
            catch (Exception ex) { AmtDebugForm.LogException(null, ex); }
        }

        /// <summary>
        /// Raised outside the lock, so handlers may call back into this object.
        /// </summary>
        private void StateChanged()
        {
            AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, HostName + ": " + state);
            if (OnStateChanged != null) OnStateChanged(this);
        }

        /// <summary>
        /// Starts connecting on a worker thread; the outcome comes through OnStateChanged.
        /// </summary>
        public void Connect()
        {
            Thread thread = new Thread(new ThreadStart(ConnectEx));
            thread.IsBackground = true;
            lock (this)
            {
                if (state == AmtSystemObjState.Initializing || state == AmtSystemObjState.Ready) return;
                connectThread = thread;
                state = AmtSystemObjState.Initializing;
            }
            StateChanged();
            thread.Start();
        }

        private void ConnectEx()
        {
            try
            {
                Warnings = SystemWarning.None;
                CertificateError = SslPolicyErrors.None;
                tlsCertificates = null;
                lock (tlsSystems) { if (UseTls && !tlsSystems.Contains(this)) tlsSystems.Add(this); }

                WsMan = null;
                WsManOnly = false;
                Info = new AmtGeneralInfo(this, CreateService<GeneralInfoService>());
                string coreVersion = null;
                try { coreVersion = Info.GetCoreVersionSOAP(); }
                catch (WebException ex)
                {
                    // The general info service answers 401 to a wrong password and 404 when the
                    // device has no SOAP services.
                    HttpWebResponse response = ex.Response as HttpWebResponse;
                    if (response == null || response.StatusCode != HttpStatusCode.NotFound) throw;
                    WsManOnly = true;
                }
                if (WsManOnly || (WsManSupport && !WebServicesOnly))
                {
                    WsMan = WsManCore.CreateWsManCore(this, HostName, (ushort)Port, Username, Password, UseTls, null, HttpProxy, null);
                }
                if (WsManOnly)
                {
                    if (WsMan == null) throw new NotSupportedException(HostName + " offers WS-Management only");
                    coreVersion = Info.GetCoreVersionWSMAN();
                    if (coreVersion == null) throw new WebException(HostName + " did not answer over WS-Management");
                }

                // "major.minor.build" gives AmtRev, AmtRevMin and CoreVersion major.minor.
                string[] parts = coreVersion.Split('.');
                AmtRev = uint.Parse(parts[0]);
                AmtRevMin = (parts.Length > 1) ? uint.Parse(parts[1]) : 0;
                CoreVersion = AmtRev + AmtRevMin / 10f;
                if (CoreVersion < 3.0f && !WsManOnly) WsMan = null; // WS-Management came with 3.0

                LimitedFeatures = Info.GetStandardManagibilitySKU();
                Guid uuid;
                if (Info.GetUuid(out uuid) == AmtCallStatus.SUCCESS) PlatformId = uuid;

                // Without TLS, a device that calls itself by another name than the one used here
                // is flagged; an address never mismatches.
                IPAddress address;
                string deviceName = Info.GetHostName();
                if (!UseTls && !string.IsNullOrEmpty(deviceName) && !IPAddress.TryParse(HostName, out address) && string.Compare(HostName.Split('.')[0], deviceName, true) != 0)
                    Warnings |= SystemWarning.TargetNameMismatch;

                Remote = new AmtRemoteControl(this, CreateService<RemoteControlService>());
                CircuitBreaker = new AmtCircuitBreaker(CreateService<CircuitBreakerService>(), this);
                Watchdog = new AmtWatchdogRemote(CreateService<AgentWatchdogRemoteService>());
                Redirection = new AmtRedirect(CreateService<RedirectionService>(), this);
                Assets = new AmtAssetManager(this, CreateService<HardwareAssetService>());
                Network = new AmtNetworkAdmin(this);
                SecurityAdmin = new AmtSecurityAdmin(this);
                AuditLog = (CoreVersion >= 4.0f) ? new AmtAuditLog(this) : null;       // audit log came with 4.0
                Events = new AmtEventLog(this);
                UserConsent = (WsMan != null && CoreVersion >= 6.0f) ? new AmtUserConsent(this) : null; // user consent came with 6.0
                RedirectorWrapper = new AmtRedirectorWrapper(this);
            }
            catch (Exception ex)
            {
                AmtDebugForm.LogException(this, ex);
                lock (this)
                {
                    if (connectThread != Thread.CurrentThread) return;
                    connectThread = null;
                    DisposeObjects();
                    state = AmtSystemObjState.AmtSystemFailed;
                }
                StateChanged();
                return;
            }

            ThreadStart[] fetches;
            lock (this)
            {
                // A Disconnect during the attempt has already set the state.
                if (connectThread != Thread.CurrentThread) return;
                connectThread = null;
                state = AmtSystemObjState.Ready;
                fetches = new ThreadStart[] { Info.FetchCache, Remote.FetchCache, CircuitBreaker.FetchCache, Watchdog.FetchCache, Redirection.FetchCache, Assets.FetchCache, Events.FetchCache };
            }
            StateChanged();

            if (AutoFetchCache)
            {
                foreach (ThreadStart fetch in fetches)
                {
                    if (state != AmtSystemObjState.Ready) return;
                    try { fetch(); }
                    catch (Exception ex) { AmtDebugForm.LogException(this, ex); }
                    if (OnFetchCompleted != null) OnFetchCompleted(this, fetch.Target);
                }
            }
            if (state == AmtSystemObjState.Ready && OnFetchCompleted != null) OnFetchCompleted(this, null);
        }

        public void Disconnect()
        {
            bool changed;
            lock (this)
            {
                connectThread = null;
                DisposeObjects();
                changed = (state != AmtSystemObjState.NotConnected);
                state = AmtSystemObjState.NotConnected;
            }
            if (changed) StateChanged();
        }

        public void Dispose()
        {
            Disconnect();
            lock (tlsSystems) { tlsSystems.Remove(this); }
            OnStateChanged = null;
            OnFetchCompleted = null;
        }

        private void DisposeObjects()
        {
            if (Info != null) Info.Dispose();
            if (Remote != null) Remote.Dispose();
            if (CircuitBreaker != null) CircuitBreaker.Dispose();
            if (Watchdog != null) Watchdog.Dispose();
            if (Redirection != null) Redirection.Dispose();
            if (Assets != null) Assets.Dispose();
            if (Network != null) Network.Dispose();
            if (AuditLog != null) AuditLog.Dispose();
            if (Events != null) Events.Dispose();
            Info = null; Remote = null; CircuitBreaker = null; Watchdog = null; Redirection = null; Assets = null;
            Network = null; SecurityAdmin = null; AuditLog = null; Events = null; UserConsent = null; RedirectorWrapper = null;
            WsMan = null;
        }

        /// <summary>
        /// Devices carry their own certificates, so the connection goes ahead whatever the
        /// check finds; what it finds becomes Warnings of the system reached.
        /// </summary>
        private static bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            HttpWebRequest request = sender as HttpWebRequest;
            if (request == null) return errors == SslPolicyErrors.None;
            AmtSystem system = null;
            lock (tlsSystems)
            {
                foreach (AmtSystem s in tlsSystems)
                {
                    if (string.Compare(s.HostName, request.RequestUri.Host, true) == 0 && s.Port == request.RequestUri.Port) { system = s; break; }
                }
            }
            if (system == null) return errors == SslPolicyErrors.None;

            ArrayList certificates = new ArrayList();
            if (chain != null) foreach (X509ChainElement e in chain.ChainElements) certificates.Add(new X509Certificate2(e.Certificate));
            if (certificates.Count == 0 && certificate != null) certificates.Add(new X509Certificate2(certificate));
            system.tlsCertificates = (X509Certificate2[])certificates.ToArray(typeof(X509Certificate2));

            system.CertificateError = errors;
            if ((errors & SslPolicyErrors.RemoteCertificateNameMismatch) != 0) system.Warnings |= SystemWarning.TargetNameMismatch;
            if ((errors & SslPolicyErrors.RemoteCertificateChainErrors) != 0 && chain != null)
            {
                foreach (X509ChainStatus status in chain.ChainStatus)
                {
                    if ((status.Status & X509ChainStatusFlags.NotTimeValid) != 0) system.Warnings |= SystemWarning.CertificateExpired;
                    else if ((status.Status & (X509ChainStatusFlags.UntrustedRoot | X509ChainStatusFlags.PartialChain)) != 0) system.Warnings |= SystemWarning.RootNotTrusted;
                    else system.Warnings |= SystemWarning.CertificateError;
                }
            }
            if ((errors & SslPolicyErrors.RemoteCertificateNotAvailable) != 0) system.Warnings |= SystemWarning.CertificateError;
            return true;
        }
    }
}
