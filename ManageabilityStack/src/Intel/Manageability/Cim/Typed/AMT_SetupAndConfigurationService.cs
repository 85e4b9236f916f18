/*
 * Gives typed access to one WS-Management CIM resource by turning its string field store into
 * typed properties and its CIM methods into typed calls. Each property reads or writes a named
 * field through inherited helpers, converting bytes, booleans and binary data to and from their
 * text forms. Each property has an ...Exist check and a Remove... method beside it. Each method
 * wrapper packs its arguments into a private _INPUT object and sends it through the inherited
 * Invoke. It then copies values out of the matching _OUTPUT object only when the returned code is
 * 0 and the field is present; otherwise the caller gets the type's default. Static Enumerate and
 * Delete helpers forward to generic base-class versions for this type.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;

namespace Intel.Manageability.Cim.Typed
{
    /// <summary>
    /// The XmlType and XmlRoot attributes tie this class to the AMT_SetupAndConfigurationService
    /// element in the schema namespace given here. Editing either string changes which XML element
    /// the type maps to. The nested parameter classes repeat the same namespace.
    /// </summary>
    [Serializable]
    [XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService")]
    [XmlRoot(ElementName="AMT_SetupAndConfigurationService",Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
    public class AMT_SetupAndConfigurationService : CIM_CredentialManagementService
    {
        /// <summary>
        /// Declared with new so that CimKeys, used through this type, names this nested class. It
        /// adds no keys of its own beyond those of the base CimKeys.
        /// </summary>
        public new class CimKeys : CIM_CredentialManagementService.CimKeys
        {
            public CimKeys() : base()
            {
            }
        }
        /// <summary>
        /// Creates an instance holding only what the base parameterless constructor sets up. Fields
        /// must be assigned or loaded before the getters below can return anything.
        /// </summary>
        public AMT_SetupAndConfigurationService():base()
        {
        }
        /// <summary>
        /// Builds an instance from serialized XML. The base constructor receives null, and every
        /// field value comes from the Deserialize call in the body.
        /// </summary>
        public AMT_SetupAndConfigurationService(String xml):
            base(null)
        {
            // Runs after the base constructor has finished, so the inherited field storage exists
            // before Deserialize fills it from the text.
            Deserialize(xml);
        }
        /// <summary>
        /// Hands the client to the base class. The method wrappers below reach the service through
        /// the inherited Invoke rather than holding the client themselves.
        /// </summary>
        public AMT_SetupAndConfigurationService(IWSManClient client):
            base(client)
        {
        }
        #region CIM properties methods

        #region ConfigurationServerFQDN

        #region Removal method

        /// <summary>
        /// After this call ConfigurationServerFQDNExist reports false, and reading
        /// ConfigurationServerFQDN no longer finds a stored value.
        /// </summary>
        public virtual void RemoveConfigurationServerFQDN()
        {
            RemoveField("ConfigurationServerFQDN");
        }

        /// <summary>
        /// Check this before reading ConfigurationServerFQDN, because the getter indexes the first
        /// stored value without testing for presence.
        /// </summary>
        public virtual bool ConfigurationServerFQDNExist
        {
            get
            {
                return ContainsField("ConfigurationServerFQDN");
            }
        }

        #endregion

        #region Field

        [CimField(false,false)]
        public virtual String ConfigurationServerFQDN
        {
            get
            {
                // Only the first value stored under the name is returned; any further values under
                // the same name are ignored.
                return GetField("ConfigurationServerFQDN")[0];
            }

            set
            {
                // The string is stored without conversion. SetOrAddField is used so that
                // assignment works whether or not the field is already present.
                SetOrAddField("ConfigurationServerFQDN",value);
            }
        }

        #endregion

        #endregion //ConfigurationServerFQDN


        #region PasswordModel

        #region Removal method

        public virtual void RemovePasswordModel()
        {
            RemoveField("PasswordModel");
        }

        /// <summary>
        /// Guard for the PasswordModel getter, which parses stored text and has no presence check
        /// of its own.
        /// </summary>
        public virtual bool PasswordModelExist
        {
            get
            {
                return ContainsField("PasswordModel");
            }
        }

        #endregion

        #region Field

        [CimField(false,false)]
        public virtual Byte PasswordModel
        {
            get
            {
                // Parsed with InvariantCulture so the text reads the same under any thread
                // culture. Byte.Parse throws FormatException for non-numeric text and
                // OverflowException outside 0..255; for example, "256" throws while "2" yields 2.
                return Byte.Parse(this["PasswordModel"][0],CultureInfo.InvariantCulture);
            }

            set
            {
                // Written with InvariantCulture so the stored text parses back to the same byte in
                // the getter; 2 is stored as "2".
                SetOrAddField("PasswordModel",value.ToString(CultureInfo.InvariantCulture));
            }
        }

        #endregion

        #endregion //PasswordModel


        #region ProvisioningMode

        #region Removal method

        public virtual void RemoveProvisioningMode()
        {
            RemoveField("ProvisioningMode");
        }

        /// <summary>
        /// Guard for the ProvisioningMode getter, which parses the first stored value directly.
        /// </summary>
        public virtual bool ProvisioningModeExist
        {
            get
            {
                return ContainsField("ProvisioningMode");
            }
        }

        #endregion

        #region Field

        [CimField(false,false)]
        public virtual Byte ProvisioningMode
        {
            get
            {
                // Same parsing rules as PasswordModel: invariant decimal text in the range 0..255,
                // or Byte.Parse throws.
                return Byte.Parse(this["ProvisioningMode"][0],CultureInfo.InvariantCulture);
            }

            set
            {
                // The byte is stored as invariant decimal text. This instance property is a Byte,
                // while the Unprovision argument of the same name is a UInt32.
                SetOrAddField("ProvisioningMode",value.ToString(CultureInfo.InvariantCulture));
            }
        }

        #endregion

        #endregion //ProvisioningMode


        #region ProvisioningPID

        #region Removal method

        public virtual void RemoveProvisioningPID()
        {
            RemoveField("ProvisioningPID");
        }

        /// <summary>
        /// Guard for the ProvisioningPID getter, which decodes the stored text without checking
        /// that it exists.
        /// </summary>
        public virtual bool ProvisioningPIDExist
        {
            get
            {
                return ContainsField("ProvisioningPID");
            }
        }

        #endregion

        #region Field

        [CimField(false,false)]
        public virtual Byte[] ProvisioningPID
        {
            get
            {
                // The field holds Base64 text. Convert.FromBase64String throws FormatException on
                // text that is not valid Base64; for example, stored "AQID" yields the bytes
                // {1,2,3}.
                return Convert.FromBase64String(GetField("ProvisioningPID")[0]);
            }

            set
            {
                // The bytes are encoded as Base64 before storing, so {1,2,3} is stored as "AQID".
                // Convert.ToBase64String throws ArgumentNullException if value is null.
                SetOrAddField("ProvisioningPID",Convert.ToBase64String(value));
            }
        }

        #endregion

        #endregion //ProvisioningPID


        #region ProvisioningServerOTP

        #region Removal method

        public virtual void RemoveProvisioningServerOTP()
        {
            RemoveField("ProvisioningServerOTP");
        }

        /// <summary>
        /// Guard for the ProvisioningServerOTP getter, which Base64-decodes the first stored value.
        /// </summary>
        public virtual bool ProvisioningServerOTPExist
        {
            get
            {
                return ContainsField("ProvisioningServerOTP");
            }
        }

        #endregion

        #region Field

        [CimField(false,false)]
        public virtual Byte[] ProvisioningServerOTP
        {
            get
            {
                // Same Base64 decoding as ProvisioningPID; malformed text throws FormatException.
                return Convert.FromBase64String(GetField("ProvisioningServerOTP")[0]);
            }

            set
            {
                // Encoded to Base64 text before storing. A null array throws in
                // Convert.ToBase64String before any field is touched.
                SetOrAddField("ProvisioningServerOTP",Convert.ToBase64String(value));
            }
        }

        #endregion

        #endregion //ProvisioningServerOTP


        #region ProvisioningState

        #region Removal method

        public virtual void RemoveProvisioningState()
        {
            RemoveField("ProvisioningState");
        }

        /// <summary>
        /// Guard for the ProvisioningState getter, which parses stored text directly.
        /// </summary>
        public virtual bool ProvisioningStateExist
        {
            get
            {
                return ContainsField("ProvisioningState");
            }
        }

        #endregion

        #region Field

        [CimField(false,false)]
        public virtual Byte ProvisioningState
        {
            get
            {
                // Invariant byte parse; text outside 0..255 or non-numeric text throws.
                return Byte.Parse(this["ProvisioningState"][0],CultureInfo.InvariantCulture);
            }

            set
            {
                // Stored as invariant decimal text so the getter reads back the same value.
                SetOrAddField("ProvisioningState",value.ToString(CultureInfo.InvariantCulture));
            }
        }

        #endregion

        #endregion //ProvisioningState


        #region ZeroTouchConfigurationEnabled

        #region Removal method

        public virtual void RemoveZeroTouchConfigurationEnabled()
        {
            RemoveField("ZeroTouchConfigurationEnabled");
        }

        /// <summary>
        /// Guard for the ZeroTouchConfigurationEnabled getter, which calls Boolean.Parse on the
        /// first stored value.
        /// </summary>
        public virtual bool ZeroTouchConfigurationEnabledExist
        {
            get
            {
                return ContainsField("ZeroTouchConfigurationEnabled");
            }
        }

        #endregion

        #region Field

        [CimField(false,false)]
        public virtual Boolean ZeroTouchConfigurationEnabled
        {
            get
            {
                // Boolean.Parse accepts "true" or "false" in any letter case and throws
                // FormatException for anything else, such as "1" or "yes".
                return Boolean.Parse(this["ZeroTouchConfigurationEnabled"][0]);
            }

            set
            {
                // bool.ToString gives "True" or "False", so the text is lowercased to "true" or
                // "false" before storing. The getter accepts either case, so this changes only the
                // stored text.
                SetOrAddField("ZeroTouchConfigurationEnabled",value.ToString().ToLower(CultureInfo.InvariantCulture));
            }
        }

        #endregion

        #endregion //ZeroTouchConfigurationEnabled

        #endregion //CIM properties methods

        #region CIM methods interfaces

        /// <summary>
        /// Sends a parameter object with no fields and returns Invoke's result code unchanged. No
        /// output fields are read, so callers must interpret the code themselves.
        /// </summary>
        public virtual uint CommitChanges()
        {
            // Input objects are built with this instance's XmlNamespace, whereas the output
            // objects below are built without it.
            CommitChanges_INPUT inParams=new CommitChanges_INPUT(XmlNamespace);

            CommitChanges_OUTPUT outParams=new CommitChanges_OUTPUT();
            // Because the argument is passed as out, Invoke supplies the object that outParams
            // refers to afterwards. The object created on the line before is replaced.
            uint resultCode=Invoke("CommitChanges",inParams,out outParams);
            return resultCode;
        }
        /// <summary>
        /// Takes a nullable mode so that a caller can leave it out. Only a non-null value is
        /// written into the input object.
        /// </summary>
        public virtual uint Unprovision(Nullable<UInt32>  inProvisioningMode)
        {
            Unprovision_INPUT inParams=new Unprovision_INPUT(XmlNamespace);
            // A null inProvisioningMode leaves the ProvisioningMode input field unset. A value is
            // stored as invariant decimal text, so 1 becomes "1".
            if (inProvisioningMode!=null) inParams.ProvisioningMode=inProvisioningMode.Value;

            Unprovision_OUTPUT outParams=new Unprovision_OUTPUT();
            uint resultCode=Invoke("Unprovision",inParams,out outParams);
            return resultCode;
        }
        /// <summary>
        /// Takes no arguments. It sends an empty parameter object and returns the result code as
        /// is.
        /// </summary>
        public virtual uint PartialUnprovision()
        {
            PartialUnprovision_INPUT inParams=new PartialUnprovision_INPUT(XmlNamespace);

            PartialUnprovision_OUTPUT outParams=new PartialUnprovision_OUTPUT();
            uint resultCode=Invoke("PartialUnprovision",inParams,out outParams);
            return resultCode;
        }
        /// <summary>
        /// Same shape as CommitChanges: no input fields, no output values read, only the code
        /// returned.
        /// </summary>
        public virtual uint ResetFlashWearOutProtection()
        {
            ResetFlashWearOutProtection_INPUT inParams=new ResetFlashWearOutProtection_INPUT(XmlNamespace);

            ResetFlashWearOutProtection_OUTPUT outParams=new ResetFlashWearOutProtection_OUTPUT();
            uint resultCode=Invoke("ResetFlashWearOutProtection",inParams,out outParams);
            return resultCode;
        }
        /// <summary>
        /// Like Unprovision, a null argument is left out of the input object rather than sent as
        /// zero.
        /// </summary>
        public virtual uint ExtendProvisioningPeriod(Nullable<UInt32>  inDuration)
        {
            ExtendProvisioningPeriod_INPUT inParams=new ExtendProvisioningPeriod_INPUT(XmlNamespace);
            // The duration is stored as invariant decimal text; for example, 30 is stored as "30".
            // A null duration adds no field.
            if (inDuration!=null) inParams.Duration=inDuration.Value;

            ExtendProvisioningPeriod_OUTPUT outParams=new ExtendProvisioningPeriod_OUTPUT();
            uint resultCode=Invoke("ExtendProvisioningPeriod",inParams,out outParams);
            return resultCode;
        }
        /// <summary>
        /// A null password adds no Password field. Any other string, including an empty one, is
        /// passed through unchanged.
        /// </summary>
        public virtual uint SetMEBxPassword(String inPassword)
        {
            SetMEBxPassword_INPUT inParams=new SetMEBxPassword_INPUT(XmlNamespace);
            if (inPassword!=null) inParams.Password=inPassword;

            SetMEBxPassword_OUTPUT outParams=new SetMEBxPassword_OUTPUT();
            uint resultCode=Invoke("SetMEBxPassword",inParams,out outParams);
            return resultCode;
        }
        /// <summary>
        /// Each array is checked separately, so one can be supplied without the other.
        /// </summary>
        public virtual uint SetTLSPSK(Byte[] inPID,Byte[] inPPS)
        {
            SetTLSPSK_INPUT inParams=new SetTLSPSK_INPUT(XmlNamespace);
            // These null checks also keep Convert.ToBase64String in the setters from throwing
            // ArgumentNullException.
            if (inPID!=null) inParams.PID=inPID;
            if (inPPS!=null) inParams.PPS=inPPS;

            SetTLSPSK_OUTPUT outParams=new SetTLSPSK_OUTPUT();
            uint resultCode=Invoke("SetTLSPSK",inParams,out outParams);
            return resultCode;
        }
        /// <summary>
        /// Returns twelve values through out parameters. Each is first set to its type's default
        /// (0, false or null) and replaced only when the code is 0 and the matching field came
        /// back. Callers therefore cannot tell an absent field from a returned default such as
        /// false.
        /// </summary>
        public virtual uint GetProvisioningAuditRecord(out Byte outProvisioningTLSMode,out Boolean outSecureDNS,out Boolean outHostInitiated,out String outProvServerFQDN,out Byte outSelectedHashType,out Byte[] outSelectedHashData,out String[] outCaCertificateSerials,out Boolean outAdditionalCaSerialNums,out Boolean outIsOemDefault,out Boolean outIsTimeValid,out UInt32 outProvServerIP,out UInt32 outTlsStartTime)
        {
            GetProvisioningAuditRecord_INPUT inParams=new GetProvisioningAuditRecord_INPUT(XmlNamespace);

            GetProvisioningAuditRecord_OUTPUT outParams=new GetProvisioningAuditRecord_OUTPUT();
            uint resultCode=Invoke("GetProvisioningAuditRecord",inParams,out outParams);
            // The defaults are assigned before the code check because C# requires every out
            // parameter to be assigned on each return path, including the failure path.
            outProvisioningTLSMode=0;
            outSecureDNS=false;
            outHostInitiated=false;
            outProvServerFQDN=null;
            outSelectedHashType=0;
            outSelectedHashData=null;
            outCaCertificateSerials=null;
            outAdditionalCaSerialNums=false;
            outIsOemDefault=false;
            outIsTimeValid=false;
            outProvServerIP=0;
            outTlsStartTime=0;
            // A nonzero code skips every read, so no output getter parses anything when the call
            // fails.
            if (resultCode==0)
            {
                // Each ContainsField guard keeps a getter from running on an absent field, because
                // the getters parse the first stored value with no presence check.
                if (outParams.ContainsField("ProvisioningTLSMode")) outProvisioningTLSMode=outParams.ProvisioningTLSMode;
                if (outParams.ContainsField("SecureDNS")) outSecureDNS=outParams.SecureDNS;
                if (outParams.ContainsField("HostInitiated")) outHostInitiated=outParams.HostInitiated;
                if (outParams.ContainsField("ProvServerFQDN")) outProvServerFQDN=outParams.ProvServerFQDN;
                if (outParams.ContainsField("SelectedHashType")) outSelectedHashType=outParams.SelectedHashType;
                if (outParams.ContainsField("SelectedHashData")) outSelectedHashData=outParams.SelectedHashData;
                // The whole string array is copied, not just its first entry, so every returned
                // serial is kept.
                if (outParams.ContainsField("CaCertificateSerials")) outCaCertificateSerials=outParams.CaCertificateSerials;
                if (outParams.ContainsField("AdditionalCaSerialNums")) outAdditionalCaSerialNums=outParams.AdditionalCaSerialNums;
                if (outParams.ContainsField("IsOemDefault")) outIsOemDefault=outParams.IsOemDefault;
                if (outParams.ContainsField("IsTimeValid")) outIsTimeValid=outParams.IsTimeValid;
                // In this method ProvServerIP arrives as a UInt32 parsed from text.
                // GetProvisioningAuditRecordV2 instead returns the field as its raw string.
                if (outParams.ContainsField("ProvServerIP")) outProvServerIP=outParams.ProvServerIP;
                if (outParams.ContainsField("TlsStartTime")) outTlsStartTime=outParams.TlsStartTime;
            }
            return resultCode;
        }
        /// <summary>
        /// Yields null when the code is nonzero or when no UUID field came back. Otherwise it
        /// yields the bytes decoded from Base64 text.
        /// </summary>
        public virtual uint GetUuid(out Byte[] outUUID)
        {
            GetUuid_INPUT inParams=new GetUuid_INPUT(XmlNamespace);

            GetUuid_OUTPUT outParams=new GetUuid_OUTPUT();
            uint resultCode=Invoke("GetUuid",inParams,out outParams);
            outUUID=null;
            if (resultCode==0)
            {
                // The UUID getter decodes Base64, so malformed text in a successful reply throws
                // FormatException here instead of returning a code.
                if (outParams.ContainsField("UUID")) outUUID=outParams.UUID;
            }
            return resultCode;
        }
        /// <summary>
        /// Returns each listed component as a UInt32, in stored order. The result is null on a
        /// nonzero code or when no Component field came back.
        /// </summary>
        public virtual uint GetUnprovisionBlockingComponents(out UInt32[] outComponent)
        {
            GetUnprovisionBlockingComponents_INPUT inParams=new GetUnprovisionBlockingComponents_INPUT(XmlNamespace);

            GetUnprovisionBlockingComponents_OUTPUT outParams=new GetUnprovisionBlockingComponents_OUTPUT();
            uint resultCode=Invoke("GetUnprovisionBlockingComponents",inParams,out outParams);
            outComponent=null;
            if (resultCode==0)
            {
                if (outParams.ContainsField("Component")) outComponent=outParams.Component;
            }
            return resultCode;
        }
        /// <summary>
        /// Follows the same flow and defaults as GetProvisioningAuditRecord. The difference is that
        /// outProvServerIP is a string taken from the field text without parsing, and it defaults
        /// to null instead of 0.
        /// </summary>
        public virtual uint GetProvisioningAuditRecordV2(out Byte outProvisioningTLSMode,out Boolean outSecureDNS,out Boolean outHostInitiated,out String outProvServerFQDN,out Byte outSelectedHashType,out Byte[] outSelectedHashData,out String[] outCaCertificateSerials,out Boolean outAdditionalCaSerialNums,out Boolean outIsOemDefault,out Boolean outIsTimeValid,out String outProvServerIP,out UInt32 outTlsStartTime)
        {
            GetProvisioningAuditRecordV2_INPUT inParams=new GetProvisioningAuditRecordV2_INPUT(XmlNamespace);

            GetProvisioningAuditRecordV2_OUTPUT outParams=new GetProvisioningAuditRecordV2_OUTPUT();
            uint resultCode=Invoke("GetProvisioningAuditRecordV2",inParams,out outParams);
            outProvisioningTLSMode=0;
            outSecureDNS=false;
            outHostInitiated=false;
            outProvServerFQDN=null;
            outSelectedHashType=0;
            outSelectedHashData=null;
            outCaCertificateSerials=null;
            outAdditionalCaSerialNums=false;
            outIsOemDefault=false;
            outIsTimeValid=false;
            // Null is the default here because this version's ProvServerIP is a string rather than
            // a number.
            outProvServerIP=null;
            outTlsStartTime=0;
            if (resultCode==0)
            {
                if (outParams.ContainsField("ProvisioningTLSMode")) outProvisioningTLSMode=outParams.ProvisioningTLSMode;
                if (outParams.ContainsField("SecureDNS")) outSecureDNS=outParams.SecureDNS;
                if (outParams.ContainsField("HostInitiated")) outHostInitiated=outParams.HostInitiated;
                if (outParams.ContainsField("ProvServerFQDN")) outProvServerFQDN=outParams.ProvServerFQDN;
                if (outParams.ContainsField("SelectedHashType")) outSelectedHashType=outParams.SelectedHashType;
                if (outParams.ContainsField("SelectedHashData")) outSelectedHashData=outParams.SelectedHashData;
                if (outParams.ContainsField("CaCertificateSerials")) outCaCertificateSerials=outParams.CaCertificateSerials;
                if (outParams.ContainsField("AdditionalCaSerialNums")) outAdditionalCaSerialNums=outParams.AdditionalCaSerialNums;
                if (outParams.ContainsField("IsOemDefault")) outIsOemDefault=outParams.IsOemDefault;
                if (outParams.ContainsField("IsTimeValid")) outIsTimeValid=outParams.IsTimeValid;
                // The text is copied as stored, so no numeric overflow or format error can arise
                // for this field.
                if (outParams.ContainsField("ProvServerIP")) outProvServerIP=outParams.ProvServerIP;
                if (outParams.ContainsField("TlsStartTime")) outTlsStartTime=outParams.TlsStartTime;
            }
            return resultCode;
        }
        #endregion

        /// <summary>
        /// Delegates to the inherited generic Enumerate with the given key set. It then wraps the
        /// returned List in a Collection to match the public return type.
        /// </summary>
        public static Collection<AMT_SetupAndConfigurationService> Enumerate(IWSManClient client,Intel.Manageability.Cim.CimBase.CimKeys cimKeys)
        {
            List<AMT_SetupAndConfigurationService> sourceList=Enumerate<AMT_SetupAndConfigurationService>(client,cimKeys);
            return new Collection<AMT_SetupAndConfigurationService>(sourceList);
        }

        /// <summary>
        /// Same as the keyed overload but with no key set, leaving selection to the generic
        /// Enumerate.
        /// </summary>
        public static Collection<AMT_SetupAndConfigurationService> Enumerate(IWSManClient client)
        {
            List<AMT_SetupAndConfigurationService> sourceList=Enumerate<AMT_SetupAndConfigurationService>(client);
            return new Collection<AMT_SetupAndConfigurationService>(sourceList);
        }

        /// <summary>
        /// Forwards only the client to the inherited generic Delete for this type; no keys or
        /// instance fields are passed.
        /// </summary>
        public static void Delete(IWSManClient client)
        {
            Delete<AMT_SetupAndConfigurationService>(client);
        }
        /// <summary>
        /// The private parameter classes pair with the method wrappers above. Each _INPUT type
        /// carries arguments and receives a namespace, and each _OUTPUT type is read after Invoke.
        /// Their XmlRoot namespace matches the outer class.
        /// </summary>
        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class CommitChanges_INPUT : CimParams
        {
            public CommitChanges_INPUT(string ns):
                base(ns)
            {
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class CommitChanges_OUTPUT : CimParams
        {
            /// <summary>
            /// Output objects pass String.Empty rather than this instance's XmlNamespace. Invoke's
            /// out argument supplies the object that is actually read.
            /// </summary>
            public CommitChanges_OUTPUT():
                base(String.Empty)
            {
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class Unprovision_INPUT : CimParams
        {
            public Unprovision_INPUT(string ns):
                base(ns)
            {
            }

            /// <summary>
            /// Set-only, because the wrapper only writes this value. The type is UInt32 here, while
            /// the instance property ProvisioningMode is a Byte.
            /// </summary>
            [CimField(false,false)]
            public virtual UInt32 ProvisioningMode
            {
                set
                {
                    // Invariant culture keeps the digits free of thread-culture formatting;
                    // 4294967295 is stored as "4294967295".
                    SetOrAddField("ProvisioningMode",value.ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class Unprovision_OUTPUT : CimParams
        {
            public Unprovision_OUTPUT():
                base(String.Empty)
            {
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class PartialUnprovision_INPUT : CimParams
        {
            public PartialUnprovision_INPUT(string ns):
                base(ns)
            {
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class PartialUnprovision_OUTPUT : CimParams
        {
            public PartialUnprovision_OUTPUT():
                base(String.Empty)
            {
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class ResetFlashWearOutProtection_INPUT : CimParams
        {
            public ResetFlashWearOutProtection_INPUT(string ns):
                base(ns)
            {
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class ResetFlashWearOutProtection_OUTPUT : CimParams
        {
            public ResetFlashWearOutProtection_OUTPUT():
                base(String.Empty)
            {
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class ExtendProvisioningPeriod_INPUT : CimParams
        {
            public ExtendProvisioningPeriod_INPUT(string ns):
                base(ns)
            {
            }

            /// <summary>
            /// Set-only input field, written only when ExtendProvisioningPeriod receives a non-null
            /// duration.
            /// </summary>
            [CimField(false,false)]
            public virtual UInt32 Duration
            {
                set
                {
                    // Stored as invariant decimal text, like the other numeric inputs.
                    SetOrAddField("Duration",value.ToString(CultureInfo.InvariantCulture));
                }
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class ExtendProvisioningPeriod_OUTPUT : CimParams
        {
            public ExtendProvisioningPeriod_OUTPUT():
                base(String.Empty)
            {
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class SetMEBxPassword_INPUT : CimParams
        {
            public SetMEBxPassword_INPUT(string ns):
                base(ns)
            {
            }

            /// <summary>
            /// Set-only. The string goes into the field without conversion.
            /// </summary>
            [CimField(false,false)]
            public virtual String Password
            {
                set
                {
                    SetOrAddField("Password",value);
                }
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class SetMEBxPassword_OUTPUT : CimParams
        {
            public SetMEBxPassword_OUTPUT():
                base(String.Empty)
            {
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class SetTLSPSK_INPUT : CimParams
        {
            public SetTLSPSK_INPUT(string ns):
                base(ns)
            {
            }

            /// <summary>
            /// Set-only. The bytes are Base64-encoded on assignment; SetTLSPSK assigns this only
            /// when inPID is not null.
            /// </summary>
            [CimField(false,false)]
            public virtual Byte[] PID
            {
                set
                {
                    SetOrAddField("PID",Convert.ToBase64String(value));
                }
            }

            /// <summary>
            /// Set-only. Encoded the same way as PID and assigned only when inPPS is not null.
            /// </summary>
            [CimField(false,false)]
            public virtual Byte[] PPS
            {
                set
                {
                    SetOrAddField("PPS",Convert.ToBase64String(value));
                }
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class SetTLSPSK_OUTPUT : CimParams
        {
            public SetTLSPSK_OUTPUT():
                base(String.Empty)
            {
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class GetProvisioningAuditRecord_INPUT : CimParams
        {
            public GetProvisioningAuditRecord_INPUT(string ns):
                base(ns)
            {
            }
        }

        /// <summary>
        /// Getter-only view of the first audit record reply. Each getter parses the first stored
        /// value of its field, so the wrapper calls one only after ContainsField confirms the field
        /// is present.
        /// </summary>
        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class GetProvisioningAuditRecord_OUTPUT : CimParams
        {
            public GetProvisioningAuditRecord_OUTPUT():
                base(String.Empty)
            {
            }

            [CimField(false,false)]
            public virtual Byte ProvisioningTLSMode
            {
                get
                {
                    // Invariant byte parse; text outside 0..255 throws OverflowException.
                    return Byte.Parse(this["ProvisioningTLSMode"][0],CultureInfo.InvariantCulture);
                }
            }

            [CimField(false,false)]
            public virtual Boolean SecureDNS
            {
                get
                {
                    // Boolean.Parse throws on anything other than "true" or "false" in any letter
                    // case.
                    return Boolean.Parse(this["SecureDNS"][0]);
                }
            }

            [CimField(false,false)]
            public virtual Boolean HostInitiated
            {
                get
                {
                    return Boolean.Parse(this["HostInitiated"][0]);
                }
            }

            [CimField(false,false)]
            public virtual String ProvServerFQDN
            {
                get
                {
                    return GetField("ProvServerFQDN")[0];
                }
            }

            [CimField(false,false)]
            public virtual Byte SelectedHashType
            {
                get
                {
                    return Byte.Parse(this["SelectedHashType"][0],CultureInfo.InvariantCulture);
                }
            }

            [CimField(false,false)]
            public virtual Byte[] SelectedHashData
            {
                get
                {
                    // The reply holds Base64 text, which is decoded to bytes here; malformed text
                    // throws FormatException.
                    return Convert.FromBase64String(GetField("SelectedHashData")[0]);
                }
            }

            [CimField(false,false)]
            public virtual String[] CaCertificateSerials
            {
                get
                {
                    // Returns the whole array stored under the name rather than element 0, so
                    // multiple serial numbers are preserved.
                    return this["CaCertificateSerials"];
                }
            }

            [CimField(false,false)]
            public virtual Boolean AdditionalCaSerialNums
            {
                get
                {
                    return Boolean.Parse(this["AdditionalCaSerialNums"][0]);
                }
            }

            [CimField(false,false)]
            public virtual Boolean IsOemDefault
            {
                get
                {
                    return Boolean.Parse(this["IsOemDefault"][0]);
                }
            }

            [CimField(false,false)]
            public virtual Boolean IsTimeValid
            {
                get
                {
                    return Boolean.Parse(this["IsTimeValid"][0]);
                }
            }

            [CimField(false,false)]
            public virtual UInt32 ProvServerIP
            {
                get
                {
                    // Parsed as a UInt32 number. A negative value or one above 4294967295 throws
                    // OverflowException.
                    return UInt32.Parse(this["ProvServerIP"][0],CultureInfo.InvariantCulture);
                }
            }

            [CimField(false,false)]
            public virtual UInt32 TlsStartTime
            {
                get
                {
                    // Same invariant UInt32 parse as ProvServerIP.
                    return UInt32.Parse(this["TlsStartTime"][0],CultureInfo.InvariantCulture);
                }
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class GetUuid_INPUT : CimParams
        {
            public GetUuid_INPUT(string ns):
                base(ns)
            {
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class GetUuid_OUTPUT : CimParams
        {
            public GetUuid_OUTPUT():
                base(String.Empty)
            {
            }

            /// <summary>
            /// Getter-only field read by GetUuid after its ContainsField check.
            /// </summary>
            [CimField(false,false)]
            public virtual Byte[] UUID
            {
                get
                {
                    // Decodes the first stored value from Base64; for example, "AQID" gives
                    // {1,2,3}.
                    return Convert.FromBase64String(GetField("UUID")[0]);
                }
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class GetUnprovisionBlockingComponents_INPUT : CimParams
        {
            public GetUnprovisionBlockingComponents_INPUT(string ns):
                base(ns)
            {
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class GetUnprovisionBlockingComponents_OUTPUT : CimParams
        {
            public GetUnprovisionBlockingComponents_OUTPUT():
                base(String.Empty)
            {
            }

            /// <summary>
            /// Unlike the other fields here, the second CimField argument is true. The getter
            /// converts every stored value instead of only the first.
            /// </summary>
            [CimField(false,true)]
            public virtual UInt32[] Component
            {
                get
                {
                    // Reads all values stored under Component and converts them one by one, so the
                    // result keeps their stored order.
                    String[] tmp=this["Component"];
                    List<UInt32> l=new List<UInt32>();
                    // An empty array yields an empty result. One unparsable entry throws and
                    // abandons the whole conversion; for example, {"3","x"} throws FormatException
                    // at "x".
                    foreach (String s in tmp)
                    {
                        l.Add(UInt32.Parse(s,CultureInfo.InvariantCulture));
                    }
                    // With input {"3","7"} this returns {3,7}.
                    return l.ToArray();
                }
            }
        }

        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class GetProvisioningAuditRecordV2_INPUT : CimParams
        {
            public GetProvisioningAuditRecordV2_INPUT(string ns):
                base(ns)
            {
            }
        }

        /// <summary>
        /// Getter-only view of the second audit record reply. Its members match the first output
        /// class except for the type of ProvServerIP.
        /// </summary>
        [Serializable()]
        [XmlType(AnonymousType=true)]
        [XmlRoot(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_SetupAndConfigurationService",IsNullable=false)]
        private class GetProvisioningAuditRecordV2_OUTPUT : CimParams
        {
            public GetProvisioningAuditRecordV2_OUTPUT():
                base(String.Empty)
            {
            }

            [CimField(false,false)]
            public virtual Byte ProvisioningTLSMode
            {
                get
                {
                    // Invariant byte parse, identical to the first audit record output.
                    return Byte.Parse(this["ProvisioningTLSMode"][0],CultureInfo.InvariantCulture);
                }
            }

            [CimField(false,false)]
            public virtual Boolean SecureDNS
            {
                get
                {
                    return Boolean.Parse(this["SecureDNS"][0]);
                }
            }

            [CimField(false,false)]
            public virtual Boolean HostInitiated
            {
                get
                {
                    return Boolean.Parse(this["HostInitiated"][0]);
                }
            }

            [CimField(false,false)]
            public virtual String ProvServerFQDN
            {
                get
                {
                    return GetField("ProvServerFQDN")[0];
                }
            }

            [CimField(false,false)]
            public virtual Byte SelectedHashType
            {
                get
                {
                    return Byte.Parse(this["SelectedHashType"][0],CultureInfo.InvariantCulture);
                }
            }

            [CimField(false,false)]
            public virtual Byte[] SelectedHashData
            {
                get
                {
                    // Base64 decoding, as in the first audit record output.
                    return Convert.FromBase64String(GetField("SelectedHashData")[0]);
                }
            }

            [CimField(false,false)]
            public virtual String[] CaCertificateSerials
            {
                get
                {
                    // The full array is returned, so every serial is kept.
                    return this["CaCertificateSerials"];
                }
            }

            [CimField(false,false)]
            public virtual Boolean AdditionalCaSerialNums
            {
                get
                {
                    return Boolean.Parse(this["AdditionalCaSerialNums"][0]);
                }
            }

            [CimField(false,false)]
            public virtual Boolean IsOemDefault
            {
                get
                {
                    return Boolean.Parse(this["IsOemDefault"][0]);
                }
            }

            [CimField(false,false)]
            public virtual Boolean IsTimeValid
            {
                get
                {
                    return Boolean.Parse(this["IsTimeValid"][0]);
                }
            }

            [CimField(false,false)]
            public virtual String ProvServerIP
            {
                get
                {
                    // Returned as raw text rather than parsed to UInt32 as in the first audit
                    // record output. Whatever the reply holds passes through unchanged.
                    return GetField("ProvServerIP")[0];
                }
            }

            [CimField(false,false)]
            public virtual UInt32 TlsStartTime
            {
                get
                {
                    // Still parsed as a UInt32, so out-of-range or non-numeric text throws.
                    return UInt32.Parse(this["TlsStartTime"][0],CultureInfo.InvariantCulture);
                }
            }
        }
    }
}
