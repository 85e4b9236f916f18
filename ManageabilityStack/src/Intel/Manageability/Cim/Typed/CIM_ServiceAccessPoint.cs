using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A point through which a service is reached.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ServiceAccessPoint")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_ServiceAccessPoint", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ServiceAccessPoint", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_ServiceAccessPoint : CIM_EnabledLogicalElement {
        public CIM_ServiceAccessPoint() : 
                base () {
        }
        public CIM_ServiceAccessPoint(Intel.Manageability.WSManagement.IWSManClient client) :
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

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public virtual string SystemCreationClassName {
            get {
                return GetField("SystemCreationClassName")[0];
            }
            set {
                this.SetOrAddField("SystemCreationClassName", value);
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public virtual string SystemName {
            get {
                return GetField("SystemName")[0];
            }
            set {
                this.SetOrAddField("SystemName", value);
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
                public virtual string SystemCreationClassName {
                    get {
                        return this.GetKey("SystemCreationClassName");
                    }
                    set {
                        this.SetOrAddKey("SystemCreationClassName", value);
                    }
                }
                public virtual string SystemName {
                    get {
                        return this.GetKey("SystemName");
                    }
                    set {
                        this.SetOrAddKey("SystemName", value);
                    }
                }
        
       
        }
        
    }
}
