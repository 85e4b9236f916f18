using System;
using System.Collections.Generic;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Untyped;
using System.Xml.Serialization;



namespace Intel.Manageability.Cim.Typed {
    /// <summary>
    /// Administration of the third-party data storage.
    /// </summary>
    [System.Xml.Serialization.XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService")]
    [System.Xml.Serialization.XmlRootAttribute("AMT_ThirdPartyDataStorageAdministrationService", Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
    [System.SerializableAttribute()]
    public class AMT_ThirdPartyDataStorageAdministrationService : CIM_Service {
        public AMT_ThirdPartyDataStorageAdministrationService() : 
                base () {
        }
        public AMT_ThirdPartyDataStorageAdministrationService(string xml) :
                base((Intel.Manageability.WSManagement.IWSManClient)null) {
            Deserialize(xml);
        }
        public AMT_ThirdPartyDataStorageAdministrationService(Intel.Manageability.WSManagement.IWSManClient client) :
                base(client) {
        }

        public virtual uint GetGlobalStorageAttributes(out uint outTotalStorage, out uint outTotalAllocatedStorage, out uint outMaxPartnerStorage, out uint outTotalPartnerAllocatedStorage, out uint outMaxNonPartnerStorage, out ushort outMaxFpaclEntries, out ushort outMaxAslEntries, out ushort outMaxEaclEntries, out ushort outMaxGroupsPerBlock, out ushort outMaxMembersPerGroup, out uint outMaxNonPartnerTotalAllocationSize)
        {
            GetGlobalStorageAttributes_INPUT inputObj = new GetGlobalStorageAttributes_INPUT(XmlNamespace);
            GetGlobalStorageAttributes_OUTPUT outputObj;

            uint returnValue = Invoke("GetGlobalStorageAttributes", inputObj, out outputObj);

            outTotalStorage = 0;
            outTotalAllocatedStorage = 0;
            outMaxPartnerStorage = 0;
            outTotalPartnerAllocatedStorage = 0;
            outMaxNonPartnerStorage = 0;
            outMaxFpaclEntries = 0;
            outMaxAslEntries = 0;
            outMaxEaclEntries = 0;
            outMaxGroupsPerBlock = 0;
            outMaxMembersPerGroup = 0;
            outMaxNonPartnerTotalAllocationSize = 0;
            if (returnValue == 0) {
                if (outputObj.ContainsField("TotalStorage"))
                    outTotalStorage = outputObj.TotalStorage;
                if (outputObj.ContainsField("TotalAllocatedStorage"))
                    outTotalAllocatedStorage = outputObj.TotalAllocatedStorage;
                if (outputObj.ContainsField("MaxPartnerStorage"))
                    outMaxPartnerStorage = outputObj.MaxPartnerStorage;
                if (outputObj.ContainsField("TotalPartnerAllocatedStorage"))
                    outTotalPartnerAllocatedStorage = outputObj.TotalPartnerAllocatedStorage;
                if (outputObj.ContainsField("MaxNonPartnerStorage"))
                    outMaxNonPartnerStorage = outputObj.MaxNonPartnerStorage;
                if (outputObj.ContainsField("MaxFpaclEntries"))
                    outMaxFpaclEntries = outputObj.MaxFpaclEntries;
                if (outputObj.ContainsField("MaxAslEntries"))
                    outMaxAslEntries = outputObj.MaxAslEntries;
                if (outputObj.ContainsField("MaxEaclEntries"))
                    outMaxEaclEntries = outputObj.MaxEaclEntries;
                if (outputObj.ContainsField("MaxGroupsPerBlock"))
                    outMaxGroupsPerBlock = outputObj.MaxGroupsPerBlock;
                if (outputObj.ContainsField("MaxMembersPerGroup"))
                    outMaxMembersPerGroup = outputObj.MaxMembersPerGroup;
                if (outputObj.ContainsField("MaxNonPartnerTotalAllocationSize"))
                    outMaxNonPartnerTotalAllocationSize = outputObj.MaxNonPartnerTotalAllocationSize;
            }
            return returnValue;
        }

        public virtual uint SetGlobalStorageAttributes(uint? inMaxPartnerStorage, uint? inMaxNonPartnerTotalAllocationSize)
        {
            SetGlobalStorageAttributes_INPUT inputObj = new SetGlobalStorageAttributes_INPUT(XmlNamespace);
            if (inMaxPartnerStorage.HasValue)
                inputObj.MaxPartnerStorage = inMaxPartnerStorage.Value;
            if (inMaxNonPartnerTotalAllocationSize.HasValue)
                inputObj.MaxNonPartnerTotalAllocationSize = inMaxNonPartnerTotalAllocationSize.Value;
            SetGlobalStorageAttributes_OUTPUT outputObj;

            uint returnValue = Invoke("SetGlobalStorageAttributes", inputObj, out outputObj);

            return returnValue;
        }

        public virtual uint AdminGetRegisteredApplications(out uint[] outApplicationHandles)
        {
            AdminGetRegisteredApplications_INPUT inputObj = new AdminGetRegisteredApplications_INPUT(XmlNamespace);
            AdminGetRegisteredApplications_OUTPUT outputObj;

            uint returnValue = Invoke("AdminGetRegisteredApplications", inputObj, out outputObj);

            outApplicationHandles = null;
            if (returnValue == 0) {
                if (outputObj.ContainsField("ApplicationHandles"))
                    outApplicationHandles = outputObj.ApplicationHandles;
            }
            return returnValue;
        }

        public virtual uint AdminGetApplicationAttributes(uint? inHandle, out uint outAttrType, out byte[] outUUID, out string outVendorName, out string outApplicationName, out string outEnterpriseName, out uint outCurrentAllocationSize, out bool outActiveSession, out bool outPartner)
        {
            AdminGetApplicationAttributes_INPUT inputObj = new AdminGetApplicationAttributes_INPUT(XmlNamespace);
            if (inHandle.HasValue)
                inputObj.Handle = inHandle.Value;
            AdminGetApplicationAttributes_OUTPUT outputObj;

            uint returnValue = Invoke("AdminGetApplicationAttributes", inputObj, out outputObj);

            outAttrType = 0;
            outUUID = null;
            outVendorName = null;
            outApplicationName = null;
            outEnterpriseName = null;
            outCurrentAllocationSize = 0;
            outActiveSession = false;
            outPartner = false;
            if (returnValue == 0) {
                if (outputObj.ContainsField("AttrType"))
                    outAttrType = outputObj.AttrType;
                if (outputObj.ContainsField("UUID"))
                    outUUID = outputObj.UUID;
                if (outputObj.ContainsField("VendorName"))
                    outVendorName = outputObj.VendorName;
                if (outputObj.ContainsField("ApplicationName"))
                    outApplicationName = outputObj.ApplicationName;
                if (outputObj.ContainsField("EnterpriseName"))
                    outEnterpriseName = outputObj.EnterpriseName;
                if (outputObj.ContainsField("CurrentAllocationSize"))
                    outCurrentAllocationSize = outputObj.CurrentAllocationSize;
                if (outputObj.ContainsField("ActiveSession"))
                    outActiveSession = outputObj.ActiveSession;
                if (outputObj.ContainsField("Partner"))
                    outPartner = outputObj.Partner;
            }
            return returnValue;
        }

        public virtual uint AdminRemoveApplication(uint? inHandle)
        {
            AdminRemoveApplication_INPUT inputObj = new AdminRemoveApplication_INPUT(XmlNamespace);
            if (inHandle.HasValue)
                inputObj.Handle = inHandle.Value;
            AdminRemoveApplication_OUTPUT outputObj;

            uint returnValue = Invoke("AdminRemoveApplication", inputObj, out outputObj);

            return returnValue;
        }

        public virtual uint AddStorageEaclEntry(string inEnterpriseName, out uint outHandle)
        {
            AddStorageEaclEntry_INPUT inputObj = new AddStorageEaclEntry_INPUT(XmlNamespace);
            if (inEnterpriseName != null)
                inputObj.EnterpriseName = inEnterpriseName;
            AddStorageEaclEntry_OUTPUT outputObj;

            uint returnValue = Invoke("AddStorageEaclEntry", inputObj, out outputObj);

            outHandle = 0;
            if (returnValue == 0) {
                if (outputObj.ContainsField("Handle"))
                    outHandle = outputObj.Handle;
            }
            return returnValue;
        }

        public virtual uint EnumerateStorageEaclEntries(out uint[] outHandles)
        {
            EnumerateStorageEaclEntries_INPUT inputObj = new EnumerateStorageEaclEntries_INPUT(XmlNamespace);
            EnumerateStorageEaclEntries_OUTPUT outputObj;

            uint returnValue = Invoke("EnumerateStorageEaclEntries", inputObj, out outputObj);

            outHandles = null;
            if (returnValue == 0) {
                if (outputObj.ContainsField("Handles"))
                    outHandles = outputObj.Handles;
            }
            return returnValue;
        }

        public virtual uint GetStorageEaclEntry(uint? inHandle, out string outEnterpriseName)
        {
            GetStorageEaclEntry_INPUT inputObj = new GetStorageEaclEntry_INPUT(XmlNamespace);
            if (inHandle.HasValue)
                inputObj.Handle = inHandle.Value;
            GetStorageEaclEntry_OUTPUT outputObj;

            uint returnValue = Invoke("GetStorageEaclEntry", inputObj, out outputObj);

            outEnterpriseName = null;
            if (returnValue == 0) {
                if (outputObj.ContainsField("EnterpriseName"))
                    outEnterpriseName = outputObj.EnterpriseName;
            }
            return returnValue;
        }

        public virtual uint RemoveStorageEaclEntry(uint? inHandle)
        {
            RemoveStorageEaclEntry_INPUT inputObj = new RemoveStorageEaclEntry_INPUT(XmlNamespace);
            if (inHandle.HasValue)
                inputObj.Handle = inHandle.Value;
            RemoveStorageEaclEntry_OUTPUT outputObj;

            uint returnValue = Invoke("RemoveStorageEaclEntry", inputObj, out outputObj);

            return returnValue;
        }

        public virtual uint AddStorageFpaclEntry(uint? inAttrType, string inApplicationName, string inVendorName, bool? inIsPartner, uint? inTotalAllocationSize, out uint outHandle)
        {
            AddStorageFpaclEntry_INPUT inputObj = new AddStorageFpaclEntry_INPUT(XmlNamespace);
            if (inAttrType.HasValue)
                inputObj.AttrType = inAttrType.Value;
            if (inApplicationName != null)
                inputObj.ApplicationName = inApplicationName;
            if (inVendorName != null)
                inputObj.VendorName = inVendorName;
            if (inIsPartner.HasValue)
                inputObj.IsPartner = inIsPartner.Value;
            if (inTotalAllocationSize.HasValue)
                inputObj.TotalAllocationSize = inTotalAllocationSize.Value;
            AddStorageFpaclEntry_OUTPUT outputObj;

            uint returnValue = Invoke("AddStorageFpaclEntry", inputObj, out outputObj);

            outHandle = 0;
            if (returnValue == 0) {
                if (outputObj.ContainsField("Handle"))
                    outHandle = outputObj.Handle;
            }
            return returnValue;
        }

        public virtual uint EnumerateStorageAllocEntries(out uint[] outHandles)
        {
            EnumerateStorageAllocEntries_INPUT inputObj = new EnumerateStorageAllocEntries_INPUT(XmlNamespace);
            EnumerateStorageAllocEntries_OUTPUT outputObj;

            uint returnValue = Invoke("EnumerateStorageAllocEntries", inputObj, out outputObj);

            outHandles = null;
            if (returnValue == 0) {
                if (outputObj.ContainsField("Handles"))
                    outHandles = outputObj.Handles;
            }
            return returnValue;
        }

        public virtual uint GetStorageAllocEntry(uint? inHandle, out uint outAttrType, out string outApplicationName, out string outVendorName, out bool outIsPartner, out uint outTotalAllocationSize)
        {
            GetStorageAllocEntry_INPUT inputObj = new GetStorageAllocEntry_INPUT(XmlNamespace);
            if (inHandle.HasValue)
                inputObj.Handle = inHandle.Value;
            GetStorageAllocEntry_OUTPUT outputObj;

            uint returnValue = Invoke("GetStorageAllocEntry", inputObj, out outputObj);

            outAttrType = 0;
            outApplicationName = null;
            outVendorName = null;
            outIsPartner = false;
            outTotalAllocationSize = 0;
            if (returnValue == 0) {
                if (outputObj.ContainsField("AttrType"))
                    outAttrType = outputObj.AttrType;
                if (outputObj.ContainsField("ApplicationName"))
                    outApplicationName = outputObj.ApplicationName;
                if (outputObj.ContainsField("VendorName"))
                    outVendorName = outputObj.VendorName;
                if (outputObj.ContainsField("IsPartner"))
                    outIsPartner = outputObj.IsPartner;
                if (outputObj.ContainsField("TotalAllocationSize"))
                    outTotalAllocationSize = outputObj.TotalAllocationSize;
            }
            return returnValue;
        }

        public virtual uint UpdateStorageFpaclEntry(uint? inHandle, uint? inNewAllocationSize)
        {
            UpdateStorageFpaclEntry_INPUT inputObj = new UpdateStorageFpaclEntry_INPUT(XmlNamespace);
            if (inHandle.HasValue)
                inputObj.Handle = inHandle.Value;
            if (inNewAllocationSize.HasValue)
                inputObj.NewAllocationSize = inNewAllocationSize.Value;
            UpdateStorageFpaclEntry_OUTPUT outputObj;

            uint returnValue = Invoke("UpdateStorageFpaclEntry", inputObj, out outputObj);

            return returnValue;
        }

        public virtual uint RemoveStorageFpaclEntry(uint? inHandle)
        {
            RemoveStorageFpaclEntry_INPUT inputObj = new RemoveStorageFpaclEntry_INPUT(XmlNamespace);
            if (inHandle.HasValue)
                inputObj.Handle = inHandle.Value;
            RemoveStorageFpaclEntry_OUTPUT outputObj;

            uint returnValue = Invoke("RemoveStorageFpaclEntry", inputObj, out outputObj);

            return returnValue;
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        /// <param name="cimKeys">An object that encapsulates all the cim key fields</param>
        public new static System.Collections.ObjectModel.Collection<AMT_ThirdPartyDataStorageAdministrationService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys) {
            List<AMT_ThirdPartyDataStorageAdministrationService> retList;
            retList = CimBase.Enumerate<AMT_ThirdPartyDataStorageAdministrationService>(client, cimKeys);
            return new System.Collections.ObjectModel.Collection<AMT_ThirdPartyDataStorageAdministrationService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Enumerates this instance.</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static System.Collections.ObjectModel.Collection<AMT_ThirdPartyDataStorageAdministrationService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client) {
            List<AMT_ThirdPartyDataStorageAdministrationService> retList;
            retList = CimBase.Enumerate<AMT_ThirdPartyDataStorageAdministrationService>(client);
            return new System.Collections.ObjectModel.Collection<AMT_ThirdPartyDataStorageAdministrationService>(retList);
        }

        /// <summary>
        ///   <para>
        /// Deletes instance(s).</para>
        /// </summary>
        /// <param name="client">A wsman client object</param>
        public new static void Delete(Intel.Manageability.WSManagement.IWSManClient client) {
            CimBase.Delete<AMT_ThirdPartyDataStorageAdministrationService>(client);
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class GetGlobalStorageAttributes_INPUT : CimParams {

            public GetGlobalStorageAttributes_INPUT(string ns) :
                    base(ns) {
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class GetGlobalStorageAttributes_OUTPUT : CimParams {

            public GetGlobalStorageAttributes_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint TotalStorage {
                get {
                    return uint.Parse(this["TotalStorage"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint TotalAllocatedStorage {
                get {
                    return uint.Parse(this["TotalAllocatedStorage"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint MaxPartnerStorage {
                get {
                    return uint.Parse(this["MaxPartnerStorage"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint TotalPartnerAllocatedStorage {
                get {
                    return uint.Parse(this["TotalPartnerAllocatedStorage"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint MaxNonPartnerStorage {
                get {
                    return uint.Parse(this["MaxNonPartnerStorage"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual ushort MaxFpaclEntries {
                get {
                    return ushort.Parse(this["MaxFpaclEntries"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual ushort MaxAslEntries {
                get {
                    return ushort.Parse(this["MaxAslEntries"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual ushort MaxEaclEntries {
                get {
                    return ushort.Parse(this["MaxEaclEntries"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual ushort MaxGroupsPerBlock {
                get {
                    return ushort.Parse(this["MaxGroupsPerBlock"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual ushort MaxMembersPerGroup {
                get {
                    return ushort.Parse(this["MaxMembersPerGroup"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint MaxNonPartnerTotalAllocationSize {
                get {
                    return uint.Parse(this["MaxNonPartnerTotalAllocationSize"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class SetGlobalStorageAttributes_INPUT : CimParams {

            public SetGlobalStorageAttributes_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint MaxPartnerStorage {
                set {
                    this.SetOrAddField("MaxPartnerStorage", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint MaxNonPartnerTotalAllocationSize {
                set {
                    this.SetOrAddField("MaxNonPartnerTotalAllocationSize", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class SetGlobalStorageAttributes_OUTPUT : CimParams {

            public SetGlobalStorageAttributes_OUTPUT() :
                    base("") {
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AdminGetRegisteredApplications_INPUT : CimParams {

            public AdminGetRegisteredApplications_INPUT(string ns) :
                    base(ns) {
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AdminGetRegisteredApplications_OUTPUT : CimParams {

            public AdminGetRegisteredApplications_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint[] ApplicationHandles {
                get {
                    return CimTypesUtils.StringArrayToArray<uint>(this["ApplicationHandles"]);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AdminGetApplicationAttributes_INPUT : CimParams {

            public AdminGetApplicationAttributes_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint Handle {
                set {
                    this.SetOrAddField("Handle", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AdminGetApplicationAttributes_OUTPUT : CimParams {

            public AdminGetApplicationAttributes_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint AttrType {
                get {
                    return uint.Parse(this["AttrType"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual byte[] UUID {
                get {
                    return Convert.FromBase64String(this["UUID"][0]);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual string VendorName {
                get {
                    return GetField("VendorName")[0];
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual string ApplicationName {
                get {
                    return GetField("ApplicationName")[0];
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual string EnterpriseName {
                get {
                    return GetField("EnterpriseName")[0];
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint CurrentAllocationSize {
                get {
                    return uint.Parse(this["CurrentAllocationSize"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual bool ActiveSession {
                get {
                    return bool.Parse(this["ActiveSession"][0]);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual bool Partner {
                get {
                    return bool.Parse(this["Partner"][0]);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AdminRemoveApplication_INPUT : CimParams {

            public AdminRemoveApplication_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint Handle {
                set {
                    this.SetOrAddField("Handle", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AdminRemoveApplication_OUTPUT : CimParams {

            public AdminRemoveApplication_OUTPUT() :
                    base("") {
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AddStorageEaclEntry_INPUT : CimParams {

            public AddStorageEaclEntry_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual string EnterpriseName {
                set {
                    this.SetOrAddField("EnterpriseName", value);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AddStorageEaclEntry_OUTPUT : CimParams {

            public AddStorageEaclEntry_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint Handle {
                get {
                    return uint.Parse(this["Handle"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class EnumerateStorageEaclEntries_INPUT : CimParams {

            public EnumerateStorageEaclEntries_INPUT(string ns) :
                    base(ns) {
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class EnumerateStorageEaclEntries_OUTPUT : CimParams {

            public EnumerateStorageEaclEntries_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint[] Handles {
                get {
                    return CimTypesUtils.StringArrayToArray<uint>(this["Handles"]);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class GetStorageEaclEntry_INPUT : CimParams {

            public GetStorageEaclEntry_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint Handle {
                set {
                    this.SetOrAddField("Handle", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class GetStorageEaclEntry_OUTPUT : CimParams {

            public GetStorageEaclEntry_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual string EnterpriseName {
                get {
                    return GetField("EnterpriseName")[0];
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class RemoveStorageEaclEntry_INPUT : CimParams {

            public RemoveStorageEaclEntry_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint Handle {
                set {
                    this.SetOrAddField("Handle", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class RemoveStorageEaclEntry_OUTPUT : CimParams {

            public RemoveStorageEaclEntry_OUTPUT() :
                    base("") {
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AddStorageFpaclEntry_INPUT : CimParams {

            public AddStorageFpaclEntry_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint AttrType {
                set {
                    this.SetOrAddField("AttrType", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual string ApplicationName {
                set {
                    this.SetOrAddField("ApplicationName", value);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual string VendorName {
                set {
                    this.SetOrAddField("VendorName", value);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual bool IsPartner {
                set {
                    this.SetOrAddField("IsPartner", value.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint TotalAllocationSize {
                set {
                    this.SetOrAddField("TotalAllocationSize", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class AddStorageFpaclEntry_OUTPUT : CimParams {

            public AddStorageFpaclEntry_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint Handle {
                get {
                    return uint.Parse(this["Handle"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class EnumerateStorageAllocEntries_INPUT : CimParams {

            public EnumerateStorageAllocEntries_INPUT(string ns) :
                    base(ns) {
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class EnumerateStorageAllocEntries_OUTPUT : CimParams {

            public EnumerateStorageAllocEntries_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint[] Handles {
                get {
                    return CimTypesUtils.StringArrayToArray<uint>(this["Handles"]);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class GetStorageAllocEntry_INPUT : CimParams {

            public GetStorageAllocEntry_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint Handle {
                set {
                    this.SetOrAddField("Handle", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class GetStorageAllocEntry_OUTPUT : CimParams {

            public GetStorageAllocEntry_OUTPUT() :
                    base("") {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint AttrType {
                get {
                    return uint.Parse(this["AttrType"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual string ApplicationName {
                get {
                    return GetField("ApplicationName")[0];
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual string VendorName {
                get {
                    return GetField("VendorName")[0];
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual bool IsPartner {
                get {
                    return bool.Parse(this["IsPartner"][0]);
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, false)]
            public virtual uint TotalAllocationSize {
                get {
                    return uint.Parse(this["TotalAllocationSize"][0], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class UpdateStorageFpaclEntry_INPUT : CimParams {

            public UpdateStorageFpaclEntry_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint Handle {
                set {
                    this.SetOrAddField("Handle", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint NewAllocationSize {
                set {
                    this.SetOrAddField("NewAllocationSize", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class UpdateStorageFpaclEntry_OUTPUT : CimParams {

            public UpdateStorageFpaclEntry_OUTPUT() :
                    base("") {
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class RemoveStorageFpaclEntry_INPUT : CimParams {

            public RemoveStorageFpaclEntry_INPUT(string ns) :
                    base(ns) {
            }

            [Intel.Manageability.Cim.CimFieldAttribute(false, true)]
            public virtual uint Handle {
                set {
                    this.SetOrAddField("Handle", value.ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        [System.Xml.Serialization.XmlType(AnonymousType=true)]
        [System.Xml.Serialization.XmlRootAttribute(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_ThirdPartyDataStorageAdministrationService", IsNullable=false)]
        [System.SerializableAttribute()]
        private class RemoveStorageFpaclEntry_OUTPUT : CimParams {

            public RemoveStorageFpaclEntry_OUTPUT() :
                    base("") {
            }
        }

        public new class CimKeys : CIM_Service.CimKeys {
        
       
        }
        
    }
}
