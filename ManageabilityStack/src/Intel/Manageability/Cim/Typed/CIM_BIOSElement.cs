using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The BIOS of the system.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_BIOSElement")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_BIOSElement", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_BIOSElement", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_BIOSElement : CIM_SoftwareElement {
        public CIM_BIOSElement() : 
                base () {
        }
        public CIM_BIOSElement(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_BIOSElement(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual bool ManufacturerExist {
            get {
                return this.ContainsField("Manufacturer");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string Manufacturer {
            get {
                return GetField("Manufacturer")[0];
            }
            set {
                this.SetOrAddField("Manufacturer", value);
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string Version {
            get {
                return GetField("Version")[0];
            }
            set {
                this.SetOrAddField("Version", value);
            }
        }

        public virtual bool ReleaseDateExist {
            get {
                return this.ContainsField("ReleaseDate");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual CimDateTime ReleaseDate {
            get {
                return CimDateTime.Parse(this["ReleaseDate"][0]);
            }
            set {
                this.SetOrAddField("ReleaseDate", value.ToString());
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_BIOSElement> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_BIOSElement> retList;
            retList = CimBase.Enumerate<CIM_BIOSElement>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_BIOSElement>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_BIOSElement> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_BIOSElement> retList;
            retList = CimBase.Enumerate<CIM_BIOSElement>(client);
            return new System.Collections.ObjectModel.Collection<CIM_BIOSElement>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_BIOSElement>(client);
        }

        public new class CimKeys : CIM_SoftwareElement.CimKeys {
        
       
        }
        
    }
}
