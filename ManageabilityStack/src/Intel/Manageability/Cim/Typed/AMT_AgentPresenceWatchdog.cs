/*
 * Exposes a watchdog instance of the management schema as a typed object. Its properties are
 * string fields stored by name in the inherited base, and each get and set parses or formats them
 * with the invariant culture. Each instance method builds a private *_INPUT parameter object and
 * fills in only the arguments the caller supplied. It passes that object and the method name to
 * the inherited Invoke, and reads results from the matching *_OUTPUT object only when the returned
 * code is 0. Static Enumerate and Delete hand this type to the generic CimBase helpers, and the
 * nested CimKeys selects instances by DeviceID.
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
    /// <summary>
    /// The XML type and root attributes tie serialization to this class's schema namespace, and
    /// every nested parameter class below repeats the same namespace string.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdog")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_AgentPresenceWatchdog", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdog", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_AgentPresenceWatchdog : CIM_Watchdog {
        public AMT_AgentPresenceWatchdog() : 
                base () {
        }
        /// <summary>
        /// Passes a null client to the base, then fills the fields from the given XML text.
        /// </summary>
        public AMT_AgentPresenceWatchdog(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_AgentPresenceWatchdog(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        /// After removal CurrentStateExist reports false, so check it before reading CurrentState,
        /// whose getter parses the first stored value.
        /// </summary>
        public virtual void RemoveCurrentState() {
           this.RemoveField("CurrentState");
        }

        public virtual bool CurrentStateExist {
            get {
                return this.ContainsField("CurrentState");
            }
        }

        /// <summary>
        /// Stored as decimal text. ushort.Parse throws FormatException for non-numeric text and
        /// OverflowException above 65535, for example "70000".
        /// </summary>
        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort CurrentState {
            get {
                     return ushort.Parse(this["CurrentState"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                 this.SetOrAddField("CurrentState", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        #region from base class

        /// <summary>
        /// DeviceID is kept as raw text with no parsing, and it is the one key the nested CimKeys
        /// exposes.
        /// </summary>
        [Intel.Manageability.Cim.CimFieldAttribute(true, true)]
        public override string DeviceID {
            get {
                     return GetField("DeviceID")[0];
            }
            set {
                 this.SetOrAddField("DeviceID", value);
            }
        }

        /// <summary>
        /// Overrides the base member. After removal MonitoredEntityDescriptionExist reports false.
        /// </summary>
        public override void RemoveMonitoredEntityDescription() {
           this.RemoveField("MonitoredEntityDescription");
        }

        public override bool MonitoredEntityDescriptionExist {
            get {
                return this.ContainsField("MonitoredEntityDescription");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public override string MonitoredEntityDescription {
            get {
                     return GetField("MonitoredEntityDescription")[0];
            }
            set {
                 this.SetOrAddField("MonitoredEntityDescription", value);
            }
        }

        /// <summary>
        /// StartupInterval has no Exist or Remove pair here, unlike CurrentState. It is read as a
        /// ushort, so a stored "65536" overflows on get.
        /// </summary>
        [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
        public virtual ushort StartupInterval {
            get {
                     return ushort.Parse(this["StartupInterval"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                 this.SetOrAddField("StartupInterval", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// TimeoutInterval is a uint on the instance (0 to 4294967295), while the RegisterAgent
        /// result of the same name is parsed as a ushort.
        /// </summary>
        [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
        public override uint TimeoutInterval {
            get {
                     return uint.Parse(this["TimeoutInterval"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                 this.SetOrAddField("TimeoutInterval", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }
        #endregion

        /// <summary>
        /// Calls RegisterAgent with no input arguments and returns its status code unchanged. On a
        /// nonzero code both out values stay 0, so callers must check the return value before using
        /// them.
        /// </summary>
        public virtual uint RegisterAgent(out uint outSessionSequenceNumber, out ushort outTimeoutInterval)
        {

            RegisterAgent_INPUT inputObj = new RegisterAgent_INPUT(XmlNamespace);
            RegisterAgent_OUTPUT outputObj;

            uint returnValue = Invoke("RegisterAgent", inputObj, out outputObj);

            // The out parameters get defaults before the status check, so the method gives defined
            // results on every code.
            outSessionSequenceNumber = 0;
            outTimeoutInterval = 0;
            if (returnValue == 0) {

                // Each output is copied only when the response contains it, so a code of 0 with a
                // missing field still yields 0 for that value.
                if (outputObj.ContainsField("SessionSequenceNumber"))
                    outSessionSequenceNumber = outputObj.SessionSequenceNumber;

                if (outputObj.ContainsField("TimeoutInterval"))
                    outTimeoutInterval = outputObj.TimeoutInterval;

            }

            return returnValue;
        }

        /// <summary>
        /// Sends AssertPresence with an optional sequence number. Passing null leaves the
        /// SequenceNumber field out entirely instead of sending 0.
        /// </summary>
        public virtual uint AssertPresence(uint? inSequenceNumber)
        {

            AssertPresence_INPUT inputObj = new AssertPresence_INPUT(XmlNamespace);
                if (inSequenceNumber.HasValue)
                    inputObj.SequenceNumber = inSequenceNumber.Value;

            AssertPresence_OUTPUT outputObj;

            // AssertPresence_OUTPUT declares no fields, so only the status code is returned.
            uint returnValue = Invoke("AssertPresence", inputObj, out outputObj);

            return returnValue;
        }

        /// <summary>
        /// Same shape as AssertPresence but invokes AssertShutdown. The sequence number is likewise
        /// left out when null.
        /// </summary>
        public virtual uint AssertShutdown(uint? inSequenceNumber)
        {

            AssertShutdown_INPUT inputObj = new AssertShutdown_INPUT(XmlNamespace);
                if (inSequenceNumber.HasValue)
                    inputObj.SequenceNumber = inSequenceNumber.Value;

            AssertShutdown_OUTPUT outputObj;

            uint returnValue = Invoke("AssertShutdown", inputObj, out outputObj);

            return returnValue;
        }

        /// <summary>
        /// Each nullable argument is written only when it has a value, so the request carries only
        /// the supplied fields. For example, AddAction(1, 2, null, null, true) sends OldState "1",
        /// NewState "2" and ActionEac "true".
        /// </summary>
        public virtual uint AddAction(ushort? inOldState, ushort? inNewState, bool? inEventOnTransition, ushort? inActionSd, bool? inActionEac)
        {

            AddAction_INPUT inputObj = new AddAction_INPUT(XmlNamespace);
                if (inOldState.HasValue)
                    inputObj.OldState = inOldState.Value;
                if (inNewState.HasValue)
                    inputObj.NewState = inNewState.Value;
                if (inEventOnTransition.HasValue)
                    inputObj.EventOnTransition = inEventOnTransition.Value;
                if (inActionSd.HasValue)
                    inputObj.ActionSd = inActionSd.Value;
                if (inActionEac.HasValue)
                    inputObj.ActionEac = inActionEac.Value;

            AddAction_OUTPUT outputObj;

            uint returnValue = Invoke("AddAction", inputObj, out outputObj);

            return returnValue;
        }

        /// <summary>
        /// Invokes DeleteAllActions with an input object that has no fields and returns the status
        /// code. No output is read.
        /// </summary>
        public virtual uint DeleteAllActions()
        {

            DeleteAllActions_INPUT inputObj = new DeleteAllActions_INPUT(XmlNamespace);
            DeleteAllActions_OUTPUT outputObj;

            uint returnValue = Invoke("DeleteAllActions", inputObj, out outputObj);

            return returnValue;
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AgentPresenceWatchdog> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_AgentPresenceWatchdog> retList;
            retList = CimBase.Enumerate<AMT_AgentPresenceWatchdog>(client, cimKeys);
            // Wraps the helper's list in a Collection<T> to match the declared return type.
            return new System.Collections.ObjectModel.Collection<AMT_AgentPresenceWatchdog>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AgentPresenceWatchdog> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_AgentPresenceWatchdog> retList;
            retList = CimBase.Enumerate<AMT_AgentPresenceWatchdog>(client);
            return new System.Collections.ObjectModel.Collection<AMT_AgentPresenceWatchdog>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            // Passes this type to the generic helper. Like Enumerate, it uses `new` to hide the
            // base class static of the same name.
            CimBase.Delete<AMT_AgentPresenceWatchdog>(client);
        }

        /// <summary>
        /// These private parameter classes are used only by the method with the same prefix. Inputs
        /// take the instance's XmlNamespace, and RegisterAgent_INPUT declares no fields, so the
        /// request has no arguments.
        /// </summary>
        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdog", IsNullable=false)]
#pragma warning disable 0693	// This warning removed because it is triggered by generic types.
        [System.SerializableAttribute()]
#pragma warning restore 0693
        private class RegisterAgent_INPUT : CimParams {


			public RegisterAgent_INPUT(string ns) : 
					base(ns) {
			}
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdog", IsNullable=false)]
#pragma warning disable 0693	// This warning removed because it is triggered by generic types.
        [System.SerializableAttribute()]
#pragma warning restore 0693
        private class RegisterAgent_OUTPUT : CimParams {


			public RegisterAgent_OUTPUT() : 
					base("") {
			}

			/// <summary>
			/// Read-only. It is parsed as a uint from the first stored value, and RegisterAgent
			/// reads it only after ContainsField confirms it is present.
			/// </summary>
			[Intel.Manageability.Cim.CimFieldAttribute(false, false)]
			public virtual uint SessionSequenceNumber {
				get {
					return uint.Parse(this["SessionSequenceNumber"][0], System.Globalization.CultureInfo.InvariantCulture);
				}
			}

			/// <summary>
			/// Parsed as a ushort, so a response value above 65535 throws OverflowException when
			/// RegisterAgent reads it.
			/// </summary>
			[Intel.Manageability.Cim.CimFieldAttribute(false, false)]
			public virtual ushort TimeoutInterval {
				get {
					return ushort.Parse(this["TimeoutInterval"][0], System.Globalization.CultureInfo.InvariantCulture);
				}
			}
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdog", IsNullable=false)]
#pragma warning disable 0693	// This warning removed because it is triggered by generic types.
        [System.SerializableAttribute()]
#pragma warning restore 0693
        private class AssertPresence_INPUT : CimParams {


			public AssertPresence_INPUT(string ns) : 
					base(ns) {
			}

			/// <summary>
			/// Write-only. The setter stores invariant decimal text, for example 42 becomes "42".
			/// </summary>
			[Intel.Manageability.Cim.CimFieldAttribute(false, true)]
			public virtual uint SequenceNumber {
				set {
					this.SetOrAddField("SequenceNumber", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}
			}
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdog", IsNullable=false)]
#pragma warning disable 0693	// This warning removed because it is triggered by generic types.
        [System.SerializableAttribute()]
#pragma warning restore 0693
        private class AssertPresence_OUTPUT : CimParams {


			public AssertPresence_OUTPUT() : 
					base("") {
			}
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdog", IsNullable=false)]
#pragma warning disable 0693	// This warning removed because it is triggered by generic types.
        [System.SerializableAttribute()]
#pragma warning restore 0693
        private class AssertShutdown_INPUT : CimParams {


			public AssertShutdown_INPUT(string ns) : 
					base(ns) {
			}

			/// <summary>
			/// Same write-only pattern as the AssertPresence input: the value is stored as
			/// invariant decimal text.
			/// </summary>
			[Intel.Manageability.Cim.CimFieldAttribute(false, true)]
			public virtual uint SequenceNumber {
				set {
					this.SetOrAddField("SequenceNumber", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}
			}
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdog", IsNullable=false)]
#pragma warning disable 0693	// This warning removed because it is triggered by generic types.
        [System.SerializableAttribute()]
#pragma warning restore 0693
        private class AssertShutdown_OUTPUT : CimParams {


			public AssertShutdown_OUTPUT() : 
					base("") {
			}
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdog", IsNullable=false)]
#pragma warning disable 0693	// This warning removed because it is triggered by generic types.
        [System.SerializableAttribute()]
#pragma warning restore 0693
        private class AddAction_INPUT : CimParams {


			public AddAction_INPUT(string ns) : 
					base(ns) {
			}

			[Intel.Manageability.Cim.CimFieldAttribute(false, true)]
			public virtual ushort OldState {
				set {
					this.SetOrAddField("OldState", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}
			}

			[Intel.Manageability.Cim.CimFieldAttribute(false, true)]
			public virtual ushort NewState {
				set {
					this.SetOrAddField("NewState", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}
			}

			/// <summary>
			/// bool.ToString gives "True" or "False", so the text is lowercased to "true" or
			/// "false" before it is stored.
			/// </summary>
			[Intel.Manageability.Cim.CimFieldAttribute(false, true)]
			public virtual bool EventOnTransition {
				set {
					this.SetOrAddField("EventOnTransition", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
				}
			}

			[Intel.Manageability.Cim.CimFieldAttribute(false, false)]
			public virtual ushort ActionSd {
				set {
					this.SetOrAddField("ActionSd", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
				}
			}

			[Intel.Manageability.Cim.CimFieldAttribute(false, false)]
			public virtual bool ActionEac {
				set {
					this.SetOrAddField("ActionEac", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
				}
			}
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdog", IsNullable=false)]
#pragma warning disable 0693	// This warning removed because it is triggered by generic types.
        [System.SerializableAttribute()]
#pragma warning restore 0693
        private class AddAction_OUTPUT : CimParams {


			public AddAction_OUTPUT() : 
					base("") {
			}
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdog", IsNullable=false)]
#pragma warning disable 0693	// This warning removed because it is triggered by generic types.
        [System.SerializableAttribute()]
#pragma warning restore 0693
        private class DeleteAllActions_INPUT : CimParams {


			public DeleteAllActions_INPUT(string ns) : 
					base(ns) {
			}
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdog", IsNullable=false)]
#pragma warning disable 0693	// This warning removed because it is triggered by generic types.
        [System.SerializableAttribute()]
#pragma warning restore 0693
        private class DeleteAllActions_OUTPUT : CimParams {


			public DeleteAllActions_OUTPUT() : 
					base("") {
			}
        }

        /// <summary>
        /// Key selector for Enumerate. It hides the base CimKeys with `new` and adds a typed
        /// DeviceID key.
        /// </summary>
        public new class CimKeys : CIM_Watchdog.CimKeys {
        
            #region from base class
                /// <summary>
                /// Reads and writes the DeviceID key as plain text through the base key store.
                /// </summary>
                public virtual string DeviceID {
                    get {
                        return this.GetKey("DeviceID");
                    }
                    set {
                        this.SetOrAddKey("DeviceID", value);
                    }
                }
            #endregion
       
        }
        
    }
}
