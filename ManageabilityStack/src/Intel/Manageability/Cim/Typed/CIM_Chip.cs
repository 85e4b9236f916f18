using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// An integrated circuit.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Chip")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_Chip", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Chip", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_Chip : CIM_PhysicalComponent {
        public CIM_Chip() : 
                base () {
        }
        public CIM_Chip(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_Chip(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_Chip> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_Chip> retList;
            retList = CimBase.Enumerate<CIM_Chip>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_Chip>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_Chip> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_Chip> retList;
            retList = CimBase.Enumerate<CIM_Chip>(client);
            return new System.Collections.ObjectModel.Collection<CIM_Chip>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_Chip>(client);
        }

        public new class CimKeys : CIM_PhysicalComponent.CimKeys {
        
       
        }
        
    }
}
