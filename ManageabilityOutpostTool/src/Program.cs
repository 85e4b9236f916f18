/*
 * Starts the tool: it migrates settings on first run, reads command-line switches, allows only one
 * running instance through a named mutex, and applies the saved UI culture. It then either stores
 * command-line credentials and exits, or runs the main form. Switches are parsed before the
 * instance check, so -debug, -nowsman and -proxy: have already been applied when a second instance
 * is turned away. In the form branch, crash handlers on both the Windows Forms thread and the
 * application domain send each exception to the same crash report and exception file.
 */
using System;
using System.Windows.Forms;
using System.Net;
using System.Threading;
using System.ServiceProcess;
using ManageabilityStack;
using ManageabilityControls;
using ManageabilityOutpostTool.Properties;

namespace ManageabilityOutpostTool
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>

        [STAThread]
        static void Main(string[] args)
        {
            // Defaults used when a switch is absent; username and pass stay null unless -u: and
            // -p: are given, and the save-only branch checks for that.
            String username = null;
            String pass = null;
            bool useTls = false;
            bool saveOnlyMode = false;

            // Connect directly unless a proxy is given on the command line
            HttpWebRequest.DefaultWebProxy = null;

            // If the application hasn't been run before upgrade their registry entries to our local build
            if (!Settings.Default.Upgraded)
            {
                // This block runs only while Upgraded is false; setting and saving the flag
                // afterward keeps the migration from repeating on later launches.
                Utils.UpdateProperties();
                AutoUpdate.UpdateProperties();
                Settings.Default.Upgrade();
                Settings.Default.Upgraded = true;
                Settings.Default.Save();
            }

            // Each switch is matched case-insensitively and on its own. The Length checks make
            // sure a prefixed switch carries a non-empty value, so "-u:" alone, at 3 characters,
            // is ignored.
            foreach (string arg in args)
            {
                if (arg.Length > 3)
                    if (string.Compare(arg.Substring(0, 3), "-l:", true) == 0)
                    {
                        // An unknown culture name throws an ArgumentException, which is swallowed
                        // so the stored culture is left unchanged.
                        try
                        {
                            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(arg.Substring(3));
                            Settings.Default.Culture = arg.Substring(3);
                        }
                        catch (System.ArgumentException)
                        {
                        }
                    }

                if (arg.Length > 3)
                    if (string.Compare(arg.Substring(0, 3), "-u:", true) == 0)
                        username = arg.Substring(3);

                if (arg.Length > 3)
                    if (string.Compare(arg.Substring(0, 3), "-p:", true) == 0)
                        pass = arg.Substring(3);

                if (string.Compare(arg, "-tls", true) == 0)
                    useTls = true;

                if (string.Compare(arg, "-saveonly", true) == 0)
                    saveOnlyMode = true;

                if (string.Compare(arg, "-debug", true) == 0)
                    AmtDebugForm.StartDebugLog("DebugLog-Outpost.txt");

                if (string.Compare(arg, "-nowsman", true) == 0)
                    WsManCore.WsManActive = false;

                // The given proxy replaces the null proxy set above, and a later -proxy: argument
                // wins over an earlier one.
                if (arg.Length > 7)
                    if (string.Compare(arg.Substring(0, 7), "-proxy:", true) == 0)
                        HttpWebRequest.DefaultWebProxy = new WebProxy(arg.Substring(7));
            }

            // Only one instance allowed of this tool
            if (OneInstanceOnly() == false)
            {
                MessageBox.Show(Properties.Resources.OneInstanceError, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Check the locale, then try to override it ourself
            if ((Settings.Default.Culture != null) && (Settings.Default.Culture.Length > 0))
            {
                // Reapplies the stored culture, which also covers a value stored by -l: above; an
                // invalid stored name leaves the current culture in place.
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Settings.Default.Culture);
                }
                catch (System.ArgumentException)
                {
                }
            }

            // Save-only needs all three of -saveonly, -u: and -p:. If any is missing, the main
            // form starts instead and receives whatever credentials were given.
            if ((saveOnlyMode == true) && (username != null) && (pass != null))
            {
                // Only store the credentials given on the command line, the password protected as
                // the service's is; a clear copy stored by an earlier version is removed.
                CryptProtectClass cp = new CryptProtectClass(CryptProtectClass.cpStore.CPMach);
                // The username is stored as plain text, while the password is stored as a binary
                // value encrypted by CryptProtectClass with the machine store. DeleteValue with
                // false does not throw when no Password value exists.
                Application.UserAppDataRegistry.SetValue("Username", username);
                Application.UserAppDataRegistry.SetValue("PasswordBin", cp.Encrypt(cp.StrToByteArray(pass), null), Microsoft.Win32.RegistryValueKind.Binary);
                Application.UserAppDataRegistry.DeleteValue("Password", false);
            }
            else 
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                if (!Settings.Default.Upgraded) Settings.Default.Upgrade();

                // Make sure the user registry settings can be read
                try
                {
                    // Reading any value is enough to raise SecurityException when registry access
                    // is denied, so the tool stops before the form would fail.
                    Application.UserAppDataRegistry.GetValue("SystemsList", "");
                }
                catch (System.Security.SecurityException)
                {
                    MessageBox.Show(Properties.Resources.CannotRun, Properties.Resources.ProdName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Catch Windows.Forms.ThreadException
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(ExceptionSink);
                // CatchException sends UI-thread exceptions to ThreadException instead of ending
                // the process; the domain handler covers exceptions on other threads.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException, true);
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionEventSink);

                // Run the main form again whenever the UI language was changed
                System.Globalization.CultureInfo previousCulture;
                // MainForm may change CurrentUICulture while it runs. Comparing it after Run
                // returns decides whether to build a new form, so its resources load in the new
                // language, or to exit.
                do
                {
                    previousCulture = Thread.CurrentThread.CurrentUICulture;
                    Application.Run(new MainForm(username, pass, useTls));
                }
                while (!previousCulture.Equals(Thread.CurrentThread.CurrentUICulture));
            }
        }

        /// <summary>
        /// Handles Windows Forms thread exceptions by reporting the exception text as a crash and
        /// writing it to the exception file with the version string.
        /// </summary>
        public static void ExceptionSink(object sender, ThreadExceptionEventArgs args)
        {
            AutoUpdate.ReportCrash(Application.ProductName, args.Exception.ToString());
            AmtDebugForm.GenerateExceptionFile("Exceptions-Outpost.txt", args.Exception.ToString(), AboutForm.VersionString);
        }

        /// <summary>
        /// Same handling for exceptions from any other thread, where only ExceptionObject is
        /// available.
        /// </summary>
        public static void UnhandledExceptionEventSink(object sender, UnhandledExceptionEventArgs args)
        {
            AutoUpdate.ReportCrash(Application.ProductName, args.ExceptionObject.ToString());
            AmtDebugForm.GenerateExceptionFile("Exceptions-Outpost.txt", args.ExceptionObject.ToString(), AboutForm.VersionString);
        }

        /// <summary>
        /// Held in a static field for the life of the process, so the named mutex stays open and
        /// later instances find it.
        /// </summary>
        private static Mutex g_mux = null;

        //*************************************************
        // Current method to launch a single instance
        //*************************************************
        public static bool OneInstanceOnly()
        {
            // OpenExisting succeeds only if another process already created a mutex with the
            // product name; the not-found exception leaves g_mux null.
            try
            {
                g_mux = Mutex.OpenExisting(Application.ProductName);
            }
            catch (System.Threading.WaitHandleCannotBeOpenedException)
            {
                // do nothing, this is not an error
            }

            if (g_mux == null)
            {
                // Creates the mutex owned by this process and reports that this is the first
                // instance.
                g_mux = new Mutex(true, Application.ProductName);
                return true;
            }
            return false;
        }
    }
}
