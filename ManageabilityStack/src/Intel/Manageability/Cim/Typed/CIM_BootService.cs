using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Sets the boot configuration used at the next boot.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_BootService")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_BootService", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_BootService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_BootService : CIM_Service {
        public CIM_BootService() : 
                base () {
        }
        public CIM_BootService(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_BootService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual uint SetBootConfigRole(CimReference inBootConfigSetting, ushort? inRole, out CimReference outJob)
        {
            SetBootConfigRole_INPUT inputObj = new SetBootConfigRole_INPUT(XmlNamespace);
            if (inBootConfigSetting != null)
                inputObj.BootConfigSetting = inBootConfigSetting;
            if (inRole.HasValue)
                inputObj.Role = inRole.Value;
            SetBootConfigRole_OUTPUT outputObj;

            uint returnValue = Invoke("SetBootConfigRole", inputObj, out outputObj);

            outJob = null;
            if (returnValue == 0) {
                if (outputObj.ContainsField("Job"))
                    outJob = outputObj.Job;
            }
            return returnValue;
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_BootService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_BootService> retList;
            retList = CimBase.Enumerate<CIM_BootService>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_BootService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_BootService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_BootService> retList;
            retList = CimBase.Enumerate<CIM_BootService>(client);
            return new System.Collections.ObjectModel.Collection<CIM_BootService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_BootService>(client);
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_BootService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class SetBootConfigRole_INPUT : CimParams {

            public SetBootConfigRole_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual CimReference BootConfigSetting {
                set {
                    this.SetOrAddField("BootConfigSetting", value.Serialize(false));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual ushort Role {
                set {
                    this.SetOrAddField("Role", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_BootService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class SetBootConfigRole_OUTPUT : CimParams {

            public SetBootConfigRole_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual CimReference Job {
                get {
                    return new CimReference("Job", XmlNamespace, this["Job"][0]);
                }
            }
        }

        public new class CimKeys : CIM_Service.CimKeys {
        
       
        }
        
    }
}
