// Client of the device's RemoteControl SOAP service with its data types; the operations
// AmtRemoteControl calls.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="RemoteControlSoapBinding", Namespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01")]
public partial class RemoteControlService : AmtSoapClient {
    
    public RemoteControlService(string hostname) {
        this.Url = "http://" + hostname + "/RemoteControlService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteControl/2004/01/RemoteControl", RequestNamespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint RemoteControl(byte Command, uint IanaOemNumber, byte SpecialCommand, [XmlIgnore] bool SpecialCommandSpecified, ushort SpecialCommandParameter, [XmlIgnore] bool SpecialCommandParameterSpecified, ushort BootOptions, [XmlIgnore] bool BootOptionsSpecified, ushort OEMparameters, [XmlIgnore] bool OEMparametersSpecified) {
        object[] results = this.Invoke("RemoteControl", new object[] {
                    Command,
                    IanaOemNumber,
                    SpecialCommand,
                    SpecialCommandSpecified,
                    SpecialCommandParameter,
                    SpecialCommandParameterSpecified,
                    BootOptions,
                    BootOptionsSpecified,
                    OEMparameters,
                    OEMparametersSpecified});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteControl/2004/01/GetRemoteControlCapabilities", RequestNamespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetRemoteControlCapabilities(out uint IanaOemNumber, out uint OemDefinedCapabilities, out ushort SpecialCommandsSupported, out byte SystemCapabilitiesSupported, out uint SystemFirmwareCapabilities) {
        object[] results = this.Invoke("GetRemoteControlCapabilities", new object[0]);
        IanaOemNumber = ((uint)(results[1]));
        OemDefinedCapabilities = ((uint)(results[2]));
        SpecialCommandsSupported = ((ushort)(results[3]));
        SystemCapabilitiesSupported = ((byte)(results[4]));
        SystemFirmwareCapabilities = ((uint)(results[5]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteControl/2004/01/GetSystemPowerState", RequestNamespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetSystemPowerState(out uint SystemPowerState) {
        object[] results = this.Invoke("GetSystemPowerState", new object[0]);
        SystemPowerState = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteControl/2004/01/GetAlarmWakeUp", RequestNamespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetAlarmWakeUp(out uint AlarmState, out DateTimeType NextAlarmTime, out DateTimeType AlarmInterval) {
        object[] results = this.Invoke("GetAlarmWakeUp", new object[0]);
        AlarmState = ((uint)(results[1]));
        NextAlarmTime = ((DateTimeType)(results[2]));
        AlarmInterval = ((DateTimeType)(results[3]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/RemoteControl/2004/01/SetAlarmWakeUp", RequestNamespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetAlarmWakeUp(uint Command, DateTimeType StartTime, DateTimeType AlarmInterval) {
        object[] results = this.Invoke("SetAlarmWakeUp", new object[] {
                    Command,
                    StartTime,
                    AlarmInterval});
        return ((uint)(results[0]));
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01")]
public partial class DateTimeType {
    public DateStructType Date;
    public TimeStructType Time;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01")]
public partial class DateStructType {
    public ushort Years;
    public ushort Months;
    public ushort Days;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/RemoteControl/2004/01")]
public partial class TimeStructType {
    public ushort Hours;
    public ushort Minutes;
    public ushort Seconds;
}
