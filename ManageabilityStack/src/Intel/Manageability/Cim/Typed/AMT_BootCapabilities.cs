using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The boot options the management engine supports.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_BootCapabilities")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_BootCapabilities", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_BootCapabilities", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_BootCapabilities : CIM_Capabilities {
        public AMT_BootCapabilities() : 
                base () {
        }
        public AMT_BootCapabilities(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_BootCapabilities(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool IDER {
            get {
                return bool.Parse(this["IDER"][0]);
            }
            set {
                this.SetOrAddField("IDER", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool SOL {
            get {
                return bool.Parse(this["SOL"][0]);
            }
            set {
                this.SetOrAddField("SOL", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool SecureEraseExist {
            get {
                return this.ContainsField("SecureErase");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool SecureErase {
            get {
                return bool.Parse(this["SecureErase"][0]);
            }
            set {
                this.SetOrAddField("SecureErase", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool BIOSReflash {
            get {
                return bool.Parse(this["BIOSReflash"][0]);
            }
            set {
                this.SetOrAddField("BIOSReflash", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool BIOSPause {
            get {
                return bool.Parse(this["BIOSPause"][0]);
            }
            set {
                this.SetOrAddField("BIOSPause", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool BIOSSetup {
            get {
                return bool.Parse(this["BIOSSetup"][0]);
            }
            set {
                this.SetOrAddField("BIOSSetup", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool PowerButtonLock {
            get {
                return bool.Parse(this["PowerButtonLock"][0]);
            }
            set {
                this.SetOrAddField("PowerButtonLock", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool ResetButtonLock {
            get {
                return bool.Parse(this["ResetButtonLock"][0]);
            }
            set {
                this.SetOrAddField("ResetButtonLock", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool KeyboardLock {
            get {
                return bool.Parse(this["KeyboardLock"][0]);
            }
            set {
                this.SetOrAddField("KeyboardLock", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool SleepButtonLock {
            get {
                return bool.Parse(this["SleepButtonLock"][0]);
            }
            set {
                this.SetOrAddField("SleepButtonLock", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool UserPasswordBypass {
            get {
                return bool.Parse(this["UserPasswordBypass"][0]);
            }
            set {
                this.SetOrAddField("UserPasswordBypass", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool ForcedProgressEvents {
            get {
                return bool.Parse(this["ForcedProgressEvents"][0]);
            }
            set {
                this.SetOrAddField("ForcedProgressEvents", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool ConfigurationDataReset {
            get {
                return bool.Parse(this["ConfigurationDataReset"][0]);
            }
            set {
                this.SetOrAddField("ConfigurationDataReset", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool BIOSSecureBoot {
            get {
                return bool.Parse(this["BIOSSecureBoot"][0]);
            }
            set {
                this.SetOrAddField("BIOSSecureBoot", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool VerbosityQuiet {
            get {
                return bool.Parse(this["VerbosityQuiet"][0]);
            }
            set {
                this.SetOrAddField("VerbosityQuiet", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool VerbosityVerbose {
            get {
                return bool.Parse(this["VerbosityVerbose"][0]);
            }
            set {
                this.SetOrAddField("VerbosityVerbose", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool VerbosityScreenBlank {
            get {
                return bool.Parse(this["VerbosityScreenBlank"][0]);
            }
            set {
                this.SetOrAddField("VerbosityScreenBlank", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool ForcePXEBoot {
            get {
                return bool.Parse(this["ForcePXEBoot"][0]);
            }
            set {
                this.SetOrAddField("ForcePXEBoot", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool ForceHardDriveBoot {
            get {
                return bool.Parse(this["ForceHardDriveBoot"][0]);
            }
            set {
                this.SetOrAddField("ForceHardDriveBoot", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool ForceHardDriveSafeModeBoot {
            get {
                return bool.Parse(this["ForceHardDriveSafeModeBoot"][0]);
            }
            set {
                this.SetOrAddField("ForceHardDriveSafeModeBoot", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool ForceDiagnosticBootExist {
            get {
                return this.ContainsField("ForceDiagnosticBoot");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool ForceDiagnosticBoot {
            get {
                return bool.Parse(this["ForceDiagnosticBoot"][0]);
            }
            set {
                this.SetOrAddField("ForceDiagnosticBoot", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool ForceCDorDVDBoot {
            get {
                return bool.Parse(this["ForceCDorDVDBoot"][0]);
            }
            set {
                this.SetOrAddField("ForceCDorDVDBoot", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_BootCapabilities> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_BootCapabilities> retList;
            retList = CimBase.Enumerate<AMT_BootCapabilities>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_BootCapabilities>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_BootCapabilities> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_BootCapabilities> retList;
            retList = CimBase.Enumerate<AMT_BootCapabilities>(client);
            return new System.Collections.ObjectModel.Collection<AMT_BootCapabilities>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_BootCapabilities>(client);
        }

        public new class CimKeys : CIM_Capabilities.CimKeys {
        
       
        }
        
    }
}
