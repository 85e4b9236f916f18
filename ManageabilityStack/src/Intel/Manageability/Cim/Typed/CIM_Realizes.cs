using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Association of a logical device and the physical element that realizes it.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Realizes")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_Realizes", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Realizes", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_Realizes : CIM_Dependency {
        public CIM_Realizes() : 
                base () {
        }
        public CIM_Realizes(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_Realizes(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_Realizes> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_Realizes> retList;
            retList = CimBase.Enumerate<CIM_Realizes>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_Realizes>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_Realizes> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_Realizes> retList;
            retList = CimBase.Enumerate<CIM_Realizes>(client);
            return new System.Collections.ObjectModel.Collection<CIM_Realizes>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_Realizes>(client);
        }

        public new class CimKeys : CIM_Dependency.CimKeys {
        
       
        }
        
    }
}
