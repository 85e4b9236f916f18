/*
 * Reads and writes settings on a managed platform and caches many of the results. When
 * system.WsMan is set, each call goes over WS-Management through typed CIM classes. Otherwise it
 * falls back to the GeneralInfoService passed to the constructor. Setters fetch the current
 * AMT_GeneralSettings instance, change a few fields and Put it back. Cached getters keep their
 * result in private fields until ClearCache or a narrower clear method resets them, and FetchCache
 * warms most of these caches in a single pass. Audit log records arrive as byte buffers, are
 * parsed into AmtAuditLogRecord objects and are sorted newest first.
 */
using System; 
using System.Collections.Generic; 
using System.Collections.ObjectModel;
using System.Text; 
using Intel.Management.Wsman;
using ManageabilityStack.GeneralInfo;
using Intel.Manageability.Cim.Typed;
using System.Collections;
using System.Management;
using System.Net;
using System.Web;

namespace ManageabilityStack
{
    /// <summary>
    /// Holds one AmtSystem and one GeneralInfoService, and serves every query from whichever
    /// transport the system currently has. Cache fields live beside the methods that fill them.
    /// </summary>
    public class AmtGeneralInfo
    {
        /// <summary>
        /// True only after FetchCache has run through all of its calls without an exception
        /// reaching it. ClearCache sets it back to false.
        /// </summary>
        public bool IsCached()
        {
            return cached;
        }

        /// <summary>
        /// Set by FetchCache and reset by ClearCache. No getter reads it.
        /// </summary>
        bool cached = false;
        private AmtSystem system;
        private GeneralInfoService generalInfoService;
        /// <summary>
        /// Each of the following caches uses its own "not fetched" marker: null for references,
        /// Guid.Empty for UuidCache, 0xFFFFFFFF for the provisioning mode, and a separate flag for
        /// the provisioning state enum.
        /// </summary>
        string CoreVersionCache = null;
        Guid UuidCache = Guid.Empty;
        /// <summary>
        /// Only GetMeCapabilities fills this, and no clear method resets it.
        /// </summary>
        CapabilityDataType[] MeCapabilitiesCache = null;
        string FirmwareVersionCache = null;
        /// <summary>
        /// Valid only together with FirmwareVersionCache, because GetVersions decides whether to
        /// refetch by looking at FirmwareVersionCache rather than at this array.
        /// </summary>
        FirmwareVersionType[] VersionsCache = null;
        /// <summary>
        /// Internal, so other code in the assembly can read or preset the host name without a
        /// query.
        /// </summary>
        internal string HostNameCache = null;
        /// <summary>
        /// Never reset by ClearCache, so interface state stays fixed for the life of this object
        /// once it has been read.
        /// </summary>
        internal AmtSecurityAdmin.EnabledInterfaces EnabledInterfacesCache = null;
        /// <summary>
        /// 0xFFFFFFFF means the mode has not been read. GetProvisioningMode stores only 1 or 2 from
        /// WS-Management, so any other reported mode leaves this marker in place.
        /// </summary>
        uint GetProvisioningModeCache = 0xFFFFFFFF;
        ProvisioningStateType ProvisioningStateCache = ProvisioningStateType.ProvisioningStatePost;
        /// <summary>
        /// Needed because ProvisioningStateCache has no spare value to act as "unset".
        /// </summary>
        bool ProvisioningStateCacheSet = false;
        /// <summary>
        /// A null value triggers a refetch. An empty array means the log was read and holds no
        /// entries.
        /// </summary>
        AmtRedirectEvent[] IderSessionLogCache = null;
         

        /// <summary>
        /// Only stores its references and makes no calls. Every query happens lazily in the
        /// getters.
        /// </summary>
        public AmtGeneralInfo(AmtSystem system, GeneralInfoService service)
        {
            this.system = system;
            generalInfoService = service;
        }

        /// <summary>
        /// Nulls the field so a second Dispose does nothing. After this, any path that falls back
        /// to generalInfoService dereferences null, so such paths must not be reached once the
        /// object is disposed.
        /// </summary>
        public void Dispose()
        {
            if (generalInfoService != null) generalInfoService.Dispose();
            generalInfoService = null;
        }

        /// <summary>
        /// Resets the core version, firmware version, provisioning, audit log and host name caches.
        /// UUID, ME capabilities, enabled interfaces and the IDER session log stay cached. Clearing
        /// FirmwareVersionCache also makes GetVersions fetch VersionsCache again.
        /// </summary>
        public void ClearCache() {
            cached = false;
            CoreVersionCache = null;
            FirmwareVersionCache = null;
            ProvisioningStateCacheSet = false;
            GetProvisioningModeCache = 0xFFFFFFFF;
            ReadAuditLogCache = null;
            AuditLogStatusCache = null;
            HostNameCache = null;
        }

        /// <summary>
        /// Calls the cached getters in turn so later reads need no round trip. Many of them catch
        /// their own WS-Management errors and return defaults, so cached can become true even when
        /// some queries failed. An exception that does escape stops the remaining calls, but values
        /// fetched before it stay cached.
        /// </summary>
        public void FetchCache()
        {
            try
            {
                // Only the side effect of filling the caches is wanted here, so every return value
                // in this block is discarded.
                GetCoreVersion();
               
                GetProvisioningState();
                GetProvisioningMode();
                GetVersions();
                GetHostName();

                // On cores below 4.0, or with LimitedFeatures set, both audit log calls return
                // NOT_PERMITTED and cache nothing. That status is ignored here.
                AmtGeneralInfo.AmtAuditLogRecord[] records;
                ReadAuditLog(out records);
                AmtGeneralInfo.AmtAuditLogStatus auditLogStatus;
                GetAuditLogStatus(out auditLogStatus);

                Guid uuid;
                // The UUID is cached only on success. On cores below 4.0 this call does nothing.
                GetUuid(out uuid);

                cached = true;
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Not cached; each call reads the settings again. It returns 0 when there is no
        /// WS-Management connection, when the field is absent and when the read fails, so a 0
        /// result does not tell these cases apart. There is no SOAP fallback.
        /// </summary>
        public UInt16 GetDHCPv6ConfigurationTimeout()
        {
            if (this.system.WsMan == null)
                return 0;
            try
            {
                // A new typed instance per call, bound to the current WsMan client. Get fills its
                // properties from the platform.
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                if (settings.DHCPv6ConfigurationTimeoutExist)
                    return settings.DHCPv6ConfigurationTimeout;
                return 0;
            }
            catch (Exception ex)
            {
                // Hands the exception to the connection object's WsmanException before the default
                // is returned.
                if (system != null && system.WsMan != null)
                    system.WsMan.WsmanException(ex);
                return 0;
            }
        }

        /// <summary>
        /// Uses read-modify-write, so every other field of AMT_GeneralSettings is sent back with
        /// the value just read. Without WS-Management the result is NO_WSMAN and nothing is
        /// attempted.
        /// </summary>
        public AmtCallStatus SetDHCPv6ConfigurationTimeout(UInt16 timeout)
        {
            if (this.system.WsMan == null)
                return AmtCallStatus.NO_WSMAN;
            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                settings.DHCPv6ConfigurationTimeout = timeout;
                settings.Put();
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null)
                    system.WsMan.WsmanException(ex);
                return AmtCallStatus.FAILED_WEB_CALL;
            }
        }
          
