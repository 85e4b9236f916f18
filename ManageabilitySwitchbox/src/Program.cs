/*
 * Sets the UI culture from any "-l:" argument, then runs MainForm, restarting it with the same
 * arguments whenever a run ends with the thread's UI culture changed.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace ManageabilitySwitchbox
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Process the arguments
            foreach (string s in args)
            {
                // The case-insensitive "-l:" prefix needs at least one following character; if
                // several are valid, the last one wins.
                if ((s.Length > 3) && (String.Compare(s.Substring(0, 3), "-l:", true) == 0))
                {
                    // An unknown culture name throws ArgumentException, which is ignored so the
                    // earlier culture stays.
                    try { Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(s.Substring(3)); } catch (System.ArgumentException) { }
                }
            }

            // Start the application
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CultureInfo loadedCultureInfo;
            do
            {
                // Recorded before each run so the loop condition can detect a culture change made
                // while the form was open.
                loadedCultureInfo = Thread.CurrentThread.CurrentUICulture;
                Application.Run(new MainForm(args));
            } while (loadedCultureInfo.Equals(Thread.CurrentThread.CurrentUICulture) == false);
        }

        public static void ExceptionSink(Object sender, ThreadExceptionEventArgs args)
        {
        }

        public static void UnhandledExceptionEventSink(Object sender, UnhandledExceptionEventArgs args)
        {
        }
    }
}
