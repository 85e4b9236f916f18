using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The power changes the system supports.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PowerManagementCapabilities")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_PowerManagementCapabilities", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PowerManagementCapabilities", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_PowerManagementCapabilities : CIM_Capabilities {
        public CIM_PowerManagementCapabilities() : 
                base () {
        }
        public CIM_PowerManagementCapabilities(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_PowerManagementCapabilities(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort[] PowerChangeCapabilities {
            get {
                return CimTypesUtils.StringArrayToArray<ushort>(this["PowerChangeCapabilities"]);
            }
            set {
                this.SetOrAddField("PowerChangeCapabilities", CimTypesUtils.ArrayToStringArray<ushort>(value));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_PowerManagementCapabilities> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_PowerManagementCapabilities> retList;
            retList = CimBase.Enumerate<CIM_PowerManagementCapabilities>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_PowerManagementCapabilities>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_PowerManagementCapabilities> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_PowerManagementCapabilities> retList;
            retList = CimBase.Enumerate<CIM_PowerManagementCapabilities>(client);
            return new System.Collections.ObjectModel.Collection<CIM_PowerManagementCapabilities>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_PowerManagementCapabilities>(client);
        }

        public new class CimKeys : CIM_Capabilities.CimKeys {
        
       
        }
        
    }
}
