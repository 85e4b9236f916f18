using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Association of a redirection session and the port it uses.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/ips-schema/1/IPS_SessionUsingPort")]
    [System.Xml.Serialization.XmlRootAttribute("IPS_SessionUsingPort", Namespace="http://intel.com/wbem/wscim/1/ips-schema/1/IPS_SessionUsingPort", IsNullable=false)]
    [System.SerializableAttribute()]
    public class IPS_SessionUsingPort : CIM_Dependency {
        public IPS_SessionUsingPort() : 
                base () {
        }
        public IPS_SessionUsingPort(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CIM_Dependency.CimKeys {
        
       
        }
        
    }
}
