using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A policy action applied to a network interface.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_InterfacePolicy")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_InterfacePolicy", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_InterfacePolicy", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_InterfacePolicy : CIM_PolicyAction {
        public AMT_InterfacePolicy() : 
                base () {
        }
        public AMT_InterfacePolicy(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CIM_PolicyAction.CimKeys {
        
       
        }
        
    }
}
