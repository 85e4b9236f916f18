using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Base of the setting classes.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_SettingData")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_SettingData", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_SettingData", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_SettingData : CIM_ManagedElement {
        public CIM_SettingData() : 
                base () {
        }
        public CIM_SettingData(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public override string InstanceID {
            get {
                return GetField("InstanceID")[0];
            }
            set {
                this.SetOrAddField("InstanceID", value);
            }
        }

        public new class CimKeys : CIM_ManagedElement.CimKeys {
                public virtual string InstanceID {
                    get {
                        return this.GetKey("InstanceID");
                    }
                    set {
                        this.SetOrAddKey("InstanceID", value);
                    }
                }
        
       
        }
        
    }
}
