using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A management presence server (MPS) the engine connects to.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ManagementPresenceRemoteSAP")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_ManagementPresenceRemoteSAP", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ManagementPresenceRemoteSAP", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_ManagementPresenceRemoteSAP : CIM_RemoteServiceAccessPoint {
        public AMT_ManagementPresenceRemoteSAP() : 
                base () {
        }
        public AMT_ManagementPresenceRemoteSAP(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_ManagementPresenceRemoteSAP(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual bool CNExist {
            get {
                return this.ContainsField("CN");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string CN {
            get {
                return GetField("CN")[0];
            }
            set {
                this.SetOrAddField("CN", value);
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort Port {
            get {
                return ushort.Parse(this["Port"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("Port", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_ManagementPresenceRemoteSAP> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_ManagementPresenceRemoteSAP> retList;
            retList = CimBase.Enumerate<AMT_ManagementPresenceRemoteSAP>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_ManagementPresenceRemoteSAP>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_ManagementPresenceRemoteSAP> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_ManagementPresenceRemoteSAP> retList;
            retList = CimBase.Enumerate<AMT_ManagementPresenceRemoteSAP>(client);
            return new System.Collections.ObjectModel.Collection<AMT_ManagementPresenceRemoteSAP>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_ManagementPresenceRemoteSAP>(client);
        }

        public new class CimKeys : CIM_RemoteServiceAccessPoint.CimKeys {
        
       
        }
        
    }
}
