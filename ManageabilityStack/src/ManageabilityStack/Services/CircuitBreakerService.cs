// Client of the device's CircuitBreaker (system defense) SOAP service with its data types, in the
// generated style of the present clients; the operations AmtCircuitBreaker calls.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="CircuitBreakerSoapBinding", Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerService : AmtSoapClient {
    
    public CircuitBreakerService(string hostname) {
        this.Url = "http://" + hostname + "/CircuitBreakerService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/CbQueryCapabilities", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CbQueryCapabilities(out uint MaxSupportedPolicies, out uint MaxSupportedFilters, [XmlElement("Capabilities")] out CircuitBreakerCapabilitiesType[] Capabilities) {
        object[] results = this.Invoke("CbQueryCapabilities", new object[0]);
        MaxSupportedPolicies = ((uint)(results[1]));
        MaxSupportedFilters = ((uint)(results[2]));
        Capabilities = ((CircuitBreakerCapabilitiesType[])(results[3]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/CbPolicyCreate", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CbPolicyCreate(CircuitBreakerPolicyType Policy, out uint PolicyCreationHandle) {
        object[] results = this.Invoke("CbPolicyCreate", new object[] {
                    Policy});
        PolicyCreationHandle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/CbPolicyDelete", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CbPolicyDelete(uint PolicyCreationHandle) {
        object[] results = this.Invoke("CbPolicyDelete", new object[] {
                    PolicyCreationHandle});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/CbPolicyEnumerate", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CbPolicyEnumerate([XmlElement("Policies")] out CircuitBreakerPolicyInfoType[] Policies) {
        object[] results = this.Invoke("CbPolicyEnumerate", new object[0]);
        Policies = ((CircuitBreakerPolicyInfoType[])(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/CbPolicyEnable", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CbPolicyEnable([XmlElement("EnablePolicies")] CircuitBreakerHardwarePolicyType[] EnablePolicies, [XmlElement("ActivePolicies")] out CircuitBreakerHardwarePolicyType[] ActivePolicies) {
        object[] results = this.Invoke("CbPolicyEnable", new object[] {
                    EnablePolicies});
        ActivePolicies = ((CircuitBreakerHardwarePolicyType[])(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/CbPolicyDisable", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CbPolicyDisable(uint HardwareID, [XmlIgnore] bool HardwareIDSpecified) {
        object[] results = this.Invoke("CbPolicyDisable", new object[] {
                    HardwareID,
                    HardwareIDSpecified});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/CbPolicyGetEnabled", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CbPolicyGetEnabled(uint HardwareID, [XmlIgnore] bool HardwareIDSpecified, [XmlElement("HwPolicies")] out CircuitBreakerHardwarePolicyType[] HwPolicies) {
        object[] results = this.Invoke("CbPolicyGetEnabled", new object[] {
                    HardwareID,
                    HardwareIDSpecified});
        HwPolicies = ((CircuitBreakerHardwarePolicyType[])(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/CbPolicyGetActiveStatistics", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CbPolicyGetActiveStatistics(uint HardwareID, bool ResetStatisticsOnRead, out uint PolicyCreationHandle, out uint ActivationTime, out uint LastResetTime, [XmlElement("Statistics")] out CircuitBreakerFilterStatisticsType[] Statistics) {
        object[] results = this.Invoke("CbPolicyGetActiveStatistics", new object[] {
                    HardwareID,
                    ResetStatisticsOnRead});
        PolicyCreationHandle = ((uint)(results[1]));
        ActivationTime = ((uint)(results[2]));
        LastResetTime = ((uint)(results[3]));
        Statistics = ((CircuitBreakerFilterStatisticsType[])(results[4]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/CbFilterCreate", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CbFilterCreate(CircuitBreakerFilterType Filter, out uint FilterCreationHandle) {
        object[] results = this.Invoke("CbFilterCreate", new object[] {
                    Filter});
        FilterCreationHandle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/CbFilterDelete", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CbFilterDelete(uint FilterCreationHandle) {
        object[] results = this.Invoke("CbFilterDelete", new object[] {
                    FilterCreationHandle});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/CbFilterEnumerate", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint CbFilterEnumerate([XmlElement("Filters")] out CircuitBreakerFilterInfoType[] Filters) {
        object[] results = this.Invoke("CbFilterEnumerate", new object[0]);
        Filters = ((CircuitBreakerFilterInfoType[])(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/SetHcbOptions", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetHcbOptions(uint InterfaceHandle, HcbOptionsType HcbOptions) {
        object[] results = this.Invoke("SetHcbOptions", new object[] {
                    InterfaceHandle,
                    HcbOptions});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/GetHcbOptions", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetHcbOptions(uint InterfaceHandle, out HcbOptionsType HcbOptions) {
        object[] results = this.Invoke("GetHcbOptions", new object[] {
                    InterfaceHandle});
        HcbOptions = ((HcbOptionsType)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/ClearHcbState", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint ClearHcbState(uint InterfaceHandle) {
        object[] results = this.Invoke("ClearHcbState", new object[] {
                    InterfaceHandle});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/CircuitBreaker/2004/01/GetHcbState", RequestNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetHcbState(uint InterfaceHandle, out ushort HcbState, out bool BlockedAll, out uint TimeStamp, [XmlIgnore] out bool TimeStampSpecified, out ushort HcbTriggerReason, [XmlIgnore] out bool HcbTriggerReasonSpecified, out BlockedPortInfoType BlockedPortInfo, out uint EnabledCbPolicy, [XmlIgnore] out bool EnabledCbPolicySpecified) {
        object[] results = this.Invoke("GetHcbState", new object[] {
                    InterfaceHandle});
        HcbState = ((ushort)(results[1]));
        BlockedAll = ((bool)(results[2]));
        TimeStamp = ((uint)(results[3]));
        TimeStampSpecified = ((bool)(results[4]));
        HcbTriggerReason = ((ushort)(results[5]));
        HcbTriggerReasonSpecified = ((bool)(results[6]));
        BlockedPortInfo = ((BlockedPortInfoType)(results[7]));
        EnabledCbPolicy = ((uint)(results[8]));
        EnabledCbPolicySpecified = ((bool)(results[9]));
        return ((uint)(results[0]));
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerCapabilitiesType {
    public string HardwareDescription;
    public uint HardwareID;
    public uint IPv4_MaxRxFilters;
    public uint IPv4_MaxTxFilters;
    public uint IPv4_MaxRxCounters;
    public uint IPv4_MaxTxCounters;
    public bool IPv4_AntiSpoofingCapable;
    public uint IPv6_MaxRxFilters;
    public uint IPv6_MaxTxFilters;
    public uint IPv6_MaxRxCounters;
    public uint IPv6_MaxTxCounters;
    public bool IPv6_AntiSpoofingCapable;
    public uint IPv6_To_IPv4_Ratio;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerPolicyInfoType {
    public CircuitBreakerPolicyType Policy;
    public uint PolicyCreationHandle;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerPolicyType {
    public string PolicyName;
    public ushort PolicyPrecedence;
    public CircuitBreakerAntiSpoofingFilterType AntiSpoofingFilter;
    [XmlElement("FilterCreationHandles")] public uint[] FilterCreationHandles;
    public CircuitBreakerDefaultFilterType DefaultTXFilter;
    public CircuitBreakerDefaultFilterType DefaultRXFilter;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
[System.Xml.Serialization.XmlIncludeAttribute(typeof(CircuitBreakerDefaultFilterType))]
public partial class CircuitBreakerAntiSpoofingFilterType {
    public bool ActionEventOnMatch;
    public bool ActionCount;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerDefaultFilterType : CircuitBreakerAntiSpoofingFilterType {
    public bool ActionDrop;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerHardwarePolicyType {
    public uint HardwareID;
    public uint PolicyCreationHandle;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerFilterStatisticsType {
    public uint FilterCreationHandle;
    public uint ReadCount;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerFilterInfoType {
    public CircuitBreakerFilterType Filter;
    public uint FilterCreationHandle;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerFilterType {
    public string FilterName;
    public ushort FilterDirection;
    public ushort FilterProfile;
    public uint FilterProfileData;
    [XmlIgnore] public bool FilterProfileDataSpecified;
    public CircuitBreakerPacketType FilterPacket;
    public bool ActionEventOnMatch;
}

// Values of the FilterDirection and IPAddressDirection fields.
public static class EnterpriseNetworkTrafficDirection {
    public const ushort TX = 0;
    public const ushort RX = 1;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerPacketType {
    [XmlElement("PacketTCP", typeof(CircuitBreakerPacketTCPType))]
    [XmlElement("PacketUDP", typeof(CircuitBreakerPacketUDPType))]
    [XmlElement("PacketIP", typeof(CircuitBreakerPacketIPType))]
    [XmlElement("PacketETH", typeof(CircuitBreakerPacketETHType))]
    public object Item;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerPacketETHType {
    public ushort EthernetFrameType;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerPacketIPType {
    public CircuitBreakerIPPacketType IPPacket;
    public byte NextProtocol;
    [XmlIgnore] public bool NextProtocolSpecified;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerPacketTCPType {
    public CircuitBreakerIPPacketType IPPacket;
    public CircuitBreakerIPLayeredPortType IPLayeredPort;
    public CircuitBreakerIPLayeredTCPFlagsType TCPFlags;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerPacketUDPType {
    public CircuitBreakerIPPacketType IPPacket;
    public CircuitBreakerIPLayeredPortType IPLayeredPort;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerIPPacketType {
    [XmlElement("IPv4", typeof(CircuitBreakerIPv4Type))]
    [XmlElement("IPv6", typeof(CircuitBreakerIPv6Type))]
    public object Item;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerIPv4Type {
    public CircuitBreakerIPv4AddressAndMaskType IPv4Desc;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerIPv6Type {
    public CircuitBreakerIPv6AddressAndMaskType IPv6Desc;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerIPv4AddressAndMaskType {
    public ushort IPAddressDirection;
    public string Address;
    public string AddressMask;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerIPv6AddressAndMaskType {
    public ushort IPAddressDirection;
    public string Address;
    public string AddressMask;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerIPLayeredPortType {
    [XmlElement("IPLayeredPortSimple", typeof(CircuitBreakerIPLayeredPortSimpleType))]
    [XmlElement("IPLayeredPortRangeSource", typeof(CircuitBreakerIPLayeredPortRangeType))]
    [XmlElement("IPLayeredPortRangeDestination", typeof(CircuitBreakerIPLayeredPortRangeType))]
    [XmlChoiceIdentifier("ItemElementName")]
    public object Item;
    [XmlIgnore] public ItemChoiceType ItemElementName;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public enum ItemChoiceType {
    IPLayeredPortSimple,
    IPLayeredPortRangeSource,
    IPLayeredPortRangeDestination,
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerIPLayeredPortSimpleType {
    public ushort SourcePort;
    public ushort DestinationPort;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerIPLayeredPortRangeType {
    public ushort PortMin;
    public ushort PortMax;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class CircuitBreakerIPLayeredTCPFlagsType {
    public bool TCP_FLAG_FIN;
    [XmlIgnore] public bool TCP_FLAG_FINSpecified;
    public bool TCP_FLAG_SYN;
    [XmlIgnore] public bool TCP_FLAG_SYNSpecified;
    public bool TCP_FLAG_RST;
    [XmlIgnore] public bool TCP_FLAG_RSTSpecified;
    public bool TCP_FLAG_PUSH;
    [XmlIgnore] public bool TCP_FLAG_PUSHSpecified;
    public bool TCP_FLAG_ACK;
    [XmlIgnore] public bool TCP_FLAG_ACKSpecified;
    public bool TCP_FLAG_URG;
    [XmlIgnore] public bool TCP_FLAG_URGSpecified;
    public bool TCP_FLAG_ECNE;
    [XmlIgnore] public bool TCP_FLAG_ECNESpecified;
    public bool TCP_FLAG_CWR;
    [XmlIgnore] public bool TCP_FLAG_CWRSpecified;
    public bool TCP_FLAG_NS;
    [XmlIgnore] public bool TCP_FLAG_NSSpecified;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class HcbOptionsType {
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/CircuitBreaker/2004/01")]
public partial class BlockedPortInfoType {
}
