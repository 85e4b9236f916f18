using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// System defense limits of one network port.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_NetworkPortSystemDefenseCapabilities")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_NetworkPortSystemDefenseCapabilities", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_NetworkPortSystemDefenseCapabilities", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_NetworkPortSystemDefenseCapabilities : CIM_Capabilities {
        public AMT_NetworkPortSystemDefenseCapabilities() : 
                base () {
        }
        public AMT_NetworkPortSystemDefenseCapabilities(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_NetworkPortSystemDefenseCapabilities(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool IPv4_AntiSpoofingCapable {
            get {
                return bool.Parse(this["IPv4_AntiSpoofingCapable"][0]);
            }
            set {
                this.SetOrAddField("IPv4_AntiSpoofingCapable", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint IPv4_MaxRxCounters {
            get {
                return uint.Parse(this["IPv4_MaxRxCounters"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("IPv4_MaxRxCounters", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint IPv4_MaxRxFilters {
            get {
                return uint.Parse(this["IPv4_MaxRxFilters"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("IPv4_MaxRxFilters", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint IPv4_MaxTxCounters {
            get {
                return uint.Parse(this["IPv4_MaxTxCounters"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("IPv4_MaxTxCounters", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint IPv4_MaxTxFilters {
            get {
                return uint.Parse(this["IPv4_MaxTxFilters"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("IPv4_MaxTxFilters", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool IPv6_AntiSpoofingCapable {
            get {
                return bool.Parse(this["IPv6_AntiSpoofingCapable"][0]);
            }
            set {
                this.SetOrAddField("IPv6_AntiSpoofingCapable", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint IPv6_MaxRxCounters {
            get {
                return uint.Parse(this["IPv6_MaxRxCounters"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("IPv6_MaxRxCounters", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint IPv6_MaxRxFilters {
            get {
                return uint.Parse(this["IPv6_MaxRxFilters"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("IPv6_MaxRxFilters", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint IPv6_MaxTxCounters {
            get {
                return uint.Parse(this["IPv6_MaxTxCounters"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("IPv6_MaxTxCounters", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint IPv6_MaxTxFilters {
            get {
                return uint.Parse(this["IPv6_MaxTxFilters"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("IPv6_MaxTxFilters", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint IPv6_to_IPv4_Ratio {
            get {
                return uint.Parse(this["IPv6_to_IPv4_Ratio"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("IPv6_to_IPv4_Ratio", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_NetworkPortSystemDefenseCapabilities> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_NetworkPortSystemDefenseCapabilities> retList;
            retList = CimBase.Enumerate<AMT_NetworkPortSystemDefenseCapabilities>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_NetworkPortSystemDefenseCapabilities>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_NetworkPortSystemDefenseCapabilities> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_NetworkPortSystemDefenseCapabilities> retList;
            retList = CimBase.Enumerate<AMT_NetworkPortSystemDefenseCapabilities>(client);
            return new System.Collections.ObjectModel.Collection<AMT_NetworkPortSystemDefenseCapabilities>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_NetworkPortSystemDefenseCapabilities>(client);
        }

        public new class CimKeys : CIM_Capabilities.CimKeys {
        
       
        }
        
    }
}
