using System;
using System.Collections;

namespace ManageabilityStack
{
    /// <summary>
    /// One application's session with the device's storage service: registers the application
    /// (enterprise, vendor, application name and UUID), then lists, allocates, reads and writes
    /// its storage blocks through the StorageService SOAP calls.
    /// </summary>
    public class AmtStorageWrapper
    {
        /// <summary>
        /// Status of a storage call: the device's status code, or INTERNAL_ERROR when the call
        /// did not get through or wrote fewer bytes than given.
        /// </summary>
        public enum AmtStorageStatus : uint
        {
            SUCCESS = 0,
            INTERNAL_ERROR = 1
        }

        AmtSystem system;
        StorageService storageService = null;
        uint sessionHandle = 0;
        uint applicationHandle = 0;

        public string EnterpriseName;
        public string VendorName;
        public string AppName;
        public Guid ApplicationGuid;

        public AmtStorageWrapper(AmtSystem system, string enterprise, string vendor, string application, Guid uuid)
        {
            this.system = system;
            EnterpriseName = enterprise;
            VendorName = vendor;
            AppName = application;
            ApplicationGuid = uuid;
        }

        /// <summary>
        /// The session with the device. An IntPtr, so that as a table key it never equals an
        /// application handle (uint) kept in the same table.
        /// </summary>
        public IntPtr SessionHandle
        {
            get { return new IntPtr(sessionHandle); }
        }

        public AmtStorageStatus Connect()
        {
            try
            {
                storageService = system.CreateService<StorageService>();
                AmtStorageStatus status = (AmtStorageStatus)storageService.RegisterApplication(ApplicationGuid.ToByteArray(), VendorName, AppName, EnterpriseName, out sessionHandle);
                if (status != AmtStorageStatus.SUCCESS) return status;
                return (AmtStorageStatus)storageService.GetCurrentApplicationHandle(sessionHandle, out applicationHandle);
            }
            catch (Exception e)
            {
                AmtDebugForm.LogException(this, e);
                return AmtStorageStatus.INTERNAL_ERROR;
            }
        }

        public void Dispose()
        {
            if (storageService == null) return;
            try
            {
                storageService.UnregisterApplication(sessionHandle);
            }
            catch (Exception e)
            {
                AmtDebugForm.LogException(this, e);
            }
            storageService.Dispose();
            storageService = null;
        }

        /// <summary>
        /// The handle the device gave this application when it registered.
        /// </summary>
        public uint GetHandle()
        {
            return applicationHandle;
        }

        public AmtStorageStatus GetRegisteredApplications(out AmtStorageApplication[] applications)
        {
            applications = null;
            try
            {
                uint totalCount, handlesCount;
                uint[] handles;
                AmtStorageStatus status = (AmtStorageStatus)storageService.GetRegisteredApplications(sessionHandle, 0, out totalCount, out handlesCount, out handles);
                if (status != AmtStorageStatus.SUCCESS) return status;
                ArrayList list = new ArrayList();
                if (handles != null)
                {
                    foreach (uint handle in handles)
                    {
                        AmtStorageApplication app = new AmtStorageApplication();
                        app.Handle = handle;
                        status = (AmtStorageStatus)storageService.GetApplicationAttributes(sessionHandle, handle, out app.Vendor, out app.Application, out app.Enterprise);
                        if (status != AmtStorageStatus.SUCCESS) return status;
                        list.Add(app);
                    }
                }
                applications = (AmtStorageApplication[])list.ToArray(typeof(AmtStorageApplication));
                return AmtStorageStatus.SUCCESS;
            }
            catch (Exception e)
            {
                AmtDebugForm.LogException(this, e);
                return AmtStorageStatus.INTERNAL_ERROR;
            }
        }

