using System;
using System.Windows.Forms;
using System.Threading;
using System.Security;
using System.Globalization;
using System.Net;
using ManageabilityStack;
using ManageabilityControls;

namespace ManageabilityMonitorTool
{
    static class Program
    {
        /// <summary>
        /// Static so the named mutex stays open, and its name stays claimed, for the life of the
        /// process.
        /// </summary>
        static Mutex g_mux = null;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>

        [STAThread]
        static void Main(string[] args)
        {
            // If any stray proxy is set, make sure the monitoring tool does not use it by default.
            WebRequest.DefaultWebProxy = null;

            foreach (string arg in args)
            {
                // "-l:" sets the UI language. A name with no culture value is skipped, and an
                // unknown one is ignored because CultureNotFoundException derives from
                // ArgumentException.
                if ((arg.Length > 3) && (String.Compare(arg.Substring(0, 3), "-l:", true) == 0))
                {
                    try { Thread.CurrentThread.CurrentUICulture = new CultureInfo(arg.Substring(3)); }
                    catch (ArgumentException) { }
                }
                if (String.Compare(arg, "-debug", true) == 0) { AmtDebugForm.StartDebugLog("DebugLog-Monitor.txt"); }
                if (String.Compare(arg, "-nowsman", true) == 0) { WsManCore.WsManActive = false; }
                // Arguments are read in order, so a later -proxy overrides an earlier one.
                if ((arg.Length > 7) && (String.Compare(arg.Substring(0, 7), "-proxy:", true) == 0)) { WebRequest.DefaultWebProxy = new WebProxy(arg.Substring(7)); } 
            }

            // If there is already an.instance running, just exit.
            if (OneInstanceOnly() == false) { MessageBox.Show(Properties.Resources.OnceInstanceError, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); return; }

            // Main application code starts here.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Properties.Settings.Default.Upgrade();
            // Probes registry access. If it is denied, the user is warned and the program exits
            // before any window opens.
            try { Application.UserAppDataRegistry.GetValue("SystemsList", ""); }
            catch (SecurityException)
            {
                MessageBox.Show(Properties.Resources.Program_MsgBox_0, Properties.Resources.Program_MsgBox_1, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Setup event handlers before performing any UI work
            Application.ThreadException += new ThreadExceptionEventHandler(ExceptionSink);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException, true);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionEventSink);

            // Launch the user interface
            CultureInfo c;
            // If the form changed the UI culture, the main form is recreated so it appears in the
            // new language. Closing it without a change ends the program.
            do {
                c = Thread.CurrentThread.CurrentUICulture;
                Application.Run(new MainForm());
            } while (!c.Equals(Thread.CurrentThread.CurrentUICulture));
        }

        // Catch exceptions from the UI thread.
        public static void ExceptionSink(object sender, ThreadExceptionEventArgs args)
        {
            AutoUpdate.ReportCrash(Application.ProductName, args.Exception.ToString());
            AmtDebugForm.GenerateExceptionFile("Exceptions-Monitor.txt", args.Exception.ToString(), AboutForm.VersionString);
        }

        // Catch exceptions from the other threads.
        public static void UnhandledExceptionEventSink(object sender, UnhandledExceptionEventArgs args)
        {
            AutoUpdate.ReportCrash(Application.ProductName, ((Exception)args.ExceptionObject).ToString());
            AmtDebugForm.GenerateExceptionFile("Exceptions-Monitor.txt", ((Exception)args.ExceptionObject).ToString(), AboutForm.VersionString);
        }

        // Return true if this is the one and only process running.
        public static bool OneInstanceOnly()
        {
            // Check for another application instance
            try { g_mux = Mutex.OpenExisting(Application.ProductName); }
            catch (WaitHandleCannotBeOpenedException) { }
            // OpenExisting succeeded only if another process already created the mutex under this
            // name. Otherwise this process creates it and takes ownership.
            if (g_mux == null)
            {
                g_mux = new Mutex(true, Application.ProductName);
                return true;
            }
            else
            {
                return false;
            }
        }   
    }
}
