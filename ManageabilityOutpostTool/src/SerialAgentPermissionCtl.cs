using Microsoft.Win32;
using ManageabilityOutpostTool.Properties;

namespace ManageabilityOutpostTool
{
    /// <summary>
    /// What a remote console may do through the serial agent, each Allow (1) or Deny (0, the
    /// default), kept in the Outpost registry under the permission's name.
    /// </summary>
    public static class SerialAgentPermissionCtl
    {
        public enum Permissions
        {
            ShutdownComputerCommands,
            ConsoleManagementCommands,
            ExecuteApplications,
            StopApplications,
            UploadFileManagementConsole,
            DownloadFileManagementConsole,
            RemoteFileSystemManagement,
            RemoteDeviceDriverManagement
        }

        public static string[] PermissionDesc
        {
            get
            {
                return new string[] { Resources.PermissionShutdownComputerCommands, Resources.PermissionConsoleManagementCommands, Resources.PermissionExecuteApplications, Resources.PermissionStopApplications,
                    Resources.PermissionUploadFileManagementConsole, Resources.PermissionDownloadFileManagementConsole, Resources.PermissionRemoteFileSystemManagement, Resources.PermissionRemoteDeviceDriverManagement };
            }
        }

        public static string[] PermissionStatus
        {
            get { return new string[] { Resources.Deny, Resources.Allow }; }
        }

        public static int GetPermission(Permissions permission)
        {
            return (int)RegistryCtlClass.OutpostDataRegistry.GetValue(permission.ToString(), 0);
        }

        public static void SetPermission(Permissions permission, int allow)
        {
            RegistryCtlClass.OutpostDataRegistry.SetValue(permission.ToString(), allow, RegistryValueKind.DWord);
        }
    }
}
