using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Association of a remote access policy and a presence server.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessPolicyAppliesToMPS")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_RemoteAccessPolicyAppliesToMPS", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessPolicyAppliesToMPS", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_RemoteAccessPolicyAppliesToMPS : CimBase {
        public AMT_RemoteAccessPolicyAppliesToMPS() : 
                base () {
        }
        public AMT_RemoteAccessPolicyAppliesToMPS(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_RemoteAccessPolicyAppliesToMPS(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public virtual CimReference PolicySet {
            get {
                return new CimReference("PolicySet", XmlNamespace, this["PolicySet"][0]);
            }
            set {
                this.SetOrAddField("PolicySet", value.Serialize(false));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public virtual CimReference ManagedElement {
            get {
                return new CimReference("ManagedElement", XmlNamespace, this["ManagedElement"][0]);
            }
            set {
                this.SetOrAddField("ManagedElement", value.Serialize(false));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_RemoteAccessPolicyAppliesToMPS> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_RemoteAccessPolicyAppliesToMPS> retList;
            retList = CimBase.Enumerate<AMT_RemoteAccessPolicyAppliesToMPS>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_RemoteAccessPolicyAppliesToMPS>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_RemoteAccessPolicyAppliesToMPS> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_RemoteAccessPolicyAppliesToMPS> retList;
            retList = CimBase.Enumerate<AMT_RemoteAccessPolicyAppliesToMPS>(client);
            return new System.Collections.ObjectModel.Collection<AMT_RemoteAccessPolicyAppliesToMPS>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_RemoteAccessPolicyAppliesToMPS>(client);
        }

        public new class CimKeys : CimBase.CimKeys {
        
       
        }
        
    }
}
