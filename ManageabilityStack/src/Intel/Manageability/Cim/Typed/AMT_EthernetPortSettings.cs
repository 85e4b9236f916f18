using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Network settings of one Ethernet port of the management engine.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EthernetPortSettings")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_EthernetPortSettings", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EthernetPortSettings", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_EthernetPortSettings : CIM_SettingData {
        public AMT_EthernetPortSettings() : 
                base () {
        }
        public AMT_EthernetPortSettings(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_EthernetPortSettings(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool DHCPEnabled {
            get {
                return bool.Parse(this["DHCPEnabled"][0]);
            }
            set {
                this.SetOrAddField("DHCPEnabled", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool IpSyncEnabledExist {
            get {
                return this.ContainsField("IpSyncEnabled");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool IpSyncEnabled {
            get {
                return bool.Parse(this["IpSyncEnabled"][0]);
            }
            set {
                this.SetOrAddField("IpSyncEnabled", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual void RemoveIPAddress() {
           this.RemoveField("IPAddress");
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string IPAddress {
            get {
                return GetField("IPAddress")[0];
            }
            set {
                this.SetOrAddField("IPAddress", value);
            }
        }

        public virtual void RemoveSubnetMask() {
           this.RemoveField("SubnetMask");
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string SubnetMask {
            get {
                return GetField("SubnetMask")[0];
            }
            set {
                this.SetOrAddField("SubnetMask", value);
            }
        }

        public virtual void RemoveDefaultGateway() {
           this.RemoveField("DefaultGateway");
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string DefaultGateway {
            get {
                return GetField("DefaultGateway")[0];
            }
            set {
                this.SetOrAddField("DefaultGateway", value);
            }
        }

        public virtual void RemovePrimaryDNS() {
           this.RemoveField("PrimaryDNS");
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string PrimaryDNS {
            get {
                return GetField("PrimaryDNS")[0];
            }
            set {
                this.SetOrAddField("PrimaryDNS", value);
            }
        }

        public virtual void RemoveSecondaryDNS() {
           this.RemoveField("SecondaryDNS");
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string SecondaryDNS {
            get {
                return GetField("SecondaryDNS")[0];
            }
            set {
                this.SetOrAddField("SecondaryDNS", value);
            }
        }

        public virtual bool VLANTagExist {
            get {
                return this.ContainsField("VLANTag");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort VLANTag {
            get {
                return ushort.Parse(this["VLANTag"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("VLANTag", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_EthernetPortSettings> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_EthernetPortSettings> retList;
            retList = CimBase.Enumerate<AMT_EthernetPortSettings>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_EthernetPortSettings>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_EthernetPortSettings> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_EthernetPortSettings> retList;
            retList = CimBase.Enumerate<AMT_EthernetPortSettings>(client);
            return new System.Collections.ObjectModel.Collection<AMT_EthernetPortSettings>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_EthernetPortSettings>(client);
        }

        public new class CimKeys : CIM_SettingData.CimKeys {
        
       
        }
        
    }
}
