// Client of the device's NetworkAdministration SOAP service with its data types and the 802.1X
// profile types it shares with WirelessConfigurationService; the operations
// AmtNetworkAdminInterface and AmtNetworkAdmin call.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="NetworkAdministrationSoapBinding", Namespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01")]
public partial class NetworkAdministrationService : AmtSoapClient {
    
    public NetworkAdministrationService(string hostname) {
        this.Url = "http://" + hostname + "/NetworkAdministrationService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkAdministration/2004/01/GetHostName", RequestNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetHostName(out string HostName) {
        object[] results = this.Invoke("GetHostName", new object[0]);
        HostName = ((string)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkAdministration/2004/01/GetDomainName", RequestNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetDomainName(out string DomainName) {
        object[] results = this.Invoke("GetDomainName", new object[0]);
        DomainName = ((string)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkAdministration/2004/01/GetTcpIpParameters", RequestNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetTcpIpParameters(out uint DhcpMode, out StaticIPv4ParametersType StaticIPv4Parameters) {
        object[] results = this.Invoke("GetTcpIpParameters", new object[0]);
        DhcpMode = ((uint)(results[1]));
        StaticIPv4Parameters = ((StaticIPv4ParametersType)(results[2]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkAdministration/2004/01/SetTcpIpParameters", RequestNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetTcpIpParameters(uint DhcpMode, StaticIPv4ParametersType StaticIPv4Parameters) {
        object[] results = this.Invoke("SetTcpIpParameters", new object[] {
                    DhcpMode,
                    StaticIPv4Parameters});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkAdministration/2004/01/GetVlanParameters", RequestNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetVlanParameters(uint InterfaceHandle, [XmlIgnore] bool InterfaceHandleSpecified, out bool VlanMode, out ushort VlanTag) {
        object[] results = this.Invoke("GetVlanParameters", new object[] {
                    InterfaceHandle,
                    InterfaceHandleSpecified});
        VlanMode = ((bool)(results[1]));
        VlanTag = ((ushort)(results[2]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkAdministration/2004/01/SetVlanParameters", RequestNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetVlanParameters(uint InterfaceHandle, [XmlIgnore] bool InterfaceHandleSpecified, bool VlanMode, ushort VlanTag) {
        object[] results = this.Invoke("SetVlanParameters", new object[] {
                    InterfaceHandle,
                    InterfaceHandleSpecified,
                    VlanMode,
                    VlanTag});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkAdministration/2004/01/GetInterfaceSettings", RequestNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetInterfaceSettings(uint InterfaceHandle, out InterfaceDescriptorGetType InterfaceDescriptor) {
        object[] results = this.Invoke("GetInterfaceSettings", new object[] {
                    InterfaceHandle});
        InterfaceDescriptor = ((InterfaceDescriptorGetType)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkAdministration/2004/01/SetInterfaceSettings", RequestNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetInterfaceSettings(uint InterfaceHandle, InterfaceDescriptorSetType InterfaceDescriptor) {
        object[] results = this.Invoke("SetInterfaceSettings", new object[] {
                    InterfaceHandle,
                    InterfaceDescriptor});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkAdministration/2004/01/Get8021XWiredProfile", RequestNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint Get8021XWiredProfile(uint InterfaceHandle, out XProfileType XProfile) {
        object[] results = this.Invoke("Get8021XWiredProfile", new object[] {
                    InterfaceHandle});
        XProfile = ((XProfileType)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkAdministration/2004/01/Set8021XWiredProfile", RequestNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint Set8021XWiredProfile(uint InterfaceHandle, XProfileType XProfile) {
        object[] results = this.Invoke("Set8021XWiredProfile", new object[] {
                    InterfaceHandle,
                    XProfile});
        return ((uint)(results[0]));
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01")]
public partial class StaticIPv4ParametersType {
    public uint LocalAddress;
    public uint SubnetMask;
    public uint DefaultGatewayAddress;
    public uint PrimaryDnsAddress;
    public uint SecondaryDnsAddress;
    public string DomainName;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01")]
public partial class IPv4ParametersType {
    public uint LocalAddress;
    public uint SubnetMask;
    public uint DefaultGatewayAddress;
    public uint PrimaryDnsAddress;
    public uint SecondaryDnsAddress;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01")]
public partial class InterfaceDescriptorGetType {
    public string HardwareAddressDescription;
    public string MACAddress;
    public InterfaceModeType InterfaceMode;
    public bool DhcpEnabled;
    public IPv4ParametersType IPv4Parameters;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01")]
public partial class InterfaceDescriptorSetType {
    public IPv4ParametersType IPv4Parameters;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/NetworkAdministration/2004/01")]
public enum InterfaceModeType {
    SEPARATE_MAC_ADDRESS,
    SHARED_MAC_ADDRESS,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public partial class XProfileType {
    [XmlElement("TLS", typeof(XProfileTLSType))]
    [XmlElement("TTLS_MSCHAPv2", typeof(XProfileTTLS_MSCHAPv2Type))]
    [XmlElement("PEAP_MSCHAPv2", typeof(XProfilePEAP_MSCHAPv2Type))]
    [XmlElement("EAP_GTC", typeof(XProfileEAP_GTCType))]
    [XmlElement("EAPFAST_MSCHAPv2", typeof(XProfileEAPFAST_MSCHAPv2Type))]
    [XmlElement("EAPFAST_GTC", typeof(XProfileEAPFAST_GTCType))]
    [XmlElement("EAPFAST_TLS", typeof(XProfileEAPFAST_TLSType))]
    public object Item;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public partial class XProfileTLSType {
    public string Username;
    public ServerIdentityType ServerIdentity;
    public uint ClientCertificate;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public partial class XProfileTTLS_MSCHAPv2Type {
    public string RoamingIdentity;
    public ServerIdentityType ServerIdentity;
    public UserCredentialsType UserCredentials;
    public uint ClientCertificate;
    [XmlIgnore] public bool ClientCertificateSpecified;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public partial class XProfilePEAP_MSCHAPv2Type {
    public string RoamingIdentity;
    public ServerIdentityType ServerIdentity;
    public UserCredentialsType UserCredentials;
    public uint ClientCertificate;
    [XmlIgnore] public bool ClientCertificateSpecified;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public partial class XProfileEAP_GTCType {
    public UserCredentialsType UserCredentials;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public partial class XProfileEAPFAST_MSCHAPv2Type {
    public string RoamingIdentity;
    public ServerIdentityType ServerIdentity;
    public UserCredentialsType UserCredentials;
    public ManualPACType ProtectedAccessCredentials;
    public uint ClientCertificate;
    [XmlIgnore] public bool ClientCertificateSpecified;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public partial class XProfileEAPFAST_GTCType {
    public string RoamingIdentity;
    public ServerIdentityType ServerIdentity;
    public UserCredentialsType UserCredentials;
    public ManualPACType ProtectedAccessCredentials;
    public uint ClientCertificate;
    [XmlIgnore] public bool ClientCertificateSpecified;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public partial class XProfileEAPFAST_TLSType {
    public string RoamingIdentity;
    public ServerIdentityType ServerIdentity;
    public UserCredentialsType UserCredentials;
    public ManualPACType ProtectedAccessCredentials;
    public uint ClientCertificate;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public partial class ServerIdentityType {
    public uint CertificateIssuer;
    [XmlIgnore] public bool CertificateIssuerSpecified;
    public CertificateNameType ServerNameOptions;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public partial class CertificateNameType {
    public string ServerOrCertName;
    public CertNameOptionsType Options;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public enum CertNameOptionsType {
    ExactMatch,
    HostNameMatch,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public partial class UserCredentialsType {
    public string Username;
    public string Password;
    public string Domain;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/XProfiles/2006/01")]
public partial class ManualPACType {
    [XmlElement(DataType="base64Binary")] public byte[] PACData;
    public string Password;
}
