using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Identity and version of a firmware component.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_SoftwareIdentity")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_SoftwareIdentity", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_SoftwareIdentity", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_SoftwareIdentity : CIM_LogicalElement {
        public CIM_SoftwareIdentity() : 
                base () {
        }
        public CIM_SoftwareIdentity(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_SoftwareIdentity(Intel.Manageability.WSManagement.IWSManClient client) :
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

        public virtual bool VersionStringExist {
            get {
                return this.ContainsField("VersionString");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string VersionString {
            get {
                return GetField("VersionString")[0];
            }
            set {
                this.SetOrAddField("VersionString", value);
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_SoftwareIdentity> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_SoftwareIdentity> retList;
            retList = CimBase.Enumerate<CIM_SoftwareIdentity>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_SoftwareIdentity>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_SoftwareIdentity> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_SoftwareIdentity> retList;
            retList = CimBase.Enumerate<CIM_SoftwareIdentity>(client);
            return new System.Collections.ObjectModel.Collection<CIM_SoftwareIdentity>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_SoftwareIdentity>(client);
        }

        public new class CimKeys : CIM_LogicalElement.CimKeys {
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
