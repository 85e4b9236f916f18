using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// General network and host settings of the management engine.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_GeneralSettings")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_GeneralSettings", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_GeneralSettings", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_GeneralSettings : CIM_SettingData {
        public AMT_GeneralSettings() : 
                base () {
        }
        public AMT_GeneralSettings(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_GeneralSettings(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual bool DHCPv6ConfigurationTimeoutExist {
            get {
                return this.ContainsField("DHCPv6ConfigurationTimeout");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort DHCPv6ConfigurationTimeout {
            get {
                return ushort.Parse(this["DHCPv6ConfigurationTimeout"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("DHCPv6ConfigurationTimeout", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool PreferredAddressFamilyExist {
            get {
                return this.ContainsField("PreferredAddressFamily");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint PreferredAddressFamily {
            get {
                return uint.Parse(this["PreferredAddressFamily"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("PreferredAddressFamily", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool SharedFQDNExist {
            get {
                return this.ContainsField("SharedFQDN");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool SharedFQDN {
            get {
                return bool.Parse(this["SharedFQDN"][0]);
            }
            set {
                this.SetOrAddField("SharedFQDN", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string HostName {
            get {
                return GetField("HostName")[0];
            }
            set {
                this.SetOrAddField("HostName", value);
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string DomainName {
            get {
                return GetField("DomainName")[0];
            }
            set {
                this.SetOrAddField("DomainName", value);
            }
        }

        public virtual bool DDNSUpdateEnabledExist {
            get {
                return this.ContainsField("DDNSUpdateEnabled");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool DDNSUpdateEnabled {
            get {
                return bool.Parse(this["DDNSUpdateEnabled"][0]);
            }
            set {
                this.SetOrAddField("DDNSUpdateEnabled", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool DDNSPeriodicUpdateIntervalExist {
            get {
                return this.ContainsField("DDNSPeriodicUpdateInterval");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint DDNSPeriodicUpdateInterval {
            get {
                return uint.Parse(this["DDNSPeriodicUpdateInterval"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("DDNSPeriodicUpdateInterval", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool DDNSTTLExist {
            get {
                return this.ContainsField("DDNSTTL");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint DDNSTTL {
            get {
                return uint.Parse(this["DDNSTTL"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("DDNSTTL", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool NetworkInterfaceEnabledExist {
            get {
                return this.ContainsField("NetworkInterfaceEnabled");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool NetworkInterfaceEnabled {
            get {
                return bool.Parse(this["NetworkInterfaceEnabled"][0]);
            }
            set {
                this.SetOrAddField("NetworkInterfaceEnabled", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_GeneralSettings> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_GeneralSettings> retList;
            retList = CimBase.Enumerate<AMT_GeneralSettings>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_GeneralSettings>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_GeneralSettings> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_GeneralSettings> retList;
            retList = CimBase.Enumerate<AMT_GeneralSettings>(client);
            return new System.Collections.ObjectModel.Collection<AMT_GeneralSettings>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_GeneralSettings>(client);
        }

        public new class CimKeys : CIM_SettingData.CimKeys {
        
       
        }
        
    }
}
