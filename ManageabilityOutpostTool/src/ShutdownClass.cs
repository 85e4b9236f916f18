using System;
using System.Runtime.InteropServices;

namespace ManageabilityOutpostTool
{
	public class ShutdownClass
    {
        public const int SLEEP = 3;
        public const int HIBERNATE = 5;

        internal const Int32 FORMAT_MESSAGE_ALLOCATE_BUFFER = 0x00000100;
        internal const Int32 FORMAT_MESSAGE_IGNORE_INSERTS = 0x00000200;
        internal const Int32 FORMAT_MESSAGE_FROM_STRING = 0x00000400;
        internal const Int32 FORMAT_MESSAGE_FROM_HMODULE = 0x00000800;
        internal const Int32 FORMAT_MESSAGE_FROM_SYSTEM = 0x00001000;

        internal const Int32 LANG_NEUTRAL = 0x00;
        internal const Int32 SUBLANG_DEFAULT = 0x01;

        internal const Int32 ERROR_MACHINE_LOCKED = 1271;
        internal const Int32 ERROR_NOT_READY = 21;
        internal const Int32 ERROR_SHUTDOWN_IN_PROGRESS = 1115;
        internal const Int32 ERROR_NOT_LOGGED_ON = 1245;
        internal const Int32 ERROR_IO_PENDING = 997;

        // For adjusting process security, we must set a few constants
        internal const Int32 SE_PRIVILEGE_ENABLED = 0x00000002;
        internal const Int32 TOKEN_QUERY = 0x00000008;
        internal const Int32 TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        // Define the Shutdown Security Privilege we are looking for
        internal const String SE_SHUTDOWN_NAME = "SeShutdownPrivilege"; //Shutdown Privilege

        // Define the three main types of shutdown: LogOff, Restart, and ShutDown
        public const int EWX_LOGOFF = 0;
        public const int EWX_SHUTDOWN = 0x00000001;
        public const int EWX_REBOOT = 0x00000002;

        // Operation Modifiers which can be added in with the three shutdown types:
        // (Note that EWX_POWEROFF is is sort of a combination of EWX_SHUTDOWN and EWX_FORCE, 
        // but it's not identical to both of them put together, EWX_POWEROFF does the equivalent 
        // of hitting the power switch and should be used when you want the machine off but don't 
        // want to shut down.) Another thing to note is that some of these flags are only
        // available in versions greater than Windows 95. IE if you are developing an app.
        // If you are working in 32-bit, I would adivse you to test which OS returns SetLastError
        // for ExitWindowsEx, because on some Windows 95 platforms it will return the error:
        // ERROR_CALL_NOT_IMPLEMENTED

        public const int EWX_FORCE = 0x00000004;
        public const int EWX_POWEROFF = 0x00000008;
        public const int EWX_FORCEIFHUNG = 0x00000010;

        // Define main shutdown reason
        internal const Int32 SHTDN_REASON_FLAG_USER_DEFINED = unchecked((int)0x40000000);
        internal const Int32 SHTDN_REASON_FLAG_PLANNED = unchecked((int)0x80000000);

        internal const Int32 SHTDN_REASON_MAJOR_OTHER = 0x00000000;
        internal const Int32 SHTDN_REASON_MAJOR_NONE = 0x00000000;

        // Define sub-reason
        internal const Int32 SHTDN_REASON_MINOR_OTHER = 0x00000000;
        internal const Int32 SHTDN_REASON_MINOR_NONE = 0x000000FF;

        internal const uint GW_HWNDLAST = 1;
        internal const uint GW_HWNDPREV = 3;
        internal const int GWL_STYLE = (-16);

        // totally an aggregation for privilage setting
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid 
		{
			public int Count;
			public long Luid;
			public int Attr;
		}

        #region "An aggregation of DLLImports"

        [DllImport("kernel32.dll", ExactSpelling=true)]
        internal static extern IntPtr GetCurrentProcess();

        [DllImport("advapi32.dll", ExactSpelling=true)]
        internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);

