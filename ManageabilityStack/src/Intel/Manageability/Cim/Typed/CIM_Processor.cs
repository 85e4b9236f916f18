using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// A processor of the system.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Processor")]
    [System.Xml.Serialization.XmlRootAttribute("CIM_Processor", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_Processor", IsNullable=false)]
    [System.SerializableAttribute()]
    public class CIM_Processor : CIM_LogicalDevice {
        public CIM_Processor() : 
                base () {
        }
        public CIM_Processor(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public CIM_Processor(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual bool UniqueIDExist {
            get {
                return this.ContainsField("UniqueID");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string UniqueID {
            get {
                return GetField("UniqueID")[0];
            }
            set {
                this.SetOrAddField("UniqueID", value);
            }
        }

        public virtual bool MaxClockSpeedExist {
            get {
                return this.ContainsField("MaxClockSpeed");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint MaxClockSpeed {
            get {
                return uint.Parse(this["MaxClockSpeed"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("MaxClockSpeed", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool CurrentClockSpeedExist {
            get {
                return this.ContainsField("CurrentClockSpeed");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual uint CurrentClockSpeed {
            get {
                return uint.Parse(this["CurrentClockSpeed"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("CurrentClockSpeed", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool CPUStatusExist {
            get {
                return this.ContainsField("CPUStatus");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort CPUStatus {
            get {
                return ushort.Parse(this["CPUStatus"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("CPUStatus", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool RoleExist {
            get {
                return this.ContainsField("Role");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual string Role {
            get {
                return GetField("Role")[0];
            }
            set {
                this.SetOrAddField("Role", value);
            }
        }

        public virtual bool FamilyExist {
            get {
                return this.ContainsField("Family");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort Family {
            get {
                return ushort.Parse(this["Family"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("Family", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public virtual bool UpgradeMethodExist {
            get {
                return this.ContainsField("UpgradeMethod");
            }
        }

        [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
        public virtual ushort UpgradeMethod {
            get {
                return ushort.Parse(this["UpgradeMethod"][0], System.Globalization.CultureInfo.InvariantCulture);
            }
            set {
                this.SetOrAddField("UpgradeMethod", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<CIM_Processor> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<CIM_Processor> retList;
            retList = CimBase.Enumerate<CIM_Processor>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<CIM_Processor>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<CIM_Processor> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<CIM_Processor> retList;
            retList = CimBase.Enumerate<CIM_Processor>(client);
            return new System.Collections.ObjectModel.Collection<CIM_Processor>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<CIM_Processor>(client);
        }

        public new class CimKeys : CIM_LogicalDevice.CimKeys {
        
       
        }
        
    }
}
