using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Changes the power state of the system.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PowerManagementService")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_PowerManagementService", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PowerManagementService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_PowerManagementService : CIM_Service {
        public CIM_PowerManagementService() : 
                base () {
        }
        public CIM_PowerManagementService(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_PowerManagementService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual uint RequestPowerStateChange(ushort? inPowerState, CimReference inManagedElement, CimDateTime inTime, CimDateTime inTimeoutPeriod, out CimReference outJob)
        {
            RequestPowerStateChange_INPUT inputObj = new RequestPowerStateChange_INPUT(XmlNamespace);
            if (inPowerState.HasValue)
                inputObj.PowerState = inPowerState.Value;
            if (inManagedElement != null)
                inputObj.ManagedElement = inManagedElement;
            if (inTime != null)
                inputObj.Time = inTime;
            if (inTimeoutPeriod != null)
                inputObj.TimeoutPeriod = inTimeoutPeriod;
            RequestPowerStateChange_OUTPUT outputObj;

            uint returnValue = Invoke("RequestPowerStateChange", inputObj, out outputObj);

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
        public new static System.Collections.ObjectModel.Collection<CIM_PowerManagementService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_PowerManagementService> retList;
            retList = CimBase.Enumerate<CIM_PowerManagementService>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_PowerManagementService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_PowerManagementService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_PowerManagementService> retList;
            retList = CimBase.Enumerate<CIM_PowerManagementService>(client);
            return new System.Collections.ObjectModel.Collection<CIM_PowerManagementService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_PowerManagementService>(client);
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PowerManagementService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class RequestPowerStateChange_INPUT : CimParams {

            public RequestPowerStateChange_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual ushort PowerState {
                set {
                    this.SetOrAddField("PowerState", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual CimReference ManagedElement {
                set {
                    this.SetOrAddField("ManagedElement", value.Serialize(false));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual CimDateTime Time {
                set {
                    this.SetOrAddField("Time", value.ToString());
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual CimDateTime TimeoutPeriod {
                set {
                    this.SetOrAddField("TimeoutPeriod", value.ToString());
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_PowerManagementService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class RequestPowerStateChange_OUTPUT : CimParams {

            public RequestPowerStateChange_OUTPUT() :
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
