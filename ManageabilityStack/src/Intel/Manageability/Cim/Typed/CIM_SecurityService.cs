using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A service that provides security functions.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_SecurityService")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_SecurityService", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_SecurityService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_SecurityService : CIM_Service {
        public CIM_SecurityService() : 
                base () {
        }
        public CIM_SecurityService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CIM_Service.CimKeys {
        
       
        }
        
    }
}
