// Data types, delegates and event arguments of StorageAdministrationService, in the generated
// style of the present clients.
using System.Xml.Serialization;

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/StorageAdministration/2004/01")]
public partial class GlobalStorageAttributesType {
    public uint TotalStorage;
    public uint TotalAllocatedStorage;
    public uint MaxPartnerStorage;
    public uint TotalPartnerAllocatedStorage;
    public uint MaxNonPartnerStorage;
    public ushort MaxFpaclEntries;
    public ushort MaxAslEntries;
    public ushort MaxEaclEntries;
    public ushort MaxGroupsPerBlock;
    public ushort MaxMembersPerGroup;
    public uint MaxNonPartnerTotalAllocationSize;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/StorageAdministration/2004/01")]
public partial class StorageApplicationAttributesType {
    public uint AttrType;
    public StorageSnrpApplicationAttributeType ApplicationAttr;
    public uint CurrentAllocationSize;
    public bool ActiveSession;
    public bool Partner;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/StorageAdministration/2004/01")]
public partial class StorageSnrpApplicationAttributeType {
    [XmlArrayItem("Byte", Namespace="http://schemas.intel.com/platform/client/Common/2006/01", IsNullable=false)] public byte[] UUID;
    public string VendorName;
    public string ApplicationName;
    public string EnterpriseName;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/StorageAdministration/2004/01")]
public partial class StorageEaclEntryType {
    public string EnterpriseName;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/StorageAdministration/2004/01")]
public partial class StorageAllocEntryType {
    public uint AttrType;
    public StorageAllocSnrpEntryType StorageAllocSnrpEntry;
    public bool IsPartner;
    public uint TotalAllocationSize;
}

[System.SerializableAttribute()]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.intel.com/platform/client/StorageAdministration/2004/01")]
public partial class StorageAllocSnrpEntryType {
    public string ApplicationName;
    public string VendorName;
}

public delegate void GetGlobalStorageAttributesCompletedEventHandler(object sender, GetGlobalStorageAttributesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetGlobalStorageAttributesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetGlobalStorageAttributesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public GlobalStorageAttributesType Attributes { get { this.RaiseExceptionIfNecessary(); return ((GlobalStorageAttributesType)(this.results[1])); } }
}

public delegate void SetGlobalStorageAttributesCompletedEventHandler(object sender, SetGlobalStorageAttributesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class SetGlobalStorageAttributesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal SetGlobalStorageAttributesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void AdminGetRegisteredApplicationsCompletedEventHandler(object sender, AdminGetRegisteredApplicationsCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class AdminGetRegisteredApplicationsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal AdminGetRegisteredApplicationsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint TotalCount { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
    public uint HandlesCount { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[2])); } }
    public uint[] ApplicationHandles { get { this.RaiseExceptionIfNecessary(); return ((uint[])(this.results[3])); } }
}

public delegate void AdminGetApplicationAttributesCompletedEventHandler(object sender, AdminGetApplicationAttributesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class AdminGetApplicationAttributesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal AdminGetApplicationAttributesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public StorageApplicationAttributesType Attributes { get { this.RaiseExceptionIfNecessary(); return ((StorageApplicationAttributesType)(this.results[1])); } }
}

public delegate void AdminRemoveApplicationCompletedEventHandler(object sender, AdminRemoveApplicationCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class AdminRemoveApplicationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal AdminRemoveApplicationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void AddStorageEaclEntryCompletedEventHandler(object sender, AddStorageEaclEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class AddStorageEaclEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal AddStorageEaclEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint Handle { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
}

public delegate void EnumerateStorageEaclEntriesCompletedEventHandler(object sender, EnumerateStorageEaclEntriesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class EnumerateStorageEaclEntriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal EnumerateStorageEaclEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public ushort TotalCount { get { this.RaiseExceptionIfNecessary(); return ((ushort)(this.results[1])); } }
    public ushort HandlesCount { get { this.RaiseExceptionIfNecessary(); return ((ushort)(this.results[2])); } }
    public uint[] Handles { get { this.RaiseExceptionIfNecessary(); return ((uint[])(this.results[3])); } }
}

public delegate void GetStorageEaclEntryCompletedEventHandler(object sender, GetStorageEaclEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetStorageEaclEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetStorageEaclEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public StorageEaclEntryType Entry { get { this.RaiseExceptionIfNecessary(); return ((StorageEaclEntryType)(this.results[1])); } }
}

public delegate void RemoveStorageEaclEntryCompletedEventHandler(object sender, RemoveStorageEaclEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class RemoveStorageEaclEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal RemoveStorageEaclEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void AddStorageFpaclEntryCompletedEventHandler(object sender, AddStorageFpaclEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class AddStorageFpaclEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal AddStorageFpaclEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public uint Handle { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[1])); } }
}

public delegate void EnumerateStorageAllocEntriesCompletedEventHandler(object sender, EnumerateStorageAllocEntriesCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class EnumerateStorageAllocEntriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal EnumerateStorageAllocEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public ushort TotalCount { get { this.RaiseExceptionIfNecessary(); return ((ushort)(this.results[1])); } }
    public ushort HandlesCount { get { this.RaiseExceptionIfNecessary(); return ((ushort)(this.results[2])); } }
    public uint[] Handles { get { this.RaiseExceptionIfNecessary(); return ((uint[])(this.results[3])); } }
}

public delegate void GetStorageAllocEntryCompletedEventHandler(object sender, GetStorageAllocEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class GetStorageAllocEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal GetStorageAllocEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
    public StorageAllocEntryType Entry { get { this.RaiseExceptionIfNecessary(); return ((StorageAllocEntryType)(this.results[1])); } }
}

public delegate void UpdateStorageFpaclEntryCompletedEventHandler(object sender, UpdateStorageFpaclEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class UpdateStorageFpaclEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal UpdateStorageFpaclEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}

public delegate void RemoveStorageFpaclEntryCompletedEventHandler(object sender, RemoveStorageFpaclEntryCompletedEventArgs e);

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public class RemoveStorageFpaclEntryCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
    private object[] results;
    internal RemoveStorageFpaclEntryCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
            base(exception, cancelled, userState) {
        this.results = results;
    }
    public uint Result { get { this.RaiseExceptionIfNecessary(); return ((uint)(this.results[0])); } }
}
