using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Association of a whole and its parts.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Component")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_Component", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Component", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_Component : CimBase {
        public CIM_Component() : 
                base () {
        }
        public CIM_Component(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CimBase.CimKeys {
        
       
        }
        
    }
}
