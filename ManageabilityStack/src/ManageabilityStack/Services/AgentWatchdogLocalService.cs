// Client of the device's AgentWatchdogLocal SOAP service; the operations AmtWatchdogLocal calls.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="AgentWatchdogLocalSoapBinding", Namespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01")]
public partial class AgentWatchdogLocalService : AmtSoapClient {
    
    public AgentWatchdogLocalService(string hostname) {
        this.Url = "http://" + hostname + "/AgentWatchdogLocalService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01/AgentWatchdogRegister", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint AgentWatchdogRegister([XmlElement(DataType="base64Binary")] byte[] AgentID, out uint SessionSequenceNumber, out ushort AgentHeartbeatTime) {
        object[] results = this.Invoke("AgentWatchdogRegister", new object[] {
                    AgentID});
        SessionSequenceNumber = ((uint)(results[1]));
        AgentHeartbeatTime = ((ushort)(results[2]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01/AgentWatchdogHeartbeat", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint AgentWatchdogHeartbeat([XmlElement(DataType="base64Binary")] byte[] AgentID, uint SessionSequenceNumber) {
        object[] results = this.Invoke("AgentWatchdogHeartbeat", new object[] {
                    AgentID,
                    SessionSequenceNumber});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01/AgentWatchdogShutdown", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogLocal/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint AgentWatchdogShutdown([XmlElement(DataType="base64Binary")] byte[] AgentID, uint SessionSequenceNumber) {
        object[] results = this.Invoke("AgentWatchdogShutdown", new object[] {
                    AgentID,
                    SessionSequenceNumber});
        return ((uint)(results[0]));
    }
}
