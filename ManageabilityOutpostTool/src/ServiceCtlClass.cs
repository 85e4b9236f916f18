using System;
using System.Text;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Diagnostics;

namespace ManageabilityOutpostTool
{
    public class ServiceCtlClass
    {
        private const int MAX_PATH = 256;

        #region External Command Constants

        public const int CC_STARTTYPE_MANUAL = 129;			// set service to start manually
        public const int CC_STARTTYPE_AUTOMATIC = 130;		// set service to start automatically
        public const int CC_STARTTYPE_DISABLE = 131;		// disable the service
        public const int CC_AMTLOCAL_CONNECT = 132;			// connect to the local AMT engine
        public const int CC_AMTLOCAL_DISCONNECT = 133;		// disconnect from the local AMT engine
        public const int CC_SERIALAGENT_ENABLE = 134;		// enable serial port based outpost agent service
        public const int CC_SERIALAGENT_DISABLE = 135;		// disable serial port based outpost agent service
        public const int CC_WATCHDOG_ADD = 136;				// add an event-driving watchdog
        public const int CC_WATCHDOG_EDIT = 137;			// edit current watchdog
        public const int CC_WATCHDOG_REMOVE = 138;			// remove current watchdog
        public const int CC_PERMISSION_CHANGED = 139;       // outpost service permission has been changed

        #endregion

        #region External Functions

        [DllImport("mscoree.dll", ExactSpelling = true, CharSet = CharSet.Unicode)]
        public static extern Int32 GetCORSystemDirectory(StringBuilder buf, int cchBuf, ref int cchRequired);

        #endregion

        #region Public Types

        // This type describes current status of the "Outpost Service".
        public enum ServiceCtlStatus
        {
            Invalid,
            Stopped,
            StartPending,
            StopPending,
            Running,
            ContinuePending,
            PausePending,
            Paused
        }

        #endregion

        #region Private Fields

        // Service controller to the "Outpost Service"
        private static ServiceController OutpostServiceCtlr = 
            new ServiceController("Manageability Outpost Tool Agent Service");

        #endregion
               
        #region Public Methods

        public static string GetNetFrameworkDirectory()
        {
            StringBuilder path = new StringBuilder(MAX_PATH, MAX_PATH);
            int RequiredLength = MAX_PATH;

            int hr = GetCORSystemDirectory(path, MAX_PATH, ref RequiredLength);
            if (hr < 0)
                Marshal.ThrowExceptionForHR(hr);

            return path.ToString();
        }

        /// <summary>
        /// Runs the framework's installer on the service and waits for it: true when it succeeded.
        /// </summary>
        public static bool InstallService(string serviceApp, bool bInstall)
        {
            string execStr = GetNetFrameworkDirectory() + "InstallUtil.exe";
            string quotedApp = "\"" + (serviceApp ?? String.Empty).Replace("\"", String.Empty) + "\"";
            Process cmdPrc = new Process();

            cmdPrc.StartInfo.FileName = execStr;
            cmdPrc.StartInfo.UseShellExecute = false;
            cmdPrc.StartInfo.RedirectStandardOutput = true;
            cmdPrc.StartInfo.RedirectStandardError = true;
            cmdPrc.StartInfo.CreateNoWindow = true;

            if (bInstall)
            {
                cmdPrc.StartInfo.Arguments = quotedApp;
            }
            else
            {
                cmdPrc.StartInfo.Arguments = "/u " + quotedApp;
            }

            bool started = cmdPrc.Start();
            // Both outputs are drained so that a full pipe cannot stall the installer.
            cmdPrc.StandardError.ReadToEndAsync();
            cmdPrc.StandardOutput.ReadToEnd();
            cmdPrc.WaitForExit();
            bool succeeded = started && cmdPrc.ExitCode == 0;
            cmdPrc.Close();
            return succeeded;
        }

        public static ServiceCtlStatus GetServiceStatus()
        {
            // refresh the status of the service
            ServiceCtlStatus serviceStatus = ServiceCtlStatus.Invalid;
            
            if (OutpostServiceCtlr == null)
            {
                return ServiceCtlStatus.Invalid;
            } 
            
            try
            {
                OutpostServiceCtlr.Refresh();
                switch (OutpostServiceCtlr.Status)
                {
                    case ServiceControllerStatus.ContinuePending:
                        serviceStatus = ServiceCtlStatus.ContinuePending;
                        break;
                    case ServiceControllerStatus.Paused:
                        serviceStatus = ServiceCtlStatus.Paused;
                        break;
                    case ServiceControllerStatus.PausePending:
                        serviceStatus = ServiceCtlStatus.PausePending;
                        break;
                    case ServiceControllerStatus.Running:
                        serviceStatus = ServiceCtlStatus.Running;
                        break;
                    case ServiceControllerStatus.StartPending:
                        serviceStatus = ServiceCtlStatus.StartPending;
                        break;
                    case ServiceControllerStatus.Stopped:
                        serviceStatus = ServiceCtlStatus.Stopped;
                        break;
                    case ServiceControllerStatus.StopPending:
                        serviceStatus = ServiceCtlStatus.StopPending;
                        break;
                    default:
                        serviceStatus = ServiceCtlStatus.Invalid;
                        break;
                }
            }
            catch (InvalidOperationException)
            {
                return ServiceCtlStatus.Invalid;
            }
            catch (NotImplementedException)
            {
                return ServiceCtlStatus.Invalid;    // no service control manager on this host (Mono)
            }
           
            return serviceStatus;
        }

        // Start Service if it is not running
        public static void StartService()
        {
            if (ServiceControllerStatus.Running != OutpostServiceCtlr.Status)
            {
                OutpostServiceCtlr.Start();
                OutpostServiceCtlr.WaitForStatus(ServiceControllerStatus.Running);
            }
        }

        // Stop Service if It is running
        public static bool StopService()
        {
            if (!OutpostServiceCtlr.CanStop)
                return false;

            if (ServiceControllerStatus.Stopped != OutpostServiceCtlr.Status)
            {
                OutpostServiceCtlr.Stop();
                OutpostServiceCtlr.WaitForStatus(ServiceControllerStatus.Stopped);
            }

            return true;
        }

        // Send Control Command To Outpost Service
        public static void SendCommand(int command)
        {
            try
            {
                OutpostServiceCtlr.ExecuteCommand(command);
            }
            catch (Exception)
            {	//Do nothing if we have any exception
            }
        }
		
        #endregion
    }

}
