using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// The clock of the management engine.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_TimeSynchronizationService")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_TimeSynchronizationService", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_TimeSynchronizationService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_TimeSynchronizationService : CIM_Service {
        public AMT_TimeSynchronizationService() : 
                base () {
        }
        public AMT_TimeSynchronizationService(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_TimeSynchronizationService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual uint GetLowAccuracyTimeSynch(out uint outTa0)
        {
            GetLowAccuracyTimeSynch_INPUT inputObj = new GetLowAccuracyTimeSynch_INPUT(XmlNamespace);
            GetLowAccuracyTimeSynch_OUTPUT outputObj;

            uint returnValue = Invoke("GetLowAccuracyTimeSynch", inputObj, out outputObj);

            outTa0 = 0;
            if (returnValue == 0) {
                if (outputObj.ContainsField("Ta0"))
                    outTa0 = outputObj.Ta0;
            }
            return returnValue;
        }

        public virtual uint SetHighAccuracyTimeSynch(uint? inTa0, uint? inTm1, uint? inTm2)
        {
            SetHighAccuracyTimeSynch_INPUT inputObj = new SetHighAccuracyTimeSynch_INPUT(XmlNamespace);
            if (inTa0.HasValue)
                inputObj.Ta0 = inTa0.Value;
            if (inTm1.HasValue)
                inputObj.Tm1 = inTm1.Value;
            if (inTm2.HasValue)
                inputObj.Tm2 = inTm2.Value;
            SetHighAccuracyTimeSynch_OUTPUT outputObj;

            uint returnValue = Invoke("SetHighAccuracyTimeSynch", inputObj, out outputObj);

            return returnValue;
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_TimeSynchronizationService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_TimeSynchronizationService> retList;
            retList = CimBase.Enumerate<AMT_TimeSynchronizationService>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_TimeSynchronizationService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_TimeSynchronizationService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_TimeSynchronizationService> retList;
            retList = CimBase.Enumerate<AMT_TimeSynchronizationService>(client);
            return new System.Collections.ObjectModel.Collection<AMT_TimeSynchronizationService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_TimeSynchronizationService>(client);
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_TimeSynchronizationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class GetLowAccuracyTimeSynch_INPUT : CimParams {

            public GetLowAccuracyTimeSynch_INPUT(string ns) :
                    base(ns) {
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_TimeSynchronizationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class GetLowAccuracyTimeSynch_OUTPUT : CimParams {

            public GetLowAccuracyTimeSynch_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint Ta0 {
                get {
                    return uint.Parse(this["Ta0"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_TimeSynchronizationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class SetHighAccuracyTimeSynch_INPUT : CimParams {

            public SetHighAccuracyTimeSynch_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint Ta0 {
                set {
                    this.SetOrAddField("Ta0", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint Tm1 {
                set {
                    this.SetOrAddField("Tm1", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint Tm2 {
                set {
                    this.SetOrAddField("Tm2", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_TimeSynchronizationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class SetHighAccuracyTimeSynch_OUTPUT : CimParams {

            public SetHighAccuracyTimeSynch_OUTPUT() :
                    base("") {
            }
        }

        public new class CimKeys : CIM_Service.CimKeys {
        
       
        }
        
    }
}
