using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A timer that takes actions when it expires.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Watchdog")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_Watchdog", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Watchdog", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_Watchdog : CIM_LogicalDevice {
        public CIM_Watchdog() : 
                base () {
        }
        public CIM_Watchdog(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual void RemoveMonitoredEntityDescription() {
           this.RemoveField("MonitoredEntityDescription");
        }

        public virtual bool MonitoredEntityDescriptionExist {
            get {
                return this.ContainsField("MonitoredEntityDescription");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string MonitoredEntityDescription {
            get {
                return GetField("MonitoredEntityDescription")[0];
            }
            set {
                this.SetOrAddField("MonitoredEntityDescription", value);
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint TimeoutInterval {
            get {
                return uint.Parse(this["TimeoutInterval"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("TimeoutInterval", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public new class CimKeys : CIM_LogicalDevice.CimKeys {
        
       
        }
        
    }
}
