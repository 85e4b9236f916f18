using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The KVM redirection access point.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_KVMRedirectionSAP")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_KVMRedirectionSAP", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_KVMRedirectionSAP", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_KVMRedirectionSAP : CIM_ServiceAccessPoint {
        public CIM_KVMRedirectionSAP() : 
                base () {
        }
        public CIM_KVMRedirectionSAP(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_KVMRedirectionSAP(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_KVMRedirectionSAP> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_KVMRedirectionSAP> retList;
            retList = CimBase.Enumerate<CIM_KVMRedirectionSAP>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_KVMRedirectionSAP>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_KVMRedirectionSAP> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_KVMRedirectionSAP> retList;
            retList = CimBase.Enumerate<CIM_KVMRedirectionSAP>(client);
            return new System.Collections.ObjectModel.Collection<CIM_KVMRedirectionSAP>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_KVMRedirectionSAP>(client);
        }

        public new class CimKeys : CIM_ServiceAccessPoint.CimKeys {
        
       
        }
        
    }
}
