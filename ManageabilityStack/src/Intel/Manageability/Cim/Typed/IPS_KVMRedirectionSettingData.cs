using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Settings of the KVM (remote desktop) redirection.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/ips-schema/1/IPS_KVMRedirectionSettingData")]
    [System.Xml.Serialization.XmlRootAttribute("IPS_KVMRedirectionSettingData", Namespace="http://intel.com/wbem/wscim/1/ips-schema/1/IPS_KVMRedirectionSettingData", IsNullable=false)]
    [System.SerializableAttribute()]
    public class IPS_KVMRedirectionSettingData : CIM_SettingData {
        public IPS_KVMRedirectionSettingData() : 
                base () {
        }
        public IPS_KVMRedirectionSettingData(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public IPS_KVMRedirectionSettingData(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual bool EnabledByMEBxExist {
            get {
                return this.ContainsField("EnabledByMEBx");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool EnabledByMEBx {
            get {
                return bool.Parse(this["EnabledByMEBx"][0]);
            }
            set {
                this.SetOrAddField("EnabledByMEBx", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool Is5900PortEnabledExist {
            get {
                return this.ContainsField("Is5900PortEnabled");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool Is5900PortEnabled {
            get {
                return bool.Parse(this["Is5900PortEnabled"][0]);
            }
            set {
                this.SetOrAddField("Is5900PortEnabled", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool OptInPolicyExist {
            get {
                return this.ContainsField("OptInPolicy");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool OptInPolicy {
            get {
                return bool.Parse(this["OptInPolicy"][0]);
            }
            set {
                this.SetOrAddField("OptInPolicy", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool OptInPolicyTimeoutExist {
            get {
                return this.ContainsField("OptInPolicyTimeout");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort OptInPolicyTimeout {
            get {
                return ushort.Parse(this["OptInPolicyTimeout"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("OptInPolicyTimeout", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool SessionTimeoutExist {
            get {
                return this.ContainsField("SessionTimeout");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort SessionTimeout {
            get {
                return ushort.Parse(this["SessionTimeout"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("SessionTimeout", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool DefaultScreenExist {
            get {
                return this.ContainsField("DefaultScreen");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual byte DefaultScreen {
            get {
                return byte.Parse(this["DefaultScreen"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("DefaultScreen", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string RFBPassword {
            get {
                return GetField("RFBPassword")[0];
            }
            set {
                this.SetOrAddField("RFBPassword", value);
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<IPS_KVMRedirectionSettingData> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<IPS_KVMRedirectionSettingData> retList;
            retList = CimBase.Enumerate<IPS_KVMRedirectionSettingData>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<IPS_KVMRedirectionSettingData>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<IPS_KVMRedirectionSettingData> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<IPS_KVMRedirectionSettingData> retList;
            retList = CimBase.Enumerate<IPS_KVMRedirectionSettingData>(client);
            return new System.Collections.ObjectModel.Collection<IPS_KVMRedirectionSettingData>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<IPS_KVMRedirectionSettingData>(client);
        }

        public new class CimKeys : CIM_SettingData.CimKeys {
        
       
        }
        
    }
}
