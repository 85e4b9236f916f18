using System;
using System.Runtime.InteropServices;

namespace ManageabilityStack.Storage
{
    /// <summary>
    /// The native storage library, 64-bit build; AmtStorageWrapperDual picks this or the other one.
    /// </summary>
    internal class AmtStorageWrapper64
    {
        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_Test")]
        public static extern int Storage_Test();

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_Initialize")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_Initialize(ref UIntPtr LibMajorVersion, ref UIntPtr LibMinorVersion, out UIntPtr LibBuildNumber);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_Uninitialize")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_Uninitialize();

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_InitializeCOMinThread")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_InitializeCOMinThread();

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_UninitializeCOMinThread")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_UninitializeCOMinThread();

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_RegisterApplicationEx")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_RegisterApplicationEx(out IntPtr SessionHandle, String Username, String Password, String TargetUrl,
            IntPtr MachineUUID, IntPtr VendorName, IntPtr AppName, IntPtr EnterpriseName, IntPtr AuthInfo);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetRegisteredApplications")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetRegisteredApplications(IntPtr SessionHandle, UInt32 StartIndex, out UIntPtr TotalRegisteredAppCount, 
            ref UInt32 AppHandleCount, IntPtr AppHandles);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetCurrentApplicationHandle")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetCurrentApplicationHandle(IntPtr SessionHandle, out IntPtr AppHandle);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetApplicationAttributes")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetApplicationAttributes(IntPtr SessionHandle, UInt32 ApplicationBeingRequested, IntPtr ApplicationAttributes);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_UnregisterApplication")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_UnregisterApplication(IntPtr SessionHandle);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_RemoveApplication")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_RemoveApplication(IntPtr SessionHandle);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetBytesAvailable")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetBytesAvailable(IntPtr SessionHandle, out IntPtr BytesAvailable);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_AllocateBlock")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_AllocateBlock(IntPtr SessionHandle, UInt32 BytesRequested, bool BlockHidden, IntPtr BlockName, out IntPtr BlockHandle);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetAllocatedBlocks")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetAllocatedBlocks(IntPtr SessionHandle, UInt32 BlockOwnerApplication, 
            UInt32 StartIndex, out UIntPtr TotalAllocatedBlockCount, ref UIntPtr BlockHandleCount, IntPtr BlockHandles);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetBlockAttributes")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetBlockAttributes(IntPtr SessionHandle, UInt32 BlockHandle, ref IntPtr BlockAttributes);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_DeallocateBlock")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_DeallocateBlock(IntPtr SessionHandle, UInt32 BlockHandle);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_WriteBlock")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_WriteBlock(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 ByteOffset, UInt32 ByteCount, out UIntPtr BytesWritten, Byte[] Data);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_ReadBlock")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_ReadBlock(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 ByteOffset, UInt32 ByteCount, out UIntPtr BytesRead, IntPtr Data);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_LockBlock")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_LockBlock(IntPtr SessionHandle, UInt32 BlockHandle);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_UnlockBlock")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_UnlockBlock(IntPtr SessionHandle, UInt32 BlockHandle);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_SetBlockName")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_SetBlockName(IntPtr SessionHandle, UInt32 BlockHandle, String BlockName);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_SetBlockVisibility")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_SetBlockVisibility(IntPtr SessionHandle, UInt32 BlockHandle, bool BlockHidden);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_AddPermissionsGroup")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_AddPermissionsGroup(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupPermissions, IntPtr GroupName, out IntPtr GroupHandle);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetPermissionsGroups")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetPermissionsGroups(IntPtr SessionHandle, UInt32 BlockHandle, 
            UInt32 StartIndex, out IntPtr TotalGroupCount, ref IntPtr GroupHandleCount, ref IntPtr GroupHandles);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetPermissionsGroupAttributes")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetPermissionsGroupAttributes(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupHandle, ref IntPtr GroupAttributes);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_RemovePermissionsGroup")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_RemovePermissionsGroup(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupHandle);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_SetPermissionsGroupName")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_SetPermissionsGroupName(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupHandle, String GroupName);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_SetPermissionsGroupPermissions")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_SetPermissionsGroupPermissions(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupHandle, IntPtr Permissions);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_AddPermissionsGroupMembers")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_AddPermissionsGroupMembers(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupHandle, UInt32 MemberHandleCount, UInt32[] MemberHandles);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetPermissionsGroupMembers")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetPermissionsGroupMembers(IntPtr SessionHandle, UInt32 BlockHandle,
            UInt32 GroupHandle, UInt32 StartIndex, out UIntPtr TotalMemberCount, ref UInt32 MemberHandleCount, IntPtr MemberHandles);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_RemovePermissionsGroupMembers")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_RemovePermissionsGroupMembers(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupHandle, UInt32 MemberHandleCount, UInt32[] MemberHandles);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetTimeoutValues")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetTimeoutValues(IntPtr SessionHandle, out UIntPtr RegistrationTimeout, out UIntPtr LockTimeout);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetHostUUID")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetHostUUID(out IntPtr Uuid);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetAPIVersion")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetAPIVersion(String Username, String Password, String TargetUrl, out IntPtr Version);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetAPIVersionEx")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetAPIVersionEx(IntPtr Version, String Username, String Password, String TargetUrl, IntPtr AuthInfo);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetBlockWriteEraseLimit")]
        public static extern AmtStorageWrapper.AmtStorageStatus Storage_GetBlockWriteEraseLimit(IntPtr SessionHandle, UInt32 BlockHandle, out UIntPtr WriteEraseLimit);

        [DllImport("AmtStorageWrapper64.dll", EntryPoint = "Storage_GetLastNetworkError")]
        public static extern void Storage_GetLastNetworkError(IntPtr SessionHandle, out UIntPtr NetworkError);
    }
}
