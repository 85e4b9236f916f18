using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A service that manages credentials.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_CredentialManagementService")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_CredentialManagementService", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_CredentialManagementService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_CredentialManagementService : CIM_SecurityService {
        public CIM_CredentialManagementService() : 
                base () {
        }
        public CIM_CredentialManagementService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public new class CimKeys : CIM_SecurityService.CimKeys {
        
       
        }
        
    }
}
