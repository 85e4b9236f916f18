using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A physical element that contains or hosts other components.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PhysicalPackage")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_PhysicalPackage", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PhysicalPackage", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_PhysicalPackage : CIM_PhysicalElement {
        public CIM_PhysicalPackage() : 
                base () {
        }
        public CIM_PhysicalPackage(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_PhysicalPackage(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual bool ReplaceableExist {
            get {
                return this.ContainsField("Replaceable");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool Replaceable {
            get {
                return bool.Parse(this["Replaceable"][0]);
            }
            set {
                this.SetOrAddField("Replaceable", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_PhysicalPackage> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_PhysicalPackage> retList;
            retList = CimBase.Enumerate<CIM_PhysicalPackage>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_PhysicalPackage>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_PhysicalPackage> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_PhysicalPackage> retList;
            retList = CimBase.Enumerate<CIM_PhysicalPackage>(client);
            return new System.Collections.ObjectModel.Collection<CIM_PhysicalPackage>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_PhysicalPackage>(client);
        }

        public new class CimKeys : CIM_PhysicalElement.CimKeys {
        
       
        }
        
    }
}