        [DllImport("advapi32.dll")]
        internal static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);

        [DllImport("advapi32.dll", ExactSpelling=true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall,
            ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);

        [DllImport("user32.dll", SetLastError=true)]
        internal static extern bool ExitWindowsEx(int flg, int rea);

        [DllImport("advapi32.dll", SetLastError=true)]
        internal static extern bool InitiateSystemShutdown(String lpMachineName, String lpMessage, int dwTimeout,
               bool bForceAppsClosed, bool bRebootAfterShutdown);

        [DllImport("kernel32.dll", ExactSpelling=true)]
        internal static extern bool SetProcessShutdownParameters(int dwLevel, int dwFlags);

        [DllImport("kernel32.dll", ExactSpelling=true)]
        internal static extern int GetLastError();

        [DllImport("kernel32.dll")]
        internal static extern Int32 FormatMessage(
            Int32 dwFlags,
            IntPtr lpSource,
            Int32 dwMessageId,
            Int32 dwLanguageId,
            ref String lpBuffer,
            Int32 nSize,
            IntPtr Arguments);

        [DllImport("kernel32.dll", SetLastError=true)]
        internal static extern bool SetSystemPowerState(bool fSuspend, bool fForce);

        [DllImport("user32.dll")]
        internal static extern IntPtr FindWindow(String lpClassName, String lpWindowName);

        [DllImport("user32.dll")]
        internal static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

        [DllImport("user32.dll")]
        internal static extern long GetWindowLong(IntPtr hWnd, int nIndex);

        #endregion "An aggregation of DLLImports"

        #region "Helper Functions"

        public static int MAKELANGID(int p, int s) 
        {
            return ((((ushort)(s)) << 10) | (ushort)(p));
        }

		public static bool HasSaveMsgBox()
		{
			IntPtr hWnd = FindWindow("#32770", null);
			long style = 0;
			bool bSaveMsgBox = false;
			hWnd = GetWindow(hWnd, GW_HWNDLAST);
			while(hWnd != IntPtr.Zero)
			{
				style = GetWindowLong(hWnd, GWL_STYLE);
				if((style & 0x94C80004) == 0x94C80004)
				{
					bSaveMsgBox = true;
					break;	//find the save msg box
				}
				hWnd = GetWindow(hWnd, GW_HWNDPREV);
			}

			return bSaveMsgBox;
		}

		public static int DoExitWin(int flg, bool bForce, ref string errmsg)
        {
            // First we must get a handle to the current process (with the right flags).
            // Once we have it, we can also retrieve the associated access token.
            IntPtr hproc = GetCurrentProcess();
            IntPtr htok = IntPtr.Zero;
            bool retVal;

            retVal = OpenProcessToken(hproc, TOKEN_ADJUST_PRIVILEGES
                | TOKEN_QUERY, ref htok);

            // Now we get the LUID for the shutdown privilege and put it into the
            // tkp structure. We only need to do this once.
            TokPriv1Luid tkp; //Local Security Settings (lusrmgr.msc)\LocalPolicies\User Rights Assignment\ShutDown
            tkp.Count = 1;
            tkp.Luid = 0;
            tkp.Attr = SE_PRIVILEGE_ENABLED;
            retVal = LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tkp.Luid);

            // Enable the privilege to the access token we just opened
            retVal = AdjustTokenPrivileges(htok, false, ref tkp, 0, IntPtr.Zero,
                IntPtr.Zero);

            // The tokens privileges have been adjusted.
            // Well, as long as the requested privilege is held by the caller
            // but this a different topic.

            SetProcessShutdownParameters(0, 0);

            int msgBoxTimeoutInSecond;
			bool bReboot = ((flg == ShutdownClass.EWX_REBOOT) ? true : false);
            msgBoxTimeoutInSecond = 0;
            string strMsg = String.Format(Properties.Resources.SystemShutdownWarning, msgBoxTimeoutInSecond);
            switch (flg)
            {
                case ShutdownClass.EWX_LOGOFF:
					if(bForce)
					{
						retVal = ExitWindowsEx(ShutdownClass.EWX_FORCE, ShutdownClass.SHTDN_REASON_FLAG_PLANNED);	
					}
					else
					{
						retVal = ExitWindowsEx(ShutdownClass.EWX_LOGOFF, ShutdownClass.SHTDN_REASON_FLAG_PLANNED);	
					}
					break;

                case ShutdownClass.EWX_SHUTDOWN:
                    // shell will display a message box if apps are running
                    InitiateSystemShutdown(null, strMsg, msgBoxTimeoutInSecond, bForce, bReboot);
                    break;

                case ShutdownClass.EWX_REBOOT:
                    // A better way to reboot Window
                    InitiateSystemShutdown(null, strMsg, msgBoxTimeoutInSecond, bForce, bReboot);
                    break;

                case ShutdownClass.SLEEP:
                    SetSystemPowerState(true, bForce);
                    break;

				case ShutdownClass.HIBERNATE:
					SetSystemPowerState(false, bForce);
					break;
			}

            // Collect Error Message
            int retCode = 0;
            retCode = ShutdownClass.GetLastError();
            if (retCode != 0)
            {
                Int32 dwFlags = FORMAT_MESSAGE_IGNORE_INSERTS | 
                    FORMAT_MESSAGE_FROM_SYSTEM | FORMAT_MESSAGE_ALLOCATE_BUFFER;

                ShutdownClass.FormatMessage(dwFlags, IntPtr.Zero, retCode, 
                    ShutdownClass.MAKELANGID(ShutdownClass.LANG_NEUTRAL, 
                    ShutdownClass.SUBLANG_DEFAULT), ref errmsg, 0, IntPtr.Zero);

                // Windows 98 special work around
                // Thread io pending indicates that shutdown system is going of anyway
                if (retCode == ShutdownClass.ERROR_IO_PENDING)
                    retCode = 0;
            }

            return retCode;
        }
        #endregion "Helper Functions"
	}
}
