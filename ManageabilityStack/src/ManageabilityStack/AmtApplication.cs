using System;

namespace ManageabilityStack
{
    /// <summary>
    /// An application registered with the device's storage, as the storage administration sees it.
    /// </summary>
    public class AmtApplication
    {
        public uint Handle;
        public string EnterpriseName;
        public string VendorName;
        public string ApplicationName;
        public Guid UUID;

        public AmtApplication(uint handle, StorageApplicationAttributesType attributes)
        {
            Handle = handle;
            EnterpriseName = attributes.ApplicationAttr.EnterpriseName;
            VendorName = attributes.ApplicationAttr.VendorName;
            ApplicationName = attributes.ApplicationAttr.ApplicationName;
            if (attributes.ApplicationAttr.UUID != null && attributes.ApplicationAttr.UUID.Length == 16) UUID = new Guid(attributes.ApplicationAttr.UUID);
        }
    }

    /// <summary>
    /// An enterprise entry of the storage access list.
    /// </summary>
    public class AmtEnterprise
    {
        public uint Handle;
        public string Name;
    }

    /// <summary>
    /// A storage allocation entry; the properties read and write the entry sent to the device.
    /// </summary>
    public class AmtStorageAlloc
    {
        public uint Handle;
        public StorageAllocEntryType storageEntryType;

        public AmtStorageAlloc()
        {
            storageEntryType = new StorageAllocEntryType();
            storageEntryType.StorageAllocSnrpEntry = new StorageAllocSnrpEntryType();
        }

        public AmtStorageAlloc(uint handle, StorageAllocEntryType entry)
        {
            Handle = handle;
            storageEntryType = entry;
        }

        public uint Attribute
        {
            get { return storageEntryType.AttrType; }
            set { storageEntryType.AttrType = value; }
        }

        public uint TotalAllocationSize
        {
            get { return storageEntryType.TotalAllocationSize; }
            set { storageEntryType.TotalAllocationSize = value; }
        }

        public bool IsPartner
        {
            get { return storageEntryType.IsPartner; }
            set { storageEntryType.IsPartner = value; }
        }

        public string SnrpEntryApplicationName
        {
            get { return storageEntryType.StorageAllocSnrpEntry.ApplicationName; }
            set { storageEntryType.StorageAllocSnrpEntry.ApplicationName = value; }
        }

        public string SnrpEntryVendorName
        {
            get { return storageEntryType.StorageAllocSnrpEntry.VendorName; }
            set { storageEntryType.StorageAllocSnrpEntry.VendorName = value; }
        }
    }
}
