using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A managed system.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_System")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_System", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_System", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_System : CIM_EnabledLogicalElement {
        public CIM_System() : 
                base () {
        }
        public CIM_System(Intel.Manageability.WSManagement.IWSManClient client) :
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
        public virtual string Name {
            get {
                return GetField("Name")[0];
            }
            set {
                this.SetOrAddField("Name", value);
            }
        }

        public new class CimKeys : CIM_EnabledLogicalElement.CimKeys {
                public virtual string CreationClassName {
                    get {
                        return this.GetKey("CreationClassName");
                    }
                    set {
                        this.SetOrAddKey("CreationClassName", value);
                    }
                }
                public virtual string Name {
                    get {
                        return this.GetKey("Name");
                    }
                    set {
                        this.SetOrAddKey("Name", value);
                    }
                }
        
       
        }
        
    }
}
