using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The serial-over-LAN and disk redirection service.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RedirectionService")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_RedirectionService", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RedirectionService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_RedirectionService : CIM_Service {
        public AMT_RedirectionService() : 
                base () {
        }
        public AMT_RedirectionService(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_RedirectionService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual bool AccessLogExist {
            get {
                return this.ContainsField("AccessLog");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string[] AccessLog {
            get {
                return this["AccessLog"];
            }
            set {
                this.SetOrAddField("AccessLog", value);
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool ListenerEnabled {
            get {
                return bool.Parse(this["ListenerEnabled"][0]);
            }
            set {
                this.SetOrAddField("ListenerEnabled", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_RedirectionService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_RedirectionService> retList;
            retList = CimBase.Enumerate<AMT_RedirectionService>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_RedirectionService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_RedirectionService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_RedirectionService> retList;
            retList = CimBase.Enumerate<AMT_RedirectionService>(client);
            return new System.Collections.ObjectModel.Collection<AMT_RedirectionService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_RedirectionService>(client);
        }

        public new class CimKeys : CIM_Service.CimKeys {
        
       
        }
        
    }
}
