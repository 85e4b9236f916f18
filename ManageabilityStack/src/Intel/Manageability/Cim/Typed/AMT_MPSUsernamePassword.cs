using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// User name and password the engine presents to a presence server.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_MPSUsernamePassword")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_MPSUsernamePassword", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_MPSUsernamePassword", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_MPSUsernamePassword : CIM_ManagedElement {
        public AMT_MPSUsernamePassword() : 
                base () {
        }
        public AMT_MPSUsernamePassword(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_MPSUsernamePassword(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public override string InstanceID {
            get {
                return GetField("InstanceID")[0];
            }
            set {
                this.SetOrAddField("InstanceID", value);
            }
        }

        public virtual bool RemoteIDExist {
            get {
                return this.ContainsField("RemoteID");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string RemoteID {
            get {
                return GetField("RemoteID")[0];
            }
            set {
                this.SetOrAddField("RemoteID", value);
            }
        }

        public virtual bool SecretExist {
            get {
                return this.ContainsField("Secret");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string Secret {
            get {
                return GetField("Secret")[0];
            }
            set {
                this.SetOrAddField("Secret", value);
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_MPSUsernamePassword> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_MPSUsernamePassword> retList;
            retList = CimBase.Enumerate<AMT_MPSUsernamePassword>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_MPSUsernamePassword>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_MPSUsernamePassword> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_MPSUsernamePassword> retList;
            retList = CimBase.Enumerate<AMT_MPSUsernamePassword>(client);
            return new System.Collections.ObjectModel.Collection<AMT_MPSUsernamePassword>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_MPSUsernamePassword>(client);
        }

        public new class CimKeys : CIM_ManagedElement.CimKeys {
                public virtual string InstanceID {
                    get {
                        return this.GetKey("InstanceID");
                    }
                    set {
                        this.SetOrAddKey("InstanceID", value);
                    }
                }
        
       
        }
        
    }
}
