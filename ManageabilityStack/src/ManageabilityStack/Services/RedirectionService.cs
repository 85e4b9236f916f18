// Client of the device's Redirection SOAP service with its data type; the operations AmtRedirect
// calls.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="RedirectionSoapBinding", Namespace="http://schemas.intel.com/platform/client/Redirection/2004/01")]
public partial class RedirectionService : AmtSoapClient {
    
    public RedirectionService(string hostname) {
        this.Url = "http://" + hostname + "/RedirectionService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Redirection/2004/01/GetIderSessionLog", RequestNamespace="http://schemas.intel.com/platform/client/Redirection/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Redirection/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetIderSessionLog([XmlElement("LogData")] out IderSessionLogEntryType[] LogData) {
        object[] results = this.Invoke("GetIderSessionLog", new object[0]);
        LogData = ((IderSessionLogEntryType[])(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Redirection/2004/01/GetRedirectionListenerState", RequestNamespace="http://schemas.intel.com/platform/client/Redirection/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Redirection/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetRedirectionListenerState(out bool Enabled) {
        object[] results = this.Invoke("GetRedirectionListenerState", new object[0]);
        Enabled = ((bool)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Redirection/2004/01/SetRedirectionListenerState", RequestNamespace="http://schemas.intel.com/platform/client/Redirection/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Redirection/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetRedirectionListenerState(bool Enabled) {
        object[] results = this.Invoke("SetRedirectionListenerState", new object[] {
                    Enabled});
        return ((uint)(results[0]));
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/Redirection/2004/01")]
public partial class IderSessionLogEntryType {
    public uint ConsoleAddress;
    public ushort Port;
    public uint TimeStamp;
}
