using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Base of the policy classes.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Policy")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_Policy", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Policy", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_Policy : CIM_ManagedElement {
        public CIM_Policy() : 
                base () {
        }
        public CIM_Policy(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CIM_ManagedElement.CimKeys {
        
       
        }
        
    }
}
