using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The event log of the platform.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_MessageLog")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_MessageLog", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_MessageLog", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_MessageLog : CIM_Log {
        public AMT_MessageLog() : 
                base () {
        }
        public AMT_MessageLog(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_MessageLog(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual uint PositionToFirstRecord(out int outIterationIdentifier)
        {
            PositionToFirstRecord_INPUT inputObj = new PositionToFirstRecord_INPUT(XmlNamespace);
            PositionToFirstRecord_OUTPUT outputObj;

            uint returnValue = Invoke("PositionToFirstRecord", inputObj, out outputObj);

            outIterationIdentifier = 0;
            if (returnValue == 0) {
                if (outputObj.ContainsField("IterationIdentifier"))
                    outIterationIdentifier = outputObj.IterationIdentifier;
            }
            return returnValue;
        }

        public virtual uint GetRecords(int? inIterationIdentifier, uint? inMaxReadRecords, out int outIterationIdentifier, out bool outNoMoreRecords, out string[] outRecordArray)
        {
            GetRecords_INPUT inputObj = new GetRecords_INPUT(XmlNamespace);
            if (inIterationIdentifier.HasValue)
                inputObj.IterationIdentifier = inIterationIdentifier.Value;
            if (inMaxReadRecords.HasValue)
                inputObj.MaxReadRecords = inMaxReadRecords.Value;
            GetRecords_OUTPUT outputObj;

            uint returnValue = Invoke("GetRecords", inputObj, out outputObj);

            outIterationIdentifier = 0;
            outNoMoreRecords = true;
            outRecordArray = null;
            if (returnValue == 0) {
                if (outputObj.ContainsField("IterationIdentifier"))
                    outIterationIdentifier = outputObj.IterationIdentifier;
                if (outputObj.ContainsField("NoMoreRecords"))
                    outNoMoreRecords = outputObj.NoMoreRecords;
                if (outputObj.ContainsField("RecordArray"))
                    outRecordArray = outputObj.RecordArray;
            }
            return returnValue;
        }

        public virtual uint ClearLog()
        {
            ClearLog_INPUT inputObj = new ClearLog_INPUT(XmlNamespace);
            ClearLog_OUTPUT outputObj;
            return Invoke("ClearLog", inputObj, out outputObj);
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_MessageLog", IsNullable=false)]
        [System.SerializableAttribute()]
        private class PositionToFirstRecord_INPUT : CimParams {

            public PositionToFirstRecord_INPUT(string ns) :
                    base(ns) {
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_MessageLog", IsNullable=false)]
        [System.SerializableAttribute()]
        private class PositionToFirstRecord_OUTPUT : CimParams {

            public PositionToFirstRecord_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual int IterationIdentifier {
                get {
                    return int.Parse(this["IterationIdentifier"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_MessageLog", IsNullable=false)]
        [System.SerializableAttribute()]
        private class GetRecords_INPUT : CimParams {

            public GetRecords_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual int IterationIdentifier {
                set {
                    this.SetOrAddField("IterationIdentifier", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint MaxReadRecords {
                set {
                    this.SetOrAddField("MaxReadRecords", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_MessageLog", IsNullable=false)]
        [System.SerializableAttribute()]
        private class GetRecords_OUTPUT : CimParams {

            public GetRecords_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual int IterationIdentifier {
                get {
                    return int.Parse(this["IterationIdentifier"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual bool NoMoreRecords {
                get {
                    return bool.Parse(this["NoMoreRecords"][0]);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual string[] RecordArray {
                get {
                    return this["RecordArray"];
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_MessageLog", IsNullable=false)]
        [System.SerializableAttribute()]
        private class ClearLog_INPUT : CimParams {

            public ClearLog_INPUT(string ns) :
                    base(ns) {
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_MessageLog", IsNullable=false)]
        [System.SerializableAttribute()]
        private class ClearLog_OUTPUT : CimParams {

            public ClearLog_OUTPUT() :
                    base("") {
            }
        }

        public new class CimKeys : CIM_Log.CimKeys {
        }
    }
}
