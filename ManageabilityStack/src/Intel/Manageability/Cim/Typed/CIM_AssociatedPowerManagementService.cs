using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Association of a system and its power management service; carries the power state.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_AssociatedPowerManagementService")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_AssociatedPowerManagementService", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_AssociatedPowerManagementService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_AssociatedPowerManagementService : CIM_Dependency {
        public CIM_AssociatedPowerManagementService() : 
                base () {
        }
        public CIM_AssociatedPowerManagementService(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_AssociatedPowerManagementService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual bool PowerStateExist {
            get {
                return this.ContainsField("PowerState");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort PowerState {
            get {
                return ushort.Parse(this["PowerState"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("PowerState", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_AssociatedPowerManagementService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_AssociatedPowerManagementService> retList;
            retList = CimBase.Enumerate<CIM_AssociatedPowerManagementService>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_AssociatedPowerManagementService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_AssociatedPowerManagementService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_AssociatedPowerManagementService> retList;
            retList = CimBase.Enumerate<CIM_AssociatedPowerManagementService>(client);
            return new System.Collections.ObjectModel.Collection<CIM_AssociatedPowerManagementService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_AssociatedPowerManagementService>(client);
        }

        public new class CimKeys : CIM_Dependency.CimKeys {
        
       
        }
        
    }
}
