using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Capabilities of a logical port.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_LogicalPortCapabilities")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_LogicalPortCapabilities", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_LogicalPortCapabilities", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_LogicalPortCapabilities : CIM_Capabilities {
        public CIM_LogicalPortCapabilities() : 
                base () {
        }
        public CIM_LogicalPortCapabilities(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CIM_Capabilities.CimKeys {
        
       
        }
        
    }
}
