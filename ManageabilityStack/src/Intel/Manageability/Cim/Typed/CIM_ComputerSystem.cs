using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The managed computer system (Name "ManagedSystem" is the host).
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ComputerSystem")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_ComputerSystem", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ComputerSystem", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_ComputerSystem : CIM_System {
        public CIM_ComputerSystem() : 
                base () {
        }
        public CIM_ComputerSystem(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_ComputerSystem(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_ComputerSystem> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_ComputerSystem> retList;
            retList = CimBase.Enumerate<CIM_ComputerSystem>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_ComputerSystem>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_ComputerSystem> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_ComputerSystem> retList;
            retList = CimBase.Enumerate<CIM_ComputerSystem>(client);
            return new System.Collections.ObjectModel.Collection<CIM_ComputerSystem>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_ComputerSystem>(client);
        }

        public new class CimKeys : CIM_System.CimKeys {
        
       
        }
        
    }
}
