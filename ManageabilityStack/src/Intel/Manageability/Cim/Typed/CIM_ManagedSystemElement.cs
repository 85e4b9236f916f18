using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Base of the system components (logical and physical elements).
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ManagedSystemElement")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_ManagedSystemElement", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_ManagedSystemElement", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_ManagedSystemElement : CIM_ManagedElement {
        public CIM_ManagedSystemElement() : 
                base () {
        }
        public CIM_ManagedSystemElement(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CIM_ManagedElement.CimKeys {
        
       
        }
        
    }
}
