/*
 * Routes each storage call to AmtStorageWrapper64 or AmtStorageWrapper32, choosing by the result
 * of Utils.is64Bit(), which is asked afresh on every call. Each static method passes its arguments
 * through unchanged, so out and ref values come back from whichever class ran, and nothing is
 * cached between calls. Handles, buffers and pointers belong to the caller and go to the selected
 * class as given; nothing here allocates or frees memory. There is no try or catch, so an
 * exception from the selected class reaches the caller, and any status code it returns is handed
 * back as is, typed as AmtStorageWrapper.AmtStorageStatus.
 */
using System;
using System.Security;
using ManageabilityStack.Storage;

namespace ManageabilityStack
{
    /// <summary>
    /// AMT Storage Wrapper APIs that are used to manage associated storage within a Persistable Storage unit.
    /// </summary>
    public class AmtStorageWrapperDual
    {
        /// <summary>
        /// Returns a plain int rather than a status, so its result cannot be compared with the
        /// AmtStorageStatus names; the value is whatever the selected class returns.
        /// </summary>
        public static int Storage_Test()
        {
            // True selects AmtStorageWrapper64 and false AmtStorageWrapper32; every method below
            // repeats this branch, so a new call compiles only once both classes declare it.
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_Test();
            else
                return AmtStorageWrapper32.Storage_Test();
        }

        /// <summary>
        /// LibMajorVersion and LibMinorVersion are ref, so the caller's values go in and any values
        /// the selected class writes come back; LibBuildNumber is out only and is set by the
        /// selected class.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_Initialize(ref UIntPtr LibMajorVersion, ref UIntPtr LibMinorVersion, out UIntPtr LibBuildNumber)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_Initialize(ref LibMajorVersion, ref LibMinorVersion, out LibBuildNumber);
            else
                return AmtStorageWrapper32.Storage_Initialize(ref LibMajorVersion, ref LibMinorVersion, out LibBuildNumber);
        }

