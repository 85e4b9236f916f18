using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Adds presence servers and remote access policies.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessService")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_RemoteAccessService", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_RemoteAccessService : CIM_Service {
        public AMT_RemoteAccessService() : 
                base () {
        }
        public AMT_RemoteAccessService(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_RemoteAccessService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual uint AddMpServer(string inAccessInfo, ushort? inInfoFormat, ushort? inPort, uint? inAuthMethod, CimReference inCertificate, string inUsername, string inPassword, string inCN, out CimReference outMpServer)
        {
            AddMpServer_INPUT inputObj = new AddMpServer_INPUT(XmlNamespace);
            if (inAccessInfo != null)
                inputObj.AccessInfo = inAccessInfo;
            if (inInfoFormat.HasValue)
                inputObj.InfoFormat = inInfoFormat.Value;
            if (inPort.HasValue)
                inputObj.Port = inPort.Value;
            if (inAuthMethod.HasValue)
                inputObj.AuthMethod = inAuthMethod.Value;
            if (inCertificate != null)
                inputObj.Certificate = inCertificate;
            if (inUsername != null)
                inputObj.Username = inUsername;
            if (inPassword != null)
                inputObj.Password = inPassword;
            if (inCN != null)
                inputObj.CN = inCN;
            AddMpServer_OUTPUT outputObj;

            uint returnValue = Invoke("AddMpServer", inputObj, out outputObj);

            outMpServer = null;
            if (returnValue == 0) {
                if (outputObj.ContainsField("MpServer"))
                    outMpServer = outputObj.MpServer;
            }
            return returnValue;
        }

        public virtual uint AddRemoteAccessPolicyRule(ushort? inTrigger, uint? inTunnelLifeTime, byte[] inExtendedData, CimReference[] inMpServer, out CimReference outPolicyRule)
        {
            AddRemoteAccessPolicyRule_INPUT inputObj = new AddRemoteAccessPolicyRule_INPUT(XmlNamespace);
            if (inTrigger.HasValue)
                inputObj.Trigger = inTrigger.Value;
            if (inTunnelLifeTime.HasValue)
                inputObj.TunnelLifeTime = inTunnelLifeTime.Value;
            if (inExtendedData != null)
                inputObj.ExtendedData = inExtendedData;
            if (inMpServer != null)
                inputObj.MpServer = inMpServer;
            AddRemoteAccessPolicyRule_OUTPUT outputObj;

            uint returnValue = Invoke("AddRemoteAccessPolicyRule", inputObj, out outputObj);

            outPolicyRule = null;
            if (returnValue == 0) {
                if (outputObj.ContainsField("PolicyRule"))
                    outPolicyRule = outputObj.PolicyRule;
            }
            return returnValue;
        }

        public virtual uint CloseRemoteAccessConnection()
        {
            CloseRemoteAccessConnection_INPUT inputObj = new CloseRemoteAccessConnection_INPUT(XmlNamespace);
            CloseRemoteAccessConnection_OUTPUT outputObj;

            uint returnValue = Invoke("CloseRemoteAccessConnection", inputObj, out outputObj);

            return returnValue;
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_RemoteAccessService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_RemoteAccessService> retList;
            retList = CimBase.Enumerate<AMT_RemoteAccessService>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_RemoteAccessService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_RemoteAccessService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_RemoteAccessService> retList;
            retList = CimBase.Enumerate<AMT_RemoteAccessService>(client);
            return new System.Collections.ObjectModel.Collection<AMT_RemoteAccessService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_RemoteAccessService>(client);
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AddMpServer_INPUT : CimParams {

            public AddMpServer_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual string AccessInfo {
                set {
                    this.SetOrAddField("AccessInfo", value);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual ushort InfoFormat {
                set {
                    this.SetOrAddField("InfoFormat", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual ushort Port {
                set {
                    this.SetOrAddField("Port", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint AuthMethod {
                set {
                    this.SetOrAddField("AuthMethod", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual CimReference Certificate {
                set {
                    this.SetOrAddField("Certificate", value.Serialize(false));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual string Username {
                set {
                    this.SetOrAddField("Username", value);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual string Password {
                set {
                    this.SetOrAddField("Password", value);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual string CN {
                set {
                    this.SetOrAddField("CN", value);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AddMpServer_OUTPUT : CimParams {

            public AddMpServer_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual CimReference MpServer {
                get {
                    return new CimReference("MpServer", XmlNamespace, this["MpServer"][0]);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AddRemoteAccessPolicyRule_INPUT : CimParams {

            public AddRemoteAccessPolicyRule_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual ushort Trigger {
                set {
                    this.SetOrAddField("Trigger", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint TunnelLifeTime {
                set {
                    this.SetOrAddField("TunnelLifeTime", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual byte[] ExtendedData {
                set {
                    this.SetOrAddField("ExtendedData", Convert.ToBase64String(value));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual CimReference[] MpServer {
                set {
                    string[] refs = new string[value.Length];
                    for (int i = 0; i < value.Length; i++) refs[i] = value[i].Serialize(false);
                    this.SetOrAddField("MpServer", refs);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AddRemoteAccessPolicyRule_OUTPUT : CimParams {

            public AddRemoteAccessPolicyRule_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual CimReference PolicyRule {
                get {
                    return new CimReference("PolicyRule", XmlNamespace, this["PolicyRule"][0]);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class CloseRemoteAccessConnection_INPUT : CimParams {

            public CloseRemoteAccessConnection_INPUT(string ns) :
                    base(ns) {
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_RemoteAccessService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class CloseRemoteAccessConnection_OUTPUT : CimParams {

            public CloseRemoteAccessConnection_OUTPUT() :
                    base("") {
            }
        }

        public new class CimKeys : CIM_Service.CimKeys {
        
       
        }
        
    }
}
