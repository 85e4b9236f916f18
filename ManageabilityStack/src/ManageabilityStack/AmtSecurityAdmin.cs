using System;
using System.Collections;
using System.Globalization;
using System.Security.Cryptography.X509Certificates;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Typed;
using Intel.Manageability.Cim.Untyped;

namespace ManageabilityStack
{
    /// <summary>
    /// Security administration of a managed system: provisioning, access control lists,
    /// certificate stores, zero-touch configuration and enabled interfaces. Uses the security
    /// administration service; where the stack has a WS-Management class for a value, that is
    /// used when system.WsMan is set.
    /// </summary>
    public class AmtSecurityAdmin
    {
        public enum ProvisioningMode { NotProvisioned = 0, Enterprise = 1, SmallBuisness = 2 }

        public enum AmtUserAclType { UsernamePassword, KerberosIdentity }

        public class EnabledInterfaces
        {
            public bool IdeRedirection;
            public bool SerialOverLAN;
            public bool WebUI;
        }

        /// <summary>
        /// A certificate in the device store. Endpoint (the certificate's WS-Management
        /// reference) is set only on the WS-Management path.
        /// </summary>
        public class AmtStoredCert
        {
            public uint Handle;
            public CimReference Endpoint;
            public X509Certificate2 Certificate;

            public override string ToString()
            {
                return (Certificate == null) ? Handle.ToString() : CertificateOperations.GetCertificateString(Certificate.Subject);
            }
        }

        public class AmtUserAcl
        {
            public uint Handle;
            public AmtUserAclType Type;
            public string Username;
            public byte[] KerberosSid;
        }

        /// <summary>
        /// A root certificate hash trusted for zero-touch (remote) configuration.
        /// </summary>
        public class CertHashEntry
        {
            public class HashEntry
            {
                public bool Active;
                public bool Default;
                public string FriendlyName;
                public byte[] Hash;
            }
            public uint Handle;
            public CimReference Endpoint;
            public HashEntry Entry = new HashEntry();
        }

        /// <summary>
        /// Realm of the audit log; users holding it are the auditors.
        /// </summary>
        const uint AuditLogRealm = 20;
        const string CertificateHashUri = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ProvisioningCertificateHash";

        private AmtSystem system;
        private SecurityAdministrationService service;
        private CertHashEntry[] CertHashCache = null;

        public AmtSecurityAdmin(AmtSystem system)
        {
            this.system = system;
            service = system.CreateService<SecurityAdministrationService>();
        }

        public string GetCoreVersion()
        {
            return system.Info.GetCoreVersion();
        }

        public ProvisioningMode GetProvisioningMode()
        {
            if (system.WsMan != null)
            {
                try
                {
                    AMT_SetupAndConfigurationService setup = new AMT_SetupAndConfigurationService(system.WsMan.Client);
                    setup.Get();
                    return (ProvisioningMode)setup.ProvisioningMode;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return ProvisioningMode.NotProvisioned;
                }
            }
            uint mode;
            if ((AmtCallStatus)service.GetProvisioningMode(out mode) != AmtCallStatus.SUCCESS) return ProvisioningMode.NotProvisioned;
            return (ProvisioningMode)mode;
        }

