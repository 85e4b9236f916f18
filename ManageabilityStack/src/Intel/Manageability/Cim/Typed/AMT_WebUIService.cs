using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The web interface of the management engine.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_WebUIService")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_WebUIService", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_WebUIService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_WebUIService : CIM_Service {
        public AMT_WebUIService() : 
                base () {
        }
        public AMT_WebUIService(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_WebUIService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_WebUIService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_WebUIService> retList;
            retList = CimBase.Enumerate<AMT_WebUIService>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_WebUIService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_WebUIService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_WebUIService> retList;
            retList = CimBase.Enumerate<AMT_WebUIService>(client);
            return new System.Collections.ObjectModel.Collection<AMT_WebUIService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_WebUIService>(client);
        }

        public new class CimKeys : CIM_Service.CimKeys {
        
       
        }
        
    }
}
