// Data types, delegates and event arguments of SecurityAdministrationService (its slices
// are SecurityAdministrationService*.cs and the parts in IntelManageabilityCore and
// Core/Services), in the generated style of the present clients. Types carry the members the
// operations and their callers use.
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class CertificateType {
    [XmlElement(DataType="base64Binary")] public byte[] X509cert;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class CertificateChainType {
    [XmlElement("Certificate")] public CertificateType[] Certificate;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class RsaKeyType {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class RngKeyType {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class UpdateCoreUrlKeyType {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class AmtVersion {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class AdminAclEntryType {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class AdminAclEntryExType {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class UserAclEntryExType {
    [XmlElement("Realms")] public uint[] Realms;
    [XmlElement("DigestEntry", typeof(UserAclEntryExTypeDigestEntry))]
    [XmlElement("KerberosEntry", typeof(UserAclEntryExTypeKerberosEntry))]
    public object Item;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class UserAclEntryExTypeDigestEntry {
    public string DigestUsername;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class UserAclEntryExTypeKerberosEntry {
    [XmlElement(DataType="base64Binary")] public byte[] Sid;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class KerberosOptionsType {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public enum EnabledInterfacesType {
    WebUI,
    SerialOverLAN,
    IdeRedirection,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class TlsOptionsType {
    public InterfaceType Interface;
    public TlsAthenticationType TlsAuthentication;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public enum InterfaceType {
    NetworkInterface,
    LocalHostInterface,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public enum TlsAthenticationType {
    None,
    Server,
    ServerAndMutualAuth,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class CrlType {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class PkiCapsType {
    public uint CrlStoreSize;
    public uint RootCertMaxSize;
    public uint RootCertMaxInstances;
    public uint FqdnSuffixMaxEntries;
    public uint FqdnSuffixMaxEntryLength;
    public uint CertChainMaxSize;
    [XmlElement("SupportedKeyLengths")] public uint[] SupportedKeyLengths;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public enum PowerStateType {
    PowerStateS0,
    PowerStateS1,
    PowerStateS2,
    PowerStateS3,
    PowerStateS4,
    PowerStateS5,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
public partial class EnvironmentDetectionType {
}

public delegate void ResetFlashWearOutProtectionCompletedEventHandler(object sender, ResetFlashWearOutProtectionCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ResetFlashWearOutProtectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal ResetFlashWearOutProtectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetAdminAclEntryCompletedEventHandler(object sender, GetAdminAclEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetAdminAclEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetAdminAclEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public string Username { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
}

public delegate void AddUserAclEntryCompletedEventHandler(object sender, AddUserAclEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class AddUserAclEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal AddUserAclEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint Handle { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
}

public delegate void SetAdminAclEntryCompletedEventHandler(object sender, SetAdminAclEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetAdminAclEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetAdminAclEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetUserAclEntryCompletedEventHandler(object sender, GetUserAclEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetUserAclEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetUserAclEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public UserAclEntryType Entry { get { this.RaiseExceptionIfNecessary(); return ((UserAclEntryType)(this.results[1])); } }
}

public delegate void UpdateUserAclEntryCompletedEventHandler(object sender, UpdateUserAclEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UpdateUserAclEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal UpdateUserAclEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void SetTlsEnabledCompletedEventHandler(object sender, SetTlsEnabledCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetTlsEnabledCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetTlsEnabledCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void UpdateCoreFromUrlCompletedEventHandler(object sender, UpdateCoreFromUrlCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UpdateCoreFromUrlCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal UpdateCoreFromUrlCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void EnumerateUserAclEntriesCompletedEventHandler(object sender, EnumerateUserAclEntriesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class EnumerateUserAclEntriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal EnumerateUserAclEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint TotalCount { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
    public uint HandleCount { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[2])); } }
    public uint[] Handles { get { this.RaiseExceptionIfNecessary(); return ((uint[])(this.results[3])); } }
}

public delegate void RemoveUserAclEntryCompletedEventHandler(object sender, RemoveUserAclEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class RemoveUserAclEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal RemoveUserAclEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void SetRngKeyCompletedEventHandler(object sender, SetRngKeyCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetRngKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetRngKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void SetTLSKeyAndCertificateCompletedEventHandler(object sender, SetTLSKeyAndCertificateCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetTLSKeyAndCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetTLSKeyAndCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void SetTLSCertificateCompletedEventHandler(object sender, SetTLSCertificateCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetTLSCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetTLSCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetTLSCertificateCompletedEventHandler(object sender, GetTLSCertificateCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetTLSCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetTLSCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public CertificateChainType CertificateChain { get { this.RaiseExceptionIfNecessary(); return ((CertificateChainType)(this.results[1])); } }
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

public delegate void SetProvisioningModeCompletedEventHandler(object sender, SetProvisioningModeCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetProvisioningModeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetProvisioningModeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void UnprovisionCompletedEventHandler(object sender, UnprovisionCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UnprovisionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal UnprovisionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void CommitChangesCompletedEventHandler(object sender, CommitChangesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CommitChangesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal CommitChangesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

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

public delegate void AddUserAclEntryExCompletedEventHandler(object sender, AddUserAclEntryExCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class AddUserAclEntryExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal AddUserAclEntryExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint Handle { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
}

public delegate void GetUserAclEntryExCompletedEventHandler(object sender, GetUserAclEntryExCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetUserAclEntryExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetUserAclEntryExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public UserAclEntryExType EntryEx { get { this.RaiseExceptionIfNecessary(); return ((UserAclEntryExType)(this.results[1])); } }
}

public delegate void UpdateUserAclEntryExCompletedEventHandler(object sender, UpdateUserAclEntryExCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UpdateUserAclEntryExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal UpdateUserAclEntryExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void SetAdminAclEntryExCompletedEventHandler(object sender, SetAdminAclEntryExCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetAdminAclEntryExCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetAdminAclEntryExCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetDigestRealmCompletedEventHandler(object sender, GetDigestRealmCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetDigestRealmCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetDigestRealmCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public string DigestRealm { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
}

public delegate void SetKerberosOptionsCompletedEventHandler(object sender, SetKerberosOptionsCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetKerberosOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetKerberosOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetKerberosOptionsCompletedEventHandler(object sender, GetKerberosOptionsCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetKerberosOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetKerberosOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public KerberosOptionsType KerberosOptions { get { this.RaiseExceptionIfNecessary(); return ((KerberosOptionsType)(this.results[1])); } }
}

public delegate void SetEnabledInterfacesCompletedEventHandler(object sender, SetEnabledInterfacesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetEnabledInterfacesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetEnabledInterfacesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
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

public delegate void SetTlsOptionsCompletedEventHandler(object sender, SetTlsOptionsCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetTlsOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetTlsOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetTlsOptionsCompletedEventHandler(object sender, GetTlsOptionsCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetTlsOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetTlsOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public TlsOptionsType[] TlsOptions { get { this.RaiseExceptionIfNecessary(); return ((TlsOptionsType[])(this.results[1])); } }
}

public delegate void AddTrustedRootCertificateCompletedEventHandler(object sender, AddTrustedRootCertificateCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class AddTrustedRootCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal AddTrustedRootCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint CertHandle { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
}

public delegate void GetTrustedRootCertificateCompletedEventHandler(object sender, GetTrustedRootCertificateCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetTrustedRootCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetTrustedRootCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public CertificateType Certificate { get { this.RaiseExceptionIfNecessary(); return ((CertificateType)(this.results[1])); } }
}

public delegate void DeleteTrustedRootCertificateCompletedEventHandler(object sender, DeleteTrustedRootCertificateCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class DeleteTrustedRootCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal DeleteTrustedRootCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void EnumerateTrustedRootCertificatesCompletedEventHandler(object sender, EnumerateTrustedRootCertificatesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class EnumerateTrustedRootCertificatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal EnumerateTrustedRootCertificatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint[] CertHandle { get { this.RaiseExceptionIfNecessary(); return ((uint[])(this.results[1])); } }
}

public delegate void SetTrustedFqdnCNCompletedEventHandler(object sender, SetTrustedFqdnCNCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetTrustedFqdnCNCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetTrustedFqdnCNCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetTrustedFqdnCNCompletedEventHandler(object sender, GetTrustedFqdnCNCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetTrustedFqdnCNCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetTrustedFqdnCNCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public string[] FqdnSuffix { get { this.RaiseExceptionIfNecessary(); return ((string[])(this.results[1])); } }
}

public delegate void SetCRLCompletedEventHandler(object sender, SetCRLCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetCRLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetCRLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetCRLCompletedEventHandler(object sender, GetCRLCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetCRLCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetCRLCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public CrlType[] Crl { get { this.RaiseExceptionIfNecessary(); return ((CrlType[])(this.results[1])); } }
}

public delegate void GetServerCertificateReqCompletedEventHandler(object sender, GetServerCertificateReqCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetServerCertificateReqCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetServerCertificateReqCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public byte[] CertReq { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[1])); } }
}

public delegate void GetPkiCapabilitiesCompletedEventHandler(object sender, GetPkiCapabilitiesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetPkiCapabilitiesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetPkiCapabilitiesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public PkiCapsType PkiCaps { get { this.RaiseExceptionIfNecessary(); return ((PkiCapsType)(this.results[1])); } }
}

public delegate void SetPowerSavingOptionsCompletedEventHandler(object sender, SetPowerSavingOptionsCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetPowerSavingOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetPowerSavingOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetPowerSavingOptionsCompletedEventHandler(object sender, GetPowerSavingOptionsCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetPowerSavingOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetPowerSavingOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public PowerStateType ActiveStateAC { get { this.RaiseExceptionIfNecessary(); return ((PowerStateType)(this.results[1])); } }
    public PowerStateType WakeOnNetAccessThresholdAC { get { this.RaiseExceptionIfNecessary(); return ((PowerStateType)(this.results[2])); } }
    public bool WakeOnNetAccessThresholdACSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[3])); } }
    public ushort WakeOnNetAccessSleepTimer { get { this.RaiseExceptionIfNecessary(); return ((ushort)(this.results[4])); } }
    public bool WakeOnNetAccessSleepTimerSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[5])); } }
}

public delegate void SetTLSPSKCompletedEventHandler(object sender, SetTLSPSKCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetTLSPSKCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetTLSPSKCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void PartialUnprovisionCompletedEventHandler(object sender, PartialUnprovisionCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class PartialUnprovisionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal PartialUnprovisionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void SetMEBxPasswordCompletedEventHandler(object sender, SetMEBxPasswordCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetMEBxPasswordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetMEBxPasswordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void SetProvisioningServerOTPCompletedEventHandler(object sender, SetProvisioningServerOTPCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetProvisioningServerOTPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetProvisioningServerOTPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetProvisioningServerOTPCompletedEventHandler(object sender, GetProvisioningServerOTPCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetProvisioningServerOTPCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetProvisioningServerOTPCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public byte[] OTP { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[1])); } }
}

public delegate void EnumerateCertificateHashEntriesCompletedEventHandler(object sender, EnumerateCertificateHashEntriesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class EnumerateCertificateHashEntriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal EnumerateCertificateHashEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint[] Handles { get { this.RaiseExceptionIfNecessary(); return ((uint[])(this.results[1])); } }
}

public delegate void GetCertificateHashEntryCompletedEventHandler(object sender, GetCertificateHashEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetCertificateHashEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetCertificateHashEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public CertHashEntryType CertHashEntry { get { this.RaiseExceptionIfNecessary(); return ((CertHashEntryType)(this.results[1])); } }
}

public delegate void AddCertificateHashEntryCompletedEventHandler(object sender, AddCertificateHashEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class AddCertificateHashEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal AddCertificateHashEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint Handle { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
}

public delegate void DeleteCertificateHashEntryCompletedEventHandler(object sender, DeleteCertificateHashEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class DeleteCertificateHashEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal DeleteCertificateHashEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void EnableCertificateHashEntryCompletedEventHandler(object sender, EnableCertificateHashEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class EnableCertificateHashEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal EnableCertificateHashEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetZeroTouchConfigurationModeCompletedEventHandler(object sender, GetZeroTouchConfigurationModeCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetZeroTouchConfigurationModeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetZeroTouchConfigurationModeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public bool Enabled { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
}

public delegate void SetZeroTouchConfigurationModeCompletedEventHandler(object sender, SetZeroTouchConfigurationModeCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetZeroTouchConfigurationModeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetZeroTouchConfigurationModeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetProvisioningAuditRecordCompletedEventHandler(object sender, GetProvisioningAuditRecordCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetProvisioningAuditRecordCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetProvisioningAuditRecordCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public ProvisioningAuditRecordType ProvisioningAuditRecord { get { this.RaiseExceptionIfNecessary(); return ((ProvisioningAuditRecordType)(this.results[1])); } }
}

public delegate void GetProvisioningPIDCompletedEventHandler(object sender, GetProvisioningPIDCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetProvisioningPIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetProvisioningPIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public byte[] PID { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[1])); } }
}

public delegate void ExtendProvisioningPeriodCompletedEventHandler(object sender, ExtendProvisioningPeriodCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class ExtendProvisioningPeriodCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal ExtendProvisioningPeriodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetRealmAuthOptionsCompletedEventHandler(object sender, GetRealmAuthOptionsCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetRealmAuthOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetRealmAuthOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public HTTPAuthOptionType HTTPAuthOption { get { this.RaiseExceptionIfNecessary(); return ((HTTPAuthOptionType)(this.results[1])); } }
}

public delegate void SetRealmAuthOptionsCompletedEventHandler(object sender, SetRealmAuthOptionsCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetRealmAuthOptionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetRealmAuthOptionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void SetEnvironmentDetectionCompletedEventHandler(object sender, SetEnvironmentDetectionCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetEnvironmentDetectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetEnvironmentDetectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetEnvironmentDetectionCompletedEventHandler(object sender, GetEnvironmentDetectionCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetEnvironmentDetectionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetEnvironmentDetectionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public EnvironmentDetectionType Params { get { this.RaiseExceptionIfNecessary(); return ((EnvironmentDetectionType)(this.results[1])); } }
}

public delegate void EnumeratePowerPackagesCompletedEventHandler(object sender, EnumeratePowerPackagesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class EnumeratePowerPackagesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal EnumeratePowerPackagesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public byte[][] PolicyGUID { get { this.RaiseExceptionIfNecessary(); return ((byte[][])(this.results[1])); } }
}

public delegate void GetPowerPackageCompletedEventHandler(object sender, GetPowerPackageCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetPowerPackageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetPowerPackageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public string PolicyDescriptor { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
}

public delegate void GetActivePowerPackageCompletedEventHandler(object sender, GetActivePowerPackageCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetActivePowerPackageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetActivePowerPackageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public byte[] PolicyGUID { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[1])); } }
}

public delegate void SetActivePowerPackageCompletedEventHandler(object sender, SetActivePowerPackageCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetActivePowerPackageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetActivePowerPackageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void SetGlobalPowerPolicyCompletedEventHandler(object sender, SetGlobalPowerPolicyCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetGlobalPowerPolicyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetGlobalPowerPolicyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetGlobalPowerPolicyCompletedEventHandler(object sender, GetGlobalPowerPolicyCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetGlobalPowerPolicyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetGlobalPowerPolicyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public GlobalPowerPolicyType GlobalPowerPolicy { get { this.RaiseExceptionIfNecessary(); return ((GlobalPowerPolicyType)(this.results[1])); } }
}

public delegate void CertStoreAddKeyCompletedEventHandler(object sender, CertStoreAddKeyCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CertStoreAddKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal CertStoreAddKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint KeyPairHandle { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
}

public delegate void CertStoreGetKeyCompletedEventHandler(object sender, CertStoreGetKeyCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CertStoreGetKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal CertStoreGetKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public KeyPairType PublicKey { get { this.RaiseExceptionIfNecessary(); return ((KeyPairType)(this.results[1])); } }
}

public delegate void CertStoreEnumerateKeysCompletedEventHandler(object sender, CertStoreEnumerateKeysCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CertStoreEnumerateKeysCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal CertStoreEnumerateKeysCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint[] KeyPairHandles { get { this.RaiseExceptionIfNecessary(); return ((uint[])(this.results[1])); } }
}

public delegate void CertStoreRemoveKeyCompletedEventHandler(object sender, CertStoreRemoveKeyCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CertStoreRemoveKeyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal CertStoreRemoveKeyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void CertStoreGetPKCS10RequestCompletedEventHandler(object sender, CertStoreGetPKCS10RequestCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CertStoreGetPKCS10RequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal CertStoreGetPKCS10RequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public byte[] CertificateRequest { get { this.RaiseExceptionIfNecessary(); return ((byte[])(this.results[1])); } }
}

public delegate void CertStoreAddCertificateCompletedEventHandler(object sender, CertStoreAddCertificateCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CertStoreAddCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal CertStoreAddCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint CertHandle { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
}

public delegate void CertStoreGetCertificateCompletedEventHandler(object sender, CertStoreGetCertificateCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CertStoreGetCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal CertStoreGetCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public CertificateType Certificate { get { this.RaiseExceptionIfNecessary(); return ((CertificateType)(this.results[1])); } }
}

public delegate void CertStoreUpdateCertificateCompletedEventHandler(object sender, CertStoreUpdateCertificateCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CertStoreUpdateCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal CertStoreUpdateCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void CertStoreEnumerateCertificatesCompletedEventHandler(object sender, CertStoreEnumerateCertificatesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CertStoreEnumerateCertificatesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal CertStoreEnumerateCertificatesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint[] CertHandles { get { this.RaiseExceptionIfNecessary(); return ((uint[])(this.results[1])); } }
}

public delegate void CertStoreRemoveCertificateCompletedEventHandler(object sender, CertStoreRemoveCertificateCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class CertStoreRemoveCertificateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal CertStoreRemoveCertificateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void SetTLSCredentialsCompletedEventHandler(object sender, SetTLSCredentialsCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetTLSCredentialsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetTLSCredentialsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetTLSCredentialsCompletedEventHandler(object sender, GetTLSCredentialsCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetTLSCredentialsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetTLSCredentialsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint CertHandle { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
    public bool CertHandleSpecified { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[2])); } }
}

public delegate void EnableVpnRoutingCompletedEventHandler(object sender, EnableVpnRoutingCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class EnableVpnRoutingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal EnableVpnRoutingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetConfigurationServerFQDNCompletedEventHandler(object sender, GetConfigurationServerFQDNCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetConfigurationServerFQDNCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetConfigurationServerFQDNCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public string fqdn { get { this.RaiseExceptionIfNecessary(); return ((string)(this.results[1])); } }
}

public delegate void SetConfigurationServerFQDNCompletedEventHandler(object sender, SetConfigurationServerFQDNCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetConfigurationServerFQDNCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetConfigurationServerFQDNCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void SetAclEnabledStateCompletedEventHandler(object sender, SetAclEnabledStateCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetAclEnabledStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetAclEnabledStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void GetAclEnabledStateCompletedEventHandler(object sender, GetAclEnabledStateCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetAclEnabledStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetAclEnabledStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public bool Enabled { get { this.RaiseExceptionIfNecessary(); return ((bool)(this.results[1])); } }
}
