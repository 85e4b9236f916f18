/*
 * Exposes a watchdog action entry as a typed object whose ActionSd and EventOnTransition fields
 * are stored as text by name in the inherited base and parsed on each read. GetActionEac is the
 * one remote call: it sends an input object with no fields through the inherited Invoke and reads
 * ActionEac from the response only when the status code is 0. Static Enumerate and Delete pass
 * this type to the generic CimBase helpers, and the nested CimKeys declares no keys of its own.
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
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdogAction")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_AgentPresenceWatchdogAction", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdogAction", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_AgentPresenceWatchdogAction : CIM_PolicyAction {
        public AMT_AgentPresenceWatchdogAction() : 
                base () {
        }
        /// <summary>
        /// Passes a null client to the base, then fills the fields from the given XML text.
        /// </summary>
        public AMT_AgentPresenceWatchdogAction(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_AgentPresenceWatchdogAction(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        /// After removal ActionSdExist reports false, so check it before reading ActionSd, whose
        /// getter parses the first stored value.
        /// </summary>
        public virtual void RemoveActionSd() {
           this.RemoveField("ActionSd");
        }

        public virtual bool ActionSdExist {
            get {
                return this.ContainsField("ActionSd");
            }
        }

        /// <summary>
        /// Invariant decimal text parsed as a ushort, so values above 65535 throw OverflowException
        /// on get.
        /// </summary>
        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort ActionSd {
            get {
                     return ushort.Parse(this["ActionSd"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                 this.SetOrAddField("ActionSd", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual void RemoveEventOnTransition() {
           this.RemoveField("EventOnTransition");
        }

        public virtual bool EventOnTransitionExist {
            get {
                return this.ContainsField("EventOnTransition");
            }
        }

        /// <summary>
        /// Stored lowercase because bool.ToString gives "True". bool.Parse accepts either case, so
        /// text stored with different casing still reads back.
        /// </summary>
        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual bool EventOnTransition {
            get {
                     return bool.Parse(this["EventOnTransition"][0]);
            }
            set {
                 this.SetOrAddField("EventOnTransition", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        /// Returns the status code from GetActionEac. outActionEac is false on any nonzero code and
        /// also when a 0 response lacks ActionEac, so false alone does not show the call succeeded.
        /// </summary>
        public virtual uint GetActionEac(out bool outActionEac)
        {

            GetActionEac_INPUT inputObj = new GetActionEac_INPUT(XmlNamespace);
            GetActionEac_OUTPUT outputObj;

            uint returnValue = Invoke("GetActionEac", inputObj, out outputObj);

            outActionEac = false;
            if (returnValue == 0) {

                if (outputObj.ContainsField("ActionEac"))
                    outActionEac = outputObj.ActionEac;

            }

            return returnValue;
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AgentPresenceWatchdogAction> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_AgentPresenceWatchdogAction> retList;
            retList = CimBase.Enumerate<AMT_AgentPresenceWatchdogAction>(client, cimKeys);
            // Wraps the helper's list in a Collection<T> to match the declared return type.
            return new System.Collections.ObjectModel.Collection<AMT_AgentPresenceWatchdogAction>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AgentPresenceWatchdogAction> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_AgentPresenceWatchdogAction> retList;
            retList = CimBase.Enumerate<AMT_AgentPresenceWatchdogAction>(client);
            return new System.Collections.ObjectModel.Collection<AMT_AgentPresenceWatchdogAction>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_AgentPresenceWatchdogAction>(client);
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdogAction", IsNullable=false)]
#pragma warning disable 0693	// This warning removed because it is triggered by generic types.
        [System.SerializableAttribute()]
#pragma warning restore 0693
        private class GetActionEac_INPUT : CimParams {


			public GetActionEac_INPUT(string ns) : 
					base(ns) {
			}
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AgentPresenceWatchdogAction", IsNullable=false)]
#pragma warning disable 0693	// This warning removed because it is triggered by generic types.
        [System.SerializableAttribute()]
#pragma warning restore 0693
        private class GetActionEac_OUTPUT : CimParams {


			public GetActionEac_OUTPUT() : 
					base("") {
			}

			/// <summary>
			/// bool.Parse throws FormatException for any text other than true or false in some
			/// casing, so a malformed response fails inside GetActionEac.
			/// </summary>
			[Intel.Manageability.Cim.CimFieldAttribute(false, false)]
			public virtual bool ActionEac {
				get {
					return bool.Parse(this["ActionEac"][0]);
				}
			}
        }

        /// <summary>
        /// Hides the base CimKeys with `new` but adds no keys, so selection uses only what the base
        /// key class offers.
        /// </summary>
        public new class CimKeys : CIM_PolicyAction.CimKeys {
        
       
        }
        
    }
}
