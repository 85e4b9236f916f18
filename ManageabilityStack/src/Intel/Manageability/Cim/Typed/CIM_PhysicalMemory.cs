using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A memory module.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PhysicalMemory")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_PhysicalMemory", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PhysicalMemory", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_PhysicalMemory : CIM_Chip {
        public CIM_PhysicalMemory() : 
                base () {
        }
        public CIM_PhysicalMemory(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_PhysicalMemory(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_PhysicalMemory> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_PhysicalMemory> retList;
            retList = CimBase.Enumerate<CIM_PhysicalMemory>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_PhysicalMemory>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_PhysicalMemory> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_PhysicalMemory> retList;
            retList = CimBase.Enumerate<CIM_PhysicalMemory>(client);
            return new System.Collections.ObjectModel.Collection<CIM_PhysicalMemory>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_PhysicalMemory>(client);
        }

        public new class CimKeys : CIM_Chip.CimKeys {
        
       
        }
        
    }
}
