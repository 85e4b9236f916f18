using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The events the audit log records.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AuditPolicyRule")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_AuditPolicyRule", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AuditPolicyRule", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_AuditPolicyRule : CIM_PolicyRule {
        public AMT_AuditPolicyRule() : 
                base () {
        }
        public AMT_AuditPolicyRule(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_AuditPolicyRule(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint[] AuditApplicationEventID {
            get {
                return CimTypesUtils.StringArrayToArray<uint>(this["AuditApplicationEventID"]);
            }
            set {
                this.SetOrAddField("AuditApplicationEventID", CimTypesUtils.ArrayToStringArray<uint>(value));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort[] PolicyType {
            get {
                return CimTypesUtils.StringArrayToArray<ushort>(this["PolicyType"]);
            }
            set {
                this.SetOrAddField("PolicyType", CimTypesUtils.ArrayToStringArray<ushort>(value));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AuditPolicyRule> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_AuditPolicyRule> retList;
            retList = CimBase.Enumerate<AMT_AuditPolicyRule>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_AuditPolicyRule>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AuditPolicyRule> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_AuditPolicyRule> retList;
            retList = CimBase.Enumerate<AMT_AuditPolicyRule>(client);
            return new System.Collections.ObjectModel.Collection<AMT_AuditPolicyRule>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_AuditPolicyRule>(client);
        }

        public new class CimKeys : CIM_PolicyRule.CimKeys {
        
       
        }
        
    }
}
