// Client of the device's NetworkTime SOAP service; the operations AmtNetworkTime calls.
using System.Xml.Serialization;

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Web.Services.WebServiceBindingAttribute(Name="NetworkTimeSoapBinding", Namespace="http://schemas.intel.com/platform/client/NetworkTime/2004/01")]
public partial class NetworkTimeService : AmtSoapClient {
    
    public NetworkTimeService(string hostname) {
        this.Url = "http://" + hostname + "/NetworkTimeService";
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkTime/2004/01/GetLowAccuracyTimeSynch", RequestNamespace="http://schemas.intel.com/platform/client/NetworkTime/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkTime/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint GetLowAccuracyTimeSynch(out uint Ta0) {
        object[] results = this.Invoke("GetLowAccuracyTimeSynch", new object[0]);
        Ta0 = ((uint)(results[1]));
        return ((uint)(results[0]));
    }
    
    [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.intel.com/platform/client/NetworkTime/2004/01/SetHighAccuracyTimeSynch", RequestNamespace="http://schemas.intel.com/platform/client/NetworkTime/2004/01", ResponseNamespace="http://schemas.intel.com/platform/client/NetworkTime/2004/01", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
    [return: System.Xml.Serialization.XmlElementAttribute("StatusCode")]
    public uint SetHighAccuracyTimeSynch(uint Ta0, uint Tm1, uint Tm2) {
        object[] results = this.Invoke("SetHighAccuracyTimeSynch", new object[] {
                    Ta0,
                    Tm1,
                    Tm2});
        return ((uint)(results[0]));
    }
}
