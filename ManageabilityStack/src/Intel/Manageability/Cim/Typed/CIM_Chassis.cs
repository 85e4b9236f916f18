using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The enclosure of a system.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Chassis")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_Chassis", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Chassis", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_Chassis : CIM_PhysicalPackage {
        public CIM_Chassis() : 
                base () {
        }
        public CIM_Chassis(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_Chassis(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_Chassis> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_Chassis> retList;
            retList = CimBase.Enumerate<CIM_Chassis>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_Chassis>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_Chassis> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_Chassis> retList;
            retList = CimBase.Enumerate<CIM_Chassis>(client);
            return new System.Collections.ObjectModel.Collection<CIM_Chassis>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_Chassis>(client);
        }

        public new class CimKeys : CIM_PhysicalPackage.CimKeys {
        
       
        }
        
    }
}
