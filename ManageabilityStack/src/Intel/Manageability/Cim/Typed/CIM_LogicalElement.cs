using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Base of the logical components of a system.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_LogicalElement")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_LogicalElement", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_LogicalElement", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_LogicalElement : CIM_ManagedSystemElement {
        public CIM_LogicalElement() : 
                base () {
        }
        public CIM_LogicalElement(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CIM_ManagedSystemElement.CimKeys {
        
       
        }
        
    }
}
