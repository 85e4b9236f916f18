using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Global limits of the system defense (circuit breaker) feature.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_GeneralSystemDefenseCapabilities")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_GeneralSystemDefenseCapabilities", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_GeneralSystemDefenseCapabilities", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_GeneralSystemDefenseCapabilities : CIM_Capabilities {
        public AMT_GeneralSystemDefenseCapabilities() : 
                base () {
        }
        public AMT_GeneralSystemDefenseCapabilities(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_GeneralSystemDefenseCapabilities(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint GlobalMaxSupportedPolicies {
            get {
                return uint.Parse(this["GlobalMaxSupportedPolicies"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("GlobalMaxSupportedPolicies", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint GlobalMaxSupportedFilters {
            get {
                return uint.Parse(this["GlobalMaxSupportedFilters"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("GlobalMaxSupportedFilters", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_GeneralSystemDefenseCapabilities> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_GeneralSystemDefenseCapabilities> retList;
            retList = CimBase.Enumerate<AMT_GeneralSystemDefenseCapabilities>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_GeneralSystemDefenseCapabilities>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_GeneralSystemDefenseCapabilities> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_GeneralSystemDefenseCapabilities> retList;
            retList = CimBase.Enumerate<AMT_GeneralSystemDefenseCapabilities>(client);
            return new System.Collections.ObjectModel.Collection<AMT_GeneralSystemDefenseCapabilities>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_GeneralSystemDefenseCapabilities>(client);
        }

        public new class CimKeys : CIM_Capabilities.CimKeys {
        
       
        }
        
    }
}
