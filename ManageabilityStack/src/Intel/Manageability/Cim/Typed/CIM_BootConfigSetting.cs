using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A boot configuration: an ordered list of boot sources.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_BootConfigSetting")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_BootConfigSetting", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_BootConfigSetting", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_BootConfigSetting : CIM_SettingData {
        public CIM_BootConfigSetting() : 
                base () {
        }
        public CIM_BootConfigSetting(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_BootConfigSetting(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual uint ChangeBootOrder(CimReference[] inSource, out CimReference outJob)
        {
            ChangeBootOrder_INPUT inputObj = new ChangeBootOrder_INPUT(XmlNamespace);
            if (inSource != null)
                inputObj.Source = inSource;
            ChangeBootOrder_OUTPUT outputObj;

            uint returnValue = Invoke("ChangeBootOrder", inputObj, out outputObj);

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
        public new static System.Collections.ObjectModel.Collection<CIM_BootConfigSetting> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_BootConfigSetting> retList;
            retList = CimBase.Enumerate<CIM_BootConfigSetting>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_BootConfigSetting>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_BootConfigSetting> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_BootConfigSetting> retList;
            retList = CimBase.Enumerate<CIM_BootConfigSetting>(client);
            return new System.Collections.ObjectModel.Collection<CIM_BootConfigSetting>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_BootConfigSetting>(client);
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_BootConfigSetting", IsNullable=false)]
        [System.SerializableAttribute()]
        private class ChangeBootOrder_INPUT : CimParams {

            public ChangeBootOrder_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual CimReference[] Source {
                set {
                    string[] refs = new string[value.Length];
                    for (int i = 0; i < value.Length; i++) refs[i] = value[i].Serialize(false);
                    this.SetOrAddField("Source", refs);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_BootConfigSetting", IsNullable=false)]
        [System.SerializableAttribute()]
        private class ChangeBootOrder_OUTPUT : CimParams {

            public ChangeBootOrder_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual CimReference Job {
                get {
                    return new CimReference("Job", XmlNamespace, this["Job"][0]);
                }
            }
        }

        public new class CimKeys : CIM_SettingData.CimKeys {
        
       
        }
        
    }
}
