/*
 * Reads command-line switches, stores an encrypted password and a username under the outpost
 * registry key, and then opens the main window unless only saving was asked for. A culture switch
 * sets the UI culture before any resource string is loaded, so the warning box and the form both
 * use it.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using ManageabilityOutpostTool;
using System.Threading;
using System.Globalization;

namespace ManageabilityOutpostServiceControlPanelTool
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            CryptProtectClass cryptClass = new CryptProtectClass(CryptProtectClass.cpStore.CPMach);
            string username = null, password = null;
            bool saveOnly = false;

            // Switches match by case-insensitive prefix, and if a switch repeats, its last value
            // wins.
            foreach (string arg in args)
            {
                // The length check skips a bare prefix such as "-u:" with no value after it.
                if ((arg.Length > 3) && (String.Compare(arg.Substring(0, 3), "-l:", true) == 0))
                {
                    try
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(arg.Substring(3));
                    }
                    catch (ArgumentException) {  }
                }
                if ((arg.Length > 3) && (String.Compare(arg.Substring(0, 3), "-u:", true) == 0)) username = arg.Substring(3);
                if ((arg.Length > 3) && (String.Compare(arg.Substring(0, 3), "-p:", true) == 0)) password = arg.Substring(3);
                if (String.Compare(arg, "-saveonly", true) == 0) saveOnly = true;
            }

            if (password != null)
            {
                byte[] passwordBin = cryptClass.Encrypt(cryptClass.StrToByteArray(password), null);
                RegistryCtlClass.OutpostDataRegistry.SetValue("PasswordBin", passwordBin, RegistryValueKind.Binary);
            }
            if (username != null)
            {
                RegistryCtlClass.OutpostDataRegistry.SetValue("Username", username);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Properties.Settings.Default.Upgrade();
            try
            {
                // This read only tests registry access and its value is discarded. A
                // SecurityException shows a warning and exits before any window opens.
                Application.UserAppDataRegistry.GetValue("SystemsList", "");
            }
            catch (System.Security.SecurityException)
            {
                MessageBox.Show(Properties.Resources.Program_MsgBox_0, Properties.Resources.Program_MsgBox_1, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // With -saveonly, the credentials above are still written, and the process then ends
            // without showing a window.
            if (!saveOnly)
            {
                Application.Run(new MainForm());
            }
        }
    }
}
