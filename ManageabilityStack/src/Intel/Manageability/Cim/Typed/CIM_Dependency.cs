using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Association of an element and an element that depends on it.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Dependency")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_Dependency", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Dependency", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_Dependency : CimBase {
        public CIM_Dependency() : 
                base () {
        }
        public CIM_Dependency(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public virtual CimReference Antecedent {
            get {
                return new CimReference("Antecedent", XmlNamespace, this["Antecedent"][0]);
            }
            set {
                this.SetOrAddField("Antecedent", value.Serialize(false));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public virtual CimReference Dependent {
            get {
                return new CimReference("Dependent", XmlNamespace, this["Dependent"][0]);
            }
            set {
                this.SetOrAddField("Dependent", value.Serialize(false));
            }
        }

        public new class CimKeys : CimBase.CimKeys {
        
       
        }
        
    }
}
