using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A log of records.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Log")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_Log", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Log", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_Log : CIM_EnabledLogicalElement {
        public CIM_Log() : 
                base () {
        }
        public CIM_Log(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CIM_EnabledLogicalElement.CimKeys {
        
       
        }
        
    }
}
