// Client of the device's EndpointAccessControlAdmin SOAP service with its data type; the
// operations AmtNetworkAccessControlAdmin calls.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="EndpointAccessControlAdminSoapBinding", Namespace="http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01")]
public partial class EndpointAccessControlAdminService : AmtSoapClient {
    
    public EndpointAccessControlAdminService(string hostname) {
        this.Url = "http://" + hostname + "/EndpointAccessControlAdminService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01/GetEACStatus", RequestNamespace="http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetEACStatus(out bool Enabled) {
        object[] results = this.Invoke("GetEACStatus", new object[0]);
        Enabled = ((bool)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01/EnableEAC", RequestNamespace="http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint EnableEAC(bool Enabled) {
        object[] results = this.Invoke("EnableEAC", new object[] {
                    Enabled});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01/UpdatePostureState", RequestNamespace="http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint UpdatePostureState(PostureUpdateType UpdateType) {
        object[] results = this.Invoke("UpdatePostureState", new object[] {
                    UpdateType});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01/GetPostureSigner", RequestNamespace="http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetPostureSigner(out uint CertHandle, [XmlIgnore] out bool CertHandleSpecified) {
        object[] results = this.Invoke("GetPostureSigner", new object[0]);
        CertHandle = ((uint)(results[1]));
        CertHandleSpecified = ((bool)(results[2]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01/SetPostureSigner", RequestNamespace="http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetPostureSigner(uint CertHandle, [XmlIgnore] bool CertHandleSpecified) {
        object[] results = this.Invoke("SetPostureSigner", new object[] {
                    CertHandle,
                    CertHandleSpecified});
        return ((uint)(results[0]));
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EndpointAccessControlAdmin/2006/01")]
public partial class PostureUpdateType {
}
