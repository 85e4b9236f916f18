using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The redirection service of the system.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_RedirectionService")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_RedirectionService", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_RedirectionService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_RedirectionService : CIM_Service {
        public CIM_RedirectionService() : 
                base () {
        }
        public CIM_RedirectionService(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_RedirectionService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_RedirectionService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_RedirectionService> retList;
            retList = CimBase.Enumerate<CIM_RedirectionService>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_RedirectionService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_RedirectionService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_RedirectionService> retList;
            retList = CimBase.Enumerate<CIM_RedirectionService>(client);
            return new System.Collections.ObjectModel.Collection<CIM_RedirectionService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_RedirectionService>(client);
        }

        public new class CimKeys : CIM_Service.CimKeys {
        
       
        }
        
    }
}
