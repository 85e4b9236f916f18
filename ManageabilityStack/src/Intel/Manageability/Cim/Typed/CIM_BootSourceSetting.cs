using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A boot source (PXE, hard drive, CD/DVD...).
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_BootSourceSetting")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_BootSourceSetting", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_BootSourceSetting", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_BootSourceSetting : CIM_SettingData {
        public CIM_BootSourceSetting() : 
                base () {
        }
        public CIM_BootSourceSetting(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_BootSourceSetting(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_BootSourceSetting> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_BootSourceSetting> retList;
            retList = CimBase.Enumerate<CIM_BootSourceSetting>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_BootSourceSetting>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_BootSourceSetting> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_BootSourceSetting> retList;
            retList = CimBase.Enumerate<CIM_BootSourceSetting>(client);
            return new System.Collections.ObjectModel.Collection<CIM_BootSourceSetting>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_BootSourceSetting>(client);
        }

        public new class CimKeys : CIM_SettingData.CimKeys {
        
       
        }
        
    }
}
