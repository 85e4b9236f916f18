using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class GetProvisioningPIDResponseType
    {
        /// <remarks/>
        public uint StatusCode;

        /// <remarks/>
        public GetProvisioningPIDResponseTypePID PID;
    }

    /// <remarks/>
    [GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace = "http://schemas.intel.com/platform/client/SecurityAdministration/2004/01")]
    public partial class GetProvisioningPIDResponseTypePID
    {

        private byte[] valueField;

        private byte cryptoProfileField;

        /// <remarks/>
        [XmlTextAttribute(DataType = "base64Binary")]
        public byte[] Value
        {
            get
            {
                return this.valueField;
            }
            set
            {
                this.valueField = value;
            }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public byte CryptoProfile
        {
            get
            {
                return this.cryptoProfileField;
            }
            set
            {
                this.cryptoProfileField = value;
            }
        }
    }
