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
    public partial class HTTPAuthOptionType
    {

        private bool kerberosField;

        private bool nTLMField;

        private bool digestField;

        private bool clientCertificateField;

        private bool allowAnonymousField;

        private bool authDisabledField;

        /// <remarks/>
        public bool Kerberos
        {
            get
            {
                return this.kerberosField;
            }
            set
            {
                this.kerberosField = value;
            }
        }

        /// <remarks/>
        public bool NTLM
        {
            get
            {
                return this.nTLMField;
            }
            set
            {
                this.nTLMField = value;
            }
        }

        /// <remarks/>
        public bool Digest
        {
            get
            {
                return this.digestField;
            }
            set
            {
                this.digestField = value;
            }
        }

        /// <remarks/>
        public bool ClientCertificate
        {
            get
            {
                return this.clientCertificateField;
            }
            set
            {
                this.clientCertificateField = value;
            }
        }

        /// <remarks/>
        public bool AllowAnonymous
        {
            get
            {
                return this.allowAnonymousField;
            }
            set
            {
                this.allowAnonymousField = value;
            }
        }

        /// <remarks/>
        public bool AuthDisabled
        {
            get
            {
                return this.authDisabledField;
            }
            set
            {
                this.authDisabledField = value;
            }
        }
    }
