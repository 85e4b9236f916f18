using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A PCI device of the system.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_PCIDevice")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_PCIDevice", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_PCIDevice", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_PCIDevice : CIM_LogicalDevice {
        public AMT_PCIDevice() : 
                base () {
        }
        public AMT_PCIDevice(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_PCIDevice(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_PCIDevice> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_PCIDevice> retList;
            retList = CimBase.Enumerate<AMT_PCIDevice>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_PCIDevice>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_PCIDevice> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_PCIDevice> retList;
            retList = CimBase.Enumerate<AMT_PCIDevice>(client);
            return new System.Collections.ObjectModel.Collection<AMT_PCIDevice>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_PCIDevice>(client);
        }

        public new class CimKeys : CIM_LogicalDevice.CimKeys {
        
       
        }
        
    }
}
