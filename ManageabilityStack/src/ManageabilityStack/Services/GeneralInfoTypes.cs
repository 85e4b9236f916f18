// Data types, delegates and event arguments of GeneralInfoService, in the generated style of
// the present clients. The data types sit in the global namespace with the other SOAP types,
// so every part finds them; EnabledInterfacesType is SecurityAdministrationService's.
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
public partial class FirmwareVersionType {
    public string Description;
    public string Version;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
public enum ProvisioningStateType {
    ProvisioningStatePre,
    ProvisioningStateIn,
    ProvisioningStatePost,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
public enum PasswordModelType {
    PasswordModelCoupled,
    PasswordModelSeperate,
    PasswordModelSeperateHash,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
public partial class CapabilityDataType {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/GeneralInfo/2004/01")]
public partial class GenInfoIderSessionLogEntryType {
    public uint ConsoleAddress;
    public ushort Port;
    public uint TimeStamp;
}

namespace ManageabilityStack.GeneralInfo {
    
    public delegate void GetCoreVersionCompletedEventHandler(object sender, GetCoreVersionCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetCoreVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCoreVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public string Version { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    
    public delegate void GetCodeVersionsCompletedEventHandler(object sender, GetCodeVersionsCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetCodeVersionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetCodeVersionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public string BiosVersion { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
        public FirmwareVersionType[] Versions { get { this.RaiseExceptionIfNecessary(); return ((FirmwareVersionType[])(this.results[2])); } }
    }
    
    public delegate void GetProvisioningModeCompletedEventHandler(object sender, GetProvisioningModeCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetProvisioningModeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetProvisioningModeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public uint ProvisioningMode { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
    }
    
    public delegate void GetProvisioningStateCompletedEventHandler(object sender, GetProvisioningStateCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetProvisioningStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetProvisioningStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public ProvisioningStateType ProvisioningState { get { this.RaiseExceptionIfNecessary(); return ((ProvisioningStateType)(this.results[1])); } }
    }
    
    public delegate void GetVlanParametersCompletedEventHandler(object sender, GetVlanParametersCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetVlanParametersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetVlanParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public bool VlanMode { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
        public ushort VlanTag { get { this.RaiseExceptionIfNecessary(); return ((ushort)(this.results[2])); } }
    }
    
    public delegate void GetHostNameCompletedEventHandler(object sender, GetHostNameCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetHostNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetHostNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public string HostName { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
    }
    
    public delegate void GetConfigServerInfoCompletedEventHandler(object sender, GetConfigServerInfoCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetConfigServerInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetConfigServerInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public uint Ip { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
        public ushort Port { get { this.RaiseExceptionIfNecessary(); return ((ushort)(this.results[2])); } }
    }
    
    public delegate void GetAdminAclEntryStatusCompletedEventHandler(object sender, GetAdminAclEntryStatusCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAdminAclEntryStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAdminAclEntryStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public bool IsDefault { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    public delegate void GetAdminNetAclEntryStatusCompletedEventHandler(object sender, GetAdminNetAclEntryStatusCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAdminNetAclEntryStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAdminNetAclEntryStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public bool IsDefault { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    public delegate void GetPasswordModelCompletedEventHandler(object sender, GetPasswordModelCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetPasswordModelCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetPasswordModelCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public PasswordModelType PasswordModel { get { this.RaiseExceptionIfNecessary(); return ((PasswordModelType)(this.results[1])); } }
    }
    
    public delegate void GetEnabledInterfacesCompletedEventHandler(object sender, GetEnabledInterfacesCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetEnabledInterfacesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetEnabledInterfacesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public EnabledInterfacesType[] EnabledInterfaces { get { this.RaiseExceptionIfNecessary(); return ((EnabledInterfacesType[])(this.results[1])); } }
    }
    
    public delegate void GetNetworkStateCompletedEventHandler(object sender, GetNetworkStateCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetNetworkStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetNetworkStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public bool IsEnabled { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
    }
    
    public delegate void GetSecurityParametersCompletedEventHandler(object sender, GetSecurityParametersCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetSecurityParametersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetSecurityParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public bool EnterpriseMode { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
        public bool TlsEnabled { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[2])); } }
        public bool HwCryptoEnabled { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[3])); } }
        public ProvisioningStateType ProvisioningState { get { this.RaiseExceptionIfNecessary(); return ((ProvisioningStateType)(this.results[4])); } }
        public bool NetworkInterfaceEnabled { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[5])); } }
        public bool SOLEnabled { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[6])); } }
        public bool IDEREnabled { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[7])); } }
        public bool FWUpdateEnabled { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[8])); } }
        public bool LinkIsUp { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[9])); } }
    }
    
    public delegate void GetIderSessionLogCompletedEventHandler(object sender, GetIderSessionLogCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetIderSessionLogCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetIderSessionLogCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public GenInfoIderSessionLogEntryType[] LogData { get { this.RaiseExceptionIfNecessary(); return ((GenInfoIderSessionLogEntryType[])(this.results[1])); } }
    }
    
    public delegate void GetAuditPolicyCompletedEventHandler(object sender, GetAuditPolicyCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAuditPolicyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAuditPolicyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public AuditPolicyType[] AuditPolicyRecords { get { this.RaiseExceptionIfNecessary(); return ((AuditPolicyType[])(this.results[1])); } }
    }
    
    public delegate void GetAuditLogStatusCompletedEventHandler(object sender, GetAuditLogStatusCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetAuditLogStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetAuditLogStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public uint PercentageFree { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
        public uint NumberOfRecords { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[2])); } }
        public uint TimeOfLastRecord { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[3])); } }
        public uint State { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[4])); } }
        public uint MaxAllowedAuditors { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[5])); } }
    }
    
    public delegate void ReadAuditLogRecordsCompletedEventHandler(object sender, ReadAuditLogRecordsCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ReadAuditLogRecordsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal ReadAuditLogRecordsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public uint TotalRecordCount { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
        public byte[][] EventRecords { get { this.RaiseExceptionIfNecessary(); return ((byte[][])(this.results[2])); } }
    }
    
    public delegate void GetMeCapabilitiesCompletedEventHandler(object sender, GetMeCapabilitiesCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetMeCapabilitiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMeCapabilitiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public CapabilityDataType[] Data { get { this.RaiseExceptionIfNecessary(); return ((CapabilityDataType[])(this.results[1])); } }
    }
    
    public delegate void GetMeCapabilityInfoCompletedEventHandler(object sender, GetMeCapabilityInfoCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetMeCapabilityInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetMeCapabilityInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public byte[] Response { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[1])); } }
    }
    
    public delegate void GetUuidCompletedEventHandler(object sender, GetUuidCompletedEventArgs e);
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetUuidCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        internal GetUuidCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
        public byte[] UUID { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[1])); } }
    }
}
