using System;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;

namespace ManageabilityNetStatusTool
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            foreach (string arg in args)
            {
                // An argument of the form -l:<culture>, prefix matched case-insensitively, sets
                // the UI culture before any resource is loaded; an unknown culture name is
                // ignored.
                if (arg.Length > 3 && String.Compare(arg.Substring(0, 3), "-l:", true) == 0)
                {
                    try
                    {
                        Thread.CurrentThread.CurrentUICulture = new CultureInfo(arg.Substring(3));
                    }
                    catch (ArgumentException argExc)
                    {
                    }
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Carries user settings over from an earlier version's config before the form reads
            // them, once: the flag is saved so later starts keep this version's changes.
            if (Properties.Settings.Default.Upgraded == false)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.Upgraded = true;
                Properties.Settings.Default.Save();
            }
            MainForm mainForm = new MainForm();
            Application.Run(mainForm);
        }
    }
}