        /// <summary>
        /// The numeric values are the ones written to and read from PreferredAddressFamily.
        /// </summary>
        public enum AmtIPAddressFamily
        {
            IPv4 = 0,
            IPv6 = 1
        }

        /// <summary>
        /// Converts the stored number through its string form with Enum.Parse. For example, 1
        /// becomes "1" and then IPv6. A number with no named member parses to an unnamed enum value
        /// rather than failing. Absent field, missing connection and errors all give IPv4.
        /// </summary>
        public AmtIPAddressFamily GetPreferredAddressFamily()
        {
            if (this.system.WsMan == null)
                return AmtIPAddressFamily.IPv4;
            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                if (settings.PreferredAddressFamilyExist)
                    return (AmtIPAddressFamily)Enum.Parse(typeof(AmtIPAddressFamily), settings.PreferredAddressFamily.ToString());
                return AmtIPAddressFamily.IPv4;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null)
                    system.WsMan.WsmanException(ex);
                return AmtIPAddressFamily.IPv4;
            }
        }

        public AmtCallStatus SetPreferredAddressFamily(AmtIPAddressFamily preferredAddrFamily)
        {
            if (this.system.WsMan == null)
                return AmtCallStatus.NO_WSMAN;
            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                // The enum is written as its number, so IPv4 is sent as 0 and IPv6 as 1.
                settings.PreferredAddressFamily = (uint)preferredAddrFamily;
                settings.Put();
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null)
                    system.WsMan.WsmanException(ex);
                return AmtCallStatus.FAILED_WEB_CALL;
            }
        }

        /// <summary>
        /// Defaults to true when there is no connection, when the field is absent and on error, so
        /// true is also the "unknown" answer.
        /// </summary>
        public Boolean GetSharedFQDN()
        {
            if (this.system.WsMan == null)
                return true;
            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                if (settings.SharedFQDNExist)
                    return settings.SharedFQDN;
                return true;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null)
                    system.WsMan.WsmanException(ex);
                return true;
            }
        }

        /// <summary>
        /// The flag, host name and domain name are written in one Put, so they change together or
        /// not at all on that call.
        /// </summary>
        public AmtCallStatus SetSharedFQDN(bool enable, string hostname, string domainName)
        {
            if (this.system.WsMan == null)
                return AmtCallStatus.NO_WSMAN;
            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                settings.SharedFQDN = enable;
                settings.HostName = hostname;
                settings.DomainName = domainName;
                settings.Put();
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null)
                    system.WsMan.WsmanException(ex);
                return AmtCallStatus.FAILED_WEB_CALL;
            }
        }

        /// <summary>
        /// The out values are set to defaults before any return, so callers always get defined
        /// values. A field the platform does not report keeps its default while the call still
        /// returns SUCCESS.
        /// </summary>
        public AmtCallStatus GetDDNSSettings(out bool DDNSUpdateEnabled, out UInt32 DDNSPeriodicUpdateInterval, out UInt32 DDNSTTL)
        {
            DDNSUpdateEnabled = false;
            DDNSPeriodicUpdateInterval = 0;
            DDNSTTL = 0;

            if (this.system.WsMan == null)
                return AmtCallStatus.NO_WSMAN;
            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                if (settings.DDNSUpdateEnabledExist)
                    DDNSUpdateEnabled = settings.DDNSUpdateEnabled;
                if (settings.DDNSPeriodicUpdateIntervalExist)
                    DDNSPeriodicUpdateInterval = settings.DDNSPeriodicUpdateInterval;
                if (settings.DDNSTTLExist)
                    DDNSTTL = settings.DDNSTTL;
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null)
                    system.WsMan.WsmanException(ex);
                return AmtCallStatus.FAILED_WEB_CALL;
            }
        }

        /// <summary>
        /// All three DDNS values are replaced in one Put, so a caller who wants to change one of
        /// them must pass the current values of the other two.
        /// </summary>
        public AmtCallStatus SetDDNSSettings(bool DDNSUpdateEnabled, UInt32 DDNSPeriodicUpdateInterval, UInt32 DDNSTTL)
        {
            if (this.system.WsMan == null)
                return AmtCallStatus.NO_WSMAN;
            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                settings.DDNSUpdateEnabled = DDNSUpdateEnabled;
                settings.DDNSPeriodicUpdateInterval = DDNSPeriodicUpdateInterval;
                settings.DDNSTTL = DDNSTTL;
                settings.Put();
                return AmtCallStatus.SUCCESS;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null)
                    system.WsMan.WsmanException(ex);
                return AmtCallStatus.FAILED_WEB_CALL;
            }
        }
      
        /// <summary>
        /// Uses the cache when it is non-null. When the chosen transport returns null, nothing is
        /// cached and the next call asks again.
        /// </summary>
        public string GetCoreVersion()
        {
            if (CoreVersionCache != null) return CoreVersionCache;

            if (system.WsMan != null) CoreVersionCache = GetCoreVersionWSMAN();
            else CoreVersionCache = GetCoreVersionSOAP();

            return CoreVersionCache;
        }

        /// <summary>
        /// Returns "" without a connection, null when the enumeration is empty or fails, and
        /// otherwise the version of the first CIM_SoftwareIdentity instance. Writes
        /// CoreVersionCache directly, so calling it from outside also fills the cache.
        /// </summary>
        public string GetCoreVersionWSMAN()
        {
            if (system.WsMan == null) return "";

            try
            {
                Collection<CIM_SoftwareIdentity> objs = CIM_SoftwareIdentity.Enumerate(system.WsMan.Client);
                if (objs.Count == 0) return null;
                // An absent version string becomes the empty string. That is non-null, so it is
                // cached and not asked for again.
                CoreVersionCache = objs[0].VersionStringExist ? objs[0].VersionString : string.Empty;
                return CoreVersionCache;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null)
                    system.WsMan.WsmanException(ex);
                return null;
            }
        }

        /// <summary>
        /// No exception handling and the status is not checked. The out parameter writes straight
        /// into the cache, so whatever the service leaves there is what GetCoreVersion returns from
        /// then on.
        /// </summary>
        public string GetCoreVersionSOAP()
        {
            this.generalInfoService.GetCoreVersion(out CoreVersionCache);
            return CoreVersionCache;
        }

        /// <summary>
        /// Guid.Empty in the cache means "not yet read". Cores below 4.0 get NOT_PERMITTED. The
        /// Guid constructor needs exactly a 16-byte buffer and throws otherwise; on the
        /// WS-Management path that exception is caught and reported as FAILED_WEB_CALL.
        /// </summary>
        public AmtCallStatus GetUuid(out Guid uniqueIdentifier)
        {
            uniqueIdentifier = UuidCache;
            if (UuidCache.Equals(Guid.Empty) == false) return AmtCallStatus.SUCCESS;
            if (system.CoreVersion < 4.0) return AmtCallStatus.NOT_PERMITTED;

            if (this.system.WsMan != null)
            {
                try {
                    byte[] buf;
                    AMT_SetupAndConfigurationService service = new AMT_SetupAndConfigurationService(system.WsMan.Client);
                    // The service's numeric return code is reused as an AmtCallStatus, and any
                    // nonzero code is passed back to the caller unchanged.
                    AmtCallStatus result = (AmtCallStatus)service.GetUuid(out buf);
                    if (result != 0) return result;
                    uniqueIdentifier = UuidCache = new Guid(buf);
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null)
                        system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }

            {
                // The SOAP fallback has no try block, so service exceptions and a malformed buffer
                // propagate to the caller.
                byte[] buf;
                AmtCallStatus result = (AmtCallStatus)this.generalInfoService.GetUuid(out buf);
                if (result != AmtCallStatus.SUCCESS) return result;
                uniqueIdentifier = UuidCache = new Guid(buf);
                return result;
            }
        }

        /// <summary>
        /// Served only over SOAP. It is refused on cores below 5.0 and on WS-Management-only
        /// systems. The out array is stored whatever status comes back, so any non-null array is
        /// later served with SUCCESS.
        /// </summary>
        public AmtCallStatus GetMeCapabilities(out CapabilityDataType[] capabilities)
        {
            if (system.CoreVersion < 5.0 || system.WsManOnly)
            {
                capabilities = null;
                return AmtCallStatus.NOT_PERMITTED;
            }
            if (MeCapabilitiesCache != null) { capabilities = MeCapabilitiesCache; return AmtCallStatus.SUCCESS; }
            AmtCallStatus result = (AmtCallStatus)this.generalInfoService.GetMeCapabilities(out MeCapabilitiesCache);
            capabilities = MeCapabilitiesCache; return result;
        }

        /// <summary>
        /// The cache test uses FirmwareVersionCache. When the platform has no CIM_BIOSElement
        /// instance, that stays null and every call enumerates the software identities again.
        /// </summary>
        public FirmwareVersionType[] GetVersions()
        {
            if (FirmwareVersionCache != null) return VersionsCache;

            if (system.WsMan != null)
            {
                try
                {
                    Collection<CIM_SoftwareIdentity> objs = CIM_SoftwareIdentity.Enumerate(system.WsMan.Client);
                    // Each CIM_SoftwareIdentity instance becomes one entry, with its InstanceID as
                    // Description and its version string (or "") as Version. Callers such as
                    // GetBuildNum search these descriptions by substring.
                    ArrayList array = new ArrayList();
                    foreach (CIM_SoftwareIdentity obj in objs)
                    {
                        FirmwareVersionType v = new FirmwareVersionType();
                        v.Description = obj.InstanceID;
                        v.Version = obj.VersionStringExist ? obj.VersionString : string.Empty;
                        array.Add(v);
                    }
                    VersionsCache = (FirmwareVersionType[])array.ToArray(typeof(FirmwareVersionType));

                    // Get bios version since it is not saved in cim_softwareIdentity
                    Collection<CIM_BIOSElement> elements = CIM_BIOSElement.Enumerate(system.WsMan.Client);
                    // Only the first BIOS element is used. With none, the firmware version stays
                    // null.
                    if (elements.Count > 0)
                    {
                        FirmwareVersionCache = elements[0].Version;
                    }

                    return VersionsCache;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null)
                        system.WsMan.WsmanException(ex);
                    // VersionsCache may already hold the list assigned above even though null is
                    // returned.
                    return null;
                }
            }

            {
                // The service fills both caches at once. Its status is not checked.
                this.generalInfoService.GetCodeVersions(out FirmwareVersionCache, out VersionsCache);
                return VersionsCache;
            }
        }

        /// <summary>
        /// May still return null after the fetch, for example when no BIOS element exists or the
        /// WS-Management query failed.
        /// </summary>
        public string GetFirmwareVersion()
        {
            if (FirmwareVersionCache == null) GetVersions();
            return FirmwareVersionCache;
        }

        /// <summary>
        /// Uses the first version entry whose description contains "Sku". Its version must parse as
        /// a decimal integer, and the result is true when bit 0x10 is set. For example, "24" is
        /// 0x18, and 0x18 &amp; 0x10 = 0x10, giving true; "8" gives false. The loop stops at that
        /// first entry even when parsing fails.
        /// </summary>
        public bool GetStandardManagibilitySKU()
        {
            bool standardManagibilitySKU = false;
            FirmwareVersionType[] versionInformation = this.GetVersions();
            if (versionInformation == null) return standardManagibilitySKU;

            foreach (FirmwareVersionType info in versionInformation)
            {
                if (info.Description.Contains("Sku"))
                {
                    int res = 0;
                    if (int.TryParse(info.Version, out res))
                    {
                        if ((res & 0x10) == 0x10)
                        {
                            standardManagibilitySKU = true;
                        }
                    }
                    break;
                }
            }
            return standardManagibilitySKU;
        }

        /// <summary>
        /// Has no break, so if several descriptions contain "Build Number", the last one wins.
        /// Returns null when none match or when the versions cannot be read.
        /// </summary>
        public string GetBuildNum()
        {
            string buildNum = null;
            FirmwareVersionType[] versionInformation = this.GetVersions();
            if (versionInformation == null) return buildNum;

            foreach (FirmwareVersionType info in versionInformation)
            {
                if (info.Description.Contains("Build Number"))
                {
                    buildNum =  info.Version;
                }
            }
            return buildNum;
        }

        /// <summary>
        /// A core version of 0 returns the system's own HostName without a query and without
        /// caching. A null host name from WS-Management is not cached, so it is requested again
        /// next time. The SOAP status is ignored and its out value is cached as given.
        /// </summary>
        public string GetHostName()
        {
            if (system.CoreVersion == 0) return system.HostName;
            if (HostNameCache != null) return HostNameCache;

            if (this.system.WsMan != null)
            {
                try
                {
                    AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                    settings.Get();
                    HostNameCache = settings.HostName;
                    return HostNameCache;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null)
                        system.WsMan.WsmanException(ex);
                    return null;
                }
            }
            {
                String name;
                AmtCallStatus result = (AmtCallStatus)this.generalInfoService.GetHostName(out name);
                HostNameCache = name; 
                return HostNameCache;
            }
        }

        /// <summary>
        /// Not cached. WS-Management gives false when the field is absent or the read fails. The
        /// SOAP path ignores the status and returns whatever the service placed in state.
        /// </summary>
        public bool GetNetworkState()
        {
            if (this.system.WsMan != null)
            {
                try
                {
                    AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                    settings.Get();
                    if (settings.NetworkInterfaceEnabledExist == false) return false;
                    return settings.NetworkInterfaceEnabled;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null)
                        system.WsMan.WsmanException(ex);
                    return false;
                }
            }

            {
                bool state;
                AmtCallStatus result = (AmtCallStatus)this.generalInfoService.GetNetworkState(out state);
                return state;
            }
        }

        /// <summary>
        /// This and the two properties below all go through GetEnabledInterfaces, so after the
        /// first successful read they share one cached answer. A null result reads as false.
        /// </summary>
        public bool SerialOverLanEnabled {
            get {
                AmtSecurityAdmin.EnabledInterfaces interfaceState = GetEnabledInterfaces();
                return (interfaceState != null) && interfaceState.SerialOverLAN;
            }
        }

        public bool IdeRedirectEnabled
        {
            get
            {
                AmtSecurityAdmin.EnabledInterfaces interfaceState = GetEnabledInterfaces();
                return (interfaceState != null) && interfaceState.IdeRedirection;
            }
        }

        public bool WebUiEnabled
        {
            get
            {
                AmtSecurityAdmin.EnabledInterfaces interfaceState = GetEnabledInterfaces();
                return (interfaceState != null) && interfaceState.WebUI;
            }
        }

        /// <summary>
        /// Resolution order matters. AmtRev 0 and LimitedFeatures are checked before AmtRev 1, so a
        /// limited-feature revision 1 system takes the limited branch. Only the final two branches
        /// query WebUI and redirection state. Any successful result is cached for the life of this
        /// object. A null return is not cached, so the next call retries.
        /// </summary>
        public AmtSecurityAdmin.EnabledInterfaces GetEnabledInterfaces()
        {
            if (EnabledInterfacesCache != null) return EnabledInterfacesCache;

            AmtSecurityAdmin.EnabledInterfaces objRet = new AmtSecurityAdmin.EnabledInterfaces();
            // All flags start false, so any branch or state value that does not set a flag leaves
            // it disabled.
            objRet.IdeRedirection = false; objRet.SerialOverLAN = false; objRet.WebUI = false;

            // for pre 1.0 parts SOL is always enabled and IDER is always disabled
            if (this.system.AmtRev == 0)
            {
                objRet.IdeRedirection = false;
                objRet.SerialOverLAN = true;
                objRet.WebUI = false;
                EnabledInterfacesCache = objRet;
                return EnabledInterfacesCache;
            }

            // In this branch SOL and WebUI are fixed to true. IDER comes from
            // AMT_BootCapabilities, and if that read fails, IDER stays false while the result is
            // still cached.
            if (this.system.LimitedFeatures)
            {
                objRet.IdeRedirection = false;
                if (this.system.WsMan != null) { 
                    try {
                        AMT_BootCapabilities BootCapabilities = new AMT_BootCapabilities(system.WsMan.Client);
                        BootCapabilities.Get();
                        objRet.IdeRedirection = BootCapabilities.IDER;
                    } catch (Exception ex) {
                        if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    }
                }
                objRet.SerialOverLAN = true;
                objRet.WebUI = true;
                EnabledInterfacesCache = objRet;
                return EnabledInterfacesCache;
            }

            // For version 1.x, both SOL and IDER are always enabled
            if (this.system.AmtRev == 1)
            {
                objRet.IdeRedirection = true;
                objRet.SerialOverLAN = true;
                objRet.WebUI = true;
                EnabledInterfacesCache = objRet;
                return EnabledInterfacesCache;
            }

            // WebUI is read first. If it fails, the method returns null before redirection state
            // is queried.
            if (this.system.WsMan != null) {
                try {
                    AMT_WebUIService settings = new AMT_WebUIService(system.WsMan.Client);
                    settings.Get();
                    // Only EnabledState 2 counts as WebUI enabled.
                    objRet.WebUI = (settings.EnabledState == 2);
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null)
                        system.WsMan.WsmanException(ex);
                    return null;
                }
                try
                {
                    AMT_RedirectionService settings = new AMT_RedirectionService(system.WsMan.Client);
                    settings.Get();
                    // Maps the redirection EnabledState: 2 or 32771 turns both SOL and IDER on; 3
                    // or 32768 turns both off; 32769 gives IDER only; 32770 gives SOL only. Any
                    // other value leaves both false from the defaults above.
                    if (settings.EnabledState == 2 || settings.EnabledState == 32771)
                    { objRet.SerialOverLAN=true; objRet.IdeRedirection=true; }
                    else if (settings.EnabledState == 3 || settings.EnabledState == 32768)
                    { objRet.SerialOverLAN = false; objRet.IdeRedirection = false; }
                    else if (settings.EnabledState == 32769)
                    { objRet.SerialOverLAN = false; objRet.IdeRedirection = true; }
                    else if (settings.EnabledState == 32770)
                    { objRet.SerialOverLAN = true; objRet.IdeRedirection = false; }


                    EnabledInterfacesCache = objRet;
                    return EnabledInterfacesCache;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null)
                        system.WsMan.WsmanException(ex);
                    return null;
                }
            }

            {
                // The status is ignored. Each interface type listed by the service switches its
                // flag on; unlisted ones stay false.
                EnabledInterfacesType[] enabledInterfaces;
                AmtCallStatus result = (AmtCallStatus)this.generalInfoService.GetEnabledInterfaces(out enabledInterfaces);
                foreach (EnabledInterfacesType state in enabledInterfaces)
                {
                    if (state == EnabledInterfacesType.IdeRedirection) objRet.IdeRedirection = true;
                    if (state == EnabledInterfacesType.SerialOverLAN) objRet.SerialOverLAN = true;
                    if (state == EnabledInterfacesType.WebUI) objRet.WebUI = true;
                }
                EnabledInterfacesCache = objRet;
                return EnabledInterfacesCache;
            }
        }

        /// <summary>
        /// Starts at NOT_PERMITTED with the mode off and the tag 0, so every exit leaves defined
        /// outputs.
        /// </summary>
        public AmtCallStatus GetVlanParameters(out bool VLanMode, out ushort VLanTag)
        {
            AmtCallStatus retStatus = AmtCallStatus.NOT_PERMITTED;
            VLanMode = false;
            VLanTag = 0;
  
            if (this.system.WsMan != null)
            {
                try {
                    Collection<AMT_EthernetPortSettings> returnStruc = Intel.Manageability.Cim.Typed.AMT_EthernetPortSettings.Enumerate(system.WsMan.Client);
                    // Only the first Ethernet port instance is read. VLAN mode is reported as on
                    // exactly when a VLANTag is present. No instances gives FAILED_WEB_CALL.
                    if (returnStruc.Count > 0)
                    {
                        VLanMode = (returnStruc[0].VLANTagExist);
                        VLanTag = (returnStruc[0].VLANTagExist) ? returnStruc[0].VLANTag : (UInt16)0;
                        return AmtCallStatus.SUCCESS;
                    }
                    return AmtCallStatus.FAILED_WEB_CALL;
                } catch (Exception ex) {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                try
                {
                    // The service receives fixed arguments 0 and false. Any exception is
                    // swallowed, and the caller then gets the initial NOT_PERMITTED with default
                    // outputs.
                    retStatus = (AmtCallStatus)this.generalInfoService.GetVlanParameters(0, false, out VLanMode, out VLanTag);
                }catch(Exception){}
                return retStatus;
            }

        }

        /// <summary>
        /// Not cached. The numeric PasswordModel is cast straight to PasswordModelType. A failed
        /// read returns PasswordModelSeperate, so that value also stands for "unknown". The SOAP
        /// status is ignored.
        /// </summary>
        public PasswordModelType GetPasswordModel()
        {
            if (this.system.WsMan != null)
            {
                try
                {
                    AMT_SetupAndConfigurationService settings = new AMT_SetupAndConfigurationService(system.WsMan.Client);
                    settings.Get();
                    return (PasswordModelType)(settings.PasswordModel);
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return PasswordModelType.PasswordModelSeperate;
                }
            }
            {
                PasswordModelType passwordModel;
                AmtCallStatus result = (AmtCallStatus)this.generalInfoService.GetPasswordModel(out passwordModel);
                return passwordModel;
            }
        }

        /// <summary>
        /// Values match the numbers compared against settings.ProvisioningMode below.
        /// </summary>
        public enum ProvisioningMode {Current = 0, Enterprise = 1, SmallBusiness = 2}

        /// <summary>
        /// Returns the cached mode unless the cache still holds 0xFFFFFFFF. Over WS-Management only
        /// modes 1 and 2 are stored. For any other reported value, or on error, the marker is cast
        /// and returned, which is not a named member, and the next call queries again. The SOAP
        /// path stores whatever the service returns.
        /// </summary>
        public ProvisioningMode GetProvisioningMode()
        {
            if (GetProvisioningModeCache != 0xFFFFFFFF) return (ProvisioningMode)GetProvisioningModeCache;
            if (this.system.WsMan != null) {
                try {
                    AMT_SetupAndConfigurationService settings = new AMT_SetupAndConfigurationService(system.WsMan.Client);
                    settings.Get();
                    if (settings.ProvisioningMode == 1) GetProvisioningModeCache = 1;
                    if (settings.ProvisioningMode == 2) GetProvisioningModeCache = 2;

                    return (ProvisioningMode)GetProvisioningModeCache;
                } catch (Exception ex) {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return (ProvisioningMode)GetProvisioningModeCache;
                }
            }
            {
                AmtCallStatus result = (AmtCallStatus)this.generalInfoService.GetProvisioningMode(out GetProvisioningModeCache);
                return (ProvisioningMode)GetProvisioningModeCache;
            }
        }


        /// <summary>
        /// The separate flag decides whether the cache is used. A WS-Management failure returns
        /// ProvisioningStatePost and leaves the flag false so a later call retries. The SOAP path
        /// marks the state cached even if the service reported failure.
        /// </summary>
        public ProvisioningStateType GetProvisioningState()
        {
            if (ProvisioningStateCacheSet) return ProvisioningStateCache;
            if (this.system.WsMan != null) {
                try {
                    AMT_SetupAndConfigurationService settings = new AMT_SetupAndConfigurationService(system.WsMan.Client);
                    settings.Get();
                    ProvisioningStateCache = (ProvisioningStateType)settings.ProvisioningState;
                    ProvisioningStateCacheSet = true;
                    return ProvisioningStateCache;
                } catch (Exception ex) {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    ProvisioningStateCacheSet = false;
                    return ProvisioningStateType.ProvisioningStatePost;
                }
            } else {
                AmtCallStatus result = (AmtCallStatus)this.generalInfoService.GetProvisioningState(out ProvisioningStateCache); 
                ProvisioningStateCacheSet = true;
                return  ProvisioningStateCache;
            }
        }

        /// <summary>
        /// Over WS-Management this builds the answer from the cached getters. TLS and hardware
        /// crypto are fixed to false, and network, firmware update and link are fixed to true. When
        /// GetEnabledInterfaces returns null, the dereference throws inside the try, so every
        /// output falls to false or Post and the result is FAILED_WEB_CALL.
        /// </summary>
        public AmtCallStatus GetSecurityParameters(out bool EnterpriseMode, out bool TlsEnabled, out bool HwCryptoEnabled, out ProvisioningStateType ProvisioningState, out bool NetworkInterfaceEnabled, out bool SOLEnabled, out bool IDEREnabled, out bool FWUpdateEnabled, out bool LinkIsUp)
        {
            if (this.system.WsMan != null) {
                try {
                    AmtSecurityAdmin.EnabledInterfaces enabledInterfaces = GetEnabledInterfaces();
                    SOLEnabled = enabledInterfaces.SerialOverLAN;
                    IDEREnabled = enabledInterfaces.IdeRedirection;
                    ProvisioningState = GetProvisioningState();
                    EnterpriseMode = (this.GetProvisioningMode() == ProvisioningMode.Enterprise);
                    TlsEnabled = false; HwCryptoEnabled = false; NetworkInterfaceEnabled = true; FWUpdateEnabled = true; LinkIsUp = true;
                } catch (Exception ex) {
                    EnterpriseMode = false;
                    TlsEnabled = false; HwCryptoEnabled = false; ProvisioningState = ProvisioningStateType.ProvisioningStatePost;
                    NetworkInterfaceEnabled = false; SOLEnabled = false; IDEREnabled = false; FWUpdateEnabled = false; LinkIsUp = false;
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
                return AmtCallStatus.SUCCESS;
            } else {
                // The SOAP service supplies all nine values, and its status is returned as is.
                return (AmtCallStatus)this.generalInfoService.GetSecurityParameters(out EnterpriseMode, out TlsEnabled, out HwCryptoEnabled, out ProvisioningState, out NetworkInterfaceEnabled, out SOLEnabled, out IDEREnabled, out FWUpdateEnabled, out LinkIsUp);
            }
        }


        #region Event log record
        /// <summary>
        /// Uses the cached log when one exists.
        /// </summary>
        public AmtRedirectEvent[] GetIderSessionLog()
        {
            return GetIderSessionLog(false);
        }

        /// <summary>
        /// Revision 1 systems always get null. Passing nocache true forces a fresh read, which also
        /// replaces the cache. A failed WS-Management read sets the cache to null and returns null,
        /// while an empty or absent log is cached as an empty array.
        /// </summary>
        public AmtRedirectEvent[] GetIderSessionLog(bool nocache)
        {
            if (this.system.AmtRev == 1) return null;
            if (IderSessionLogCache != null && nocache == false) return IderSessionLogCache;

            if (this.system.WsMan != null) {
                try {
                    AMT_RedirectionService settings = new AMT_RedirectionService(system.WsMan.Client);
                    settings.Get();
                    if (settings.AccessLogExist == false || settings.AccessLog.Length == 0)
                    {
                        IderSessionLogCache = new AmtRedirectEvent[0];
                        return IderSessionLogCache;
                    }
                    // One AmtRedirectEvent per AccessLog entry, in the order the platform returned
                    // them.
                    IderSessionLogCache = new AmtRedirectEvent[settings.AccessLog.Length];
                    for (int i = 0; i < settings.AccessLog.Length; i++) {
                        IderSessionLogCache[i] = new AmtRedirectEvent(settings.AccessLog[i]);
                    }
                    return IderSessionLogCache;
                } catch (Exception ex) {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    IderSessionLogCache = null;
                    return null;
                }
            } else {
                GenInfoIderSessionLogEntryType[] IderSessionLog;
                // The status is ignored. A null log is treated as empty and cached.
                AmtCallStatus result = (AmtCallStatus)this.generalInfoService.GetIderSessionLog(out IderSessionLog);
                if (IderSessionLog == null) {
                    IderSessionLogCache = new AmtRedirectEvent[0];
                    return IderSessionLogCache;
                }
                IderSessionLogCache = new AmtRedirectEvent[IderSessionLog.Length];
                for (int i = 0; i < IderSessionLog.Length; i++) {
                    IderSessionLogCache[i] = new AmtRedirectEvent(IderSessionLog[i]);
                }
                return IderSessionLogCache;
            }
        }
        #endregion



        //=============
        //( Audit Log )
        //=============


        public class AmtAuditLogStatus
        {
            /// <summary>
            /// Summary of the audit log. The five flags come from individual bits of the reported
            /// state value, in the layout given by AmtAuditLogStateMask.
            /// </summary>
            public UInt32 PercentageFree;
            public UInt32 NumberOfRecords;
            public DateTime TimeOfLastRecord;
            public Boolean Disabled;
            public Boolean Locked;
            public Boolean AlmostFull;
            public Boolean Full;
            public Boolean NoKey;
            public UInt32 MaxAllowedAuditors;
        }

        /// <summary>
        /// Filled by GetAuditLogStatus on success and reset by ClearAuditLogStatusCache,
        /// ClearAuditLogCache and ClearCache.
        /// </summary>
        AmtAuditLogStatus AuditLogStatusCache = null;

        /// <summary>
        /// Leaves ReadAuditLogCache intact. Use ClearAuditLogCache to drop both.
        /// </summary>
        public void ClearAuditLogStatusCache()
        {
            AuditLogStatusCache = null;
        }
    
        /// <summary>
        /// The same bit values appear as literals in GetAuditLogStatus. For example, a state of
        /// 0x0C sets ALMOST_FULL and FULL.
        /// </summary>
        public enum AmtAuditLogStateMask{DISABLED=1, LOCKED=2, ALMOST_FULL=4, FULL=8, NO_KEY=0x10}
   
        /// <summary>
        /// Refused on cores below 4.0 and on limited-feature systems. Otherwise the result is
        /// cached after the first success. auditLogStatus is null on every non-success return.
        /// </summary>
        public AmtCallStatus GetAuditLogStatus(out AmtAuditLogStatus auditLogStatus)
        {
            auditLogStatus = null;

            if ((this.system.CoreVersion < 4.0) || (this.system.LimitedFeatures))
            {
                auditLogStatus = null;
                return AmtCallStatus.NOT_PERMITTED;
            }

            if (AuditLogStatusCache != null)
            {
                auditLogStatus = AuditLogStatusCache;
                return AmtCallStatus.SUCCESS;
            }

            if (this.system.WsMan != null)
            {
                try
                {
                    AMT_AuditLog log = new AMT_AuditLog(system.WsMan.Client);
                    log.Get();

                    auditLogStatus = new AmtAuditLogStatus();
                    auditLogStatus.AlmostFull = ((log.AuditState & 4) != 0);
                    auditLogStatus.Disabled = ((log.AuditState & 1) != 0);
                    auditLogStatus.Full = ((log.AuditState & 8) != 0);
                    auditLogStatus.Locked = ((log.AuditState & 2) != 0);
                    auditLogStatus.MaxAllowedAuditors = log.MaxAllowedAuditors;
                    auditLogStatus.NoKey = ((log.AuditState & 16) != 0);
                    auditLogStatus.NumberOfRecords = (UInt32)log.CurrentNumberOfRecords;
                    auditLogStatus.PercentageFree = log.PercentageFree;
                    // When the platform reports no timestamp, TimeOfLastRecord keeps
                    // default(DateTime), which is DateTime.MinValue, the same value an unparsable
                    // string produces.
                    if (log.TimeOfLastRecordExist) {
                        try {
                            // The string must match this exact pattern. A null provider means the
                            // current culture's format information is used. Anything else throws
                            // and is mapped to MinValue without failing the whole call.
                            auditLogStatus.TimeOfLastRecord = DateTime.ParseExact(log.TimeOfLastRecord.StringValue(), "yyyy-MM-ddTHH:mm:ssZ", null);
                        } catch (Exception) {
                            auditLogStatus.TimeOfLastRecord = DateTime.MinValue;
                        }
                    }
                    AuditLogStatusCache = auditLogStatus;
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                UInt32 lastTime, logState;
                auditLogStatus = new AmtAuditLogStatus();
                // Percentage, record count and auditor limit are written straight into the new
                // object's fields through out parameters. The time and state come back as raw
                // numbers and are decoded below.
                AmtCallStatus result = (AmtCallStatus)generalInfoService.GetAuditLogStatus(out auditLogStatus.PercentageFree, out auditLogStatus.NumberOfRecords, out lastTime, out logState, out auditLogStatus.MaxAllowedAuditors);

                // On failure nothing is cached and the caller gets null with the service status.
                if (result != AmtCallStatus.SUCCESS)
                {
                    auditLogStatus = null;
                    return result;
                }

                auditLogStatus.Disabled = ((logState & 1) != 0);
                auditLogStatus.Locked = ((logState & 2) != 0);
                auditLogStatus.AlmostFull = ((logState & 4) != 0);
                auditLogStatus.Full = ((logState & 8) != 0);
                auditLogStatus.NoKey = ((logState & 0x10) != 0);
                // Converts the service's numeric clock value with the same Utils.ClockToDate that
                // AmtAuditLogRecord uses for its timestamps.
                auditLogStatus.TimeOfLastRecord = Utils.ClockToDate(lastTime);

                AuditLogStatusCache = auditLogStatus;
                return result;
            }
        }
        
        /// <summary>
        /// Get audit log policy
        /// </summary>
        public AmtCallStatus GetAuditPolicy(out AuditPolicyType[] auditPolicyRecords)
        {
            // Can only get policy status on 4.0 and higher and unlocked platforms
            if ((this.system.CoreVersion < 4.0) || (this.system.LimitedFeatures))
            {
                // Not cached; every call queries the platform again.
                auditPolicyRecords = null;
                return AmtCallStatus.NOT_PERMITTED;
            }

            if (this.system.WsMan != null)
            {
                try
                {
                    AMT_AuditPolicyRule settings = new AMT_AuditPolicyRule(system.WsMan.Client);
                    settings.Get();
                    // Each AuditApplicationEventID packs the application ID in its high 16 bits
                    // and the event ID in its low 16. For example, 0x00100005 gives AuditedAppID
                    // 16 and EventId 5. PolicyType is read at the same index, so both arrays must
                    // be at least as long as the ID array.
                    auditPolicyRecords = new AuditPolicyType[settings.AuditApplicationEventID.Length];
                    for (int i = 0; i < settings.AuditApplicationEventID.Length; i++)
                    {
                        auditPolicyRecords[i] = new AuditPolicyType();
                        auditPolicyRecords[i].AuditedAppID = (UInt16)(settings.AuditApplicationEventID[i] >> 16);
                        auditPolicyRecords[i].EventId = (UInt16)(settings.AuditApplicationEventID[i] &0xffff);
                        auditPolicyRecords[i].Flag = (byte)settings.PolicyType[i];
                        auditPolicyRecords[i].FlagSpecified = true;
                    }
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null)
                        system.WsMan.WsmanException(ex);
                    auditPolicyRecords = null;
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // The SOAP service fills the array directly and its status is returned unchanged.
                AmtCallStatus result = (AmtCallStatus)generalInfoService.GetAuditPolicy(out auditPolicyRecords);
                return result;
            }
        }
        
        /// <summary>
        /// Records sorted newest first. Null means "not yet read".
        /// </summary>
        AmtAuditLogRecord[] ReadAuditLogCache = null;

        /// <summary>
        /// Drops both the records and the status, so the next reads of either query the platform.
        /// </summary>
        public void ClearAuditLogCache()
        {
            ReadAuditLogCache = null;
            AuditLogStatusCache = null;
        }
        
        /// <summary>
        /// True once ReadAuditLog has stored a list, including an empty one.
        /// </summary>
        public bool IsAuditLogCached()
        {
            return (ReadAuditLogCache != null);
        }

        /// <summary>
        /// Values match the location byte read from each audit record.
        /// </summary>
        public enum AmtAuditLogMCLocation{IPv4Address=0, IPv6Address=1, HostName=2}

        /// <summary>
        /// Values match the initiator byte read from each audit record. Only HttpDigest and
        /// Kerberos carry extra fields.
        /// </summary>
        public enum AmtAuditlogInitiator{HttpDigest=0, Kerberos=1, Local=2}

        /// <summary>
        /// One parsed audit log entry. The constructor reads fields in a fixed order from a byte
        /// buffer. A buffer shorter than its length bytes announce throws while parsing.
        /// </summary>
        public class AmtAuditLogRecord
        {
            public AmtAuditLog.AmtAuditApplicationName AuditAppID;
            public AmtAuditLog.AmtAuditEventName EventID;
            public AmtAuditlogInitiator Initiator;
            public DateTime TimeStamp;
            public AmtAuditLogMCLocation ConsoleLocation;
            public byte[] ExtendedData;
            public string HttpDigestUsername = null;
            public UInt32 KerberosUserInDomain = 0;
            public string KerberosDomain = null;
            public string Address = null;
            
            /// <summary>
            /// Layout in order: 2-byte application ID, 2-byte event ID, initiator byte,
            /// initiator-specific fields, 4-byte clock, location byte, length-prefixed address,
            /// length-prefixed extended data. Multi-byte numbers are read most significant byte
            /// first, apart from the Kerberos user value.
            /// </summary>
            public AmtAuditLogRecord(byte[] buf)
            {
                int i = 0;
                UInt32 clock;
                Byte AddrLength, ExtendedDataLength;

                // C# evaluates operands left to right, so the first i++ supplies the high byte.
                // For example, bytes 00 10 give application ID 16.
                AuditAppID = (AmtAuditLog.AmtAuditApplicationName)((((int)buf[i++]) << 8) + (int)buf[i++]);
                // The event number is offset by the application ID times 1000. With application 16
                // and event bytes 00 05, EventID is 16 * 1000 + 5 = 16005.
                EventID = (AmtAuditLog.AmtAuditEventName)(((((int)buf[i++]) << 8) + (int)buf[i++]) + ((int)AuditAppID * 1000));
                Initiator = (AmtAuditlogInitiator)buf[i++];
                if (Initiator == AmtAuditlogInitiator.HttpDigest)
                {
                    // The name is prefixed by a 1-byte length, so it is at most 255 bytes. A
                    // single trailing NUL is removed.
                    Byte ULength = buf[i++];
                    HttpDigestUsername = System.Text.Encoding.UTF8.GetString(buf, i, ULength);
                    i += ULength;
                    if (HttpDigestUsername.EndsWith("\0")) HttpDigestUsername = HttpDigestUsername.Substring(0, HttpDigestUsername.Length - 1);
                }

                if (Initiator == AmtAuditlogInitiator.Kerberos)
                {
                    // BitConverter uses the machine's byte order here, unlike the big-endian
                    // fields around it.
                    KerberosUserInDomain = System.BitConverter.ToUInt32(buf, i);
                    i += 4;
                    Byte DLength = buf[i++];
                    KerberosDomain = System.Text.Encoding.UTF8.GetString(buf, i, DLength);
                    i += DLength;
                }

                // Four bytes are folded most significant first. For example, 00 00 01 00 gives 256
                // before conversion to a date.
                clock = (UInt32)(((((((int)buf[i++]) << 8) + buf[i++]) << 8) + buf[i++]) << 8) + buf[i++];
                TimeStamp = Utils.ClockToDate(clock);
                ConsoleLocation = (AmtAuditLogMCLocation)buf[i++];
                AddrLength = buf[i++];
                // The address is also length-prefixed. A single trailing NUL is stripped before it
                // is normalised.
                Address = System.Text.Encoding.UTF8.GetString(buf, i, AddrLength);
                if (Address.EndsWith("\0")) Address = Address.Substring(0, Address.Length - 1);

                if (ConsoleLocation == AmtAuditLogMCLocation.IPv4Address)
                {
                    string[] addrParts = Address.Split('.');
                    Address = string.Format("{0}.{1}.{2}.{3}", int.Parse(addrParts[0]), int.Parse(addrParts[1]), int.Parse(addrParts[2]), int.Parse(addrParts[3]));
                }
                else
                    if (ConsoleLocation == AmtAuditLogMCLocation.IPv6Address)
                        Address = System.Net.IPAddress.Parse(Address).ToString();

                // Advances by the length byte, not by the normalised string, so later fields are
                // still found at the right offset.
                i += AddrLength;

                ExtendedDataLength = buf[i++];
                ExtendedData = new byte[ExtendedDataLength];
                // The remaining bytes after the address form the extended data, copied out so the
                // record does not share the source buffer.
                Array.Copy(buf, i, ExtendedData, 0, ExtendedDataLength);
                i += ExtendedDataLength;
            }
        }
        /// <summary>
        /// Compares y to x rather than x to y, so sorting puts the newest timestamp first.
        /// </summary>
        private class AmtAuditLogComparerClass : IComparer
        {
            int IComparer.Compare(Object x, Object y)
            {
                AmtAuditLogRecord recordX = (AmtAuditLogRecord)x;
                AmtAuditLogRecord recordY = (AmtAuditLogRecord)y;

                return recordY.TimeStamp.CompareTo(recordX.TimeStamp);
            }
        }



        /// <summary>
        /// Refused on cores below 4.0 and on limited-feature systems. After the first successful
        /// read the cached, newest-first array is returned without a platform call.
        /// </summary>
        public AmtCallStatus ReadAuditLog(out AmtAuditLogRecord[] records)
        {
            records = null;
            if ((this.system.CoreVersion < 4.0) || (this.system.LimitedFeatures)) return AmtCallStatus.NOT_PERMITTED;

            if (ReadAuditLogCache != null)
            {
                records = ReadAuditLogCache;
                return AmtCallStatus.SUCCESS;
            }

            if (this.system.WsMan != null)
            {
                ArrayList rRecords = new ArrayList();
                UInt32 TotalNumberOfRecords = 0;
                // Record indexes start at 1. Each page advances StartIndex by the number of
                // records returned. For example, with 25 records in pages of 10 the reads start at
                // 1, 11 and 21, and StartIndex becomes 31, which ends the loop.
                UInt32 StartIndex = 1;
                AmtCallStatus result = AmtCallStatus.SUCCESS;
                do
                {
                    try
                    {
                        AMT_AuditLog log = new AMT_AuditLog(system.WsMan.Client);
                        UInt32 RecordsReturned;
                        String[] Records;
                        // Every page also reports the total, so the loop bound follows the latest
                        // value the platform gives.
                        result = (AmtCallStatus)log.ReadRecords(StartIndex, out TotalNumberOfRecords, out RecordsReturned, out Records);

                        if (result != AmtCallStatus.SUCCESS) break;
                        StartIndex += RecordsReturned;
                        // Records arrive Base64 encoded and are parsed one by one. A parse
                        // exception is caught below like a transport error and ends paging.
                        foreach (String record in Records) rRecords.Add(new AmtAuditLogRecord(System.Convert.FromBase64String(record)));
                    }
                    catch (Exception ex)
                    {
                        if (system != null && system.WsMan != null)
                            system.WsMan.WsmanException(ex);
                        // After a failure the loop stops, but the records gathered so far are
                        // still sorted, cached and returned with SUCCESS.
                        result = AmtCallStatus.FAILED_WEB_CALL;
                        break;
                    }
                }
                while (StartIndex <= TotalNumberOfRecords);
                // Sorting happens once, after all pages, so page order does not matter.
                rRecords.Sort(new AmtAuditLogComparerClass());
                ReadAuditLogCache = (AmtAuditLogRecord[])rRecords.ToArray(typeof(AmtAuditLogRecord));
                records = ReadAuditLogCache;
                return AmtCallStatus.SUCCESS;
            }
            else
            {
                ArrayList rRecords = new ArrayList();
                UInt32 TotalNumberOfRecords = 0;
                UInt32 StartIndex = 1;

                do
                {
                    byte[][] Records;
                    // The SOAP service hands back raw record buffers together with the total
                    // count.
                    AmtCallStatus result = (AmtCallStatus)generalInfoService.ReadAuditLogRecords(StartIndex, out TotalNumberOfRecords, out Records);

                    // Unlike the WS-Management path, any failed page returns at once without
                    // caching the records read so far.
                    if (result != AmtCallStatus.SUCCESS) return result;
                    if (Records != null)
                    {
                        // A null page does not advance StartIndex. Paging continues while
                        // StartIndex is below the reported total.
                        StartIndex += (UInt32)Records.Length;
                        foreach (byte[] record in Records) rRecords.Add(new AmtAuditLogRecord(record));
                    }
                }
                while (StartIndex < TotalNumberOfRecords);
                rRecords.Sort(new AmtAuditLogComparerClass());
                ReadAuditLogCache = (AmtAuditLogRecord[])rRecords.ToArray(typeof(AmtAuditLogRecord));
                records = ReadAuditLogCache;
                return AmtCallStatus.SUCCESS;
            }
        }

    }
}
