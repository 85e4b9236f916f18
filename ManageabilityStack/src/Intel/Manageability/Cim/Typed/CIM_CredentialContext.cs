using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Association of a credential and the element that uses it.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_CredentialContext")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_CredentialContext", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_CredentialContext", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_CredentialContext : CimBase {
        public CIM_CredentialContext() : 
                base () {
        }
        public CIM_CredentialContext(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public virtual CimReference ElementInContext {
            get {
                return new CimReference("ElementInContext", XmlNamespace, this["ElementInContext"][0]);
            }
            set {
                this.SetOrAddField("ElementInContext", value.Serialize(false));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public virtual CimReference ElementProvidingContext {
            get {
                return new CimReference("ElementProvidingContext", XmlNamespace, this["ElementProvidingContext"][0]);
            }
            set {
                this.SetOrAddField("ElementProvidingContext", value.Serialize(false));
            }
        }

        public new class CimKeys : CimBase.CimKeys {
        
       
        }
        
    }
}
