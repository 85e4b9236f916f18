using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityControls;
using ManageabilityOutpostTool;
using Xunit;

namespace OutpostTests
{
    /// <summary>
    /// The Outpost window (011) connected to the local firmware stand-in, running one watchdog
    /// with a process condition that no process meets: it reports every 2 s.
    /// </summary>
    [Collection("Outpost registry")]
    public class OutpostWindowTests : IClassFixture<LocalDevice>, IDisposable
    {
        private Guid id = Guid.NewGuid();
        private MainForm form;
        private ListView list;

        public OutpostWindowTests()
        {
            OutpostRegistry.Clear();
            AmtWatchdogLocal.AmtWatchdog wd = new AmtWatchdogLocal.AmtWatchdog("Backup", id);
            wd.processCondition = "no-such-process";
            RegistryCtlClass.SetWatchdogs(new[] { wd });
            form = new MainForm("admin", "P@ssw0rd", false);
            form.Show();        // Load connects
            list = Priv.Get<ListView>(form, "watchdogListView");
            Priv.Pump(() => list.Items[0].SubItems[1].Text == "Process not running");
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
            OutpostRegistry.Clear();
        }

        [Fact]
        public void ProcessConditionIsCheckedWhileProcessesComeAndGo()
        {
            bool churn = true;
            Thread starter = new Thread(delegate () { while (churn) Process.Start("true").WaitForExit(); });
            starter.Start();
            int beats = 0;
            Priv.Get<AmtWatchdogLocal>(form, "watchdogs").WatchdogHeartbeat += delegate (AmtSystem s, AmtWatchdogLocal l, AmtWatchdogLocal.AmtWatchdog wd, uint n, AmtCallStatus r) { if (wd.agentID == id) beats++; };
            Priv.Pump(() => beats >= 4);
            churn = false;
            starter.Join();
        }

        [Fact]
        public void EditAndRemoveFindTheWatchdogAfterTheListRefreshed()
        {
            list.Items[0].Selected = true;
            ListViewItem shown = list.Items[0];

            // The dialog is answered once a heartbeat has rebuilt the list behind it
            Modal.Steps(() =>
            {
                AddWatchdogForm dialog = Modal.Shown<AddWatchdogForm>();
                if (dialog == null || list.Items[0] == shown) return false;
                dialog.AgentName = "Nightly backup";
                Priv.Get<Button>(dialog, "okButton").PerformClick();
                return true;
            });
            Priv.Get<Button>(form, "editButton").PerformClick();
            Assert.Equal("Nightly backup", RegistryCtlClass.GetWatchdogs()[0].name);

            shown = list.Items[0];
            Priv.Pump(() => list.Items[0] != shown);
            Priv.Get<Button>(form, "removeButton").PerformClick();
            Assert.Empty(RegistryCtlClass.GetWatchdogs());
        }

        [Fact]
        public void SaveOnlyKeepsThePasswordProtectedForTheNextStart()
        {
            Type program = typeof(MainForm).Assembly.GetType("ManageabilityOutpostTool.Program");
            try
            {
                program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[] { "-u:operator", "-p:s3cret", "-saveonly" } });
                Assert.Null(Application.UserAppDataRegistry.GetValue("Password"));
                using (MainForm next = new MainForm(null, null, false)) Assert.Equal("s3cret", Priv.Get<string>(next, "pass"));
            }
            finally
            {
                foreach (string name in new string[] { "Username", "PasswordBin", "Password" }) Application.UserAppDataRegistry.DeleteValue(name, false);
            }
        }
    }
}
