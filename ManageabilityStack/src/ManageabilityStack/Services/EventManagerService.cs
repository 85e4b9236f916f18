// Client of the device's EventManager SOAP service with its data type; the operations AmtEventLog
// calls.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="EventManagerSoapBinding", Namespace="http://schemas.intel.com/platform/client/EventManager/2004/01")]
public partial class EventManagerService : AmtSoapClient {
    
    public EventManagerService(string hostname) {
        this.Url = "http://" + hostname + "/EventManagerService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/ReadEventLogRecords", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint ReadEventLogRecords(uint StartIndex, out uint RemainingEntries, [XmlElement("EventRecords")] out EventLogRecordType[] EventRecords) {
        object[] results = this.Invoke("ReadEventLogRecords", new object[] {
                    StartIndex});
        RemainingEntries = ((uint)(results[1]));
        EventRecords = ((EventLogRecordType[])(results[2]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/EventManager/2004/01/ClearEventLog", RequestNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/EventManager/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint ClearEventLog() {
        object[] results = this.Invoke("ClearEventLog", new object[0]);
        return ((uint)(results[0]));
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/EventManager/2004/01")]
public partial class EventLogRecordType {
    public uint TimeStamp;
    public byte DeviceAddress;
    public byte EventSensorType;
    public byte EventType;
    public byte EventOffset;
    public byte EventSourceType;
    public byte EventSeverity;
    public byte SensorNumber;
    public byte Entity;
    public byte EntityInstance;
    [XmlElement(DataType="base64Binary")] public byte[] EventData;
}