        /// <summary>
        /// Writes pending settings to the device's flash.
        /// </summary>
        public AmtCallStatus CommitChanges()
        {
            if (system.WsMan != null)
            {
                try { return (AmtCallStatus)new AMT_SetupAndConfigurationService(system.WsMan.Client).CommitChanges(); }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            return (AmtCallStatus)service.CommitChanges();
        }

        /// <summary>
        /// The administrator's user name; null when it cannot be read.
        /// </summary>
        public string GetAdminAclEntry()
        {
            string username;
            if ((AmtCallStatus)service.GetAdminAclEntry(out username) != AmtCallStatus.SUCCESS) return null;
            return username;
        }

        /// <summary>
        /// The user entries that hold the audit log realm.
        /// </summary>
        public AmtCallStatus GetAuditors(out AmtUserAcl[] auditors)
        {
            return GetUserAcls(true, out auditors);
        }

        private AmtCallStatus GetUserAcls(bool auditorsOnly, out AmtUserAcl[] acls)
        {
            acls = null;
            ArrayList list = new ArrayList();
            uint startIndex = 1, totalCount, handleCount;
            do
            {
                uint[] handles;
                AmtCallStatus status = (AmtCallStatus)service.EnumerateUserAclEntries(startIndex, out totalCount, out handleCount, out handles);
                if (status != AmtCallStatus.SUCCESS) return status;
                if (handles == null || handles.Length == 0) break;
                startIndex += (uint)handles.Length;
                foreach (uint handle in handles)
                {
                    UserAclEntryExType entry;
                    status = (AmtCallStatus)service.GetUserAclEntryEx(handle, out entry);
                    if (status != AmtCallStatus.SUCCESS) return status;
                    if (auditorsOnly && (entry.Realms == null || Array.IndexOf(entry.Realms, AuditLogRealm) < 0)) continue;
                    AmtUserAcl acl = new AmtUserAcl();
                    acl.Handle = handle;
                    if (entry.Item is UserAclEntryExTypeKerberosEntry)
                    {
                        acl.Type = AmtUserAclType.KerberosIdentity;
                        acl.KerberosSid = ((UserAclEntryExTypeKerberosEntry)entry.Item).Sid;
                    }
                    else if (entry.Item is UserAclEntryExTypeDigestEntry)
                    {
                        acl.Type = AmtUserAclType.UsernamePassword;
                        acl.Username = ((UserAclEntryExTypeDigestEntry)entry.Item).DigestUsername;
                    }
                    list.Add(acl);
                }
            }
            while (startIndex <= totalCount);
            acls = (AmtUserAcl[])list.ToArray(typeof(AmtUserAcl));
            return AmtCallStatus.SUCCESS;
        }

        public AmtCallStatus CertStoreGetCertificates(out AmtStoredCert[] certificates)
        {
            return GetStoredCertificates(false, out certificates);
        }

        public AmtCallStatus CertStoreGetTrustedCertificates(out AmtStoredCert[] certificates)
        {
            return GetStoredCertificates(true, out certificates);
        }

        /// <summary>
        /// Reads the certificate store: the trusted root certificates, or the others.
        /// </summary>
        private AmtCallStatus GetStoredCertificates(bool trusted, out AmtStoredCert[] certificates)
        {
            certificates = null;
            ArrayList list = new ArrayList();
            if (system.WsMan != null)
            {
                try
                {
                    foreach (AMT_PublicKeyCertificate c in AMT_PublicKeyCertificate.Enumerate(system.WsMan.Client))
                    {
                        string[] root = c["TrustedRootCertficate"];
                        if ((root != null && string.Compare(root[0], "true", true) == 0) != trusted) continue;
                        AmtStoredCert cert = new AmtStoredCert();
                        cert.Handle = TrailingNumber(c.InstanceID);
                        cert.Endpoint = c.Reference;
                        string[] x509 = c["X509Certificate"];
                        if (x509 != null) cert.Certificate = new X509Certificate2(Convert.FromBase64String(x509[0]));
                        list.Add(cert);
                    }
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                uint[] handles;
                AmtCallStatus status = (AmtCallStatus)(trusted ? service.EnumerateTrustedRootCertificates(out handles) : service.CertStoreEnumerateCertificates(null, null, null, out handles));
                if (status != AmtCallStatus.SUCCESS) return status;
                if (handles != null) foreach (uint handle in handles)
                {
                    CertificateType c;
                    status = (AmtCallStatus)(trusted ? service.GetTrustedRootCertificate(handle, out c) : service.CertStoreGetCertificate(handle, out c));
                    if (status != AmtCallStatus.SUCCESS) return status;
                    AmtStoredCert cert = new AmtStoredCert();
                    cert.Handle = handle;
                    cert.Certificate = new X509Certificate2(c.X509cert);
                    list.Add(cert);
                }
            }
            certificates = (AmtStoredCert[])list.ToArray(typeof(AmtStoredCert));
            return AmtCallStatus.SUCCESS;
        }

        /// <summary>
        /// Instance IDs end with the handle, as in "Intel(r) AMT Certificate: Handle: 2".
        /// </summary>
        private static uint TrailingNumber(string id)
        {
            int i = id.Length;
            while (i > 0 && char.IsDigit(id[i - 1])) i--;
            return (i == id.Length) ? 0 : uint.Parse(id.Substring(i));
        }

        public bool GetZeroTouchConfigurationMode()
        {
            if (system.WsMan != null)
            {
                try
                {
                    AMT_SetupAndConfigurationService setup = new AMT_SetupAndConfigurationService(system.WsMan.Client);
                    setup.Get();
                    return setup.ZeroTouchConfigurationEnabled;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return false;
                }
            }
            bool enabled;
            if ((AmtCallStatus)service.GetZeroTouchConfigurationMode(out enabled) != AmtCallStatus.SUCCESS) return false;
            return enabled;
        }

        public AmtCallStatus SetZeroTouchConfigurationMode(bool enabled)
        {
            if (system.WsMan != null)
            {
                try
                {
                    AMT_SetupAndConfigurationService setup = new AMT_SetupAndConfigurationService(system.WsMan.Client);
                    setup.Get();
                    setup.ZeroTouchConfigurationEnabled = enabled;
                    setup.Put();
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            return (AmtCallStatus)service.SetZeroTouchConfigurationMode(enabled);
        }

        /// <summary>
        /// Zero-touch configuration came with firmware 2.2.
        /// </summary>
        public bool ZeroTouchSupport()
        {
            return (system.CoreVersion >= 2.2f);
        }

        public void ClearCertificateHashCache()
        {
            CertHashCache = null;
        }

        /// <summary>
        /// The zero-touch root certificate hashes, kept until ClearCertificateHashCache; null when
        /// they cannot be read. The service's hash entries carry no hash value, so Hash is empty on
        /// that path; over WS-Management Endpoint addresses the entry.
        /// </summary>
        public CertHashEntry[] GetCertificateHashEntries()
        {
            if (CertHashCache != null) return CertHashCache;
            ArrayList list = new ArrayList();
            if (system.WsMan != null)
            {
                try
                {
                    foreach (CimObject o in AmtUserConsent.EnumerateUntyped(system.WsMan.Client, CertificateHashUri))
                    {
                        CertHashEntry hash = new CertHashEntry();
                        hash.Handle = TrailingNumber(o["InstanceID"][0]);
                        hash.Endpoint = new CimReference(CertificateHashUri);
                        hash.Endpoint.Selectors.Add("InstanceID", o["InstanceID"][0]);
                        hash.Entry.FriendlyName = o.ContainsField("Description") ? o["Description"][0] : null;
                        hash.Entry.Hash = o.ContainsField("HashData") ? Convert.FromBase64String(o["HashData"][0]) : new byte[0];
                        hash.Entry.Default = o.ContainsField("IsDefault") && string.Compare(o["IsDefault"][0], "true", true) == 0;
                        hash.Entry.Active = o.ContainsField("Enabled") && string.Compare(o["Enabled"][0], "true", true) == 0;
                        list.Add(hash);
                    }
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return null;
                }
            }
            else
            {
                uint[] handles;
                if ((AmtCallStatus)service.EnumerateCertificateHashEntries(out handles) != AmtCallStatus.SUCCESS) return null;
                if (handles != null) foreach (uint handle in handles)
                {
                    CertHashEntryType e;
                    if ((AmtCallStatus)service.GetCertificateHashEntry(handle, out e) != AmtCallStatus.SUCCESS) return null;
                    CertHashEntry hash = new CertHashEntry();
                    hash.Handle = handle;
                    hash.Entry.FriendlyName = e.Name;
                    hash.Entry.Default = e.BaselineCertificate;
                    hash.Entry.Active = e.IsActive;
                    hash.Entry.Hash = new byte[0];
                    list.Add(hash);
                }
            }
            CertHashCache = (CertHashEntry[])list.ToArray(typeof(CertHashEntry));
            return CertHashCache;
        }

        /// <summary>
        /// Adds an active zero-touch entry of a root certificate's SHA1 hash, over the protocol
        /// the hashes are listed with. The service's entry has no field for the hash itself.
        /// </summary>
        public AmtCallStatus AddCertificateHashEntry(string name, byte[] hash)
        {
            if (system.WsMan != null)
            {
                try
                {
                    CimObject entry = new CimObject("AMT_ProvisioningCertificateHash", CertificateHashUri);
                    entry.SetOrAddField("Description", name);
                    entry.SetOrAddField("Enabled", "true");
                    entry.SetOrAddField("HashData", Convert.ToBase64String(hash));
                    entry.SetOrAddField("HashType", "1");
                    system.WsMan.Client.Create(new Uri(CertificateHashUri), entry.Serialize(entry.ClassName));
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            CertHashEntryType e = new CertHashEntryType();
            e.Name = name;
            e.IsActive = true;
            e.Algorithm = "SHA1";
            uint handle;
            return (AmtCallStatus)service.AddCertificateHashEntry(e, out handle);
        }

        /// <summary>
        /// Turns a hash entry on or off, over the protocol it was listed with.
        /// </summary>
        public AmtCallStatus EnableCertificateHashEntry(CertHashEntry hash, bool enabled)
        {
            if (hash.Endpoint == null) return (AmtCallStatus)service.EnableCertificateHashEntry(hash.Handle, enabled);
            try
            {
                CimObject entry = new CimObject("AMT_ProvisioningCertificateHash", CertificateHashUri);
                entry.Deserialize(system.WsMan.Client.Get(hash.Endpoint).OuterXml);
                entry.SetOrAddField("Enabled", enabled ? "true" : "false");
                system.WsMan.Client.Put(hash.Endpoint, entry.Serialize(entry.ClassName));
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return AmtCallStatus.FAILED_WEB_CALL;
            }
        }

        /// <summary>
        /// Removes a hash entry, over the protocol it was listed with.
        /// </summary>
        public AmtCallStatus DeleteCertificateHashEntry(CertHashEntry hash)
        {
            if (hash.Endpoint == null) return (AmtCallStatus)service.DeleteCertificateHashEntry(hash.Handle);
            try
            {
                system.WsMan.Client.Delete(hash.Endpoint);
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return AmtCallStatus.FAILED_WEB_CALL;
            }
        }

        public bool WebUiEnabled
        {
            get
            {
                EnabledInterfaces interfaces = GetEnabledInterfaces();
                return (interfaces != null) && interfaces.WebUI;
            }
        }

        /// <summary>
        /// On WS-Management this is the object AmtGeneralInfo caches until a successful
        /// SetEnabledInterfaces. Null on failure.
        /// </summary>
        public EnabledInterfaces GetEnabledInterfaces()
        {
            if (system.WsMan != null) return system.Info.GetEnabledInterfaces();
            EnabledInterfacesType[] enabled;
            if ((AmtCallStatus)service.GetEnabledInterfaces(out enabled) != AmtCallStatus.SUCCESS) return null;
            EnabledInterfaces interfaces = new EnabledInterfaces();
            if (enabled != null) foreach (EnabledInterfacesType e in enabled)
            {
                if (e == EnabledInterfacesType.IdeRedirection) interfaces.IdeRedirection = true;
                if (e == EnabledInterfacesType.SerialOverLAN) interfaces.SerialOverLAN = true;
                if (e == EnabledInterfacesType.WebUI) interfaces.WebUI = true;
            }
            return interfaces;
        }

        public AmtCallStatus SetEnabledInterfaces(EnabledInterfaces interfaces)
        {
            if (system.WsMan != null)
            {
                try
                {
                    // Redirection states 32768-32771 are none, IDER only, SOL only, both.
                    CimReference job;
                    AMT_RedirectionService redirection = new AMT_RedirectionService(system.WsMan.Client);
                    redirection.Get();
                    AmtCallStatus status = (AmtCallStatus)redirection.RequestStateChange((ushort)(32768 + (interfaces.IdeRedirection ? 1 : 0) + (interfaces.SerialOverLAN ? 2 : 0)), null, out job);
                    if (status != AmtCallStatus.SUCCESS) return status;
                    system.Info.EnabledInterfacesCache = null;
                    AMT_WebUIService webUI = new AMT_WebUIService(system.WsMan.Client);
                    webUI.Get();
                    return (AmtCallStatus)webUI.RequestStateChange((ushort)(interfaces.WebUI ? 2 : 3), null, out job);
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            ArrayList list = new ArrayList();
            if (interfaces.WebUI) list.Add(EnabledInterfacesType.WebUI);
            if (interfaces.SerialOverLAN) list.Add(EnabledInterfacesType.SerialOverLAN);
            if (interfaces.IdeRedirection) list.Add(EnabledInterfacesType.IdeRedirection);
            return (AmtCallStatus)service.SetEnabledInterfaces((EnabledInterfacesType[])list.ToArray(typeof(EnabledInterfacesType)));
        }

        /// <summary>
        /// Reads the security settings of the device as a profile. A part that cannot be read is
        /// left empty (null, or -1 for the power settings), and the rest is still read.
        /// </summary>
        public AmtSecuritySettings GetSecurityProfile()
        {
            AmtSecuritySettings s = new AmtSecuritySettings();
            string version = GetCoreVersion();
            if (version != null)
            {
                string[] parts = version.Split('.');
                float.TryParse(parts[0] + ((parts.Length > 1) ? "." + parts[1] : ""), NumberStyles.Float, CultureInfo.InvariantCulture, out s.CoreVersionDec);
            }
            s.AdminAclEntry = GetAdminAclEntry();
            s.EnabledInterfaces = GetEnabledInterfaces();
            if (s.EnabledInterfaces == null) s.EnabledInterfaces = new EnabledInterfaces();
            try { s.RedirectionPort = system.Redirection.GetRedirectionListenerState(); }
            catch (Exception ex) { AmtDebugForm.LogException(this, ex); }
            try { GetUserAcls(false, out s.UserAclEntries); }
            catch (Exception ex) { AmtDebugForm.LogException(this, ex); }
            try
            {
                AmtStoredCert[] roots;
                if (GetStoredCertificates(true, out roots) == AmtCallStatus.SUCCESS)
                {
                    s.TrustedRootCertificates = new X509Certificate2[roots.Length];
                    for (int i = 0; i < roots.Length; i++) s.TrustedRootCertificates[i] = roots[i].Certificate;
                }
            }
            catch (Exception ex) { AmtDebugForm.LogException(this, ex); }
            try
            {
                CertificateChainType chain;
                if ((AmtCallStatus)service.GetTLSCertificate(out chain) == AmtCallStatus.SUCCESS && chain != null && chain.Certificate != null)
                {
                    s.TLSCertificate = new X509Certificate2[chain.Certificate.Length];
                    for (int i = 0; i < chain.Certificate.Length; i++) s.TLSCertificate[i] = new X509Certificate2(chain.Certificate[i].X509cert);
                }
            }
            catch (Exception ex) { AmtDebugForm.LogException(this, ex); }
            try
            {
                TlsOptionsType[] options;
                if ((AmtCallStatus)service.GetTlsOptions(out options) == AmtCallStatus.SUCCESS && options != null)
                {
                    foreach (TlsOptionsType option in options)
                    {
                        if (option.Interface == InterfaceType.LocalHostInterface) s.TlsAthenticationLocal = option.TlsAuthentication;
                        if (option.Interface == InterfaceType.NetworkInterface) s.TlsAthenticationRemote = option.TlsAuthentication;
                    }
                }
            }
            catch (Exception ex) { AmtDebugForm.LogException(this, ex); }
            try { service.GetTrustedFqdnCN(out s.TrustedFqdnCN); }
            catch (Exception ex) { AmtDebugForm.LogException(this, ex); }
            try
            {
                if ((AmtCallStatus)service.GetPkiCapabilities(out s.PkiCapabilities) != AmtCallStatus.SUCCESS) s.PkiCapabilities = null;
            }
            catch (Exception ex) { AmtDebugForm.LogException(this, ex); }
            try
            {
                PowerStateType activeState, threshold;
                bool thresholdSpecified, timerSpecified;
                ushort timer;
                if ((AmtCallStatus)service.GetPowerSavingOptions(out activeState, out threshold, out thresholdSpecified, out timer, out timerSpecified) == AmtCallStatus.SUCCESS)
                {
                    s.ActiveStateAC = (int)activeState;
                    s.WakeOnNetAccessThresholdAC = thresholdSpecified ? (int)threshold : -1;
                    s.WakeOnNetAccessSleepTimer = timerSpecified ? timer : -1;
                }
            }
            catch (Exception ex) { AmtDebugForm.LogException(this, ex); }
            try
            {
                byte[] package;
                if ((AmtCallStatus)service.GetActivePowerPackage(out package) == AmtCallStatus.SUCCESS && package != null && package.Length == 16) s.ActivePowerPackage = new Guid(package);
            }
            catch (Exception ex) { AmtDebugForm.LogException(this, ex); }
            return s;
        }
    }

    /// <summary>
    /// The security settings of a device, as read by AmtSecurityAdmin.GetSecurityProfile.
    /// </summary>
    public class AmtSecuritySettings
    {
        /// <summary>
        /// Firmware version as major.minor, e.g. 2.5.
        /// </summary>
        public float CoreVersionDec;
        public string AdminAclEntry;
        public AmtSecurityAdmin.AmtUserAcl[] UserAclEntries;
        public AmtSecurityAdmin.EnabledInterfaces EnabledInterfaces;
        /// <summary>
        /// Whether the redirection listener port is open.
        /// </summary>
        public bool RedirectionPort;
        public TlsAthenticationType TlsAthenticationLocal;
        public TlsAthenticationType TlsAthenticationRemote;
        public X509Certificate2[] TLSCertificate;
        public X509Certificate2[] TrustedRootCertificates;
        public string[] TrustedFqdnCN;
        public PkiCapsType PkiCapabilities;
        /// <summary>
        /// Sleep state number (3 for S3); -1 when not read.
        /// </summary>
        public int ActiveStateAC = -1;
        /// <summary>
        /// Sleep state number; -1 when not specified.
        /// </summary>
        public int WakeOnNetAccessThresholdAC = -1;
        /// <summary>
        /// Minutes; -1 when not specified.
        /// </summary>
        public int WakeOnNetAccessSleepTimer = -1;
        public Guid ActivePowerPackage = Guid.Empty;
    }
}
