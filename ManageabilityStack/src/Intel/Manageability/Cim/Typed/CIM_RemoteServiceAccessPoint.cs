using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The access information of a remote service.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_RemoteServiceAccessPoint")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_RemoteServiceAccessPoint", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_RemoteServiceAccessPoint", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_RemoteServiceAccessPoint : CIM_ServiceAccessPoint {
        public CIM_RemoteServiceAccessPoint() : 
                base () {
        }
        public CIM_RemoteServiceAccessPoint(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string AccessInfo {
            get {
                return GetField("AccessInfo")[0];
            }
            set {
                this.SetOrAddField("AccessInfo", value);
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort InfoFormat {
            get {
                return ushort.Parse(this["InfoFormat"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("InfoFormat", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public new class CimKeys : CIM_ServiceAccessPoint.CimKeys {
        
       
        }
        
    }
}