        public static AmtStorageWrapper.AmtStorageStatus Storage_Uninitialize()
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_Uninitialize();
            else
                return AmtStorageWrapper32.Storage_Uninitialize();
        }

        /// <summary>
        /// Nothing here ties these thread calls to Storage_Initialize or to each other; each goes
        /// straight through, so any order they need must be kept by callers.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_InitializeCOMinThread()
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_InitializeCOMinThread();
            else
                return AmtStorageWrapper32.Storage_InitializeCOMinThread();
        }

        public static AmtStorageWrapper.AmtStorageStatus Storage_UninitializeCOMinThread()
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_UninitializeCOMinThread();
            else
                return AmtStorageWrapper32.Storage_UninitializeCOMinThread();
        }

        /// <summary>
        /// Username, Password and TargetUrl go as managed strings, while MachineUUID, the three
        /// name pointers and AuthInfo point at memory the caller prepares and still owns
        /// afterwards. SessionHandle is out, filled by the selected class, and has the IntPtr type
        /// that the other methods take as SessionHandle.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_RegisterApplicationEx(out IntPtr SessionHandle, String Username, String Password, String TargetUrl,
            IntPtr MachineUUID, IntPtr VendorName, IntPtr AppName, IntPtr EnterpriseName, IntPtr AuthInfo)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_RegisterApplicationEx(out SessionHandle, Username, Password, TargetUrl, MachineUUID, VendorName, AppName, EnterpriseName, AuthInfo);
            else
                return AmtStorageWrapper32.Storage_RegisterApplicationEx(out SessionHandle, Username, Password, TargetUrl, MachineUUID, VendorName, AppName, EnterpriseName, AuthInfo);
        }

        /// <summary>
        /// AppHandles points at caller-owned space for the handles; AppHandleCount is a ref UInt32
        /// here, while the matching counts in Storage_GetAllocatedBlocks and
        /// Storage_GetPermissionsGroups are UIntPtr and IntPtr, so each caller must use the type of
        /// the method it calls.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetRegisteredApplications(IntPtr SessionHandle, UInt32 StartIndex, out UIntPtr TotalRegisteredAppCount, 
            ref UInt32 AppHandleCount, IntPtr AppHandles)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetRegisteredApplications(SessionHandle, StartIndex, out TotalRegisteredAppCount, ref AppHandleCount, AppHandles);
            else
                return AmtStorageWrapper32.Storage_GetRegisteredApplications(SessionHandle, StartIndex, out TotalRegisteredAppCount, ref AppHandleCount, AppHandles);
        }

        /// <summary>
        /// AppHandle comes back as an IntPtr, while Storage_GetApplicationAttributes takes
        /// ApplicationBeingRequested as a UInt32, so a value from here must be converted before use
        /// there.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetCurrentApplicationHandle(IntPtr SessionHandle, out IntPtr AppHandle)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetCurrentApplicationHandle(SessionHandle, out AppHandle);
            else
                return AmtStorageWrapper32.Storage_GetCurrentApplicationHandle(SessionHandle, out AppHandle);
        }

        /// <summary>
        /// ApplicationAttributes is passed by value, so results can only reach the caller through
        /// the memory it points at, never through a changed pointer.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetApplicationAttributes(IntPtr SessionHandle, UInt32 ApplicationBeingRequested, IntPtr ApplicationAttributes)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetApplicationAttributes(SessionHandle, ApplicationBeingRequested, ApplicationAttributes);
            else
                return AmtStorageWrapper32.Storage_GetApplicationAttributes(SessionHandle, ApplicationBeingRequested, ApplicationAttributes);
        }

        /// <summary>
        /// Storage_UnregisterApplication and Storage_RemoveApplication share signature and branch;
        /// only the method called on the selected class differs.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_UnregisterApplication(IntPtr SessionHandle)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_UnregisterApplication(SessionHandle);
            else
                return AmtStorageWrapper32.Storage_UnregisterApplication(SessionHandle);
        }

        public static AmtStorageWrapper.AmtStorageStatus Storage_RemoveApplication(IntPtr SessionHandle)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_RemoveApplication(SessionHandle);
            else
                return AmtStorageWrapper32.Storage_RemoveApplication(SessionHandle);
        }

        /// <summary>
        /// BytesAvailable is an IntPtr, so its width follows the process: 4 bytes in a 32-bit
        /// process and 8 in a 64-bit one.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetBytesAvailable(IntPtr SessionHandle, out IntPtr BytesAvailable)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetBytesAvailable(SessionHandle, out BytesAvailable);
            else
                return AmtStorageWrapper32.Storage_GetBytesAvailable(SessionHandle, out BytesAvailable);
        }

        /// <summary>
        /// BlockName points at caller-owned memory, unlike Storage_SetBlockName, which takes a
        /// String; BlockHandle comes back as an IntPtr although the block methods below take
        /// BlockHandle as UInt32.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_AllocateBlock(IntPtr SessionHandle, UInt32 BytesRequested, bool BlockHidden, IntPtr BlockName, out IntPtr BlockHandle)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_AllocateBlock(SessionHandle, BytesRequested, BlockHidden, BlockName, out BlockHandle);
            else
                return AmtStorageWrapper32.Storage_AllocateBlock(SessionHandle, BytesRequested, BlockHidden, BlockName, out BlockHandle);
        }

        /// <summary>
        /// TotalAllocatedBlockCount is out and BlockHandleCount is ref, both UIntPtr, so the
        /// selected class can update the count the caller passed in; BlockHandles points at
        /// caller-owned space.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetAllocatedBlocks(IntPtr SessionHandle, UInt32 BlockOwnerApplication, 
            UInt32 StartIndex, out UIntPtr TotalAllocatedBlockCount, ref UIntPtr BlockHandleCount, IntPtr BlockHandles)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetAllocatedBlocks(SessionHandle, BlockOwnerApplication, StartIndex, out TotalAllocatedBlockCount, ref BlockHandleCount, BlockHandles);
            else
                return AmtStorageWrapper32.Storage_GetAllocatedBlocks(SessionHandle, BlockOwnerApplication, StartIndex, out TotalAllocatedBlockCount, ref BlockHandleCount, BlockHandles);
        }

        /// <summary>
        /// BlockAttributes is ref, so unlike Storage_GetApplicationAttributes the selected class
        /// may replace the pointer itself and the caller sees the new value.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetBlockAttributes(IntPtr SessionHandle, UInt32 BlockHandle, ref IntPtr BlockAttributes)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetBlockAttributes(SessionHandle, BlockHandle, ref BlockAttributes);
            else
                return AmtStorageWrapper32.Storage_GetBlockAttributes(SessionHandle, BlockHandle, ref BlockAttributes);
        }

        /// <summary>
        /// Only the session and block handle are forwarded; unlike
        /// AmtStorageWrapper.DeallocateBlock, no exception is turned into INTERNAL_ERROR here.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_DeallocateBlock(IntPtr SessionHandle, UInt32 BlockHandle)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_DeallocateBlock(SessionHandle, BlockHandle);
            else
                return AmtStorageWrapper32.Storage_DeallocateBlock(SessionHandle, BlockHandle);
        }

        /// <summary>
        /// Data is a managed Byte[] while ByteOffset and ByteCount travel separately and are not
        /// compared with Data.Length here; BytesWritten is out, and checking it against ByteCount,
        /// as AmtStorageWrapper.WriteBlock does with its own written count, is left to the caller.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_WriteBlock(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 ByteOffset, UInt32 ByteCount, out UIntPtr BytesWritten, Byte[] Data)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_WriteBlock(SessionHandle, BlockHandle, ByteOffset, ByteCount, out BytesWritten, Data);
            else
                return AmtStorageWrapper32.Storage_WriteBlock(SessionHandle, BlockHandle, ByteOffset, ByteCount, out BytesWritten, Data);
        }

        /// <summary>
        /// Data is an IntPtr to caller memory, not a managed array as in Storage_WriteBlock, so the
        /// caller supplies the space and copies any bytes out itself; BytesRead is out.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_ReadBlock(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 ByteOffset, UInt32 ByteCount, out UIntPtr BytesRead, IntPtr Data)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_ReadBlock(SessionHandle, BlockHandle, ByteOffset, ByteCount, out BytesRead, Data);
            else
                return AmtStorageWrapper32.Storage_ReadBlock(SessionHandle, BlockHandle, ByteOffset, ByteCount, out BytesRead, Data);
        }

        /// <summary>
        /// Nothing here records whether a block is locked, so pairing Storage_LockBlock with
        /// Storage_UnlockBlock is up to callers.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_LockBlock(IntPtr SessionHandle, UInt32 BlockHandle)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_LockBlock(SessionHandle, BlockHandle);
            else
                return AmtStorageWrapper32.Storage_LockBlock(SessionHandle, BlockHandle);
        }

        public static AmtStorageWrapper.AmtStorageStatus Storage_UnlockBlock(IntPtr SessionHandle, UInt32 BlockHandle)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_UnlockBlock(SessionHandle, BlockHandle);
            else
                return AmtStorageWrapper32.Storage_UnlockBlock(SessionHandle, BlockHandle);
        }

        /// <summary>
        /// BlockName is a managed String here, whereas Storage_AllocateBlock takes the name as an
        /// IntPtr.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_SetBlockName(IntPtr SessionHandle, UInt32 BlockHandle, String BlockName)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_SetBlockName(SessionHandle, BlockHandle, BlockName);
            else
                return AmtStorageWrapper32.Storage_SetBlockName(SessionHandle, BlockHandle, BlockName);
        }

        public static AmtStorageWrapper.AmtStorageStatus Storage_SetBlockVisibility(IntPtr SessionHandle, UInt32 BlockHandle, bool BlockHidden)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_SetBlockVisibility(SessionHandle, BlockHandle, BlockHidden);
            else
                return AmtStorageWrapper32.Storage_SetBlockVisibility(SessionHandle, BlockHandle, BlockHidden);
        }

        /// <summary>
        /// GroupName points at caller memory, while Storage_SetPermissionsGroupName takes a String;
        /// GroupHandle comes back as an IntPtr although the group methods below take GroupHandle as
        /// UInt32.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_AddPermissionsGroup(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupPermissions, IntPtr GroupName, out IntPtr GroupHandle)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_AddPermissionsGroup(SessionHandle, BlockHandle, GroupPermissions, GroupName, out GroupHandle);
            else
                return AmtStorageWrapper32.Storage_AddPermissionsGroup(SessionHandle, BlockHandle, GroupPermissions, GroupName, out GroupHandle);
        }

        /// <summary>
        /// Both GroupHandleCount and GroupHandles are ref IntPtr, so the selected class may change
        /// the count and the pointer; TotalGroupCount is out.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetPermissionsGroups(IntPtr SessionHandle, UInt32 BlockHandle, 
            UInt32 StartIndex, out IntPtr TotalGroupCount, ref IntPtr GroupHandleCount, ref IntPtr GroupHandles)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetPermissionsGroups(SessionHandle, BlockHandle, StartIndex, out TotalGroupCount, ref GroupHandleCount, ref GroupHandles);
            else
                return AmtStorageWrapper32.Storage_GetPermissionsGroups(SessionHandle, BlockHandle, StartIndex, out TotalGroupCount, ref GroupHandleCount, ref GroupHandles);
        }

        /// <summary>
        /// GroupAttributes is ref, as in Storage_GetBlockAttributes, so a replaced pointer comes
        /// back to the caller.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetPermissionsGroupAttributes(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupHandle, ref IntPtr GroupAttributes)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetPermissionsGroupAttributes(SessionHandle, BlockHandle, GroupHandle, ref GroupAttributes);
            else
                return AmtStorageWrapper32.Storage_GetPermissionsGroupAttributes(SessionHandle, BlockHandle, GroupHandle, ref GroupAttributes);
        }

        public static AmtStorageWrapper.AmtStorageStatus Storage_RemovePermissionsGroup(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupHandle)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_RemovePermissionsGroup(SessionHandle, BlockHandle, GroupHandle);
            else
                return AmtStorageWrapper32.Storage_RemovePermissionsGroup(SessionHandle, BlockHandle, GroupHandle);
        }

        public static AmtStorageWrapper.AmtStorageStatus Storage_SetPermissionsGroupName(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupHandle, String GroupName)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_SetPermissionsGroupName(SessionHandle, BlockHandle, GroupHandle, GroupName);
            else
                return AmtStorageWrapper32.Storage_SetPermissionsGroupName(SessionHandle, BlockHandle, GroupHandle, GroupName);
        }

        /// <summary>
        /// Permissions is an IntPtr passed by value, while Storage_AddPermissionsGroup takes
        /// GroupPermissions as a UInt32.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_SetPermissionsGroupPermissions(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupHandle, IntPtr Permissions)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_SetPermissionsGroupPermissions(SessionHandle, BlockHandle, GroupHandle, Permissions);
            else
                return AmtStorageWrapper32.Storage_SetPermissionsGroupPermissions(SessionHandle, BlockHandle, GroupHandle, Permissions);
        }

        /// <summary>
        /// MemberHandleCount travels separately from MemberHandles.Length and is not checked
        /// against it here; Storage_RemovePermissionsGroupMembers takes the same pair.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_AddPermissionsGroupMembers(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupHandle, UInt32 MemberHandleCount, UInt32[] MemberHandles)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_AddPermissionsGroupMembers(SessionHandle, BlockHandle, GroupHandle, MemberHandleCount, MemberHandles);
            else
                return AmtStorageWrapper32.Storage_AddPermissionsGroupMembers(SessionHandle, BlockHandle, GroupHandle, MemberHandleCount, MemberHandles);
        }

        /// <summary>
        /// Members come back through MemberHandles, an IntPtr to caller memory, not a managed array
        /// as in the add and remove calls; MemberHandleCount is ref UInt32 and TotalMemberCount is
        /// out UIntPtr.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetPermissionsGroupMembers(IntPtr SessionHandle, UInt32 BlockHandle,
            UInt32 GroupHandle, UInt32 StartIndex, out UIntPtr TotalMemberCount, ref UInt32 MemberHandleCount, IntPtr MemberHandles)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetPermissionsGroupMembers(SessionHandle, BlockHandle, GroupHandle, StartIndex, out TotalMemberCount, ref MemberHandleCount, MemberHandles);
            else
                return AmtStorageWrapper32.Storage_GetPermissionsGroupMembers(SessionHandle, BlockHandle, GroupHandle, StartIndex, out TotalMemberCount, ref MemberHandleCount, MemberHandles);
        }

        public static AmtStorageWrapper.AmtStorageStatus Storage_RemovePermissionsGroupMembers(IntPtr SessionHandle, UInt32 BlockHandle, UInt32 GroupHandle, UInt32 MemberHandleCount, UInt32[] MemberHandles)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_RemovePermissionsGroupMembers(SessionHandle, BlockHandle, GroupHandle, MemberHandleCount, MemberHandles);
            else
                return AmtStorageWrapper32.Storage_RemovePermissionsGroupMembers(SessionHandle, BlockHandle, GroupHandle, MemberHandleCount, MemberHandles);
        }

        /// <summary>
        /// Both timeouts are out UIntPtr values set by the selected class.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetTimeoutValues(IntPtr SessionHandle, out UIntPtr RegistrationTimeout, out UIntPtr LockTimeout)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetTimeoutValues(SessionHandle, out RegistrationTimeout, out LockTimeout);
            else
                return AmtStorageWrapper32.Storage_GetTimeoutValues(SessionHandle, out RegistrationTimeout, out LockTimeout);
        }

        /// <summary>
        /// Takes no session handle; Uuid is out and set by the selected class.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetHostUUID(out IntPtr Uuid)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetHostUUID(out Uuid);
            else
                return AmtStorageWrapper32.Storage_GetHostUUID(out Uuid);
        }

        /// <summary>
        /// Version is out here and comes last, while Storage_GetAPIVersionEx takes Version first,
        /// by value, and adds AuthInfo; neither takes a session handle.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetAPIVersion(String Username, String Password, String TargetUrl, out IntPtr Version)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetAPIVersion(Username, Password, TargetUrl, out Version);
            else
                return AmtStorageWrapper32.Storage_GetAPIVersion(Username, Password, TargetUrl, out Version);
        }

        public static AmtStorageWrapper.AmtStorageStatus Storage_GetAPIVersionEx(IntPtr Version, String Username, String Password, String TargetUrl, IntPtr AuthInfo)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetAPIVersionEx(Version, Username, Password, TargetUrl, AuthInfo);
            else
                return AmtStorageWrapper32.Storage_GetAPIVersionEx(Version, Username, Password, TargetUrl, AuthInfo);
        }

        /// <summary>
        /// WriteEraseLimit is out UIntPtr, so its width follows the process like the other UIntPtr
        /// results.
        /// </summary>
        public static AmtStorageWrapper.AmtStorageStatus Storage_GetBlockWriteEraseLimit(IntPtr SessionHandle, UInt32 BlockHandle, out UIntPtr WriteEraseLimit)
        {
            if (Utils.is64Bit())
                return AmtStorageWrapper64.Storage_GetBlockWriteEraseLimit(SessionHandle, BlockHandle, out WriteEraseLimit);
            else
                return AmtStorageWrapper32.Storage_GetBlockWriteEraseLimit(SessionHandle, BlockHandle, out WriteEraseLimit);
        }

        /// <summary>
        /// The only method with no return value: the outcome reaches the caller only through
        /// NetworkError or as an exception from the selected class.
        /// </summary>
        public static void Storage_GetLastNetworkError(IntPtr SessionHandle, out UIntPtr NetworkError)
        {
            if (Utils.is64Bit())
                AmtStorageWrapper64.Storage_GetLastNetworkError(SessionHandle, out NetworkError);
            else
                AmtStorageWrapper32.Storage_GetLastNetworkError(SessionHandle, out NetworkError);
        }
    }
}
