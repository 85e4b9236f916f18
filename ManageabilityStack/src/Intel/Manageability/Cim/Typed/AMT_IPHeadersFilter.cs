using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A system defense filter on IP header fields.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_IPHeadersFilter")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_IPHeadersFilter", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_IPHeadersFilter", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_IPHeadersFilter : CIM_ManagedElement {
        public AMT_IPHeadersFilter() : 
                base () {
        }
        public AMT_IPHeadersFilter(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_IPHeadersFilter(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_IPHeadersFilter> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_IPHeadersFilter> retList;
            retList = CimBase.Enumerate<AMT_IPHeadersFilter>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_IPHeadersFilter>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_IPHeadersFilter> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_IPHeadersFilter> retList;
            retList = CimBase.Enumerate<AMT_IPHeadersFilter>(client);
            return new System.Collections.ObjectModel.Collection<AMT_IPHeadersFilter>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_IPHeadersFilter>(client);
        }

        public new class CimKeys : CIM_ManagedElement.CimKeys {
        
       
        }
        
    }
}
