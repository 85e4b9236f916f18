/*
 * Wraps the IPS_HostBasedSetupService CIM class. Its readable properties (AllowedControlModes,
 * CertChainStatus, ConfigurationNonce, CurrentControlMode) are held as named string fields. Each
 * of its five methods builds a private _INPUT object, fills only the arguments the caller
 * supplied, and passes it with a matching _OUTPUT object to the inherited Invoke under the
 * method's name. Numbers are written in invariant culture, byte arrays as Base64 and booleans as
 * lowercase text, so field text always has one fixed form. The UInt32 from Invoke is returned
 * unchanged, and the output object is not read.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml.Serialization;

using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim.Common;
using Intel.Manageability.Cim.Untyped;
using Intel.Manageability.Cim.Typed;

namespace Intel.Manageability.Cim.Typed
{
    [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostBasedSetupService"), XmlType(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostBasedSetupService")]
	
	public class IPS_HostBasedSetupService : CIM_SecurityService
    {
        /// <summary>
        /// Collects the arguments for Setup. Every property has only a setter, so the object is
        /// written once by Setup and then handed to Invoke; nothing here reads a value back.
        /// </summary>
        [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostBasedSetupService"), XmlType(AnonymousType = true)]
        private class Setup_INPUT : CimParams
        {
            /// <summary>
            /// Setup passes the owning instance's XmlNamespace here, so the parameters are tied to
            /// the IPS_HostBasedSetupService namespace and not to a fixed string.
            /// </summary>
            public Setup_INPUT(string ns)
                : base(ns)
            {
            }
            
			
            [CimField(false, true)]
			public virtual UInt16 NetAdminPassEncryptionType
            {
               set
                {
					// Invariant culture keeps the text independent of the thread's current
					// culture; for example, an encryption type of 2 is stored as "2".
					SetOrAddField("NetAdminPassEncryptionType", value.ToString(CultureInfo.InvariantCulture));
                }
            }
            
			
            [CimField(false, true)]
			public virtual string NetworkAdminPassword
            {
               set
                {
					// The password is stored exactly as given, with no encoding or hashing here.
					// Setup only calls this setter when its argument is non-null.
					SetOrAddField("NetworkAdminPassword", value);
                }
            }
            
			
            [CimField(false, false)]
			public virtual Byte[] McNonce
            {
               set
                {
					// A nonce of bytes {1, 2, 3} is stored as "AQID". Convert.ToBase64String
					// throws ArgumentNullException on null, which Setup avoids by skipping null
					// arguments before setting.
					SetOrAddField("McNonce", Convert.ToBase64String(value));
                }
            }
            
			
            [CimField(false, false)]
			public virtual Byte[] Certificate
            {
               set
                {
					// Encoded as Base64 like McNonce. Of the input classes in this type, only
					// Setup's carries a Certificate.
					SetOrAddField("Certificate", Convert.ToBase64String(value));
                }
            }
            
			
            [CimField(false, false)]
			public virtual UInt16 SigningAlgorithm
            {
               set
                {
					// Stored as invariant decimal text, like NetAdminPassEncryptionType, so 1
					// becomes "1".
					SetOrAddField("SigningAlgorithm", value.ToString(CultureInfo.InvariantCulture));
                }
            }
            
			
            [CimField(false, false)]
			public virtual Byte[] DigitalSignature
            {
               set
                {
					SetOrAddField("DigitalSignature", Convert.ToBase64String(value));
                }
            }
            
        } 

        [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostBasedSetupService"), XmlType(AnonymousType = true)]
        private class Setup_OUTPUT : CimParams
        {
            // override for xml serializer to function
            public Setup_OUTPUT() : base ("") {}
            
			
        } 
        // End of method Setup

        [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostBasedSetupService"), XmlType(AnonymousType = true)]
        private class AddNextCertInChain_INPUT : CimParams
        {
            /// <summary>
            /// The namespace comes from AddNextCertInChain, which passes the instance's
            /// XmlNamespace.
            /// </summary>
            public AddNextCertInChain_INPUT(string ns)
                : base(ns)
            {
            }
            
			
            [CimField(false, true)]
			public virtual Byte[] NextCertificate
            {
               set
                {
					// One certificate is sent per call as Base64, so a chain of three certificates
					// needs three AddNextCertInChain calls.
					SetOrAddField("NextCertificate", Convert.ToBase64String(value));
                }
            }
            
			
            [CimField(false, false)]
			public virtual Boolean IsLeafCertificate
            {
               set
                {
					// Boolean.ToString gives "True" or "False", and lowering it stores "true" or
					// "false". Boolean.Parse, used by typed getters such as DHCPEnabled, accepts
					// this form back.
					SetOrAddField("IsLeafCertificate", value.ToString().ToLower(CultureInfo.InvariantCulture));
                }
            }
            
			
            [CimField(false, false)]
			public virtual Boolean IsRootCertificate
            {
               set
                {
					SetOrAddField("IsRootCertificate", value.ToString().ToLower(CultureInfo.InvariantCulture));
                }
            }
            
        } 

        [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostBasedSetupService"), XmlType(AnonymousType = true)]
        private class AddNextCertInChain_OUTPUT : CimParams
        {
            // override for xml serializer to function
            public AddNextCertInChain_OUTPUT() : base ("") {}
            
			
        } 
        // End of method AddNextCertInChain

        [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostBasedSetupService"), XmlType(AnonymousType = true)]
        private class AdminSetup_INPUT : CimParams
        {
            /// <summary>
            /// Takes the same parameters as Setup_INPUT except Certificate, with identical
            /// encodings: invariant decimal for the UInt16 values, Base64 for the byte arrays, and
            /// the password as given.
            /// </summary>
            public AdminSetup_INPUT(string ns)
                : base(ns)
            {
            }
            
			
            [CimField(false, true)]
			public virtual UInt16 NetAdminPassEncryptionType
            {
               set
                {
					SetOrAddField("NetAdminPassEncryptionType", value.ToString(CultureInfo.InvariantCulture));
                }
            }
            
			
            [CimField(false, true)]
			public virtual string NetworkAdminPassword
            {
               set
                {
					SetOrAddField("NetworkAdminPassword", value);
                }
            }
            
			
            [CimField(false, false)]
			public virtual Byte[] McNonce
            {
               set
                {
					SetOrAddField("McNonce", Convert.ToBase64String(value));
                }
            }
            
			
            [CimField(false, false)]
			public virtual UInt16 SigningAlgorithm
            {
               set
                {
					SetOrAddField("SigningAlgorithm", value.ToString(CultureInfo.InvariantCulture));
                }
            }
            
			
            [CimField(false, false)]
			public virtual Byte[] DigitalSignature
            {
               set
                {
					SetOrAddField("DigitalSignature", Convert.ToBase64String(value));
                }
            }
            
        } 

        [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostBasedSetupService"), XmlType(AnonymousType = true)]
        private class AdminSetup_OUTPUT : CimParams
        {
            // override for xml serializer to function
            public AdminSetup_OUTPUT() : base ("") {}
            
			
        } 
        // End of method AdminSetup

        [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostBasedSetupService"), XmlType(AnonymousType = true)]
        private class UpgradeClientToAdmin_INPUT : CimParams
        {
            /// <summary>
            /// Carries only the nonce, signing algorithm and signature. There are no password or
            /// encryption-type fields, unlike Setup_INPUT and AdminSetup_INPUT.
            /// </summary>
            public UpgradeClientToAdmin_INPUT(string ns)
                : base(ns)
            {
            }
            
			
            [CimField(false, false)]
			public virtual Byte[] McNonce
            {
               set
                {
					SetOrAddField("McNonce", Convert.ToBase64String(value));
                }
            }
            
			
            [CimField(false, false)]
			public virtual UInt16 SigningAlgorithm
            {
               set
                {
					SetOrAddField("SigningAlgorithm", value.ToString(CultureInfo.InvariantCulture));
                }
            }
            
			
            [CimField(false, false)]
			public virtual Byte[] DigitalSignature
            {
               set
                {
					SetOrAddField("DigitalSignature", Convert.ToBase64String(value));
                }
            }
            
        } 

        [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostBasedSetupService"), XmlType(AnonymousType = true)]
        private class UpgradeClientToAdmin_OUTPUT : CimParams
        {
            // override for xml serializer to function
            public UpgradeClientToAdmin_OUTPUT() : base ("") {}
            
        } 
        // End of method UpgradeClientToAdmin

        [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostBasedSetupService"), XmlType(AnonymousType = true)]
        private class DisableClientControlMode_INPUT : CimParams
        {
            /// <summary>
            /// Declares no parameter properties, so DisableClientControlMode sends an input object
            /// to which this class adds no fields.
            /// </summary>
            public DisableClientControlMode_INPUT(string ns)
                : base(ns)
            {
            }
            
        } 

        [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostBasedSetupService"), XmlType(AnonymousType = true)]
        private class DisableClientControlMode_OUTPUT : CimParams
        {
            // override for xml serializer to function
            public DisableClientControlMode_OUTPUT() : base ("") {}
            
        } 
        // End of method DisableClientControlMode

	
	
	// Constructors
	
        public IPS_HostBasedSetupService() : base()
        {
        }

        /// <summary>
        /// Builds a standalone instance from XML with no client attached. The cast selects the
        /// IWSManClient base constructor for the null argument, and Deserialize then fills the
        /// fields from the XML text.
        /// </summary>
        public IPS_HostBasedSetupService(string xml) : base((IWSManClient)null)
        {
            Deserialize(xml);
        }
        
        public IPS_HostBasedSetupService(IWSManClient client) : base(client)
        {
        }
        
    
    
    
	    /// <summary>
	    /// Removal, the Exist flag, and the typed property all use the literal
	    /// "AllowedControlModes". Renaming the field means changing every occurrence, or the three
	    /// will act on different fields.
	    /// </summary>
	    public virtual void RemoveAllowedControlModes()
	    {
            RemoveField("AllowedControlModes");
        }
        
        public virtual bool AllowedControlModesExist
        {
            get
            {
                return ContainsField("AllowedControlModes");
            }
        }

        [CimField(false, false)]
        public virtual Byte[] AllowedControlModes
        {
            get
            {
				// A multi-valued field: the stored string values are converted through
				// CimTypesUtils into a Byte array, unlike CertChainStatus, which reads a single
				// value.
				return CimTypesUtils.StringArrayToArray<Byte>(this["AllowedControlModes"]);
			}
			set
            {
                // The array is first turned into strings so that it can be stored as a
                // multi-valued field of text.
                string[] tmp = CimTypesUtils.ArrayToStringArray(value);
			    SetOrAddField("AllowedControlModes", tmp);
            }
        }
            
    
	    public virtual void RemoveCertChainStatus()
	    {
            RemoveField("CertChainStatus");
        }
        
        public virtual bool CertChainStatusExist
        {
            get
            {
                return ContainsField("CertChainStatus");
            }
        }

        [CimField(false, false)]
        public virtual Byte CertChainStatus
        {
            get
            {
				// Reads only the first value of the field. Text "3" gives 3, while "256" or
				// non-numeric text makes Byte.Parse throw, because Byte holds only 0 to 255.
				return Byte.Parse(this["CertChainStatus"][0],CultureInfo.InvariantCulture);
			}
			set
            {
			    SetOrAddField("CertChainStatus", value.ToString(CultureInfo.InvariantCulture));
            }
        }
            
    
	    public virtual void RemoveConfigurationNonce()
	    {
            RemoveField("ConfigurationNonce");
        }
        
        public virtual bool ConfigurationNonceExist
        {
            get
            {
                return ContainsField("ConfigurationNonce");
            }
        }

        [CimField(false, false)]
        public virtual Byte[] ConfigurationNonce
        {
            get
            {
				// Decodes the first value from Base64, so "AQID" gives {1, 2, 3}, and malformed
				// Base64 makes Convert.FromBase64String throw FormatException. This getter reads
				// through GetField, whereas the Byte properties use the indexer.
				return Convert.FromBase64String(GetField("ConfigurationNonce")[0]);
			}
			set
            {
			    SetOrAddField("ConfigurationNonce", Convert.ToBase64String(value));
            }
        }
            
    
	    public virtual void RemoveCurrentControlMode()
	    {
            RemoveField("CurrentControlMode");
        }
        
        public virtual bool CurrentControlModeExist
        {
            get
            {
                return ContainsField("CurrentControlMode");
            }
        }

        [CimField(false, false)]
        public virtual Byte CurrentControlMode
        {
            get
            {
				// Like CertChainStatus, this reads only the first value and parses it as invariant
				// decimal text in the 0 to 255 range.
				return Byte.Parse(this["CurrentControlMode"][0],CultureInfo.InvariantCulture);
			}
			set
            {
			    SetOrAddField("CurrentControlMode", value.ToString(CultureInfo.InvariantCulture));
            }
        }
            
    
    
    
    
        /// <summary>
        /// Each argument left null is skipped, so that parameter is simply absent from the input
        /// object. For example, Setup(null, "pw", null, null, null, null) sets only
        /// NetworkAdminPassword.
        /// </summary>
        public virtual UInt32 Setup( UInt16? inNetAdminPassEncryptionType, String inNetworkAdminPassword, Byte[] inMcNonce, Byte[] inCertificate, UInt16? inSigningAlgorithm, Byte[] inDigitalSignature)
        {
            var inParam = new Setup_INPUT(XmlNamespace);
            // The null check must come before the cast: casting a null UInt16? to UInt16 throws
            // InvalidOperationException.
            if (inNetAdminPassEncryptionType != null) inParam.NetAdminPassEncryptionType = (UInt16)inNetAdminPassEncryptionType;
            if (inNetworkAdminPassword != null) inParam.NetworkAdminPassword = (String)inNetworkAdminPassword;
            if (inMcNonce != null) inParam.McNonce = (Byte[])inMcNonce;
            if (inCertificate != null) inParam.Certificate = (Byte[])inCertificate;
            if (inSigningAlgorithm != null) inParam.SigningAlgorithm = (UInt16)inSigningAlgorithm;
            if (inDigitalSignature != null) inParam.DigitalSignature = (Byte[])inDigitalSignature;
            var outParam = new Setup_OUTPUT();
			// The string "Setup" names the method to invoke. outParam is replaced through the out
			// argument and is not read afterwards; only the UInt32 return value reaches the
			// caller.
			var retVal = Invoke<Setup_INPUT, Setup_OUTPUT>("Setup", inParam, out outParam);
            return retVal;
        }

        /// <summary>
        /// Sends a single certificate with optional leaf and root flags. The code does not check
        /// the order of calls across a chain or whether both flags are true; that is left to the
        /// caller.
        /// </summary>
        public virtual UInt32 AddNextCertInChain( Byte[] inNextCertificate, Boolean? inIsLeafCertificate, Boolean? inIsRootCertificate)
        {
            var inParam = new AddNextCertInChain_INPUT(XmlNamespace);
            if (inNextCertificate != null) inParam.NextCertificate = (Byte[])inNextCertificate;
            if (inIsLeafCertificate != null) inParam.IsLeafCertificate = (Boolean)inIsLeafCertificate;
            if (inIsRootCertificate != null) inParam.IsRootCertificate = (Boolean)inIsRootCertificate;
            var outParam = new AddNextCertInChain_OUTPUT();
			var retVal = Invoke<AddNextCertInChain_INPUT, AddNextCertInChain_OUTPUT>("AddNextCertInChain", inParam, out outParam);
            return retVal;
        }

        /// <summary>
        /// Follows the same flow as Setup, but has no certificate argument; null arguments are
        /// skipped in the same way.
        /// </summary>
        public virtual UInt32 AdminSetup( UInt16? inNetAdminPassEncryptionType, String inNetworkAdminPassword, Byte[] inMcNonce, UInt16? inSigningAlgorithm, Byte[] inDigitalSignature)
        {
            var inParam = new AdminSetup_INPUT(XmlNamespace);
            if (inNetAdminPassEncryptionType != null) inParam.NetAdminPassEncryptionType = (UInt16)inNetAdminPassEncryptionType;
            if (inNetworkAdminPassword != null) inParam.NetworkAdminPassword = (String)inNetworkAdminPassword;
            if (inMcNonce != null) inParam.McNonce = (Byte[])inMcNonce;
            if (inSigningAlgorithm != null) inParam.SigningAlgorithm = (UInt16)inSigningAlgorithm;
            if (inDigitalSignature != null) inParam.DigitalSignature = (Byte[])inDigitalSignature;
            var outParam = new AdminSetup_OUTPUT();
			var retVal = Invoke<AdminSetup_INPUT, AdminSetup_OUTPUT>("AdminSetup", inParam, out outParam);
            return retVal;
        }

        /// <summary>
        /// Sends only the nonce, the signing algorithm and the signature, each skipped when null.
        /// It returns Invoke's result unchanged.
        /// </summary>
        public virtual UInt32 UpgradeClientToAdmin( Byte[] inMcNonce, UInt16? inSigningAlgorithm, Byte[] inDigitalSignature)
        {
            var inParam = new UpgradeClientToAdmin_INPUT(XmlNamespace);
            if (inMcNonce != null) inParam.McNonce = (Byte[])inMcNonce;
            if (inSigningAlgorithm != null) inParam.SigningAlgorithm = (UInt16)inSigningAlgorithm;
            if (inDigitalSignature != null) inParam.DigitalSignature = (Byte[])inDigitalSignature;
            var outParam = new UpgradeClientToAdmin_OUTPUT();
			var retVal = Invoke<UpgradeClientToAdmin_INPUT, UpgradeClientToAdmin_OUTPUT>("UpgradeClientToAdmin", inParam, out outParam);
            return retVal;
        }

        /// <summary>
        /// Takes no arguments, so the call always goes out with an input object that has no fields
        /// set here.
        /// </summary>
        public virtual UInt32 DisableClientControlMode()
        {
            var inParam = new DisableClientControlMode_INPUT(XmlNamespace);
            var outParam = new DisableClientControlMode_OUTPUT();
			var retVal = Invoke<DisableClientControlMode_INPUT, DisableClientControlMode_OUTPUT>("DisableClientControlMode", inParam, out outParam);
            return retVal;
        }

    
    
    
    
	/// <summary>
	/// The new modifier hides the inherited nested CimKeys. This version adds no keys beyond those
	/// of CIM_SecurityService.CimKeys.
	/// </summary>
	new public class CimKeys : CIM_SecurityService.CimKeys
	{
	}

	/// <summary>
	/// Calls the inherited generic Enumerate for this type and wraps the result in a Collection.
	/// The keys are typed as CimBase.CimKeys, so any keys object derived from it can be passed.
	/// </summary>
	public static Collection<IPS_HostBasedSetupService> Enumerate(IWSManClient client, CimBase.CimKeys cimKeys)
	{
	    var lst = Enumerate<IPS_HostBasedSetupService>(client, cimKeys);
	    return new Collection<IPS_HostBasedSetupService>(lst);
	}

	public static Collection<IPS_HostBasedSetupService> Enumerate(IWSManClient client)
	{
	    var lst = Enumerate<IPS_HostBasedSetupService>(client);
	    return new Collection<IPS_HostBasedSetupService>(lst);
	}
	/// <summary>
	/// Forwards to the inherited generic Delete for this type, passing only the client and no keys.
	/// </summary>
	public static void Delete(IWSManClient client)
	{
	    Delete<IPS_HostBasedSetupService>(client);
	}
	    
    }
}
