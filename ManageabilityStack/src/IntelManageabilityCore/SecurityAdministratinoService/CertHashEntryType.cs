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
    public partial class CertHashEntryType
    {

        /// <remarks/>
        public string Name;

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool BaselineCertificate;

        [XmlElement("BaselineCertificate")]
        public string BaselineCertificateString
        {
            get { return BaselineCertificate ? "TRUE" : "FALSE"; }
            set { BaselineCertificate = !string.Equals(value, "FALSE"); }
        }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool IsActive;

        [XmlElement("IsActive")]
        public string IsActiveString
        {
            get { return IsActive ? "TRUE" : "FALSE"; }
            set { IsActive = !string.Equals(value, "FALSE"); }
        }

        /// <remarks/>
        [XmlAttributeAttribute()]
        public string Algorithm;

        /// <remarks/>
        [XmlElementAttribute(IsNullable = true)]
        public string Metadata;

        /// <remarks/>
        [XmlElementAttribute()]
        public int ControlFlags;

        /// <remarks/>
        [XmlElementAttribute()]
        public int Failures;
    }
