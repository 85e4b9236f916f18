// Client of the device's HardwareAsset SOAP service with its data type; the operation
// AmtAssetManager calls.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="HardwareAssetSoapBinding", Namespace="http://schemas.intel.com/platform/client/HardwareAsset/2004/01")]
public partial class HardwareAssetService : AmtSoapClient {
    
    public HardwareAssetService(string hostname) {
        this.Url = "http://" + hostname + "/HardwareAssetService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/HardwareAsset/2004/01/GetAssetData", RequestNamespace="http://schemas.intel.com/platform/client/HardwareAsset/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/HardwareAsset/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetAssetData(uint AssetType, out uint Count, [XmlElement("AssetData")] out AssetDataType[] AssetData) {
        object[] results = this.Invoke("GetAssetData", new object[] {
                    AssetType});
        Count = ((uint)(results[1]));
        AssetData = ((AssetDataType[])(results[2]));
        return ((uint)(results[0]));
    }
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/HardwareAsset/2004/01")]
public partial class AssetDataType {
    public uint AssetSize;
    [XmlElement(DataType="base64Binary")] public byte[] AssetData;
}
