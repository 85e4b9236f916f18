// Client of the device's WirelessConfiguration SOAP service with its data types; the operations
// AmtWireless calls.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="WirelessConfigurationSoapBinding", Namespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01")]
public partial class WirelessConfigurationService : AmtSoapClient {
    
    public WirelessConfigurationService(string hostname) {
        this.Url = "http://" + hostname + "/WirelessConfigurationService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01/AddWirelessProfile", RequestNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint AddWirelessProfile(ProfileType Profile) {
        object[] results = this.Invoke("AddWirelessProfile", new object[] {
                    Profile});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01/RemoveWirelessProfile", RequestNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint RemoveWirelessProfile(string ProfileName) {
        object[] results = this.Invoke("RemoveWirelessProfile", new object[] {
                    ProfileName});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01/UpdateWirelessProfile", RequestNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint UpdateWirelessProfile(ProfileType Profile) {
        object[] results = this.Invoke("UpdateWirelessProfile", new object[] {
                    Profile});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01/GetWirelessProfile", RequestNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetWirelessProfile(string ProfileName, out ProfileType Profile) {
        object[] results = this.Invoke("GetWirelessProfile", new object[] {
                    ProfileName});
        Profile = ((ProfileType)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01/EnumerateWirelessProfiles", RequestNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint EnumerateWirelessProfiles([XmlElement("ProfilesNames")] out string[] ProfilesNames) {
        object[] results = this.Invoke("EnumerateWirelessProfiles", new object[0]);
        ProfilesNames = ((string[])(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01/GetWirelessCapabilities", RequestNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetWirelessCapabilities([XmlElement("Features")] out FeatureType[] Features) {
        object[] results = this.Invoke("GetWirelessCapabilities", new object[0]);
        Features = ((FeatureType[])(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01/GetWirelessSettings", RequestNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetWirelessSettings(out WirelessSettingsType WirelessSettings) {
        object[] results = this.Invoke("GetWirelessSettings", new object[0]);
        WirelessSettings = ((WirelessSettingsType)(results[1]));
        return ((uint)(results[0]));
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01")]
public partial class ProfileType {
    public string ProfileName;
    public byte Priority;
    [XmlElement(DataType="base64Binary")] public byte[] SSID;
    public ProfileSecuritySettingsType Security;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01")]
public partial class ProfileSecuritySettingsType {
    [XmlElement("WPA", typeof(ProfileSecuritySettingWPAType))]
    [XmlElement("RSN", typeof(ProfileSecuritySettingRSNType))]
    public object Item;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01")]
public partial class ProfileSecuritySettingWPAType {
    [XmlElement("DataEncryptionTKIP", typeof(DataEncryptionTKIPType))]
    [XmlElement("DataEncryptionCCMP", typeof(DataEncryptionCCMPType))]
    public object Item;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01")]
public partial class ProfileSecuritySettingRSNType {
    [XmlElement("DataEncryptionTKIP", typeof(DataEncryptionTKIPType))]
    [XmlElement("DataEncryptionCCMP", typeof(DataEncryptionCCMPType))]
    public object Item;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01")]
public partial class DataEncryptionTKIPType {
    [XmlElement("PassPhrase", typeof(string))]
    [XmlElement("RawKey", typeof(byte[]), DataType="base64Binary")]
    [XmlElement("XProfile", typeof(XProfileType))]
    public object Item;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01")]
public partial class DataEncryptionCCMPType {
    [XmlElement("PassPhrase", typeof(string))]
    [XmlElement("RawKey", typeof(byte[]), DataType="base64Binary")]
    [XmlElement("XProfile", typeof(XProfileType))]
    public object Item;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01")]
public enum FeatureType {
    [XmlEnum("802.11a")] Item80211a,
    [XmlEnum("802.11b")] Item80211b,
    [XmlEnum("802.11g")] Item80211g,
    [XmlEnum("802.11n")] Item80211n,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/WirelessConfiguration/2006/01")]
public partial class WirelessSettingsType {
    public bool RadioOn;
    public string ActiveProfile;
}
