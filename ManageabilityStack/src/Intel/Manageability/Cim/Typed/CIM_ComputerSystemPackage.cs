using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Association of the computer system and its physical package.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ComputerSystemPackage")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_ComputerSystemPackage", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ComputerSystemPackage", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_ComputerSystemPackage : CIM_Dependency {
        public CIM_ComputerSystemPackage() : 
                base () {
        }
        public CIM_ComputerSystemPackage(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_ComputerSystemPackage(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual bool PlatformGUIDExist {
            get {
                return this.ContainsField("PlatformGUID");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string PlatformGUID {
            get {
                return GetField("PlatformGUID")[0];
            }
            set {
                this.SetOrAddField("PlatformGUID", value);
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_ComputerSystemPackage> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_ComputerSystemPackage> retList;
            retList = CimBase.Enumerate<CIM_ComputerSystemPackage>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_ComputerSystemPackage>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_ComputerSystemPackage> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_ComputerSystemPackage> retList;
            retList = CimBase.Enumerate<CIM_ComputerSystemPackage>(client);
            return new System.Collections.ObjectModel.Collection<CIM_ComputerSystemPackage>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_ComputerSystemPackage>(client);
        }

        public new class CimKeys : CIM_Dependency.CimKeys {
        
       
        }
        
    }
}
