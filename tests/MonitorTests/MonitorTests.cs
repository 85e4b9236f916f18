using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using AmtDevice;
using ManageabilityMonitorTool;
using ManageabilityStack;
using Xunit;

namespace MonitorTests
{
    public class MonitorTests : IDisposable
    {
        private const AmtStorageInterface.AmtStoredEventType Power = AmtStorageInterface.AmtStoredEventType.PowerState;
        private string dataDir = Path.Combine(Path.GetTempPath(), "MonitorTests" + Guid.NewGuid().ToString("N"));

        public MonitorTests()
        {
            // The main window keeps its "Timeline" store in the user's data folder: a scratch one here.
            Directory.CreateDirectory(dataDir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataDir);
            ClearSettings();
        }

        public void Dispose()
        {
            Directory.Delete(dataDir, true);
            ClearSettings();
        }

        // The test host's settings key is shared with other test hosts: the list and colours are kept there only during a test.
        private static void ClearSettings()
        {
            foreach (string name in new string[] { "SystemsSettings", "Preferences" }) Application.UserAppDataRegistry.DeleteValue(name, false);
        }

        [Fact]
        public void MonitorRecordsThePowerStateAndItsChangeUntilQuit()
        {
            DeviceServer device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            device.Start();
            try
            {
                using (MainForm form = new MainForm())
                {
                    // The monitor's updates come to the window through Invoke, which needs its handle.
                    IntPtr handle = form.Handle;
                    AmtSystem system = new AmtSystem("127.0.0.1", device.Port, "admin", "P@ssw0rd", true, false);
                    Priv.Call(form, "AddComputer", system);
                    Priv.Call(form, "MainForm_Load", form, EventArgs.Empty);
                    AmtStorageInterface store = Priv.Get<AmtStorageInterface>(form, "DataStore");
                    ListViewItem row = Priv.Get<ListView>(form, "mainListView").Items[0];
                    // The first poll is recorded, and shown once the window has taken the update.
                    Priv.Pump(() => Values(store, system.PlatformId) == "0" && row.SubItems[1].Text != ".");
                    Assert.Equal(0, row.ImageIndex);

                    // The stand-in is switched off; the next poll records the change.
                    device.State.Set("CIM_AssociatedPowerManagementService", "PowerState", "8");
                    AmtMonitor monitor = Priv.Get<AmtMonitor>(form, "Monitor");
                    monitor.GetState(system, false);
                    Assert.Equal("0 5", Values(store, system.PlatformId));

                    using (StorageInfoForm info = new StorageInfoForm(store))
                    {
                        Priv.Call(info, "StorageInfoForm_Load", info, EventArgs.Empty);
                        Assert.Contains(system.PlatformId.ToString(), Priv.Get<TextBox>(info, "mainTextBox").Text);
                    }

                    // Removed, it is recorded unknown; a poll or a state change that ends after
                    // the removal records nothing more.
                    device.State.Set("CIM_AssociatedPowerManagementService", "PowerState", "2");
                    monitor.Remove(system);
                    monitor.GetState(system, false);
                    Priv.Call(monitor, "SystemStateChangedHandler", system);
                    Assert.Equal("0 5 254", Values(store, system.PlatformId));

                    // Quitting keeps the record in the file that the next start reads.
                    Guid platformId = system.PlatformId;
                    Quit(form);
                    AmtStorageInterface reopened = new AmtSimpleFileStorage();
                    reopened.Open("Timeline");
                    Assert.Equal("0 5 254", Values(reopened, platformId));
                    reopened.Close();
                }
            }
            finally
            {
                device.Stop();
            }
        }

        [Fact]
        public void MonitorStartsOnANewUserProfile()
        {
            // A new profile has no local application-data folder yet.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(dataDir, "new"));
            using (MainForm form = new MainForm()) Quit(form);
            Assert.True(File.Exists(Path.Combine(dataDir, "new", "Timeline.dat")));
        }

        [Fact]
        public void RemovedSystemIsRecordedUnknown()
        {
            AmtStorageInterface store = new AmtSimpleFileStorage();
            store.Open(Path.Combine(dataDir, "Removed"));
            AmtSystem system = new AmtSystem("127.0.0.1", 16992, "admin", "P@ssw0rd", true, false);
            system.PlatformId = Guid.NewGuid();
            store.SetCurrentState(system.PlatformId, Power, "0", false);
            AmtMonitor monitor = new AmtMonitor(store);
            List<AmtSystem> changed = new List<AmtSystem>();
            monitor.OnStateChanged += delegate (AmtMonitor sender, AmtSystem s) { changed.Add(s); };
            monitor.Add(system);
            monitor.Remove(system);
            Assert.Equal("0 254", Values(store, system.PlatformId));
            Assert.Equal(new AmtSystem[] { system }, changed);
            store.Close();

            // Started again after a stop, the monitor's loop runs again.
            monitor.Start();
            monitor.Stop();
            monitor.Start();
            System.Threading.Thread.Sleep(500);
            Assert.True(Priv.Get<System.Threading.Thread>(monitor, "StateGatheringThread").IsAlive);
            monitor.Stop();
        }

