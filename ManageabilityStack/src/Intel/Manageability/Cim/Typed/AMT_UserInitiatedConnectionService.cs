using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Lets the user start a connection to a presence server.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_UserInitiatedConnectionService")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_UserInitiatedConnectionService", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_UserInitiatedConnectionService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_UserInitiatedConnectionService : CIM_Service {
        public AMT_UserInitiatedConnectionService() : 
                base () {
        }
        public AMT_UserInitiatedConnectionService(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_UserInitiatedConnectionService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_UserInitiatedConnectionService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_UserInitiatedConnectionService> retList;
            retList = CimBase.Enumerate<AMT_UserInitiatedConnectionService>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_UserInitiatedConnectionService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_UserInitiatedConnectionService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_UserInitiatedConnectionService> retList;
            retList = CimBase.Enumerate<AMT_UserInitiatedConnectionService>(client);
            return new System.Collections.ObjectModel.Collection<AMT_UserInitiatedConnectionService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_UserInitiatedConnectionService>(client);
        }

        public new class CimKeys : CIM_Service.CimKeys {
        
       
        }
        
    }
}
