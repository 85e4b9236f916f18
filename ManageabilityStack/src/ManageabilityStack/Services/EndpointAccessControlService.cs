// Client of the device's EndpointAccessControl SOAP service with its data type; the operations
// AmtNetworkAccessControl calls.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="EndpointAccessControlSoapBinding", Namespace="http://schemas.intel.com/platform/client/EndpointAccessControl/2006/01")]
public partial class EndpointAccessControlService : AmtSoapClient {
    
    public EndpointAccessControlService(string hostname) {
        this.Url = "http://" + hostname + "/EndpointAccessControlService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EndpointAccessControl/2006/01/GetEACStatus", RequestNamespace="http://schemas.intel.com/platform/client/EndpointAccessControl/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EndpointAccessControl/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetEACStatus(out bool Enabled) {
        object[] results = this.Invoke("GetEACStatus", new object[0]);
        Enabled = ((bool)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EndpointAccessControl/2006/01/GetPosture", RequestNamespace="http://schemas.intel.com/platform/client/EndpointAccessControl/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EndpointAccessControl/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetPosture(PostureTypeType PostureType, [XmlElement(DataType="base64Binary")] out byte[] SignedPosture, [XmlElement(DataType="base64Binary")] out byte[] PostureChangeHash) {
        object[] results = this.Invoke("GetPosture", new object[] {
                    PostureType});
        SignedPosture = ((byte[])(results[1]));
        PostureChangeHash = ((byte[])(results[2]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EndpointAccessControl/2006/01/GetPostureHash", RequestNamespace="http://schemas.intel.com/platform/client/EndpointAccessControl/2006/01", ResponseNamespace="http://schemas.intel.com/platform/client/EndpointAccessControl/2006/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetPostureHash(PostureTypeType PostureType, [XmlElement(DataType="base64Binary")] out byte[] PostureChangeHash) {
        object[] results = this.Invoke("GetPostureHash", new object[] {
                    PostureType});
        PostureChangeHash = ((byte[])(results[1]));
        return ((uint)(results[0]));
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EndpointAccessControl/2006/01")]
public enum PostureTypeType {
    PostureAvpTypeFull,
    SHA1,
}
