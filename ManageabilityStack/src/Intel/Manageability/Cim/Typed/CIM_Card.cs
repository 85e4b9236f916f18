using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A card, such as the main board of the system.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Card")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_Card", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Card", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_Card : CIM_PhysicalPackage {
        public CIM_Card() : 
                base () {
        }
        public CIM_Card(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_Card(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_Card> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_Card> retList;
            retList = CimBase.Enumerate<CIM_Card>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_Card>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_Card> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_Card> retList;
            retList = CimBase.Enumerate<CIM_Card>(client);
            return new System.Collections.ObjectModel.Collection<CIM_Card>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_Card>(client);
        }

        public new class CimKeys : CIM_PhysicalPackage.CimKeys {
        
       
        }
        
    }
}
