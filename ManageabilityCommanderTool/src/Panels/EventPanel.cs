/*
 * Shows one AmtSystem's hardware event log and network alerts in two list views, grouped into date
 * sections with a severity icon per entry, plus a details box for the selected entry. Setup stores
 * the main form, its tree view and the computer, and UpdatePanel rebuilds both lists from
 * computer.Events, showing a loading row while the log is not cached. Refresh and clear actions
 * change the log or cache, update the tree, then start a worker thread that runs FetchCache and
 * reports back through the main form's FetchHandler. The FetchCacheThread field is the shared
 * state that marks a fetch in progress. Selecting an entry in either list fills the detail labels,
 * and the shared context menu copies that entry's fields as text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using ManageabilityStack;

namespace ManageabilityCommanderTool.Panels
{
	/// <summary>
	/// This panel shows one computer's hardware event log and network alerts, grouped by date and
	/// coloured by severity.
	/// </summary>
	public class EventPanel : System.Windows.Forms.UserControl, PanelInterface
	{
		/// <summary>
		/// Holds the tab control, the five action buttons, the details group box, a caption label
		/// and the icon picture, all added to it in InitializeComponent.
		/// </summary>
		System.Windows.Forms.Panel masterListPanel;
		/// <summary>
		/// Page order sets the indexes that the clear, copy and selection handlers test: the event
		/// log page is added first, so it is 0, and the alerts page is 1.
		/// </summary>
		System.Windows.Forms.TabControl eventTabControl;
		System.Windows.Forms.TabPage eventLogTabPage;
		/// <summary>
		/// Both list views share circleImageList and eventContextMenuStrip, and both raise
		/// eventLogListView_SelectedIndexChanged.
		/// </summary>
		System.Windows.Forms.ListView eventLogListView;
		System.Windows.Forms.ColumnHeader columnHeader1;
		System.Windows.Forms.ColumnHeader columnHeader2;
		System.Windows.Forms.TabPage alertsTabPage;
		System.Windows.Forms.ListView networkAlertListView;
		System.Windows.Forms.ColumnHeader columnHeader13;
		System.Windows.Forms.ColumnHeader columnHeader14;
		System.Windows.Forms.Button clearEventLogButton;
		System.Windows.Forms.Button eventFilterButton;
		System.Windows.Forms.Button alertSubscriptionButton;
		System.Windows.Forms.Button systemSensorsButton;
		System.Windows.Forms.Button refreshLogButton;
		System.Windows.Forms.GroupBox groupBox19;
		/// <summary>
		/// The numbered labels only get text and layout from resources; no handler in this class
		/// changes them.
		/// </summary>
		System.Windows.Forms.Label label4;
		/// <summary>
		/// The labels named after event fields are filled by the selection handler and blanked when
		/// no single tagged item is selected.
		/// </summary>
		System.Windows.Forms.Label eventDataLabel;
		System.Windows.Forms.Label label1;
		System.Windows.Forms.Label sensorTypeLabel;
		System.Windows.Forms.Label label2;
		System.Windows.Forms.Label entityLabel;
		System.Windows.Forms.Label eventSourceLabel;
		System.Windows.Forms.Label label10;
		System.Windows.Forms.Label eventSeverityLabel;
		System.Windows.Forms.Label label9;
		System.Windows.Forms.Label label6;
		System.Windows.Forms.Label sensorDeviceLabel;
		System.Windows.Forms.Label eventTypeLabel;
		System.Windows.Forms.Label label5;
		System.Windows.Forms.Label label66;
		System.Windows.Forms.PictureBox pictureBox1;
		/// <summary>
		/// One menu serves both lists, so its handler decides which list to read from the selected
		/// tab.
		/// </summary>
		System.Windows.Forms.ContextMenuStrip eventContextMenuStrip;
		System.Windows.Forms.ToolStripMenuItem copyToClipboardToolStripMenuItem;

		/// <summary>
		/// Supplies the tree view, the Simplified flag, UpdateTreeView and FetchHandler.
		/// </summary>
		MainForm mainform;
		/// <summary>
		/// Every handler except UpdatePanel reads its computer from SelectedNode.Parent.Tag, so a
		/// node below a computer node must be selected.
		/// </summary>
		TreeView mainTreeView;
		/// <summary>
		/// Index 0 is the green circle, 1 yellow, 2 red and 3 the grey block, as keyed in
		/// InitializeComponent.
		/// </summary>
		System.Windows.Forms.ImageList circleImageList;
        /// <summary>
        /// Read only by UpdatePanel; it is set by Setup and reset by Cleanup.
        /// </summary>
        AmtSystem computer = null;

		public EventPanel()
		{
			// Until this runs, every control field is null and no event handler is wired.
			InitializeComponent();
		}

		/// <summary>
		/// obj1 must be an AmtSystem or null, and obj2 is ignored. If obj1 is null, UpdatePanel
		/// does nothing.
		/// </summary>
		public void Setup(MainForm mainform, object obj1, object obj2)
		{
			this.mainform = mainform;
			this.mainTreeView = mainform.GetTreeView();
			// The cast throws InvalidCastException if obj1 is a non-null object of another type.
			this.computer = (AmtSystem)obj1;
		}

        public void Cleanup()
        {
            // Releasing the computer makes later UpdatePanel calls return immediately.
            this.computer = null;
        }

		/// <summary>
		/// Every command is ignored.
		/// </summary>
		public void PerformAction(string command, object[] args)
		{
		}

		public void UpdatePanel()
		{
            if (computer == null) return;

            // When access is local only, the sensor, filter, subscription and clear buttons are
            // disabled. The refresh button stays enabled.
            systemSensorsButton.Enabled = !computer.Events.LocalAccessOnly;
            eventFilterButton.Enabled = !computer.Events.LocalAccessOnly;
            alertSubscriptionButton.Enabled = !computer.Events.LocalAccessOnly;
            clearEventLogButton.Enabled = !computer.Events.LocalAccessOnly;

			// Show alert log
            if (!mainform.Simplified)
            {
                // The alert list is rebuilt only outside simplified mode; otherwise it keeps its
                // earlier contents.
                AmtAlert[] networkAlerts = computer.Events.GetAlerts();

                networkAlertListView.BeginUpdate();
                networkAlertListView.Groups.Clear();
                networkAlertListView.Items.Clear();

                // Save the selected index
                int selectedIndex = -1;
                if (networkAlertListView.SelectedIndices.Count == 1)
                {
                    selectedIndex = networkAlertListView.SelectedIndices[0];
                }

                if (networkAlerts == null)
                {
                    // EndUpdate still has to run when there are no alerts, because BeginUpdate was
                    // already called and the list would otherwise stay suspended from redrawing.
                    // In that case the list ends up empty and has no groups.
                    networkAlertListView.EndUpdate();
                }
                else
                {
                    // A new group starts only when an entry's date text differs from the entry
                    // just before it. Entries therefore end up in one group per date only if the
                    // array is ordered by date: dates A, B, A give three groups, two of them with
                    // the same header.
                    string lastDateStr = "";
                    ListViewGroup lastGroup = null;
                    foreach (AmtAlert networkAlert in networkAlerts)
                    {
                        AmtEvent amtEvent = networkAlert.amtEvent;

                        // Create a splitter if needed
                        if (amtEvent.TimeStamp.ToLongDateString().CompareTo(lastDateStr) != 0)
                        {
                            // ToLongDateString and ToLongTimeString use the current culture, so
                            // group headers and times follow the user's locale.
                            lastGroup = new ListViewGroup(amtEvent.TimeStamp.ToLongDateString());
                            lastDateStr = amtEvent.TimeStamp.ToLongDateString();
                            networkAlertListView.Groups.Add(lastGroup);
                        }

                        // Create the object
                        int picId = 1;
                        // Severity maps to the image list order: below 5 is green (0), 5 to 10 is
                        // yellow (1), above 10 is red (2). For example, 4 gives 0, 10 gives 1 and
                        // 11 gives 2.
                        if (amtEvent.EventSeverity < 5) picId = 0;
                        if (amtEvent.EventSeverity > 10) picId = 2;
                        // The first column joins the time and the entity type text, the second
                        // shows the detail text, and picId picks the icon from circleImageList.
                        ListViewItem item = new ListViewItem(new string[] { amtEvent.TimeStamp.ToLongTimeString() + " " + amtEvent.EntityTypeStr, amtEvent.EventDetailStr }, picId);
                        // The tag holds the inner AmtEvent, not the AmtAlert, so the copy and
                        // detail handlers, which test for AmtEvent, work on both lists.
                        item.Tag = amtEvent;
                        item.Group = lastGroup;
                        networkAlertListView.Items.Add(item);
                    }

                    if (selectedIndex != -1) networkAlertListView.SelectedIndices.Add(selectedIndex);
                    networkAlertListView.EndUpdate();
                }
            }

			// Show event log
            if (!computer.Events.IsCached())
            {
                // No BeginUpdate is needed here because only one item is added after clearing.
                eventLogListView.Items.Clear();
                eventLogListView.Groups.Clear();
                // This placeholder uses the grey block image (index 3) and has no tag, so
                // selecting it clears the details and copying it does nothing.
                eventLogListView.Items.Add(new ListViewItem(Properties.Resources.Loading, 3));
            }
            else
            {
                // This is reached only when IsCached reports true, after a fetch has filled the
                // cache.
                AmtEvent[] eventLog = computer.Events.GetEventLog();

                eventLogListView.BeginUpdate();
                eventLogListView.Groups.Clear();
                eventLogListView.Items.Clear();

                // Save the selected index
                int selectedIndex = -1;
                if (eventLogListView.SelectedIndices.Count == 1)
                {
                    selectedIndex = eventLogListView.SelectedIndices[0];
                }

                if (eventLog == null)
                {
                    eventLogListView.EndUpdate();
                }
                else
                {
                    string lastDateStr = "";
                    ListViewGroup lastGroup = null;
                    // Uses the same date grouping and severity icon rules as the alert loop above.
                    foreach (AmtEvent AmtEvent in eventLog)
                    {
                        // Create a splitter if needed
                        if (AmtEvent.TimeStamp.ToLongDateString().CompareTo(lastDateStr) != 0)
                        {
                            lastDateStr = AmtEvent.TimeStamp.ToLongDateString();
                            lastGroup = new ListViewGroup(lastDateStr);
                            eventLogListView.Groups.Add(lastGroup);
                        }

                        // Create the object
                        int picId = 1;
                        if (AmtEvent.EventSeverity < 5) picId = 0;
                        if (AmtEvent.EventSeverity > 10) picId = 2;
                        ListViewItem item = new ListViewItem(new string[] { AmtEvent.TimeStamp.ToLongTimeString() + " " + AmtEvent.EntityTypeStr, AmtEvent.EventDetailStr }, picId);
                        item.Group = lastGroup;
                        item.Tag = AmtEvent;
                        eventLogListView.Items.Add(item);
                    }

                    if (selectedIndex != -1) eventLogListView.SelectedIndices.Add(selectedIndex);
                    eventLogListView.EndUpdate();
                }
            }
		}

		public void ForceUpdatePanel()
		{
			// A forced update starts the same background refresh as the button, with no event
			// arguments.
			refreshLogButton_Click(this, null);
		}

		private void refreshLogButton_Click(object sender, EventArgs e)
		{
			// A non-null FetchCacheThread means a fetch is still running. The worker sets it back
			// to null when FetchCache returns, so clicks made during a fetch are ignored.
			if (FetchCacheThread != null) return;
            // This uses the computer from the parent of the selected tree node, not the field set
            // in Setup. It needs a selected node that has a parent.
            AmtSystem computer = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
			// The cache is cleared before the tree is updated, so IsCached reports false and the
			// panel shows the loading placeholder until the fetch completes.
			computer.Events.ClearCache();
			mainform.UpdateTreeView();
			// FetchCache runs on a new worker thread so the UI stays responsive while the log is
			// read; until it ends, another refresh does nothing.
			FetchCacheThread = new Thread(new ParameterizedThreadStart(fetchEventsEx));
			FetchCacheThread.Start(computer);
		}

		private void fetchEventsEx(object param)
		{
			// The computer handed to Thread.Start, so the worker uses the computer chosen at click
			// time even if the tree selection changes later.
			AmtSystem computer = (AmtSystem)param;
			computer.Events.FetchCache();
			// The field is cleared before FetchHandler is called, so a refresh started from within
			// FetchHandler is not ignored.
			FetchCacheThread = null;
			// FetchHandler is called on the worker thread, not on the UI thread.
			this.mainform.FetchHandler(computer, computer.Events);
		}

		private void systemSensorsButton_Click(object sender, EventArgs e)
		{
			// The sensors, filter and subscription buttons all follow this pattern: they return
			// when there is no selection or the parent node has no tag, then show a modal dialog
			// owned by this panel, so the handler waits until the dialog closes.
			if (mainTreeView.SelectedNode == null || mainTreeView.SelectedNode.Parent.Tag == null) return;
            AmtSystem computer = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
			new SensorsForm(computer).ShowDialog(this);
		}

		private void eventFilterButton_Click(object sender, EventArgs e)
		{
			if (mainTreeView.SelectedNode == null || mainTreeView.SelectedNode.Parent.Tag == null) return;
            AmtSystem computer = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
			new EventFilterForm(computer).ShowDialog(this);
		}

		private void alertSubscriptionButton_Click(object sender, EventArgs e)
		{
			if (mainTreeView.SelectedNode == null || mainTreeView.SelectedNode.Parent.Tag == null) return;
            AmtSystem computer = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
			new AlertSubscriptionForm(computer).ShowDialog(this);
		}

		private void clearEventLogButton_Click(object sender, EventArgs e)
		{
            // The selected tab decides which log is cleared, matching the caption set in
            // eventTabControl_SelectedIndexChanged.
            AmtSystem computer = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
			// Tab 0 is the event log page and tab 1 is the alerts page, matching the order they
			// are added in InitializeComponent.
			if (eventTabControl.SelectedIndex == 0)
			{
				if (MessageBox.Show(this, Properties.Resources.ClearEventLog, Properties.Resources.EventLogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					// After the log is cleared, it is fetched again so the list is rebuilt from
					// the device's now-empty log.
					computer.Events.ClearLog();
					mainform.UpdateTreeView();
					// Starts the same worker as the refresh button, which resets FetchCacheThread
					// and calls FetchHandler when it ends.
					FetchCacheThread = new Thread(new ParameterizedThreadStart(fetchEventsEx));
					FetchCacheThread.Start(computer);
				}
			}
			else
			{
				if (MessageBox.Show(this, Properties.Resources.ClearAlertLog, Properties.Resources.AlertLogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
				{
					// Only the list items are removed here; the date groups stay until the next
					// UpdatePanel.
					computer.Events.ClearAlerts();
					// No fetch follows for alerts; the list is emptied directly after ClearAlerts.
					networkAlertListView.Items.Clear();
				}
			}
		}

		private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ListView LV;
			// Because the menu is shared, the list is chosen from the active tab rather than from
			// the control that opened the menu.
			if (eventTabControl.SelectedIndex == 0) { LV = eventLogListView; } else { LV = networkAlertListView; }
			if (LV.SelectedItems.Count != 1 || LV.SelectedItems[0].Tag == null) return;
			StringBuilder sb = new StringBuilder();
			ListViewItem item = LV.SelectedItems[0];
			// As in the selection handler, only tags whose exact type is AmtEvent are copied.
			if (item.Tag.GetType() == typeof(AmtEvent))
			{
				AmtEvent lclEvent = (AmtEvent)item.Tag;
				// Eight resource format strings are appended in a fixed order: timestamp, sensor
				// type, offset, event types, source, severity, sensor device and entity. Each
				// resource supplies any text around its value.
				sb.Append(string.Format(Properties.Resources.MainForm_copyTo_0_Format, lclEvent.TimeStamp.ToString()));
				sb.Append(string.Format(Properties.Resources.MainForm_copyTo_1_Format, lclEvent.EventSensorTypeStr));
				sb.Append(string.Format(Properties.Resources.MainForm_copyTo_2_Format, lclEvent.EventOffsetStr));
				sb.Append(string.Format(Properties.Resources.MainForm_copyTo_3_Format, lclEvent.EventTypesStr));
				sb.Append(string.Format(Properties.Resources.MainForm_copyTo_4_Format, lclEvent.EventSourceStr));
				sb.Append(string.Format(Properties.Resources.MainForm_copyTo_5_Format, lclEvent.EventSeverityStr));
				sb.Append(string.Format(Properties.Resources.MainForm_copyTo_6_Format, lclEvent.SensorDevice.ToString()));
				sb.Append(string.Format(Properties.Resources.MainForm_copyTo_7_Format, lclEvent.EntityTypeStr));
				// The clipboard text is the concatenation built above.
				Clipboard.SetDataObject(sb.ToString());
			}
		}

		private void eventLogListView_SelectedIndexChanged(object sender, EventArgs e)
		{
			ListView LV;
			// Both lists raise this handler, so the list to read is picked from the tab index, not
			// from sender.
			if (eventTabControl.SelectedIndex == 0) { LV = eventLogListView; } else { LV = networkAlertListView; }
			if (LV.SelectedItems.Count != 1 || LV.SelectedItems[0].Tag == null)
			{
				sensorTypeLabel.Text = "";
				eventTypeLabel.Text = "";
				eventSourceLabel.Text = "";
				eventSeverityLabel.Text = "";
				sensorDeviceLabel.Text = "";
				entityLabel.Text = "";
				eventDataLabel.Text = "";
				// The copy menu item is shown only while exactly one tagged event is selected.
				copyToClipboardToolStripMenuItem.Visible = false;
			}
			else
			{
				ListViewItem item = LV.SelectedItems[0];
				// This is an exact type match, so an item tagged with a subclass of AmtEvent shows
				// no details and hides the copy item.
				if (item.Tag.GetType() == typeof(AmtEvent))
				{
					AmtEvent lclEvent = (AmtEvent)item.Tag;
					sensorTypeLabel.Text = lclEvent.EventSensorTypeStr;
					// The offset text is shown after the event types in the same label; the copy
					// handler puts it in a separate field.
					string extra = lclEvent.EventOffsetStr;
					// The comma is added only when there is offset text, so an empty offset leaves
					// no trailing separator.
					if (extra != null && extra.Length > 0) extra = ", " + extra;
					eventTypeLabel.Text = lclEvent.EventTypesStr + extra;
					eventSourceLabel.Text = lclEvent.EventSourceStr;
					eventSeverityLabel.Text = lclEvent.EventSeverityStr;
					// The sensor device number is shown after a resource caption.
					sensorDeviceLabel.Text = Properties.Resources.Sensor_Label + lclEvent.SensorDevice.ToString();
					entityLabel.Text = lclEvent.EntityTypeStr;
					eventDataLabel.Text = lclEvent.EventDataStr;
					copyToClipboardToolStripMenuItem.Visible = true;
				}
				else copyToClipboardToolStripMenuItem.Visible = false;
			}
		}

		/// <summary>
		/// The caption is updated on every tab change. Until the first change, the caption comes
		/// from the designer resources.
		/// </summary>
		private void eventTabControl_SelectedIndexChanged(object sender, EventArgs e)
		{
			// One button clears either log, so its caption follows the selected tab.
			if (eventTabControl.SelectedIndex == 0) clearEventLogButton.Text = Properties.Resources.ClearEventLogButton; else clearEventLogButton.Text = Properties.Resources.ClearAlertLogButton;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The context menu and the image list were created with this container, so disposing
			// it also releases them.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventPanel));
            this.masterListPanel = new System.Windows.Forms.Panel();
            this.eventTabControl = new System.Windows.Forms.TabControl();
            this.eventLogTabPage = new System.Windows.Forms.TabPage();
            this.eventLogListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.eventContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.circleImageList = new System.Windows.Forms.ImageList(this.components);
            this.alertsTabPage = new System.Windows.Forms.TabPage();
            this.networkAlertListView = new System.Windows.Forms.ListView();
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader14 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.clearEventLogButton = new System.Windows.Forms.Button();
            this.eventFilterButton = new System.Windows.Forms.Button();
            this.alertSubscriptionButton = new System.Windows.Forms.Button();
            this.systemSensorsButton = new System.Windows.Forms.Button();
            this.refreshLogButton = new System.Windows.Forms.Button();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.eventDataLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.sensorTypeLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.entityLabel = new System.Windows.Forms.Label();
            this.eventSourceLabel = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.eventSeverityLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.sensorDeviceLabel = new System.Windows.Forms.Label();
            this.eventTypeLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.masterListPanel.SuspendLayout();
            this.eventTabControl.SuspendLayout();
            this.eventLogTabPage.SuspendLayout();
            this.eventContextMenuStrip.SuspendLayout();
            this.alertsTabPage.SuspendLayout();
            this.groupBox19.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // masterListPanel
            // 
            this.masterListPanel.Controls.Add(this.eventTabControl);
            this.masterListPanel.Controls.Add(this.clearEventLogButton);
            this.masterListPanel.Controls.Add(this.eventFilterButton);
            this.masterListPanel.Controls.Add(this.alertSubscriptionButton);
            this.masterListPanel.Controls.Add(this.systemSensorsButton);
            this.masterListPanel.Controls.Add(this.refreshLogButton);
            this.masterListPanel.Controls.Add(this.groupBox19);
            this.masterListPanel.Controls.Add(this.label66);
            this.masterListPanel.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.masterListPanel, "masterListPanel");
            this.masterListPanel.Name = "masterListPanel";
            // 
            // eventTabControl
            // 
            resources.ApplyResources(this.eventTabControl, "eventTabControl");
            this.eventTabControl.Controls.Add(this.eventLogTabPage);
            this.eventTabControl.Controls.Add(this.alertsTabPage);
            this.eventTabControl.Name = "eventTabControl";
            this.eventTabControl.SelectedIndex = 0;
            this.eventTabControl.SelectedIndexChanged += new System.EventHandler(this.eventTabControl_SelectedIndexChanged);
            // 
            // eventLogTabPage
            // 
            this.eventLogTabPage.Controls.Add(this.eventLogListView);
            resources.ApplyResources(this.eventLogTabPage, "eventLogTabPage");
            this.eventLogTabPage.Name = "eventLogTabPage";
            this.eventLogTabPage.UseVisualStyleBackColor = true;
            // 
            // eventLogListView
            // 
            this.eventLogListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,                                                                            this.columnHeader2});
            this.eventLogListView.ContextMenuStrip = this.eventContextMenuStrip;
            resources.ApplyResources(this.eventLogListView, "eventLogListView");
            this.eventLogListView.FullRowSelect = true;
            this.eventLogListView.MultiSelect = false;
            this.eventLogListView.Name = "eventLogListView";
            this.eventLogListView.SmallImageList = this.circleImageList;
            this.eventLogListView.UseCompatibleStateImageBehavior = false;
            this.eventLogListView.View = System.Windows.Forms.View.Details;
            this.eventLogListView.SelectedIndexChanged += new System.EventHandler(this.eventLogListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // eventContextMenuStrip
            // 
            this.eventContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToClipboardToolStripMenuItem});
            this.eventContextMenuStrip.Name = "eventContextMenuStrip";
            resources.ApplyResources(this.eventContextMenuStrip, "eventContextMenuStrip");
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            resources.ApplyResources(this.copyToClipboardToolStripMenuItem, "copyToClipboardToolStripMenuItem");
            this.copyToClipboardToolStripMenuItem.Click += new System.EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // circleImageList
            // 
            this.circleImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("circleImageList.ImageStream")));
            this.circleImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.circleImageList.Images.SetKeyName(0, "GreenCircle.bmp");
            this.circleImageList.Images.SetKeyName(1, "YellowCircle.bmp");
            this.circleImageList.Images.SetKeyName(2, "RedCircle.bmp");
            this.circleImageList.Images.SetKeyName(3, "GrayBlock.png");
            // 
            // alertsTabPage
            // 
            this.alertsTabPage.Controls.Add(this.networkAlertListView);
            resources.ApplyResources(this.alertsTabPage, "alertsTabPage");
            this.alertsTabPage.Name = "alertsTabPage";
            this.alertsTabPage.UseVisualStyleBackColor = true;
            // 
            // networkAlertListView
            // 
            this.networkAlertListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,                                                                            this.columnHeader14});
            this.networkAlertListView.ContextMenuStrip = this.eventContextMenuStrip;
            resources.ApplyResources(this.networkAlertListView, "networkAlertListView");
            this.networkAlertListView.FullRowSelect = true;
            this.networkAlertListView.MultiSelect = false;
            this.networkAlertListView.Name = "networkAlertListView";
            this.networkAlertListView.SmallImageList = this.circleImageList;
            this.networkAlertListView.UseCompatibleStateImageBehavior = false;
            this.networkAlertListView.View = System.Windows.Forms.View.Details;
            this.networkAlertListView.SelectedIndexChanged += new System.EventHandler(this.eventLogListView_SelectedIndexChanged);
            // 
            // columnHeader13
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            // 
            // columnHeader14
            // 
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            // 
            // clearEventLogButton
            // 
            resources.ApplyResources(this.clearEventLogButton, "clearEventLogButton");
            this.clearEventLogButton.Name = "clearEventLogButton";
            this.clearEventLogButton.UseVisualStyleBackColor = true;
            this.clearEventLogButton.Click += new System.EventHandler(this.clearEventLogButton_Click);
            // 
            // eventFilterButton
            // 
            resources.ApplyResources(this.eventFilterButton, "eventFilterButton");
            this.eventFilterButton.Name = "eventFilterButton";
            this.eventFilterButton.UseVisualStyleBackColor = true;
            this.eventFilterButton.Click += new System.EventHandler(this.eventFilterButton_Click);
            // 
            // alertSubscriptionButton
            // 
            resources.ApplyResources(this.alertSubscriptionButton, "alertSubscriptionButton");
            this.alertSubscriptionButton.Name = "alertSubscriptionButton";
            this.alertSubscriptionButton.UseVisualStyleBackColor = true;
            this.alertSubscriptionButton.Click += new System.EventHandler(this.alertSubscriptionButton_Click);
            // 
            // systemSensorsButton
            // 
            resources.ApplyResources(this.systemSensorsButton, "systemSensorsButton");
            this.systemSensorsButton.Name = "systemSensorsButton";
            this.systemSensorsButton.UseVisualStyleBackColor = true;
            this.systemSensorsButton.Click += new System.EventHandler(this.systemSensorsButton_Click);
            // 
            // refreshLogButton
            // 
            resources.ApplyResources(this.refreshLogButton, "refreshLogButton");
            this.refreshLogButton.Name = "refreshLogButton";
            this.refreshLogButton.UseVisualStyleBackColor = true;
            this.refreshLogButton.Click += new System.EventHandler(this.refreshLogButton_Click);
            // 
            // groupBox19
            // 
            resources.ApplyResources(this.groupBox19, "groupBox19");
            this.groupBox19.Controls.Add(this.label4);
            this.groupBox19.Controls.Add(this.eventDataLabel);
            this.groupBox19.Controls.Add(this.label1);
            this.groupBox19.Controls.Add(this.sensorTypeLabel);
            this.groupBox19.Controls.Add(this.label2);
            this.groupBox19.Controls.Add(this.entityLabel);
            this.groupBox19.Controls.Add(this.eventSourceLabel);
            this.groupBox19.Controls.Add(this.label10);
            this.groupBox19.Controls.Add(this.eventSeverityLabel);
            this.groupBox19.Controls.Add(this.label9);
            this.groupBox19.Controls.Add(this.label6);
            this.groupBox19.Controls.Add(this.sensorDeviceLabel);
            this.groupBox19.Controls.Add(this.eventTypeLabel);
            this.groupBox19.Controls.Add(this.label5);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // eventDataLabel
            // 
            resources.ApplyResources(this.eventDataLabel, "eventDataLabel");
            this.eventDataLabel.BackColor = System.Drawing.Color.Transparent;
            this.eventDataLabel.Name = "eventDataLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // sensorTypeLabel
            // 
            resources.ApplyResources(this.sensorTypeLabel, "sensorTypeLabel");
            this.sensorTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.sensorTypeLabel.Name = "sensorTypeLabel";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            // 
            // entityLabel
            // 
            resources.ApplyResources(this.entityLabel, "entityLabel");
            this.entityLabel.BackColor = System.Drawing.Color.Transparent;
            this.entityLabel.Name = "entityLabel";
            // 
            // eventSourceLabel
            // 
            resources.ApplyResources(this.eventSourceLabel, "eventSourceLabel");
            this.eventSourceLabel.BackColor = System.Drawing.Color.Transparent;
            this.eventSourceLabel.Name = "eventSourceLabel";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Name = "label10";
            // 
            // eventSeverityLabel
            // 
            resources.ApplyResources(this.eventSeverityLabel, "eventSeverityLabel");
            this.eventSeverityLabel.BackColor = System.Drawing.Color.Transparent;
            this.eventSeverityLabel.Name = "eventSeverityLabel";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Name = "label9";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Name = "label6";
            // 
            // sensorDeviceLabel
            // 
            resources.ApplyResources(this.sensorDeviceLabel, "sensorDeviceLabel");
            this.sensorDeviceLabel.BackColor = System.Drawing.Color.Transparent;
            this.sensorDeviceLabel.Name = "sensorDeviceLabel";
            // 
            // eventTypeLabel
            // 
            resources.ApplyResources(this.eventTypeLabel, "eventTypeLabel");
            this.eventTypeLabel.BackColor = System.Drawing.Color.Transparent;
            this.eventTypeLabel.Name = "eventTypeLabel";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Name = "label5";
            // 
            // label66
            // 
            resources.ApplyResources(this.label66, "label66");
            this.label66.BackColor = System.Drawing.Color.Transparent;
            this.label66.Name = "label66";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::ManageabilityCommanderTool.Properties.Resources.EventIcon;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // EventPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.masterListPanel);
            this.Name = "EventPanel";
            this.masterListPanel.ResumeLayout(false);
            this.eventTabControl.ResumeLayout(false);
            this.eventLogTabPage.ResumeLayout(false);
            this.eventContextMenuStrip.ResumeLayout(false);
            this.alertsTabPage.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.groupBox19.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Variables
		/// <summary>
		/// Created at the start of InitializeComponent. Dispose disposes it only when disposing is
		/// true.
		/// </summary>
		System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Set on the UI thread when a fetch starts and cleared on the worker thread when
		/// FetchCache returns.
		/// </summary>
		Thread FetchCacheThread = null;
		#endregion
	}
}
