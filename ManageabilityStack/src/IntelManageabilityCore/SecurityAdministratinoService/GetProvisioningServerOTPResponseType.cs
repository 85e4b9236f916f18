using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class GetProvisioningServerOTPResponseType {
        /// <remarks/>
        public uint RC;
        
        /// <remarks/>
        [XmlElementAttribute(DataType="base64Binary")]
        public byte[] OTP;
    }
