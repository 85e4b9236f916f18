using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A port of a device.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_LogicalPort")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_LogicalPort", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_LogicalPort", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_LogicalPort : CIM_LogicalDevice {
        public CIM_LogicalPort() : 
                base () {
        }
        public CIM_LogicalPort(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual void RemoveSpeed() {
           this.RemoveField("Speed");
        }

        public virtual bool SpeedExist {
            get {
                return this.ContainsField("Speed");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ulong Speed {
            get {
                return ulong.Parse(this["Speed"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("Speed", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public new class CimKeys : CIM_LogicalDevice.CimKeys {
        
       
        }
        
    }
}
