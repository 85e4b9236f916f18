/*
 * Starts the application by migrating settings once, reading command-line switches and restoring
 * the saved UI language. It then checks registry access and installs crash handlers that log the
 * exception and exit. Finally it runs either the diagnostic viewer or the main window, rebuilding
 * the main window whenever the interface language changed during its run.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;
using ManageabilityStack;
using ManageabilityControls;
using ManageabilityCommanderTool.Properties;

namespace ManageabilityCommanderTool
{
    static class Program
    {
        /// <summary>
        /// Main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            bool diagAppOpen = false;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Settings.Upgrade copies values from a previous installation's settings; setting
            // Upgraded and saving keeps this migration from repeating on later launches.
            if (Settings.Default.Upgraded == false)
            {
                Utils.UpdateProperties();
                AutoUpdate.UpdateProperties();
                Settings.Default.Upgrade();
                Settings.Default.Upgraded = true;
                Settings.Default.Save();
            }

            foreach (string i in args)
            {
                // Switch comparisons ignore case, and Length > 3 requires a culture name after
                // "-l:". For example "-l:fr-FR" sets the UI culture to fr-FR and stores it. An
                // unknown name throws ArgumentException before Culture is assigned, so the saved
                // setting stays as it was.
                if (i.Length > 3 && string.Compare(i.Substring(0, 3), "-l:", true) == 0)
                {
                    try
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(i.Substring(3));
                        Settings.Default.Culture = i.Substring(3);
                    }
                    catch (ArgumentException)
                    {
                    }
                }

                if (string.Compare(i, "-debug", true) == 0) AmtDebugForm.StartDebugLog("DebugLog-Commander.txt");
                if (string.Compare(i, "-diagviewer", true) == 0) diagAppOpen = true;
                if (string.Compare(i, "-nowsman", true) == 0) WsManCore.WsManActive = false;
                if (string.Compare(i, "-alttsp:1", true) == 0) AmtRedirectorWrapper.UseAlternateTransport = true;
                if (string.Compare(i, "-alttsp:0", true) == 0) AmtRedirectorWrapper.UseAlternateTransport = false;
            }

            // The stored culture is applied even when no -l: switch was given, so a language
            // chosen earlier persists across launches.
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
                // This read only probes registry access; a SecurityException shows a warning and
                // ends the program before any form opens.
                Application.UserAppDataRegistry.GetValue("SystemsList", "");
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show(Resources.Program_MsgBox_0, Resources.Program_MsgBox_1, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Add the event handler for handling UI thread exceptions to the event.
            Application.ThreadException += new ThreadExceptionEventHandler(ExceptionSink);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledExceptionEventSink);
            // CatchException sends UI-thread exceptions to the ThreadException handler above
            // instead of the default error dialog.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException, true);

            if (diagAppOpen)
            {
                Application.Run(new DiagnosticViewerForm());
            }
            else
            {
                // Main window
                CultureInfo previousCulture;
                // When the main window changes CurrentUICulture and closes, a new MainForm is
                // created so its resources load in the new language. The loop ends once a window
                // closes with the culture unchanged.
                do
                {
                    previousCulture = Thread.CurrentThread.CurrentUICulture;
                    // Run the application and restart on change of user interface culture
                    Application.Run(new MainForm(args));
                } while (!previousCulture.Equals(Thread.CurrentThread.CurrentUICulture));
            }
        }

        /// <summary>
        /// Reports the crash, writes the exception text with the version to a file, then shuts the
        /// application down.
        /// </summary>
        public static void ExceptionSink(Object sender, ThreadExceptionEventArgs args)
        {
            AutoUpdate.ReportCrash(Application.ProductName, args.Exception.ToString());
            AmtDebugForm.GenerateExceptionFile("Exceptions-Commander.txt", args.Exception.ToString(), AboutForm.VersionString);
            Application.Exit();
        }

        public static void UnhandledExceptionEventSink(Object sender, UnhandledExceptionEventArgs args)
        {
            // ExceptionObject is typed as object, so it is cast to Exception to get the full text.
            AutoUpdate.ReportCrash(Application.ProductName, ((Exception)args.ExceptionObject).ToString());
            AmtDebugForm.GenerateExceptionFile("Exceptions-Commander.txt", ((Exception)args.ExceptionObject).ToString(), AboutForm.VersionString);
            Application.Exit();
        }
    }
}
