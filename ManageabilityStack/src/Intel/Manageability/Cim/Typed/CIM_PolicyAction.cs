using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// An action taken by a policy.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PolicyAction")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_PolicyAction", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PolicyAction", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_PolicyAction : CIM_Policy {
        public CIM_PolicyAction() : 
                base () {
        }
        public CIM_PolicyAction(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CIM_Policy.CimKeys {
        
       
        }
        
    }
}