        [Fact]
        public void TimelineIsDrawnFromTheDaysHistory()
        {
            using (MainForm form = new MainForm())
            {
                DateTime day = DateTime.Today.AddDays(-1);
                AmtSystem system = new AmtSystem("127.0.0.1", 16992, "admin", "P@ssw0rd", true, false);
                system.PlatformId = Guid.NewGuid();
                // Yesterday: unknown until 06:00, powered until 18:00, soft off after.
                Priv.Set(form, "DataStore", new FixedStore(system.PlatformId, new AmtStorageInterface.AmtStoredEvent(day.AddHours(6), Power, "0"), new AmtStorageInterface.AmtStoredEvent(day.AddHours(18), Power, "5")));
                Priv.Call(form, "AddComputer", system);
                Priv.Get<DateTimePicker>(form, "mainDateTimePicker").Value = day;

                Bitmap cell = Draw(form);
                Assert.Equal(Color.Beige.ToArgb(), cell.GetPixel(30, 9).ToArgb());
                Assert.Equal(Color.Black.ToArgb(), cell.GetPixel(120, 9).ToArgb());
                Assert.Equal(Color.LightGray.ToArgb(), cell.GetPixel(220, 9).ToArgb());
            }
        }

        [Fact]
        public void PreferenceIsAppliedAndKept()
        {
            using (MainForm form = new MainForm())
            using (PreferencesForm preferences = new PreferencesForm(form))
            {
                preferences.Preferences = MainForm.MonitorPreferences.GetDefault();
                Priv.Get<Button>(preferences, "fullPowerButton").BackColor = Color.Red;
                Priv.Call(preferences, "okButton_Click", preferences, EventArgs.Empty);
                Assert.Equal(Color.Red.ToArgb(), Priv.Get<Bitmap>(form, "TimelineBar_FullPower").GetPixel(0, 9).ToArgb());
                Quit(form);
            }
            using (MainForm form = new MainForm())
            {
                Assert.Equal(Color.Red, Priv.Get<MainForm.MonitorPreferences>(form, "CurrentPreferences").FullPowerColor);
            }
        }

        [Fact]
        public void CopiedSystemIsPastedAndTheListKeptForTheNextStart()
        {
            using (MainForm form = new MainForm())
            {
                Priv.Call(form, "AddComputer", new AmtSystem("127.0.0.1", 16992, "admin", "P@ssw0rd", true, false));
                ListView list = Priv.Get<ListView>(form, "mainListView");
                // The list view knows its selection once it has a window.
                IntPtr handle = list.Handle;
                list.Items[0].Selected = true;
                Priv.Call(form, "copyToolStripMenuItem_Click", form, EventArgs.Empty);
                Priv.Call(form, "pasteToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.Equal(2, list.Items.Count);
                Quit(form);
            }
            using (MainForm form = new MainForm())
            {
                ListView list = Priv.Get<ListView>(form, "mainListView");
                Assert.Equal(new string[] { "127.0.0.1 / admin", "127.0.0.1 / admin" }, list.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
            }
        }

        // The power-state values stored today for a platform, oldest first.
        private static string Values(AmtStorageInterface store, Guid platformId)
        {
            AmtStorageInterface.AmtStoredEvent[] events = store.GetPastState(platformId, Power, DateTime.Today, DateTime.Today.AddDays(1));
            return (events == null) ? null : string.Join(" ", events.Select(e => e.EventValue));
        }

        // What closing the window runs: the monitor stops, the list is saved, the store closed.
        private static void Quit(MainForm form)
        {
            Priv.Call(form, "MainForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
        }

        // The timeline cell of the first row, as the list view asks the window to draw it, 240 px wide.
        private static Bitmap Draw(MainForm form)
        {
            ListView list = Priv.Get<ListView>(form, "mainListView");
            Bitmap cell = new Bitmap(240, 18);
            using (Graphics g = Graphics.FromImage(cell))
            {
                ListViewItem item = list.Items[0];
                Priv.Call(form, "mainListView_DrawSubItem", list, new DrawListViewSubItemEventArgs(g, new Rectangle(0, 0, 240, 18), item, item.SubItems[1], 0, 1, list.Columns[1], 0));
            }
            return cell;
        }

        // A history with fixed events for one platform.
        private class FixedStore : AmtStorageInterface
        {
            private Guid platformId;
            private AmtStoredEvent[] events;
            public FixedStore(Guid platformId, params AmtStoredEvent[] events) { this.platformId = platformId; this.events = events; }
            public override void Open(string name) { }
            public override void Close() { }
            public override bool SetCurrentState(Guid platformId, AmtStoredEventType eventType, string value, bool force) { return false; }
            public override AmtStoredEvent[] GetPastState(Guid platformId, AmtStoredEventType eventType, DateTime from, DateTime to) { return (platformId == this.platformId) ? events.Where(e => e.Time >= from && e.Time < to).ToArray() : null; }
        }
    }
}
