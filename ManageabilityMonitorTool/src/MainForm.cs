/*
 * Shows a list of monitored computers, each with a one-day power-state timeline beside it, and
 * keeps that list in the user's application registry key. The constructor opens the "Timeline"
 * storage and builds an AmtMonitor over it. It then restores the saved computers and colour
 * preferences, and Load starts the monitor. Monitor and per-computer callbacks arrive on other
 * threads and are passed to the UI thread with Invoke. On each repaint the timelines are
 * owner-drawn from stored PowerState events for the day chosen in the date picker, using one
 * prebuilt gradient strip per state. Add, load, paste and remove handlers end by calling
 * SaveSettings; closing stops the monitor, saves, tears down each computer and then closes the
 * store.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net;

using ManageabilityStack;
using ManageabilityControls;

namespace ManageabilityMonitorTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// One 256-pixel-wide gradient strip per power state. SetupPreferences rebuilds them from
        /// the current colours, and DrawBlock tiles them across a timeline.
        /// </summary>
        private Bitmap TimelineBar_Unknown;
        private Bitmap TimelineBar_Disconnected;
        private Bitmap TimelineBar_FullPower;
        private Bitmap TimelineBar_PartialSleep;
        private Bitmap TimelineBar_FullSleep;
        private Bitmap TimelineBar_SoftOff;

        /// <summary>
        /// Serializable because ApplyPreferences stores it as binary data under the "Preferences"
        /// registry value, and the constructor reads it back from there.
        /// </summary>
        [Serializable()]
        public class MonitorPreferences
        {
            /// <summary>
            /// Base colour of each state's strip; SetupTimelistBitmap fades it toward white at the
            /// top and bottom edges.
            /// </summary>
            public Color UnknownColor;
            public Color DisconnectedColor;
            public Color FullPowerColor;
            public Color PartialSleepColor;
            public Color FullSleepColor;
            public Color SoftOffColor;

            /// <summary>
            /// Colours used when no "Preferences" value has been saved yet.
            /// </summary>
            public static MonitorPreferences GetDefault()
            {
                MonitorPreferences p = new MonitorPreferences();
                p.UnknownColor = Color.Beige;
                p.DisconnectedColor = Color.LightPink;
                p.FullPowerColor = Color.Black;
                p.PartialSleepColor = Color.Gray;
                p.FullSleepColor = Color.DarkGray;
                p.SoftOffColor = Color.LightGray;
                return p; 
            }
        }

        /// <summary>
        /// When this flag is set, SystemStateChangedHandler returns without passing the change to
        /// the UI thread.
        /// </summary>
        bool disposing = false;
        /// <summary>
        /// Scratch bitmap the size of one timeline cell. It is kept between paints and recreated
        /// only when the cell's width or height changes.
        /// </summary>
        Bitmap TimelineTemp = null;
        /// <summary>
        /// Pixel height of every strip and of each block that DrawBlock copies.
        /// </summary>
        private int TimelineHeight = 18;
        /// <summary>
        /// Opened in the constructor and read when timelines are drawn and by the storage info
        /// window; FormClosing closes it.
        /// </summary>
        private AmtStorageInterface DataStore = null;
        /// <summary>
        /// Gets each computer from AddComputer and loses it on remove or close; its OnStateChanged
        /// is handled by StateUpdateHandler.
        /// </summary>
        private AmtMonitor Monitor = null;

        /// <summary>
        /// InitializeComponent must run first because AddComputer fills mainListView. Monitor must
        /// exist before the saved computers are added, since AddComputer hands each one to it.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            DataStore = new AmtSimpleFileStorage();
            DataStore.Open("Timeline");

            Monitor = new AmtMonitor(DataStore);

            // Load the computer objects
            byte[] systemsSettingsData = (byte[])Application.UserAppDataRegistry.GetValue("SystemsSettings", null);
            // A missing value means nothing was saved yet, so the list starts empty.
            if (systemsSettingsData != null)
            {
                ArrayList systemsSettings = null;
                // Any failure to deserialize leaves the list null, which the next step treats as
                // damaged data.
                try { systemsSettings = (ArrayList)Utils.UnserializeBinary(systemsSettingsData); } catch (Exception) { }
                if (systemsSettings == null)
                {
                    // The bad value is deleted so the warning does not come back on every start.
                    Application.UserAppDataRegistry.DeleteValue("SystemsSettings", false);
                    MessageBox.Show(Properties.Resources.MainForm_Reg_ErrStr, Properties.Resources.MainForm_RegSetting, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    foreach (object o in systemsSettings)
                    {
                        // Entries of any other exact type are skipped rather than cast.
                        if (o.GetType() != typeof(AmtSerialSystemSettings)) continue;
                        AmtSerialSystemSettings ass = (AmtSerialSystemSettings)o;
                        AddComputer(ass.GetSystem());
                    }
                }
            }

            // Load the preferences
            byte[] prefData = (byte[])Application.UserAppDataRegistry.GetValue("Preferences", null);
            if (prefData != null)
            {
                // CurrentPreferences must be set before SetupPreferences builds the strips from
                // it.
                CurrentPreferences = (MonitorPreferences)Utils.UnserializeBinary(prefData);
            }
            else
            {
                CurrentPreferences = MonitorPreferences.GetDefault();
            }
            SetupPreferences();

            // Load languages
            if (Directory.Exists(Application.StartupPath + "\\ko"))
            {
                // The language menu and each entry stay hidden unless the matching satellite
                // resource folder sits next to the program.
                languageToolStripMenuItem.Visible = true;
                koreanToolStripMenuItem.Visible = true;
            }
            if (Directory.Exists(Application.StartupPath + "\\ja-JP"))
            {
                languageToolStripMenuItem.Visible = true;
                japaneseToolStripMenuItem.Visible = true;
            }
        }
        
        /// <summary>
        /// Rebuilds all six strips. It runs at start-up and again from ApplyPreferences, which then
        /// repaints the list so the new colours show.
        /// </summary>
        private void SetupPreferences()
        {
            // Setup the summary bars
            this.TimelineBar_Unknown = SetupTimelistBitmap(CurrentPreferences.UnknownColor, Color.White);
            this.TimelineBar_Disconnected = SetupTimelistBitmap(CurrentPreferences.DisconnectedColor, Color.White);
            this.TimelineBar_FullPower = SetupTimelistBitmap(CurrentPreferences.FullPowerColor, Color.White);
            this.TimelineBar_PartialSleep = SetupTimelistBitmap(CurrentPreferences.PartialSleepColor, Color.White);
            this.TimelineBar_FullSleep = SetupTimelistBitmap(CurrentPreferences.FullSleepColor, Color.White);
            this.TimelineBar_SoftOff = SetupTimelistBitmap(CurrentPreferences.SoftOffColor, Color.White);
        }

        /// <summary>
        /// Builds a strip TimelineHeight pixels high: a white-to-c1 band on top, solid c1 in the
        /// middle and a c1-to-white band at the bottom. With a height of 18, topBarHeight is 6 and
        /// mainBarHeight 12. Rows 0-5 fade in, rows 6-17 are filled solid, and rows 12-17 are then
        /// painted over with the fade-out.
        /// </summary>
        private Bitmap SetupTimelistBitmap(Color c1, Color c2)
        {
            int topBarHeight = TimelineHeight / 3;
            int mainBarHeight = TimelineHeight - topBarHeight;
            int width = 256, height = TimelineHeight;
            Bitmap newTLB = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            LinearGradientBrush topDrawBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, width, topBarHeight), c2, c1, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            // This brush is defined over rows 0-5 but used on rows 12-17. A gradient brush tiles
            // by default, and 12 is a multiple of 6, so the pattern starts again at c1 on row 12.
            LinearGradientBrush bottomDrawBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new Rectangle(0, 0, width, topBarHeight), c1, c2, System.Drawing.Drawing2D.LinearGradientMode.Vertical);
            Graphics newTLBgfx = Graphics.FromImage(newTLB);
            newTLBgfx.FillRectangle(topDrawBrush, new Rectangle(0, 0, width, topBarHeight));
            newTLBgfx.FillRectangle(new SolidBrush(c1), new Rectangle(0, topBarHeight, width, mainBarHeight));
            newTLBgfx.FillRectangle(bottomDrawBrush, new Rectangle(0, mainBarHeight, width, topBarHeight));
            return newTLB;
        }

        private void aboutManageabilityMonitorToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new AboutForm(Properties.Resources.ProductName, Properties.Resources.ProductSubName).ShowDialog(this);
        }

        private void displayToolTipsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainToolTip.Active = displayToolTipsToolStripMenuItem.Checked;
            // Stored as the string "True" or "False", which Load compares with bool.TrueString.
            Application.UserAppDataRegistry.SetValue("ToolTips", mainToolTip.Active.ToString());
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Set the language check marks
            englishToolStripMenuItem.Checked = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals("en");
            japaneseToolStripMenuItem.Checked = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals("ja");
            koreanToolStripMenuItem.Checked = Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals("ko");

            // Initialize status text, title and tooltips
            mainToolStripStatusLabel.Text = mainToolStripStatusLabel.Text.Replace("0.00", AboutForm.VersionString);
            mainToolStripStatusLabel.Text = Utils.FilterStrEx(mainToolStripStatusLabel.Text);
            this.Text = Utils.FilterStrEx(this.Text);
            // Tool tips default to on when nothing is saved; any stored value other than "True"
            // turns them off.
            mainToolTip.Active = ((string)Application.UserAppDataRegistry.GetValue("ToolTips", bool.TrueString)).CompareTo(bool.TrueString) == 0;
            displayToolTipsToolStripMenuItem.Checked = mainToolTip.Active;
            // Setting Checked here raises CheckedChanged, which writes the same value back to the
            // registry. Both views default to hidden.
            summaryGraphicsPanel.Visible = summaryGraphicToolStripMenuItem.Checked = ((string)Application.UserAppDataRegistry.GetValue("SummaryGraphicVisible", bool.FalseString)).CompareTo(bool.TrueString) == 0;
            detailedTimelinePanel.Visible = detailedTimelineToolStripMenuItem.Checked = ((string)Application.UserAppDataRegistry.GetValue("DetailedTimelineVisible", bool.FalseString)).CompareTo(bool.TrueString) == 0;

            // Setup Monitor
            Monitor.OnStateChanged += new AmtMonitor.StateUpdateHandler(StateUpdateHandler);
            // Started only after the update handler is attached and after the constructor has
            // added the saved computers.
            Monitor.Start();
        }

        private void summaryGraphicToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            summaryGraphicsPanel.Visible = summaryGraphicToolStripMenuItem.Checked;
            // The registry stores the bool in its string form, "True" or "False", which is what
            // Load compares against.
            Application.UserAppDataRegistry.SetValue("SummaryGraphicVisible", summaryGraphicsPanel.Visible);
        }

        private void detailedTimelineToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            detailedTimelinePanel.Visible = detailedTimelineToolStripMenuItem.Checked;
            Application.UserAppDataRegistry.SetValue("DetailedTimelineVisible", detailedTimelinePanel.Visible);
        }

        private void showDebugInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AmtDebugForm.ShowForm();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, where settings are saved and every computer is torn
            // down.
            this.Close();
        }

        private void addAMTSystemToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddSystemForm frm = new AddSystemForm(false);
            if (frm.ShowDialog(this) == DialogResult.OK)
            {
                // The new computer goes into the list and the monitor, then the whole list is
                // saved so it is still there after a restart.
                AmtSystem sys = new AmtSystem(frm.Hostname, 16992, frm.Username, frm.Password, frm.RememberPassword, false);
                AddComputer(sys);
                SaveSettings();
            }
        }

        /// <summary>
        /// Writes one AmtSerialSystemSettings per list row, in list order, as binary data to the
        /// "SystemsSettings" value that the constructor reads back. Every row's Tag is cast to
        /// AmtSystem. An empty list saves an empty ArrayList, so the next start comes up empty
        /// rather than reporting damaged data.
        /// </summary>
        public void SaveSettings()
        {
            // Create a list of computer objects
            ArrayList systemsSettings = new ArrayList();
            foreach (ListViewItem item in mainListView.Items)
            {
                AmtSystem computer = (AmtSystem)item.Tag;
                systemsSettings.Add(new AmtSerialSystemSettings(computer));
            }

            // Save the computer objects
            byte[] systemsSettingsData = Utils.SerializeBinary(systemsSettings);
            Application.UserAppDataRegistry.SetValue("SystemsSettings", systemsSettingsData);
        }

        /// <summary>
        /// Runs on whichever thread raises the computer's state change. Invoke runs the update on
        /// the UI thread and waits until it is done.
        /// </summary>
        private void SystemStateChangedHandler(AmtSystem system)
        {
            if (disposing) return;
            this.Invoke(new AmtSystem.ObjectStateHandler(SystemStateChangedHandlerEx), new object[] { system });
        }

        /// <summary>
        /// Finds the row whose Tag is this exact object and recomputes its icon.
        /// </summary>
        private void SystemStateChangedHandlerEx(AmtSystem computer)
        {
            foreach (ListViewItem item in mainListView.Items)
            {
                if (item.Tag == computer)
                {
                    // Indexes follow computerImageList: 0-2 are desktop icons, 3-5 laptop icons. A
                    // computer that is not Ready gets 1, Ready gets 0, and Ready with any warning
                    // gets 2. A mobile computer adds 3, so a mobile Ready computer with warnings
                    // shows icon 5.
                    int imgnr = 1;
                    if (computer.State == AmtSystemObjState.Ready)
                    {
                        imgnr = 0;
                        if (computer.Warnings != SystemWarning.None) imgnr = 2;
                    }
                    if (computer.IsMobile) imgnr += 3;
                    item.ImageIndex = imgnr;
                }
            }
        }

        private void loadComputersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.Title = Properties.Resources.OpenIntelAmtComputer;
            openFileDialog.DefaultExt = Properties.Resources.XmlFileExtension;
            openFileDialog.FileName = Properties.Resources.DefaultComputerXmlFilename;
            openFileDialog.Filter = Properties.Resources.XmlFilter;
            if (openFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                FileStream f;
                try { f = new FileStream(openFileDialog.FileName, FileMode.Open); }
                catch (Exception er) { Utils.FileErrorMessageBox(this, er); return; }
                // The whole file is read into memory at once and decoded as UTF-8 before being
                // deserialized as an array of AmtSerialSystemSettings.
                byte[] data = new byte[f.Length];
                f.Read(data, 0, (int)f.Length);
                f.Close();
                string str = System.Text.Encoding.UTF8.GetString(data);
                AmtSerialSystemSettings[] systemsSettings = (AmtSerialSystemSettings[])Utils.Unserialize(str, typeof(AmtSerialSystemSettings[]));
                // Loaded computers are appended: rows already in the list stay, and duplicates are
                // not filtered.
                foreach (AmtSerialSystemSettings ass in systemsSettings)
                {
                    AddComputer(ass.GetSystem());
                }
                SaveSettings();
            }
        }

        /// <summary>
        /// Hooks the state-change callback and turns AutoFetchCache off. It then adds a row whose
        /// second column holds "." (owner drawing paints over it) and hands the computer to the
        /// monitor. The list sorts ascending, so the row is placed by its "host / user" text, not
        /// at the end.
        /// </summary>
        private void AddComputer(AmtSystem computer)
        {
            computer.OnStateChanged += new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
            computer.AutoFetchCache = false;

            // Same icon choice as SystemStateChangedHandlerEx.
            int imgnr = 1;
            if (computer.State == AmtSystemObjState.Ready)
            {
                imgnr = 0;
                if (computer.Warnings != SystemWarning.None) imgnr = 2;
            }
            if (computer.IsMobile) imgnr += 3;

            ListViewItem item = new ListViewItem(new string[] { computer.HostName + " / " + computer.Username, "." }, imgnr);
            // The Tag ties the row to its AmtSystem; drawing, saving, copying and removal all read
            // the computer back from here.
            item.Tag = computer;
            mainListView.Items.Add(item);
            Monitor.Add(computer);
        }

        private void saveComputersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unlike SaveSettings, this writes a file the user picks, as UTF-8 text from
            // Utils.Serialize; loading reads it back the same way. FileMode.Create replaces an
            // existing file.
            saveFileDialog.Title = Properties.Resources.SaveIntelAmtComputersTitle;
            saveFileDialog.DefaultExt = Properties.Resources.XmlFileExtension;
            saveFileDialog.FileName = Properties.Resources.DefaultComputerXmlFilename;
            saveFileDialog.Filter = Properties.Resources.XmlFilter;
            if (saveFileDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                ArrayList a = new ArrayList();
                foreach (ListViewItem item in mainListView.Items)
                {
                    AmtSystem system = (AmtSystem)item.Tag;
                    a.Add(new AmtSerialSystemSettings(system));
                }
                FileStream f;
                try { f = new FileStream(saveFileDialog.FileName, FileMode.Create); }
                catch (Exception er) { Utils.FileErrorMessageBox(this, er); return; }
                byte[] data = System.Text.Encoding.UTF8.GetBytes(Utils.Serialize(a.ToArray(typeof(AmtSerialSystemSettings)), typeof(AmtSerialSystemSettings[])));
                f.Write(data, 0, data.Length);
                f.Close();
            }
        }

        /// <summary>
        /// Maps the span start..end of a 0..max scale onto the target's width. It copies the strip
        /// into that span in pieces no wider than the strip's 256 pixels. For a 400-pixel cell and
        /// a day of 864,000,000,000 file-time ticks, an event at 06:00 (216,000,000,000 ticks)
        /// lands at pixel 216e9*400/864e9 = 100. A span narrower than one pixel draws nothing.
        /// </summary>
        private void DrawBlock(Bitmap target, Bitmap bar, long start, long end, long max)
        {
            Graphics graphics = Graphics.FromImage(target);
            // Multiplying in long before dividing keeps tick counts times pixel width exact; the
            // result rounds toward zero.
            int pstart = (int)(start * target.Width / max);
            int pend = (int)(end * target.Width / max);
            while (pstart < pend)
            {
                int len = Math.Min(pend - pstart, bar.Width);
                graphics.DrawImageUnscaledAndClipped(bar, new Rectangle(pstart, 0, len, TimelineHeight));
                pstart += len;
            }
            graphics.Flush();
        }

        private void mainListView_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Column 0 is drawn by default; column 1 is painted from the stored power-state
            // history.
            if (e.Header.Index == 1)
            {
                // Draw the timeline
                if (!(TimelineTemp != null && TimelineTemp.Width == e.Bounds.Width && TimelineTemp.Height == e.Bounds.Height)) { TimelineTemp = new Bitmap(e.Bounds.Width, e.Bounds.Height, PixelFormat.Format24bppRgb); }
                Guid platformId = ((AmtSystem)e.Item.Tag).PlatformId;
                // Until the day's first stored event the state is unknown, so drawing starts with
                // the unknown strip.
                Bitmap bar = TimelineBar_Unknown;

                // A computer whose platform id is still empty has no history to look up, so the
                // whole cell is drawn as unknown.
                if (platformId.Equals(Guid.Empty))
                {
                    // Platform Id is unknown, draw an "unknown" strip.
                    DrawBlock(TimelineTemp, bar, 0, 100, 100);
                    e.Graphics.DrawImageUnscaledAndClipped(TimelineTemp, e.Bounds);
                }
                else
                {
                    // Draw the timeline
                    long fi = mainDateTimePicker.Value.Date.ToFileTime();
                    // Both bounds are file times in 100-nanosecond ticks, covering the 24 hours
                    // from local midnight of the picked date.
                    long fe = mainDateTimePicker.Value.Date.AddHours(24).ToFileTime();
                    long now = DateTime.Now.ToFileTime();
                    long prev = fi;
                    AmtStorageInterface.AmtStoredEvent[] evs = DataStore.GetPastState(platformId, AmtStorageInterface.AmtStoredEventType.PowerState, mainDateTimePicker.Value.Date, mainDateTimePicker.Value.Date.AddHours(24));
                    // A null result means no stored data for that day, so the whole cell is drawn
                    // as unknown.
                    if (evs == null)
                    {
                        // No polling data at all, set the entire bar to "unknown"
                        DrawBlock(TimelineTemp, bar, 0, 100, 100);
                        e.Graphics.DrawImageUnscaledAndClipped(TimelineTemp, e.Bounds);
                    }
                    else
                    {
                        // Each event closes the span drawn in the previous state and picks the
                        // strip for the next span. An event's own strip is therefore first drawn
                        // when the next event or the end of the day arrives. For a past day with
                        // events at 08:00 (S0) and 18:00 (S5), the cell shows unknown 00:00-08:00,
                        // full power 08:00-18:00 and soft off 18:00-24:00.
                        foreach (AmtStorageInterface.AmtStoredEvent ev in evs)
                        {
                            long evt = ev.Time.ToFileTime();
                            DrawBlock(TimelineTemp, bar, prev - fi, evt - fi, fe - fi);
                            prev = evt;
                            bar = GetBar(ev);
                        }
                        // Only true when the picked day contains the current time.
                        if (fi < now && fe > now)
                        {
                            // This is for today, draw up to "now" and unknown after it.
                            DrawBlock(TimelineTemp, bar, prev - fi, now - fi, fe - fi);
                            prev = now;
                            bar = TimelineBar_Unknown;
                        }
                        // The last state runs to the end of the day. For today, that last state is
                        // the unknown strip from now until midnight.
                        DrawBlock(TimelineTemp, bar, prev - fi, fe - fi, fe - fi);
                        e.Graphics.DrawImageUnscaledAndClipped(TimelineTemp, e.Bounds);
                    }
                }
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Parses a PowerState event's value as an integer and maps it to a strip. S2 and S3 share
        /// the full-sleep strip; S4, S5, S4_OR_S5 and mechanical off share the soft-off strip. Any
        /// other event type, or a value that matches no case, gets the unknown strip.
        /// </summary>
        private Bitmap GetBar(AmtStorageInterface.AmtStoredEvent e)
        {
            if (e.EventType == AmtStorageInterface.AmtStoredEventType.PowerState)
            { 
                switch (int.Parse(e.EventValue))
                {
                    case (int)AmtRemoteControl.AmtPowerStates.UNKNOWN: return TimelineBar_Unknown;
                    case (int)AmtRemoteControl.AmtPowerStates.DISCONNECTED: return TimelineBar_Disconnected;
                    case (int)AmtRemoteControl.AmtPowerStates.S0_POWERED: return TimelineBar_FullPower;
                    case (int)AmtRemoteControl.AmtPowerStates.S1_SLEEPING_WITH_CONTEXT: return TimelineBar_PartialSleep;
                    case (int)AmtRemoteControl.AmtPowerStates.S2_SLEEPING_WITHOUT_CONTEXT: 
                    case (int)AmtRemoteControl.AmtPowerStates.S3_SLEEPING_WITH_MEMORY_CONTEXT_ONLY: return TimelineBar_FullSleep;
                    case (int)AmtRemoteControl.AmtPowerStates.S4_SUSPENDED_TO_DISK:
                    case (int)AmtRemoteControl.AmtPowerStates.S5_SOFT_OFF:
                    case (int)AmtRemoteControl.AmtPowerStates.S4_OR_S5:
                    case (int)AmtRemoteControl.AmtPowerStates.MECHANICAL_OFF: return TimelineBar_SoftOff;
                }
            }
            return TimelineBar_Unknown;
        }

        private void mainListView_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A single set of settings is tried first. Only if that yields nothing is the
            // clipboard read as an array, which is the form that copying puts there.
            AmtSerialSystemSettings system = (AmtSerialSystemSettings)Utils.UnSerializeFromClipboard(typeof(AmtSerialSystemSettings));
            if (system != null)
            {
                AddComputer(system.GetSystem());
                SaveSettings();
            }
            else
            {
                AmtSerialSystemSettings[] systems = (AmtSerialSystemSettings[])Utils.UnSerializeFromClipboard(typeof(AmtSerialSystemSettings[]));
                if (systems != null)
                {
                    foreach (AmtSerialSystemSettings system2 in systems)
                    {
                        AddComputer(system2.GetSystem());
                    }
                    SaveSettings();
                }
            }
        }

        private void mainListViewContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Copy and remove need at least one selected row, and the commander needs exactly one.
            // Paste is enabled if the clipboard holds either a single set of settings or an array.
            copyToolStripMenuItem.Enabled = removeToolStripMenuItem.Enabled = (mainListView.SelectedItems.Count > 0);
            openCommanderToolStripMenuItem1.Enabled = mainListView.SelectedItems.Count == 1;
            AmtSerialSystemSettings system1 = (AmtSerialSystemSettings)Utils.UnSerializeFromClipboard(typeof(AmtSerialSystemSettings));
            AmtSerialSystemSettings[] systems = (AmtSerialSystemSettings[])Utils.UnSerializeFromClipboard(typeof(AmtSerialSystemSettings[]));
            pasteToolStripMenuItem.Enabled = (system1 != null) || (systems != null);
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only rows whose Tag is exactly AmtSystem are copied. They all go on the clipboard as
            // one array, even when only one row is selected.
            if (mainListView.SelectedItems.Count == 0) return;

            ArrayList a = new ArrayList();
            foreach (ListViewItem item in mainListView.SelectedItems)
            {
                if (item.Tag.GetType() == typeof(AmtSystem))
                {
                    a.Add(new AmtSerialSystemSettings((AmtSystem)item.Tag));
                }
            }
            AmtSerialSystemSettings[] b = (AmtSerialSystemSettings[])a.ToArray(typeof(AmtSerialSystemSettings));
            Utils.SerializeToClipboard(b, typeof(AmtSerialSystemSettings[]));
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mainListView.SelectedItems.Count == 0) return;
            // Nothing is removed unless the user answers Yes.
            if (MessageBox.Show(this, Properties.Resources.RemoveSelectedComputersQ, Properties.Resources.ComputerManagement, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // BeginUpdate holds off repainting until every selected row is gone.
            mainListView.BeginUpdate();
            lock (mainListView)
            {
                foreach (ListViewItem item in mainListView.SelectedItems)
                {
                    if (item.Tag.GetType() == typeof(AmtSystem))
                    {
                        // Each computer loses its state-change callback, is disconnected and
                        // disposed, and is taken out of both the list and the monitor; the list is
                        // saved once afterwards.
                        AmtSystem computer = (AmtSystem)item.Tag;
                        computer.OnStateChanged -= new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
                        computer.Disconnect();
                        computer.Dispose();
                        mainListView.Items.Remove(item);
                        Monitor.Remove(computer);
                    }
                }
            }
            mainListView.EndUpdate();
            SaveSettings();
        }

        private void mainListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                // The Delete key reuses the menu handler, confirmation included.
                removeToolStripMenuItem_Click(this, null);
            }
        }

        private void UpdateListViewSize()
        {
            // Column 1 takes the width left after column 0, minus 20 pixels; a 500-pixel list with
            // a 150-pixel first column gives 330. The width is set only when it differs, because
            // setting it raises ColumnWidthChanged, which calls back here; the equality test ends
            // that cycle.
            if (mainListView.Columns[1].Width != mainListView.Width - mainListView.Columns[0].Width - 20)
            {
                mainListView.Columns[1].Width = mainListView.Width - mainListView.Columns[0].Width - 20;
            }
        }

        private void mainListView_Resize(object sender, EventArgs e)
        {
            UpdateListViewSize();
        }

        private void mainListView_SizeChanged(object sender, EventArgs e)
        {
            UpdateListViewSize();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mainListView.Items.Count > 0)
            {
                mainListView.Focus();
                // Selects the first row. Home and Shift+End, sent as keystrokes to the now-focused
                // list, then extend the selection to the last row.
                mainListView.Items[0].Selected = true;
                SendKeys.Send("{HOME}");
                SendKeys.Send("+{END}");
            }
        }

        private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Same rules as the list's context menu, applied to the Edit menu entries.
            openCommanderToolStripMenuItem.Enabled = mainListView.SelectedItems.Count == 1;
            copyToolStripMenuItem1.Enabled = removeToolStripMenuItem1.Enabled = (mainListView.SelectedItems.Count > 0);
            AmtSerialSystemSettings system1 = (AmtSerialSystemSettings)Utils.UnSerializeFromClipboard(typeof(AmtSerialSystemSettings));
            AmtSerialSystemSettings[] systems = (AmtSerialSystemSettings[])Utils.UnSerializeFromClipboard(typeof(AmtSerialSystemSettings[]));
            pasteToolStripMenuItem1.Enabled = (system1 != null) || (systems != null);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The monitor is stopped and its handler detached before anything else, so no update
            // arrives during teardown.
            Monitor.Stop();
            Monitor.OnStateChanged -= new AmtMonitor.StateUpdateHandler(StateUpdateHandler);
            // Must come before the rows are removed, because SaveSettings rebuilds the saved list
            // from those rows.
            SaveSettings();
            mainListView.BeginUpdate();
            foreach (ListViewItem item in mainListView.Items)
            {
                if (item.Tag.GetType() == typeof(AmtSystem))
                {
                    AmtSystem computer = (AmtSystem)item.Tag;
                    computer.OnStateChanged -= new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
                    computer.Disconnect();
                    computer.Dispose();
                    mainListView.Items.Remove(item);
                    Monitor.Remove(computer);
                }
            }
            mainListView.EndUpdate();
            // The store is closed last, after every computer and the monitor are done with it.
            DataStore.Close();
        }

        private void StateUpdateHandler(AmtMonitor sender, AmtSystem system)
        {
            // Called on the monitor's thread; Invoke runs the update on the UI thread and waits
            // for it.
            this.Invoke(new AmtMonitor.StateUpdateHandler(StateUpdateHandlerEx), new object[] { sender, system });
        }

        int UpdateCounter = 0;
        private void StateUpdateHandlerEx(AmtMonitor sender, AmtSystem system)
        {
            // Updates are shown only while the picked date is today.
            if (mainDateTimePicker.Value.Date.ToFileTime() == DateTime.Now.Date.ToFileTime())
            {
                foreach (ListViewItem item in mainListView.Items)
                {
                    if (item.Tag.GetType() == typeof(AmtSystem))
                    {
                        AmtSystem c = (AmtSystem)item.Tag;
                        if (system == c) item.SubItems[1].Text = UpdateCounter.ToString();
                        // The counter advances once for every AmtSystem row scanned, not only the
                        // matching one, so with three rows it grows by three per update.
                        UpdateCounter++;
                    }
                }
            }
        }

        private void mainDateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            // The repaint redraws every timeline for the newly picked day.
            mainListView.Refresh();
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // The timer fires every 60,000 ms, so today's "now" boundary and newly stored events
            // show up within a minute.
            mainListView.Refresh();
        }

        private void openCommanderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The commander opens for exactly one selected computer, started with its host, user,
            // password and, if set, the TLS flag.
            if (mainListView.SelectedItems.Count != 1) return;
            AmtSystem c = (AmtSystem)mainListView.SelectedItems[0].Tag;
            // The TLS flag is added without quotes, since it holds no variable text.
            string tlsFlag = "";
            if (c.UseTls) tlsFlag = " -tls";
            // Each -h, -u and -p option is quoted as a whole, so spaces or quotes in a host name,
            // user name or password stay inside one argument.
            // The Commander's program beside this one, else where its own build puts it.
            string commander = Path.Combine(Application.StartupPath, "ManageabilityCommanderTool.exe");
            // If the first path does not exist, Run finds no file at the fallback path either and
            // starts nothing.
            if (!File.Exists(commander)) commander = Path.Combine(Application.StartupPath, "../../../ManageabilityCommanderTool/bin/Debug/ManageabilityCommanderTool.exe");
            Run(commander, QuoteArgument("-h:" + c.HostName) + " " + QuoteArgument("-u:" + c.Username) + " " + QuoteArgument("-p:" + c.Password) + tlsFlag);
        }

        /// <summary>
        /// Wraps a value in double quotes following the Windows command-line parsing rules.
        /// Backslashes stay as they are unless a quote follows; then they are doubled and one more
        /// escapes the quote. Trailing backslashes are doubled so they do not escape the closing
        /// quote. a\"b becomes "a\\\"b", C:\dir\ becomes "C:\dir\\", and null becomes "".
        /// </summary>
        private static string QuoteArgument(string value)
        {
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in value ?? "")
            {
                // Backslashes are only counted here, because how many to write depends on the
                // character that follows them.
                if (ch == '\\') { backslashes++; continue; }
                sb.Append('\\', (ch == '"') ? (backslashes * 2 + 1) : backslashes);
                backslashes = 0;
                sb.Append(ch);
            }
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        private static bool Run(string fileName, string args)
        {
            // If the file is absent, nothing is started and false is returned.
            if (!File.Exists(fileName)) return false;
            // Under Mono a managed program is started through the mono runtime.
            if (Type.GetType("Mono.Runtime") != null) { args = QuoteArgument(fileName) + " " + args; fileName = "mono"; }

            // The program is started directly from its path rather than through the shell, with no
            // console window.
            System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo(fileName, args);
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = false;

            System.Diagnostics.Process P = System.Diagnostics.Process.Start(startInfo);

            // True only means a start was requested once the file was found.
            return true;
        }

        private void showStorageInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens a non-modal window over the same store the timelines read.
            new StorageInfoForm(DataStore).Show(this);
        }

        /// <summary>
        /// Set in the constructor before SetupPreferences first reads it; later replaced by
        /// ApplyPreferences.
        /// </summary>
        MonitorPreferences CurrentPreferences = null;

        /// <summary>
        /// Takes a new set of colours, saves it to the registry, rebuilds the strips and repaints,
        /// so the change shows at once and is still there after a restart.
        /// </summary>
        public void ApplyPreferences(MonitorPreferences preferences)
        {
            CurrentPreferences = preferences;
            Application.UserAppDataRegistry.SetValue("Preferences", Utils.SerializeBinary(CurrentPreferences));
            SetupPreferences();
            mainListView.Refresh();
        }

        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PreferencesForm f = new PreferencesForm(this);
            // The dialog gets the current object itself, not a copy made here.
            f.Preferences = CurrentPreferences;
            f.ShowDialog(this);
        }

        private void mainListView_ColumnWidthChanged(object sender, ColumnWidthChangedEventArgs e)
        {
            // Skipped while the window is minimized.
            if (this.WindowState != FormWindowState.Minimized) UpdateListViewSize();
        }

        private void intelAMTDTKLatestNewsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm.GotoNews();
        }

        private void intelAMTDTKDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm.GotoDownloads();
        }

        /// <summary>
        /// Does nothing if the culture already matches. On Yes, it sets this thread's UI culture
        /// and closes the form; the controls already built keep their current texts.
        /// </summary>
        private void ChangeLanguage(string lang)
        {
            // Exit if the language is same as current display language.
            if (Thread.CurrentThread.CurrentUICulture.Equals(new System.Globalization.CultureInfo(lang))) return;

            // Confirm a question.
            if (MessageBox.Show(this, Properties.Resources.LanguagesChanging, Properties.Resources.LanguagesTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(lang);
                Close();
            }
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("en");
        }

        private void japaneseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses "ja-JP", matching the folder name the constructor checks before showing this
            // entry.
            ChangeLanguage("ja-JP");
        }

        private void koreanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("ko");
        }
    }
}
