/*
 * Exposes an asset table service instance with a single array field, TableTypes, kept as a list of
 * strings under one name in the inherited base. Static Enumerate and Delete pass this type to the
 * generic CimBase helpers.
 */
using System;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AssetTableService")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_AssetTableService", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AssetTableService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_AssetTableService : CIM_Service {
        public AMT_AssetTableService() : 
                base () {
        }
        /// <summary>
        /// Passes a null client to the base, then fills the fields from the given XML text.
        /// </summary>
        public AMT_AssetTableService(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_AssetTableService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        /// Single-valued fields read only element [0], but this property converts the whole stored
        /// string list both ways through CimTypesUtils, so every value of the field is kept.
        /// </summary>
        [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
        public virtual string[] TableTypes {
            get {
                return CimTypesUtils.StringArrayToArray<string>(this["TableTypes"]);
            }
            set {
                string[] a = CimTypesUtils.ArrayToStringArray<string>(value);
                this.SetOrAddField("TableTypes", a);
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AssetTableService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_AssetTableService> retList;
            retList = CimBase.Enumerate<AMT_AssetTableService>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_AssetTableService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AssetTableService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_AssetTableService> retList;
            retList = CimBase.Enumerate<AMT_AssetTableService>(client);
            // Wraps the helper's list in a Collection<T> to match the declared return type.
            return new System.Collections.ObjectModel.Collection<AMT_AssetTableService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_AssetTableService>(client);
        }

        /// <summary>
        /// Declares no keys beyond those of the base key class.
        /// </summary>
        public new class CimKeys : CIM_Service.CimKeys {
        
       
        }
        
    }
}
