using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A physical element that is not a package.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PhysicalComponent")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_PhysicalComponent", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PhysicalComponent", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_PhysicalComponent : CIM_PhysicalElement {
        public CIM_PhysicalComponent() : 
                base () {
        }
        public CIM_PhysicalComponent(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CIM_PhysicalElement.CimKeys {
        
       
        }
        
    }
}
