/*
 * Starts the Windows Forms application. It runs a one-time settings upgrade, reads command-line
 * switches, allows only one running instance through a named mutex and checks registry access. It
 * then installs crash handlers and runs MainForm. The form runs in a loop that starts it again
 * whenever it exits with a UI culture different from the one it started with, so a language change
 * rebuilds the form.
 */
namespace ManageabilityDirectorTool
{
    using ManageabilityControls;
    using ManageabilityStack;
    using ManageabilityDirectorTool.Properties;
    using System;
    using System.Globalization;
    using System.Net;
    using System.Resources;
    using System.Security;
    using System.Security.Principal;
    using System.Threading;
    using System.Windows.Forms;

    internal static class Program
    {
        private static Mutex g_mux = null;

        [STAThread]
        private static void Main(string[] args)
        {
            // Connects directly by default; a -proxy: argument below replaces this.
            WebRequest.DefaultWebProxy = null;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The upgrade and property migration run only while the saved Upgraded flag is false;
            // saving true stops them from repeating.
            if (!Settings.Default.Upgraded)
            {
                Utils.UpdateProperties();
                AutoUpdate.UpdateProperties();
                Settings.Default.Upgrade();
                Settings.Default.Upgraded = true;
                Settings.Default.Save();
            }

            foreach (string arg in args)
            {
                // -l:xx sets the UI culture and saves it; an unknown culture name throws
                // ArgumentException, which is ignored.
                if (arg.Length > 3 && string.Compare(arg.Substring(0, 3), "-l:", true) == 0)
                {
                    try
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(arg.Substring(3));
                        Settings.Default.Culture = arg.Substring(3);
                    }
                    catch (ArgumentException)
                    {
                    }
                }
                // Switches are matched case-insensitively and take effect before the
                // single-instance check.
                if (string.Compare(arg, "-debug", true) == 0) AmtDebugForm.StartDebugLog("DebugLog-Director.txt");
                if (string.Compare(arg, "-nowsman", true) == 0) WsManCore.WsManActive = false;
                if (arg.Length > 7 && string.Compare(arg.Substring(0, 7), "-proxy:", true) == 0) WebRequest.DefaultWebProxy = new WebProxy(arg.Substring(7));
            }

            if (!OneInstanceOnly())
            {
                MessageBox.Show(Resources.OnceInstanceError, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // Reapplies the saved culture, which also covers a culture given with -l: above.
            if (Settings.Default.Culture != null && Settings.Default.Culture.Length > 0)
            {
                try
                {
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(Settings.Default.Culture);
                }
                catch (ArgumentException)
                {
                }
            }

            try
            {
                // Probes access to the per-user registry data; a SecurityException shows a message
                // and exits.
                Application.UserAppDataRegistry.GetValue("SystemsList", "");
            }
            catch (SecurityException)
            {
                MessageBox.Show(Resources.Program_MsgBox_0, Resources.Program_MsgBox_1, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            Application.ThreadException += new ThreadExceptionEventHandler(ExceptionSink);
            // Must stay before the first form is created, because Windows Forms rejects a change
            // of mode after that.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException, true);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionEventSink);

            CultureInfo culture;
            // The culture is captured before each run; if the form changed CurrentUICulture, the
            // loop creates a new MainForm in the new language.
            do
            {
                culture = Thread.CurrentThread.CurrentUICulture;
                Application.Run(new MainForm(args));
            }
            while (!culture.Equals(Thread.CurrentThread.CurrentUICulture));
        }

        /// <summary>
        /// Handles UI-thread exceptions by reporting them through AutoUpdate and writing them to
        /// Exceptions-Director.txt.
        /// </summary>
        public static void ExceptionSink(object sender, ThreadExceptionEventArgs args)
        {
            AutoUpdate.ReportCrash(Application.ProductName, args.Exception.ToString());
            AmtDebugForm.GenerateExceptionFile("Exceptions-Director.txt", args.Exception.ToString(), AboutForm.VersionString);
        }

        public static void UnhandledExceptionEventSink(object sender, UnhandledExceptionEventArgs args)
        {
            string exception = ((Exception)args.ExceptionObject).ToString();
            AutoUpdate.ReportCrash(Application.ProductName, exception);
            AmtDebugForm.GenerateExceptionFile("Exceptions-Director.txt", exception, AboutForm.VersionString);
        }

        /// <summary>
        /// Returns false if a mutex named after the product already exists. Otherwise it creates
        /// that mutex, owned, and keeps it in g_mux so it lives as long as the process.
        /// </summary>
        public static bool OneInstanceOnly()
        {
            try
            {
                g_mux = Mutex.OpenExisting(Application.ProductName);
            }
            catch (WaitHandleCannotBeOpenedException)
            {
            }
            if (g_mux != null) return false;
            g_mux = new Mutex(true, Application.ProductName);
            return true;
        }
    }
}
