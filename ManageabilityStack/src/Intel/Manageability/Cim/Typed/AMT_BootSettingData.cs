using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The boot options used at the next boot.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_BootSettingData")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_BootSettingData", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_BootSettingData", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_BootSettingData : CIM_SettingData {
        public AMT_BootSettingData() : 
                base () {
        }
        public AMT_BootSettingData(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_BootSettingData(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool UseIDER {
            get {
                return bool.Parse(this["UseIDER"][0]);
            }
            set {
                this.SetOrAddField("UseIDER", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool UseSafeMode {
            get {
                return bool.Parse(this["UseSafeMode"][0]);
            }
            set {
                this.SetOrAddField("UseSafeMode", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool UseSOL {
            get {
                return bool.Parse(this["UseSOL"][0]);
            }
            set {
                this.SetOrAddField("UseSOL", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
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
        public virtual bool ReflashBIOS {
            get {
                return bool.Parse(this["ReflashBIOS"][0]);
            }
            set {
                this.SetOrAddField("ReflashBIOS", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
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
        public virtual bool LockPowerButton {
            get {
                return bool.Parse(this["LockPowerButton"][0]);
            }
            set {
                this.SetOrAddField("LockPowerButton", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool LockResetButton {
            get {
                return bool.Parse(this["LockResetButton"][0]);
            }
            set {
                this.SetOrAddField("LockResetButton", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool LockKeyboard {
            get {
                return bool.Parse(this["LockKeyboard"][0]);
            }
            set {
                this.SetOrAddField("LockKeyboard", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool LockSleepButton {
            get {
                return bool.Parse(this["LockSleepButton"][0]);
            }
            set {
                this.SetOrAddField("LockSleepButton", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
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
        public virtual bool EnforceSecureBoot {
            get {
                return bool.Parse(this["EnforceSecureBoot"][0]);
            }
            set {
                this.SetOrAddField("EnforceSecureBoot", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort IDERBootDevice {
            get {
                return ushort.Parse(this["IDERBootDevice"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("IDERBootDevice", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort BootMediaIndex {
            get {
                return ushort.Parse(this["BootMediaIndex"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("BootMediaIndex", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual byte FirmwareVerbosity {
            get {
                return byte.Parse(this["FirmwareVerbosity"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("FirmwareVerbosity", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_BootSettingData> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_BootSettingData> retList;
            retList = CimBase.Enumerate<AMT_BootSettingData>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_BootSettingData>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_BootSettingData> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_BootSettingData> retList;
            retList = CimBase.Enumerate<AMT_BootSettingData>(client);
            return new System.Collections.ObjectModel.Collection<AMT_BootSettingData>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_BootSettingData>(client);
        }

        public new class CimKeys : CIM_SettingData.CimKeys {
        
       
        }
        
    }
}
