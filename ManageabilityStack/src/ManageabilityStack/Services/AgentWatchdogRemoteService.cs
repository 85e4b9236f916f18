// Client of the device's AgentWatchdogRemote SOAP service with its data types; the operations
// AmtWatchdogRemote calls.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="AgentWatchdogRemoteSoapBinding", Namespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01")]
public partial class AgentWatchdogRemoteService : AmtSoapClient {
    
    public AgentWatchdogRemoteService(string hostname) {
        this.Url = "http://" + hostname + "/AgentWatchdogRemoteService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01/ConsoleWatchdogCreate", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint ConsoleWatchdogCreate([XmlElement(DataType="base64Binary")] byte[] AgentID, string AgentDescription, ushort AgentHeartbeatTime, ushort AgentStartupTime) {
        object[] results = this.Invoke("ConsoleWatchdogCreate", new object[] {
                    AgentID,
                    AgentDescription,
                    AgentHeartbeatTime,
                    AgentStartupTime});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01/ConsoleWatchdogDelete", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint ConsoleWatchdogDelete([XmlElement(DataType="base64Binary")] byte[] AgentID) {
        object[] results = this.Invoke("ConsoleWatchdogDelete", new object[] {
                    AgentID});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01/ConsoleWatchdogEnumerate", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint ConsoleWatchdogEnumerate([XmlElement("ConsoleWatchdogEntries")] out ConsoleWatchdogEntryType[] ConsoleWatchdogEntries) {
        object[] results = this.Invoke("ConsoleWatchdogEnumerate", new object[0]);
        ConsoleWatchdogEntries = ((ConsoleWatchdogEntryType[])(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01/ConsoleWatchdogSetActions", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint ConsoleWatchdogSetActions([XmlElement(DataType="base64Binary")] byte[] AgentID, [XmlElement("ConsoleWatchdogActions")] ConsoleWatchdogActionType[] ConsoleWatchdogActions) {
        object[] results = this.Invoke("ConsoleWatchdogSetActions", new object[] {
                    AgentID,
                    ConsoleWatchdogActions});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01/ConsoleWatchdogGetActions", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint ConsoleWatchdogGetActions([XmlElement(DataType="base64Binary")] byte[] AgentID, [XmlElement("ConsoleWatchdogActions")] out ConsoleWatchdogActionType[] ConsoleWatchdogActions) {
        object[] results = this.Invoke("ConsoleWatchdogGetActions", new object[] {
                    AgentID});
        ConsoleWatchdogActions = ((ConsoleWatchdogActionType[])(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01/ConsoleWatchdogSetCbPolicy", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint ConsoleWatchdogSetCbPolicy([XmlElement("HwPolicies")] CircuitBreakerWGHardwarePolicyType[] HwPolicies) {
        object[] results = this.Invoke("ConsoleWatchdogSetCbPolicy", new object[] {
                    HwPolicies});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01/ConsoleWatchdogGetCbPolicy", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint ConsoleWatchdogGetCbPolicy([XmlElement("HwPolicies")] out CircuitBreakerWGHardwarePolicyType[] HwPolicies) {
        object[] results = this.Invoke("ConsoleWatchdogGetCbPolicy", new object[0]);
        HwPolicies = ((CircuitBreakerWGHardwarePolicyType[])(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01/ConsoleWatchdogQueryCapabilities", RequestNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint ConsoleWatchdogQueryCapabilities(out AgentPresenceCapabilitiesType Capabilities) {
        object[] results = this.Invoke("ConsoleWatchdogQueryCapabilities", new object[0]);
        Capabilities = ((AgentPresenceCapabilitiesType)(results[1]));
        return ((uint)(results[0]));
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01")]
public partial class ConsoleWatchdogEntryType {
    [XmlElement(DataType="base64Binary")] public byte[] AgentID;
    public string AgentDescription;
    public ushort AgentHeartbeatTime;
    public ushort AgentStartupTime;
    public uint NumActions;
    public byte State;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01")]
public partial class ConsoleWatchdogActionType {
    public byte OldState;
    public byte NewState;
    public bool ActionEventOnTransition;
    public uint ActionCb;
    [XmlIgnore] public bool ActionCbSpecified;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01")]
public partial class CircuitBreakerWGHardwarePolicyType {
    public uint HardwareID;
    public uint PolicyCreationHandle;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/AgentWatchdogRemote/2004/01")]
public partial class AgentPresenceCapabilitiesType {
    public uint MaxTotalAgents;
    public uint MaxTotalActions;
    public uint MinGuaranteedActionListSize;
}
