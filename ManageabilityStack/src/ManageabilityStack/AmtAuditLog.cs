using System;

namespace ManageabilityStack
{
    /// <summary>
    /// Administration of the security audit log of a managed system over its audit log service:
    /// auditing on or off, policies, storage policy, signing key, lock and clear. The records
    /// themselves are read through AmtGeneralInfo.ReadAuditLog.
    /// </summary>
    public class AmtAuditLog
    {
        /// <summary>
        /// What the device does when the log is full: stop recording, overwrite the oldest records,
        /// or overwrite only records older than the days to keep.
        /// </summary>
        public enum AmtStoragePolicyType { NoRollOver = 0, RollOver = 1, RestrictedRollOver = 2 }

        /// <summary>
        /// The auditing applications, by their application ID.
        /// </summary>
        public enum AmtAuditApplicationName
        {
            SecurityAdmin = 16, RemoteControl = 17, RedirectionManager = 18, FirmwareUpdateManager = 19, SecurityAuditLog = 20,
            NetworkTime = 21, NetworkAdministration = 22, StorageAdministration = 23, EventManager = 24, CircuitBreakerManager = 25,
            AgentPresenceManager = 26, WirelessConfiguration = 27, EndpointAccessControl = 28, KeyboardVideoMouse = 29, UserOptIn = 30
        }

        /// <summary>
        /// The audited events; each value is application ID * 1000 + event ID (see
        /// AmtGeneralInfo.AmtAuditLogRecord).
        /// </summary>
        public enum AmtAuditEventName
        {
            ProvisioningStarted = 16000, ProvisioningCompleted, AclEntryAdded, AclEntryModified, AclEntryRemoved, AclAccessWithInvalidCredentials,
            AclEntryStateChanged, TlsStateChanged, TlsServerCertificateSet, TlsServerCertificateRemoved, TlsTrustedRootCertificateAdded,
            TlsTrustedRootCertificateRemoved, TlsPreSharedKeySet, KerberosSettingsModified, KerberosMasterKeyModified, FlashWearOutCountersReset,
            PowerPackageModified, SetRealmAuthenticationMode, UpgradeClientToAdminControlMode, UnprovisioningStarted,
            PerformedPowerUp = 17000, PerformedPowerDown, PerformedPowerCycle, PerformedReset, SetBootOptions,
            IderSessionOpened = 18000, IderSessionClosed, IderEnabled, IderDisabled, SolSessionOpened, SolSessionClosed, SolEnabled, SolDisabled,
            KvmSessionStarted, KvmSessionEnded, KvmEnabled, KvmDisabled, VncPasswordFailed3Times,
            FirmwareUpdated = 19000, FirmwareUpdateFailed,
            AuditLogCleared = 20000, AuditPolicyModified, AuditLogDisabled, AuditLogEnabled, AuditLogExported, AuditLogRecovery,
            TimeSet = 21000,
            TcpIpParametersSet = 22000, HostNameSet, DomainNameSet, VlanParametersSet, LinkPolicySet, IPv6ParametersSet,
            GlobalStorageAttributesSet = 23000, StorageEaclModified, StorageFpaclModified, StorageWriteOperation,
            AlertSubscribed = 24000, AlertUnsubscribed, EventLogCleared, EventLogFrozen,
            CircuitBreakerFilterAdded = 25000, CircuitBreakerFilterRemoved, CircuitBreakerPolicyAdded, CircuitBreakerPolicyRemoved,
            CircuitBreakerDefaultPolicySet, CircuitBreakerHeuristicsOptionSet, CircuitBreakerHeuristicsStateCleared,
            AgentWatchdogAdded = 26000, AgentWatchdogRemoved, AgentWatchdogActionSet,
            WirelessProfileAdded = 27000, WirelessProfileRemoved, WirelessProfileUpdated,
            EacPostureSignerSet = 28000, EacEnabled, EacDisabled, EacPostureStateUpdate, EacSetOptions,
            KvmOptInEnabled = 29000, KvmOptInDisabled, KvmPasswordChanged, KvmConsentSucceeded, KvmConsentFailed,
            OptInPolicyChange = 30000, SendConsentCodeEvent
        }

        private AuditLogService service;

        public AmtAuditLog(AmtSystem system)
        {
            service = system.CreateService<AuditLogService>();
        }

        public void Dispose()
        {
            if (service != null) service.Dispose();
            service = null;
        }

        public AmtCallStatus EnableAuditing(bool enable)
        {
            return (AmtCallStatus)service.EnableAuditing(enable);
        }

        public AmtCallStatus SetAuditPolicy(bool enable, AuditPolicyType policy)
        {
            return (AmtCallStatus)service.SetAuditPolicy(enable, policy);
        }

        public AmtCallStatus SetSigningKeyingMaterial(AuditKeyingMaterialType keyingMaterial)
        {
            return (AmtCallStatus)service.SetSigningKeyingMaterial(keyingMaterial);
        }

        /// <summary>
        /// daysToKeep only means something for RestrictedRollOver; it is 0 when the device sends
        /// none.
        /// </summary>
        public AmtCallStatus GetStoragePolicy(out AmtStoragePolicyType storagePolicy, out uint daysToKeep)
        {
            uint policy;
            bool daysSpecified;
            AmtCallStatus status = (AmtCallStatus)service.GetAuditLogStoragePolicy(out policy, out daysToKeep, out daysSpecified);
            storagePolicy = (AmtStoragePolicyType)policy;
            if (!daysSpecified) daysToKeep = 0;
            return status;
        }

        public AmtCallStatus SetStoragePolicy(AmtStoragePolicyType storagePolicy, uint daysToKeep)
        {
            return (AmtCallStatus)service.SetAuditLogStoragePolicy((uint)storagePolicy, daysToKeep, storagePolicy == AmtStoragePolicyType.RestrictedRollOver);
        }

        /// <summary>
        /// Locks the log for the given number of seconds; the handle unlocks it.
        /// </summary>
        public AmtCallStatus LockAuditLog(int timeoutInSeconds, out uint handle)
        {
            handle = 0;
            bool handleSpecified = false;
            return (AmtCallStatus)service.LockAuditLog((uint)timeoutInSeconds, true, 0, ref handle, ref handleSpecified);
        }

        public AmtCallStatus UnLockAuditLog(uint handle)
        {
            bool handleSpecified = true;
            return (AmtCallStatus)service.LockAuditLog(0, false, 1, ref handle, ref handleSpecified);
        }

        /// <summary>
        /// The log must be locked first (LockAuditLog).
        /// </summary>
        public AmtCallStatus ClearAuditLog()
        {
            return (AmtCallStatus)service.ClearAuditLog();
        }
    }
}