        /// <summary>
        /// The blocks owned by an application, or null when they cannot be read.
        /// </summary>
        public AmtStorageBlock[] GetBlockList(uint appHandle)
        {
            try
            {
                uint totalCount, handlesCount;
                uint[] handles;
                if (storageService.GetAllocatedBlocks(sessionHandle, appHandle, 0, out totalCount, out handlesCount, out handles) != 0) return null;
                ArrayList blocks = new ArrayList();
                if (handles != null)
                {
                    foreach (uint handle in handles)
                    {
                        uint size;
                        bool hidden;
                        string name;
                        if (storageService.GetBlockAttributes(sessionHandle, handle, out size, out hidden, out name) != 0) return null;
                        blocks.Add(new AmtStorageBlock(this, handle, name, size));
                    }
                }
                return (AmtStorageBlock[])blocks.ToArray(typeof(AmtStorageBlock));
            }
            catch (Exception e)
            {
                AmtDebugForm.LogException(this, e);
                return null;
            }
        }

        public AmtStorageStatus AllocateBlock(string name, uint size, out AmtStorageBlock block)
        {
            block = null;
            try
            {
                uint handle;
                AmtStorageStatus status = (AmtStorageStatus)storageService.AllocateBlock(sessionHandle, size, false, name, out handle);
                if (status == AmtStorageStatus.SUCCESS) block = new AmtStorageBlock(this, handle, name, size);
                return status;
            }
            catch (Exception e)
            {
                AmtDebugForm.LogException(this, e);
                return AmtStorageStatus.INTERNAL_ERROR;
            }
        }

        internal AmtStorageStatus DeallocateBlock(uint blockHandle)
        {
            try
            {
                return (AmtStorageStatus)storageService.DeallocateBlock(sessionHandle, blockHandle);
            }
            catch (Exception e)
            {
                AmtDebugForm.LogException(this, e);
                return AmtStorageStatus.INTERNAL_ERROR;
            }
        }

        internal AmtStorageStatus ReadBlock(uint blockHandle, uint size, out byte[] data)
        {
            data = null;
            try
            {
                return (AmtStorageStatus)storageService.ReadBlock(sessionHandle, blockHandle, 0, size, out data);
            }
            catch (Exception e)
            {
                AmtDebugForm.LogException(this, e);
                return AmtStorageStatus.INTERNAL_ERROR;
            }
        }

        internal AmtStorageStatus WriteBlock(uint blockHandle, byte[] data)
        {
            try
            {
                uint written;
                AmtStorageStatus status = (AmtStorageStatus)storageService.WriteBlock(sessionHandle, blockHandle, 0, data, out written);
                if ((status == AmtStorageStatus.SUCCESS) && (written < data.Length)) return AmtStorageStatus.INTERNAL_ERROR;
                return status;
            }
            catch (Exception e)
            {
                AmtDebugForm.LogException(this, e);
                return AmtStorageStatus.INTERNAL_ERROR;
            }
        }
    }

    /// <summary>
    /// A block of device storage, read through its wrapper and cached until written or cleared.
    /// </summary>
    public class AmtStorageBlock
    {
        AmtStorageWrapper wrapper;
        byte[] cache = null;

        public uint Handle;
        public string Name;
        public uint Size;

        public AmtStorageBlock(AmtStorageWrapper wrapper, uint handle, string name, uint size)
        {
            this.wrapper = wrapper;
            Handle = handle;
            Name = name;
            Size = size;
        }

        /// <summary>
        /// The block's contents, or null when they cannot be read.
        /// </summary>
        public byte[] ReadBlock()
        {
            if (cache == null)
            {
                byte[] data;
                if (wrapper.ReadBlock(Handle, Size, out data) == AmtStorageWrapper.AmtStorageStatus.SUCCESS) cache = data;
            }
            return cache;
        }

        /// <summary>
        /// Writes the data from the start of the block.
        /// </summary>
        public AmtStorageWrapper.AmtStorageStatus WriteBlock(byte[] data)
        {
            cache = null;
            return wrapper.WriteBlock(Handle, data);
        }

        public void ClearCache()
        {
            cache = null;
        }

        /// <summary>
        /// Gives the block back to the device's storage.
        /// </summary>
        public AmtStorageWrapper.AmtStorageStatus DeallocateBlock()
        {
            cache = null;
            return wrapper.DeallocateBlock(Handle);
        }
    }

    /// <summary>
    /// An application registered with the device's storage, as its storage session sees it.
    /// </summary>
    public class AmtStorageApplication
    {
        public uint Handle;
        public string Vendor;
        public string Application;
        public string Enterprise;
    }
}
