using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Base of the logical devices of a system.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_LogicalDevice")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_LogicalDevice", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_LogicalDevice", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_LogicalDevice : CIM_EnabledLogicalElement {
        public CIM_LogicalDevice() : 
                base () {
        }
        public CIM_LogicalDevice(Intel.Manageability.WSManagement.IWSManClient client) :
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
        public virtual string DeviceID {
            get {
                return GetField("DeviceID")[0];
            }
            set {
                this.SetOrAddField("DeviceID", value);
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
                public virtual string DeviceID {
                    get {
                        return this.GetKey("DeviceID");
                    }
                    set {
                        this.SetOrAddKey("DeviceID", value);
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
