using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Association of a presence server and the credential the engine presents to it.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessCredentialContext")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_RemoteAccessCredentialContext", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessCredentialContext", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_RemoteAccessCredentialContext : CIM_CredentialContext {
        public AMT_RemoteAccessCredentialContext() : 
                base () {
        }
        public AMT_RemoteAccessCredentialContext(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_RemoteAccessCredentialContext(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public override CimReference ElementInContext {
            get {
                return new CimReference("ElementInContext", XmlNamespace, this["ElementInContext"][0]);
            }
            set {
                this.SetOrAddField("ElementInContext", value.Serialize(false));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public override CimReference ElementProvidingContext {
            get {
                return new CimReference("ElementProvidingContext", XmlNamespace, this["ElementProvidingContext"][0]);
            }
            set {
                this.SetOrAddField("ElementProvidingContext", value.Serialize(false));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_RemoteAccessCredentialContext> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_RemoteAccessCredentialContext> retList;
            retList = CimBase.Enumerate<AMT_RemoteAccessCredentialContext>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_RemoteAccessCredentialContext>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_RemoteAccessCredentialContext> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_RemoteAccessCredentialContext> retList;
            retList = CimBase.Enumerate<AMT_RemoteAccessCredentialContext>(client);
            return new System.Collections.ObjectModel.Collection<AMT_RemoteAccessCredentialContext>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_RemoteAccessCredentialContext>(client);
        }

        public new class CimKeys : CIM_CredentialContext.CimKeys {
        
       
        }
        
    }
}
