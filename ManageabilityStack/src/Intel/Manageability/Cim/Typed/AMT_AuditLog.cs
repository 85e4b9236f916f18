using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The audit log of the management engine.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AuditLog")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_AuditLog", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AuditLog", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_AuditLog : CIM_Log {
        public AMT_AuditLog() : 
                base () {
        }
        public AMT_AuditLog(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_AuditLog(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort AuditState {
            get {
                return ushort.Parse(this["AuditState"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("AuditState", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint MaxAllowedAuditors {
            get {
                return uint.Parse(this["MaxAllowedAuditors"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("MaxAllowedAuditors", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ulong CurrentNumberOfRecords {
            get {
                return ulong.Parse(this["CurrentNumberOfRecords"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("CurrentNumberOfRecords", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual byte PercentageFree {
            get {
                return byte.Parse(this["PercentageFree"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("PercentageFree", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool TimeOfLastRecordExist {
            get {
                return this.ContainsField("TimeOfLastRecord");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual CimDateTime TimeOfLastRecord {
            get {
                return CimDateTime.Parse(this["TimeOfLastRecord"][0]);
            }
            set {
                this.SetOrAddField("TimeOfLastRecord", value.ToString());
            }
        }

        public virtual uint ReadRecords(uint? inStartIndex, out uint outTotalRecordCount, out uint outRecordsReturned, out string[] outEventRecords)
        {
            ReadRecords_INPUT inputObj = new ReadRecords_INPUT(XmlNamespace);
            if (inStartIndex.HasValue)
                inputObj.StartIndex = inStartIndex.Value;
            ReadRecords_OUTPUT outputObj;

            uint returnValue = Invoke("ReadRecords", inputObj, out outputObj);

            outTotalRecordCount = 0;
            outRecordsReturned = 0;
            outEventRecords = null;
            if (returnValue == 0) {
                if (outputObj.ContainsField("TotalRecordCount"))
                    outTotalRecordCount = outputObj.TotalRecordCount;
                if (outputObj.ContainsField("RecordsReturned"))
                    outRecordsReturned = outputObj.RecordsReturned;
                if (outputObj.ContainsField("EventRecords"))
                    outEventRecords = outputObj.EventRecords;
            }
            return returnValue;
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AuditLog> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_AuditLog> retList;
            retList = CimBase.Enumerate<AMT_AuditLog>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_AuditLog>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AuditLog> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_AuditLog> retList;
            retList = CimBase.Enumerate<AMT_AuditLog>(client);
            return new System.Collections.ObjectModel.Collection<AMT_AuditLog>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_AuditLog>(client);
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AuditLog", IsNullable=false)]
        [System.SerializableAttribute()]
        private class ReadRecords_INPUT : CimParams {

            public ReadRecords_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint StartIndex {
                set {
                    this.SetOrAddField("StartIndex", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AuditLog", IsNullable=false)]
        [System.SerializableAttribute()]
        private class ReadRecords_OUTPUT : CimParams {

            public ReadRecords_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint TotalRecordCount {
                get {
                    return uint.Parse(this["TotalRecordCount"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint RecordsReturned {
                get {
                    return uint.Parse(this["RecordsReturned"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual string[] EventRecords {
                get {
                    return this["EventRecords"];
                }
            }
        }

        public new class CimKeys : CIM_Log.CimKeys {
        
       
        }
        
    }
}
