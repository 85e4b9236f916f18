using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Base of the physical components of a system.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PhysicalElement")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_PhysicalElement", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PhysicalElement", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_PhysicalElement : CIM_ManagedSystemElement {
        public CIM_PhysicalElement() : 
                base () {
        }
        public CIM_PhysicalElement(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public virtual string CreationClassName {
            get {
                return GetField("CreationClassName")[0];
            }
            set {
                this.SetOrAddField("CreationClassName", value);
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public virtual string Tag {
            get {
                return GetField("Tag")[0];
            }
            set {
                this.SetOrAddField("Tag", value);
            }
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

        public virtual bool ModelExist {
            get {
                return this.ContainsField("Model");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string Model {
            get {
                return GetField("Model")[0];
            }
            set {
                this.SetOrAddField("Model", value);
            }
        }

        public virtual bool VersionExist {
            get {
                return this.ContainsField("Version");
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

        public virtual bool SerialNumberExist {
            get {
                return this.ContainsField("SerialNumber");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string SerialNumber {
            get {
                return GetField("SerialNumber")[0];
            }
            set {
                this.SetOrAddField("SerialNumber", value);
            }
        }

        public new class CimKeys : CIM_ManagedSystemElement.CimKeys {
                public virtual string CreationClassName {
                    get {
                        return this.GetKey("CreationClassName");
                    }
                    set {
                        this.SetOrAddKey("CreationClassName", value);
                    }
                }
                public virtual string Tag {
                    get {
                        return this.GetKey("Tag");
                    }
                    set {
                        this.SetOrAddKey("Tag", value);
                    }
                }
        
       
        }
        
    }
}
