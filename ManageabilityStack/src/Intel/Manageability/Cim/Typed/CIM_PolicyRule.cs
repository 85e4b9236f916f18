using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A rule of a policy.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PolicyRule")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_PolicyRule", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PolicyRule", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_PolicyRule : CIM_Policy {
        public CIM_PolicyRule() : 
                base () {
        }
        public CIM_PolicyRule(Intel.Manageability.WSManagement.IWSManClient client) :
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
        public virtual string PolicyRuleName {
            get {
                return GetField("PolicyRuleName")[0];
            }
            set {
                this.SetOrAddField("PolicyRuleName", value);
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

        public new class CimKeys : CIM_Policy.CimKeys {
                public virtual string CreationClassName {
                    get {
                        return this.GetKey("CreationClassName");
                    }
                    set {
                        this.SetOrAddKey("CreationClassName", value);
                    }
                }
                public virtual string PolicyRuleName {
                    get {
                        return this.GetKey("PolicyRuleName");
                    }
                    set {
                        this.SetOrAddKey("PolicyRuleName", value);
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
