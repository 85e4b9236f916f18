using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A media drive (disk, CD/DVD).
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_MediaAccessDevice")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_MediaAccessDevice", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_MediaAccessDevice", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_MediaAccessDevice : CIM_LogicalDevice {
        public CIM_MediaAccessDevice() : 
                base () {
        }
        public CIM_MediaAccessDevice(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_MediaAccessDevice(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_MediaAccessDevice> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_MediaAccessDevice> retList;
            retList = CimBase.Enumerate<CIM_MediaAccessDevice>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_MediaAccessDevice>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_MediaAccessDevice> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_MediaAccessDevice> retList;
            retList = CimBase.Enumerate<CIM_MediaAccessDevice>(client);
            return new System.Collections.ObjectModel.Collection<CIM_MediaAccessDevice>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_MediaAccessDevice>(client);
        }

        public new class CimKeys : CIM_LogicalDevice.CimKeys {
        
       
        }
        
    }
}
