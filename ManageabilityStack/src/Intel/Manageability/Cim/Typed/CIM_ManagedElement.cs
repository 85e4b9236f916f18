using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Root of the CIM class hierarchy.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ManagedElement")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_ManagedElement", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ManagedElement", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_ManagedElement : CimBase {
        public CIM_ManagedElement() : 
                base () {
        }
        public CIM_ManagedElement(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual bool InstanceIDExist {
            get {
                return this.ContainsField("InstanceID");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string InstanceID {
            get {
                return GetField("InstanceID")[0];
            }
            set {
                this.SetOrAddField("InstanceID", value);
            }
        }

        public new class CimKeys : CimBase.CimKeys {
        
       
        }
        
    }
}
