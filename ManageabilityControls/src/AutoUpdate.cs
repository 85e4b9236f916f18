using System;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;

namespace ManageabilityControls
{
    /// <summary>
    /// Update checks through AutoUpdateTool.exe beside the program, and crash reports sent to
    /// the report server named in the settings (CrashReportServer; empty, the default, sends
    /// nothing).
    /// </summary>
    public static class AutoUpdate
    {
        /// <summary>
        /// The proxy crash reports go through; null for the system default.
        /// </summary>
        public static IWebProxy DefaultProxy = null;

        /// <summary>
        /// Carries this library's settings over from the previous version of a program.
        /// </summary>
        public static void UpdateProperties()
        {
            Properties.Settings.Default.Upgrade();
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Posts the product, its version and the report text as a form to the report server.
        /// A failure is dropped, since this runs while a program is already failing.
        /// </summary>
        public static void ReportCrash(string product, string text)
        {
            string server = Properties.Settings.Default.CrashReportServer;
            if (string.IsNullOrEmpty(server)) return;
            try
            {
                using (WebClient client = new WebClient())
                {
                    if (DefaultProxy != null) client.Proxy = DefaultProxy;
                    NameValueCollection report = new NameValueCollection();
                    report["product"] = product;
                    report["version"] = AboutForm.VersionString;
                    report["report"] = text;
                    client.UploadValues(server, report);
                }
            }
            catch (Exception) { }
        }

        public static bool GetAutoUpdateCheck()
        {
            return Properties.Settings.Default.AutoUpdateCheck;
        }

        public static void SetAutoUpdateCheck(bool check)
        {
            Properties.Settings.Default.AutoUpdateCheck = check;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Runs the update check at start when the user leaves automatic checks on.
        /// </summary>
        public static void AutoUpdateCheck(Form owner)
        {
            if (GetAutoUpdateCheck()) UpdateCheck(owner);
        }

        /// <summary>
        /// Starts AutoUpdateTool.exe from the program's folder; without it there is nothing to run.
        /// </summary>
        public static void UpdateCheck(Form owner)
        {
            try
            {
                Process.Start(Path.Combine(Application.StartupPath, "AutoUpdateTool.exe"));
            }
            catch (Exception) { }
        }
    }
}
