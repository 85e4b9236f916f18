using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// An installable software element.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_SoftwareElement")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_SoftwareElement", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_SoftwareElement", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_SoftwareElement : CIM_LogicalElement {
        public CIM_SoftwareElement() : 
                base () {
        }
        public CIM_SoftwareElement(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CIM_LogicalElement.CimKeys {
        
       
        }
        
    }
}
