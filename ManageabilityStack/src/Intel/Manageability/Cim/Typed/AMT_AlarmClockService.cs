/*
 * Exposes an alarm clock service instance whose two date-time fields are held as text by name in
 * the inherited base and converted through CimDateTime on every get and set. Each field has an
 * Exist check and a Remove method, and static Enumerate and Delete pass this type to the generic
 * CimBase helpers.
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
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AlarmClockService")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_AlarmClockService", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_AlarmClockService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_AlarmClockService : CIM_Service {
        public AMT_AlarmClockService() : 
                base () {
        }
        /// <summary>
        /// Passes a null client to the base, then fills the fields from the given XML text.
        /// </summary>
        public AMT_AlarmClockService(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_AlarmClockService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        /// <summary>
        /// After removal AMTAlarmClockIntervalExist reports false, so check it before the getter,
        /// which parses the first stored value.
        /// </summary>
        public virtual void RemoveAMTAlarmClockInterval() {
           this.RemoveField("AMTAlarmClockInterval");
        }

        public virtual bool AMTAlarmClockIntervalExist {
            get {
                return this.ContainsField("AMTAlarmClockInterval");
            }
        }

        /// <summary>
        /// The round trip depends on CimDateTime.Parse accepting the text that CimDateTime.ToString
        /// writes for the same value.
        /// </summary>
        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual CimDateTime AMTAlarmClockInterval {
            get {
                return CimDateTime.Parse(this["AMTAlarmClockInterval"][0]);
            }
            set {
                 this.SetOrAddField("AMTAlarmClockInterval", value.ToString());
            }
        }

        public virtual void RemoveNextAMTAlarmTime() {
           this.RemoveField("NextAMTAlarmTime");
        }

        public virtual bool NextAMTAlarmTimeExist {
            get {
                return this.ContainsField("NextAMTAlarmTime");
            }
        }

        /// <summary>
        /// Stored like AMTAlarmClockInterval: written with CimDateTime.ToString and read back with
        /// CimDateTime.Parse.
        /// </summary>
        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual CimDateTime NextAMTAlarmTime {
            get {
                return CimDateTime.Parse(this["NextAMTAlarmTime"][0]);
            }
            set {
                 this.SetOrAddField("NextAMTAlarmTime", value.ToString());
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AlarmClockService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_AlarmClockService> retList;
            retList = CimBase.Enumerate<AMT_AlarmClockService>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_AlarmClockService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_AlarmClockService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_AlarmClockService> retList;
            retList = CimBase.Enumerate<AMT_AlarmClockService>(client);
            // Wraps the helper's list in a Collection<T> to match the declared return type.
            return new System.Collections.ObjectModel.Collection<AMT_AlarmClockService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_AlarmClockService>(client);
        }

        /// <summary>
        /// Declares no keys beyond those of the base key class.
        /// </summary>
        public new class CimKeys : CIM_Service.CimKeys {
        
       
        }
        
    }
}
