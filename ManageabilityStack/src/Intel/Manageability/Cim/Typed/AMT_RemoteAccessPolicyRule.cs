using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// When the engine connects to its presence servers.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessPolicyRule")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_RemoteAccessPolicyRule", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessPolicyRule", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_RemoteAccessPolicyRule : CIM_PolicyRule {
        public AMT_RemoteAccessPolicyRule() : 
                base () {
        }
        public AMT_RemoteAccessPolicyRule(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_RemoteAccessPolicyRule(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort Trigger {
            get {
                return ushort.Parse(this["Trigger"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("Trigger", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint TunnelLifeTime {
            get {
                return uint.Parse(this["TunnelLifeTime"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("TunnelLifeTime", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool ExtendedDataExist {
            get {
                return this.ContainsField("ExtendedData");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual byte[] ExtendedData {
            get {
                return Convert.FromBase64String(this["ExtendedData"][0]);
            }
            set {
                this.SetOrAddField("ExtendedData", Convert.ToBase64String(value));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_RemoteAccessPolicyRule> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_RemoteAccessPolicyRule> retList;
            retList = CimBase.Enumerate<AMT_RemoteAccessPolicyRule>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_RemoteAccessPolicyRule>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_RemoteAccessPolicyRule> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_RemoteAccessPolicyRule> retList;
            retList = CimBase.Enumerate<AMT_RemoteAccessPolicyRule>(client);
            return new System.Collections.ObjectModel.Collection<AMT_RemoteAccessPolicyRule>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_RemoteAccessPolicyRule>(client);
        }

        public new class CimKeys : CIM_PolicyRule.CimKeys {
        
       
        }
        
    }
}
