using System;
using System.Windows.Forms;
using ManageabilityAutomationTool.Properties;
using System.Threading;
using System.Globalization;
using System.Net;

using ManageabilityControls;
using ManageabilityStack;

namespace ManageabilityAutomationTool
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Disable the automatic use of the web proxy
            // Right now we assume that all AMT platforms don't support a proxy.
            // This may need to change in the future after testing proxies with AMT.
            WebRequest.DefaultWebProxy = null;

            // Look at the command line to override the selected language.
            foreach (string arg in args)
            {
                // -l:<culture> is matched case-insensitively and needs a non-empty value. An
                // unknown name throws ArgumentException and is ignored, keeping the system UI
                // language. It must be set before any form loads its resources.
                if ((arg.Length > 3) && (string.Compare(arg.Substring(0, 3), "-l:", true) == 0))
                {
                    try
                    {
                        string lang = arg.Substring(3);
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
                    }
                    catch (ArgumentException) { }
                }
                // -proxy: replaces the null proxy set above with the given address.
                if ((arg.Length > 7) && (string.Compare(arg.Substring(0, 7), "-proxy:", true) == 0))
                {
                    WebRequest.DefaultWebProxy = new WebProxy(arg.Substring(7));
                }
            }

            // Run the program
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Blindly update the settings, if required, to those that might be unique to each version
            Settings.Default.Upgrade();

            // Setup crash reporter
            Application.ThreadException += new ThreadExceptionEventHandler(ExceptionSink);
            // Exceptions on other threads reach only this handler, and the process still ends
            // afterward.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionEventSink);
            // This must be called before any window is created. UI-thread exceptions then go to
            // ExceptionSink and the program keeps running.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            // Run the program
            Application.Run(new MainForm(args));
        }

        
        public static void ExceptionSink(object sender, ThreadExceptionEventArgs args)
        {
            AutoUpdate.ReportCrash(Application.ProductName, args.Exception.ToString());
            AmtDebugForm.GenerateExceptionFile("Exceptions-Automation.txt", args.Exception.ToString(), AboutForm.VersionString);
        }

        public static void UnhandledExceptionEventSink(object sender, UnhandledExceptionEventArgs args)
        {
            AutoUpdate.ReportCrash(Application.ProductName, ((Exception)args.ExceptionObject).ToString());
            AmtDebugForm.GenerateExceptionFile("Exceptions-Automation.txt", ((Exception)args.ExceptionObject).ToString(), AboutForm.VersionString);
        }
    }
}
