// Client of the device's Storage SOAP service (third-party data storage); the operations
// AmtStorageWrapper calls.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="StorageSoapBinding", Namespace="http://schemas.intel.com/platform/client/Storage/2004/01")]
public partial class StorageService : AmtSoapClient {
    
    public StorageService(string hostname) {
        this.Url = "http://" + hostname + "/StorageService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Storage/2004/01/RegisterApplication", RequestNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint RegisterApplication([XmlElement(DataType="base64Binary")] byte[] UUID, string VendorName, string ApplicationName, string EnterpriseName, out uint SessionHandle) {
        object[] results = this.Invoke("RegisterApplication", new object[] {
                    UUID,
                    VendorName,
                    ApplicationName,
                    EnterpriseName});
        SessionHandle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Storage/2004/01/UnregisterApplication", RequestNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint UnregisterApplication(uint SessionHandle) {
        object[] results = this.Invoke("UnregisterApplication", new object[] {
                    SessionHandle});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Storage/2004/01/GetCurrentApplicationHandle", RequestNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetCurrentApplicationHandle(uint SessionHandle, out uint ApplicationHandle) {
        object[] results = this.Invoke("GetCurrentApplicationHandle", new object[] {
                    SessionHandle});
        ApplicationHandle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Storage/2004/01/GetRegisteredApplications", RequestNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetRegisteredApplications(uint SessionHandle, uint StartIndex, out uint TotalCount, out uint HandlesCount, [XmlArrayItem("Handle", IsNullable=false)] out uint[] ApplicationHandles) {
        object[] results = this.Invoke("GetRegisteredApplications", new object[] {
                    SessionHandle,
                    StartIndex});
        TotalCount = ((uint)(results[1]));
        HandlesCount = ((uint)(results[2]));
        ApplicationHandles = ((uint[])(results[3]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Storage/2004/01/GetApplicationAttributes", RequestNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetApplicationAttributes(uint SessionHandle, uint Handle, out string VendorName, out string ApplicationName, out string EnterpriseName) {
        object[] results = this.Invoke("GetApplicationAttributes", new object[] {
                    SessionHandle,
                    Handle});
        VendorName = ((string)(results[1]));
        ApplicationName = ((string)(results[2]));
        EnterpriseName = ((string)(results[3]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Storage/2004/01/AllocateBlock", RequestNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint AllocateBlock(uint SessionHandle, uint BlockSize, bool BlockHidden, string BlockName, out uint BlockHandle) {
        object[] results = this.Invoke("AllocateBlock", new object[] {
                    SessionHandle,
                    BlockSize,
                    BlockHidden,
                    BlockName});
        BlockHandle = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Storage/2004/01/DeallocateBlock", RequestNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint DeallocateBlock(uint SessionHandle, uint BlockHandle) {
        object[] results = this.Invoke("DeallocateBlock", new object[] {
                    SessionHandle,
                    BlockHandle});
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Storage/2004/01/GetAllocatedBlocks", RequestNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetAllocatedBlocks(uint SessionHandle, uint BlockOwnerApplication, uint StartIndex, out uint TotalCount, out uint HandlesCount, [XmlArrayItem("Handle", IsNullable=false)] out uint[] BlockHandles) {
        object[] results = this.Invoke("GetAllocatedBlocks", new object[] {
                    SessionHandle,
                    BlockOwnerApplication,
                    StartIndex});
        TotalCount = ((uint)(results[1]));
        HandlesCount = ((uint)(results[2]));
        BlockHandles = ((uint[])(results[3]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Storage/2004/01/GetBlockAttributes", RequestNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetBlockAttributes(uint SessionHandle, uint BlockHandle, out uint BlockSize, out bool BlockHidden, out string BlockName) {
        object[] results = this.Invoke("GetBlockAttributes", new object[] {
                    SessionHandle,
                    BlockHandle});
        BlockSize = ((uint)(results[1]));
        BlockHidden = ((bool)(results[2]));
        BlockName = ((string)(results[3]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Storage/2004/01/ReadBlock", RequestNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint ReadBlock(uint SessionHandle, uint BlockHandle, uint ByteOffset, uint ByteCount, [XmlElement(DataType="base64Binary")] out byte[] Data) {
        object[] results = this.Invoke("ReadBlock", new object[] {
                    SessionHandle,
                    BlockHandle,
                    ByteOffset,
                    ByteCount});
        Data = ((byte[])(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/Storage/2004/01/WriteBlock", RequestNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/Storage/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint WriteBlock(uint SessionHandle, uint BlockHandle, uint ByteOffset, [XmlElement(DataType="base64Binary")] byte[] Data, out uint BytesWritten) {
        object[] results = this.Invoke("WriteBlock", new object[] {
                    SessionHandle,
                    BlockHandle,
                    ByteOffset,
                    Data});
        BytesWritten = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
}
