using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A logical element that can be enabled and disabled.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_EnabledLogicalElement")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_EnabledLogicalElement", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_EnabledLogicalElement", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_EnabledLogicalElement : CIM_LogicalElement {
        public CIM_EnabledLogicalElement() : 
                base () {
        }
        public CIM_EnabledLogicalElement(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual bool EnabledStateExist {
            get {
                return this.ContainsField("EnabledState");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort EnabledState {
            get {
                return ushort.Parse(this["EnabledState"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("EnabledState", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual uint RequestStateChange(ushort? inRequestedState, CimDateTime inTimeoutPeriod, out CimReference outJob)
        {
            RequestStateChange_INPUT inputObj = new RequestStateChange_INPUT(XmlNamespace);
            if (inRequestedState.HasValue)
                inputObj.RequestedState = inRequestedState.Value;
            if (inTimeoutPeriod != null)
                inputObj.TimeoutPeriod = inTimeoutPeriod;
            RequestStateChange_OUTPUT outputObj;

            uint returnValue = Invoke("RequestStateChange", inputObj, out outputObj);

            outJob = null;
            if (returnValue == 0) {
                if (outputObj.ContainsField("Job"))
                    outJob = outputObj.Job;
            }
            return returnValue;
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_EnabledLogicalElement", IsNullable=false)]
        [System.SerializableAttribute()]
        private class RequestStateChange_INPUT : CimParams {

            public RequestStateChange_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual ushort RequestedState {
                set {
                    this.SetOrAddField("RequestedState", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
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
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_EnabledLogicalElement", IsNullable=false)]
        [System.SerializableAttribute()]
        private class RequestStateChange_OUTPUT : CimParams {

            public RequestStateChange_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual CimReference Job {
                get {
                    return new CimReference("Job", XmlNamespace, this["Job"][0]);
                }
            }
        }

        public new class CimKeys : CIM_LogicalElement.CimKeys {
        
       
        }
        
    }
}
