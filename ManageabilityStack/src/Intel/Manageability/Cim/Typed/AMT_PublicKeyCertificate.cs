using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A certificate in the engine's certificate store.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_PublicKeyCertificate")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_PublicKeyCertificate", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_PublicKeyCertificate", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_PublicKeyCertificate : CIM_ManagedElement {
        public AMT_PublicKeyCertificate() : 
                base () {
        }
        public AMT_PublicKeyCertificate(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_PublicKeyCertificate(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public override string InstanceID {
            get {
                return GetField("InstanceID")[0];
            }
            set {
                this.SetOrAddField("InstanceID", value);
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_PublicKeyCertificate> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_PublicKeyCertificate> retList;
            retList = CimBase.Enumerate<AMT_PublicKeyCertificate>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_PublicKeyCertificate>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_PublicKeyCertificate> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_PublicKeyCertificate> retList;
            retList = CimBase.Enumerate<AMT_PublicKeyCertificate>(client);
            return new System.Collections.ObjectModel.Collection<AMT_PublicKeyCertificate>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_PublicKeyCertificate>(client);
        }

        public new class CimKeys : CIM_ManagedElement.CimKeys {
                public virtual string InstanceID {
                    get {
                        return this.GetKey("InstanceID");
                    }
                    set {
                        this.SetOrAddKey("InstanceID", value);
                    }
                }
        
       
        }
        
    }
}
