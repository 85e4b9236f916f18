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
    public partial class ProvisioningAuditRecordType
    {

        private uint healthStatusField;

        private System.DateTime timestampField;

        private uint provisionedCryptoProfileField;

        private uint lastRemoteIPField;

        private byte cryptoProfilesSupportedField;

        private byte forbiddenCryptoProfilesField;

        private bool digestRetriesSentField;

        private byte provisioningModeField;

        private bool sMBussSupportField;

        private bool wirelessSupportField;

        private bool tLSsupportField;

        private bool kerberosSupportField;

        private bool dIGESTsupportField;

        private bool nTLMsupportField;

        private bool signDisabledField;

        private byte networkModeField;

        private bool digestSupportField;

        private bool fIPSOnlySupportField;

        private bool fWUpdates;

        private bool fIPSOnly;

        private bool environmentDetectionEnabledField;

        /// <remarks/>
        public uint healthStatus
        {
            get
            {
                return this.healthStatusField;
            }
            set
            {
                this.healthStatusField = value;
            }
        }

        /// <remarks/>
        public System.DateTime timestamp
        {
            get
            {
                return this.timestampField;
            }
            set
            {
                this.timestampField = value;
            }
        }

        /// <remarks/>
        public uint provisionedCryptoProfile
        {
            get
            {
                return this.provisionedCryptoProfileField;
            }
            set
            {
                this.provisionedCryptoProfileField = value;
            }
        }

        /// <remarks/>
        public uint lastRemoteIP
        {
            get
            {
                return this.lastRemoteIPField;
            }
            set
            {
                this.lastRemoteIPField = value;
            }
        }

        /// <remarks/>
        public byte cryptoProfilesSupported
        {
            get
            {
                return this.cryptoProfilesSupportedField;
            }
            set
            {
                this.cryptoProfilesSupportedField = value;
            }
        }

        /// <remarks/>
        public byte forbiddenCryptoProfiles
        {
            get
            {
                return this.forbiddenCryptoProfilesField;
            }
            set
            {
                this.forbiddenCryptoProfilesField = value;
            }
        }

        /// <remarks/>
        public bool digestRetriesSent
        {
            get
            {
                return this.digestRetriesSentField;
            }
            set
            {
                this.digestRetriesSentField = value;
            }
        }

        /// <remarks/>
        public byte provisioningMode
        {
            get
            {
                return this.provisioningModeField;
            }
            set
            {
                this.provisioningModeField = value;
            }
        }

        /// <remarks/>
        public bool SMBussSupport
        {
            get
            {
                return this.sMBussSupportField;
            }
            set
            {
                this.sMBussSupportField = value;
            }
        }

        /// <remarks/>
        public bool WirelessSupport
        {
            get
            {
                return this.wirelessSupportField;
            }
            set
            {
                this.wirelessSupportField = value;
            }
        }

        /// <remarks/>
        public bool TLSsupport
        {
            get
            {
                return this.tLSsupportField;
            }
            set
            {
                this.tLSsupportField = value;
            }
        }

        /// <remarks/>
        public bool KerberosSupport
        {
            get
            {
                return this.kerberosSupportField;
            }
            set
            {
                this.kerberosSupportField = value;
            }
        }

        /// <remarks/>
        public bool DIGESTsupport
        {
            get
            {
                return this.dIGESTsupportField;
            }
            set
            {
                this.dIGESTsupportField = value;
            }
        }

        /// <remarks/>
        public bool NTLMsupport
        {
            get
            {
                return this.nTLMsupportField;
            }
            set
            {
                this.nTLMsupportField = value;
            }
        }

        /// <remarks/>
        public bool SignDisabled
        {
            get
            {
                return this.signDisabledField;
            }
            set
            {
                this.signDisabledField = value;
            }
        }

        /// <remarks/>
        public byte NetworkMode
        {
            get
            {
                return this.networkModeField;
            }
            set
            {
                this.networkModeField = value;
            }
        }

        /// <remarks/>
        public bool DigestSupport
        {
            get
            {
                return this.digestSupportField;
            }
            set
            {
                this.digestSupportField = value;
            }
        }

        /// <remarks/>
        public bool FIPSOnlySupport
        {
            get
            {
                return this.fIPSOnlySupportField;
            }
            set
            {
                this.fIPSOnlySupportField = value;
            }
        }

        /// <remarks/>
        public bool FWUpdates
        {
            get
            {
                return this.fWUpdates;
            }
            set
            {
                this.fWUpdates = value;
            }
        }

        /// <remarks/>
        public bool FIPSOnly
        {
            get
            {
                return this.fIPSOnly;
            }
            set
            {
                this.fIPSOnly = value;
            }
        }

        /// <remarks/>
        public bool EnvironmentDetectionEnabled
        {
            get
            {
                return this.environmentDetectionEnabledField;
            }
            set
            {
                this.environmentDetectionEnabledField = value;
            }
        }
    }
