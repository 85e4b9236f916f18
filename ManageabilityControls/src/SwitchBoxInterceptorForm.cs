/*
 * Shows the events and traffic reported by an AmtSwitchBox in a list, newest row first, with a
 * details pane for the selected row. Events come in on the switchbox's thread at
 * AmtSwitchboxEventSink, which uses Invoke to run AmtSwitchboxEventSinkEx on the UI thread. That
 * method builds the row and stores the raw bytes or the message text in the row's Tag, and the
 * selection handler later reads the Tag back by its type. The View menu's five show items are
 * saved to the user registry and sent to the switchbox as its event filter. Rows can be saved to a
 * capture file and loaded back.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using ManageabilityStack;

namespace ManageabilityControls
{
	public class SwitchBoxInterceptorForm : Form
	{
        /// <summary>
        /// One saved list row: s1 to s3 are the three column texts, icon is the image index, and o1
        /// is the row's Tag. It must stay [Serializable] because the save and open handlers pass
        /// lists of it through binary serialization.
        /// </summary>
        [Serializable]
        private class CaptureData
        {
            public string s1;
            public string s2;
            public string s3;
            public int icon;
            public Object o1;
            public CaptureData(string s1, string s2, string s3, int icon, Object o1) { this.s1 = s1; this.s2 = s2; this.s3 = s3; this.icon = icon; this.o1 = o1; }
        }

        // A capture file holds only the list and its entries: any other type in it is refused.
        private class CaptureBinder : SerializationBinder
        {
            /// <summary>
            /// Matching uses only the full type name, and the assembly name is ignored. The thrown
            /// exception is caught by the open handler, which shows an error box.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                if (typeName == typeof(ArrayList).FullName) return typeof(ArrayList);
                if (typeName == typeof(CaptureData).FullName) return typeof(CaptureData);
                throw new SerializationException(typeName);
            }
        }

		/// <summary>
		/// Has the same parameters as the switchbox's handler, so Invoke can forward the event
		/// arguments unchanged.
		/// </summary>
		public delegate void AmtSwitchboxEventHandler(int type, string header, string msg, int icon, byte[] buf);
		public delegate void SetStateHandler(string state);

        private IContainer components = null;
        private MenuStrip mainMenuStrip;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private StatusStrip mainStatusStrip;
        private Panel panel1;
        private SplitContainer splitContainer1;
        private ListView mainListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private TextBox detailsTextBox;
        private Label stateLabel;
        private ToolStripStatusLabel mainToolStripStatusLabel;
        private ImageList eventImageList;
        private ToolStripMenuItem clearAllEventsToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private Label transferLabel;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem detailsPanelToolStripMenuItem;
        private ToolStripMenuItem statusBarToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem showEventsToolStripMenuItem;
        private ToolStripMenuItem showConnectionsToolStripMenuItem;
        private ToolStripMenuItem showSOAPTrafficToolStripMenuItem;
        private ToolStripMenuItem showOtherHTTPTrafficToolStripMenuItem;
        private ToolStripMenuItem showRedirectionTrafficToolStripMenuItem;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem;

		/// <summary>
		/// These counters are shown in transferLabel through the format string in
		/// TransferLabelText, and clearing the list resets them to zero.
		/// </summary>
		private int d_sent;
        private int d_received;
        /// <summary>
        /// Copied from the label's designer text in Load, before the label is overwritten, so later
        /// formatting still has the original placeholders.
        /// </summary>
        private string TransferLabelText;
        private AmtSwitchBox SwitchBox;

        /// <summary>
        /// With no switchbox the form can only show loaded captures, and Load and the filter
        /// handlers skip every switchbox call.
        /// </summary>
        public SwitchBoxInterceptorForm()
        {
            SwitchBox = null;
            InitializeComponent();
        }

		/// <summary>
		/// The switchbox must not be null because it is used at once, and this subscription is
		/// removed again in FormClosing.
		/// </summary>
		public SwitchBoxInterceptorForm(AmtSwitchBox switchbox)
		{
            SwitchBox = switchbox;
            SwitchBox.OnEvent += new AmtSwitchBox.AmtSwitchboxEventHandler(AmtSwitchboxEventSink);
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SwitchBoxInterceptorForm));
            this.mainMenuStrip = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.clearAllEventsToolStripMenuItem = new ToolStripMenuItem();
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.saveToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem2 = new ToolStripSeparator();
            this.exitToolStripMenuItem = new ToolStripMenuItem();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.detailsPanelToolStripMenuItem = new ToolStripMenuItem();
            this.statusBarToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem3 = new ToolStripSeparator();
            this.showEventsToolStripMenuItem = new ToolStripMenuItem();
            this.showConnectionsToolStripMenuItem = new ToolStripMenuItem();
            this.showSOAPTrafficToolStripMenuItem = new ToolStripMenuItem();
            this.showRedirectionTrafficToolStripMenuItem = new ToolStripMenuItem();
            this.showOtherHTTPTrafficToolStripMenuItem = new ToolStripMenuItem();
            this.mainStatusStrip = new StatusStrip();
            this.mainToolStripStatusLabel = new ToolStripStatusLabel();
            this.panel1 = new Panel();
            this.transferLabel = new Label();
            this.stateLabel = new Label();
            this.splitContainer1 = new SplitContainer();
            this.mainListView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.eventImageList = new ImageList(this.components);
            this.detailsTextBox = new TextBox();
            this.openFileDialog = new OpenFileDialog();
            this.saveFileDialog = new SaveFileDialog();
            this.mainMenuStrip.SuspendLayout();
            this.mainStatusStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem});
            resources.ApplyResources(this.mainMenuStrip, "mainMenuStrip");
            this.mainMenuStrip.Name = "mainMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.clearAllEventsToolStripMenuItem,
            this.openToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // clearAllEventsToolStripMenuItem
            // 
            this.clearAllEventsToolStripMenuItem.Name = "clearAllEventsToolStripMenuItem";
            resources.ApplyResources(this.clearAllEventsToolStripMenuItem, "clearAllEventsToolStripMenuItem");
            this.clearAllEventsToolStripMenuItem.Click += new EventHandler(this.clearAllEventsToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            resources.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
            this.saveToolStripMenuItem.Click += new EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.detailsPanelToolStripMenuItem,
            this.statusBarToolStripMenuItem,
            this.toolStripMenuItem3,
            this.showEventsToolStripMenuItem,
            this.showConnectionsToolStripMenuItem,
            this.showSOAPTrafficToolStripMenuItem,
            this.showRedirectionTrafficToolStripMenuItem,
            this.showOtherHTTPTrafficToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            // 
            // detailsPanelToolStripMenuItem
            // 
            this.detailsPanelToolStripMenuItem.Checked = true;
            this.detailsPanelToolStripMenuItem.CheckOnClick = true;
            this.detailsPanelToolStripMenuItem.CheckState = CheckState.Checked;
            this.detailsPanelToolStripMenuItem.Name = "detailsPanelToolStripMenuItem";
            resources.ApplyResources(this.detailsPanelToolStripMenuItem, "detailsPanelToolStripMenuItem");
            this.detailsPanelToolStripMenuItem.CheckedChanged += new EventHandler(this.detailsPanelToolStripMenuItem_CheckedChanged);
            // 
            // statusBarToolStripMenuItem
            // 
            this.statusBarToolStripMenuItem.Checked = true;
            this.statusBarToolStripMenuItem.CheckOnClick = true;
            this.statusBarToolStripMenuItem.CheckState = CheckState.Checked;
            this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
            resources.ApplyResources(this.statusBarToolStripMenuItem, "statusBarToolStripMenuItem");
            this.statusBarToolStripMenuItem.Click += new EventHandler(this.statusBarToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // showEventsToolStripMenuItem
            // 
            this.showEventsToolStripMenuItem.Checked = true;
            this.showEventsToolStripMenuItem.CheckOnClick = true;
            this.showEventsToolStripMenuItem.CheckState = CheckState.Checked;
            this.showEventsToolStripMenuItem.Name = "showEventsToolStripMenuItem";
            resources.ApplyResources(this.showEventsToolStripMenuItem, "showEventsToolStripMenuItem");
            this.showEventsToolStripMenuItem.Click += new EventHandler(this.showEventsToolStripMenuItem_Click);
            // 
            // showConnectionsToolStripMenuItem
            // 
            this.showConnectionsToolStripMenuItem.Checked = true;
            this.showConnectionsToolStripMenuItem.CheckOnClick = true;
            this.showConnectionsToolStripMenuItem.CheckState = CheckState.Checked;
            this.showConnectionsToolStripMenuItem.Name = "showConnectionsToolStripMenuItem";
            resources.ApplyResources(this.showConnectionsToolStripMenuItem, "showConnectionsToolStripMenuItem");
            this.showConnectionsToolStripMenuItem.Click += new EventHandler(this.showEventsToolStripMenuItem_Click);
            // 
            // showSOAPTrafficToolStripMenuItem
            // 
            this.showSOAPTrafficToolStripMenuItem.Checked = true;
            this.showSOAPTrafficToolStripMenuItem.CheckOnClick = true;
            this.showSOAPTrafficToolStripMenuItem.CheckState = CheckState.Checked;
            this.showSOAPTrafficToolStripMenuItem.Name = "showSOAPTrafficToolStripMenuItem";
            resources.ApplyResources(this.showSOAPTrafficToolStripMenuItem, "showSOAPTrafficToolStripMenuItem");
            this.showSOAPTrafficToolStripMenuItem.Click += new EventHandler(this.showEventsToolStripMenuItem_Click);
            // 
            // showRedirectionTrafficToolStripMenuItem
            // 
            this.showRedirectionTrafficToolStripMenuItem.Checked = true;
            this.showRedirectionTrafficToolStripMenuItem.CheckOnClick = true;
            this.showRedirectionTrafficToolStripMenuItem.CheckState = CheckState.Checked;
            this.showRedirectionTrafficToolStripMenuItem.Name = "showRedirectionTrafficToolStripMenuItem";
            resources.ApplyResources(this.showRedirectionTrafficToolStripMenuItem, "showRedirectionTrafficToolStripMenuItem");
            this.showRedirectionTrafficToolStripMenuItem.Click += new EventHandler(this.showEventsToolStripMenuItem_Click);
            // 
            // showOtherHTTPTrafficToolStripMenuItem
            // 
            this.showOtherHTTPTrafficToolStripMenuItem.Checked = true;
            this.showOtherHTTPTrafficToolStripMenuItem.CheckOnClick = true;
            this.showOtherHTTPTrafficToolStripMenuItem.CheckState = CheckState.Checked;
            this.showOtherHTTPTrafficToolStripMenuItem.Name = "showOtherHTTPTrafficToolStripMenuItem";
            resources.ApplyResources(this.showOtherHTTPTrafficToolStripMenuItem, "showOtherHTTPTrafficToolStripMenuItem");
            this.showOtherHTTPTrafficToolStripMenuItem.Click += new EventHandler(this.showEventsToolStripMenuItem_Click);
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.Items.AddRange(new ToolStripItem[] {
            this.mainToolStripStatusLabel});
            resources.ApplyResources(this.mainStatusStrip, "mainStatusStrip");
            this.mainStatusStrip.Name = "mainStatusStrip";
            // 
            // mainToolStripStatusLabel
            // 
            this.mainToolStripStatusLabel.Name = "mainToolStripStatusLabel";
            resources.ApplyResources(this.mainToolStripStatusLabel, "mainToolStripStatusLabel");
            // 
            // panel1
            // 
            this.panel1.BackColor = SystemColors.ControlDark;
            this.panel1.Controls.Add(this.transferLabel);
            this.panel1.Controls.Add(this.stateLabel);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // transferLabel
            // 
            resources.ApplyResources(this.transferLabel, "transferLabel");
            this.transferLabel.Name = "transferLabel";
            // 
            // stateLabel
            // 
            resources.ApplyResources(this.stateLabel, "stateLabel");
            this.stateLabel.Name = "stateLabel";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.FixedPanel = FixedPanel.Panel2;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.mainListView);
            this.splitContainer1.Panel2.Controls.Add(this.detailsTextBox);
            // 
            // mainListView
            // 
            this.mainListView.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            resources.ApplyResources(this.mainListView, "mainListView");
            this.mainListView.FullRowSelect = true;
            this.mainListView.GridLines = true;
            this.mainListView.MultiSelect = false;
            this.mainListView.Name = "mainListView";
            this.mainListView.SmallImageList = this.eventImageList;
            this.mainListView.UseCompatibleStateImageBehavior = false;
            this.mainListView.View = View.Details;
            this.mainListView.SelectedIndexChanged += new EventHandler(this.mainListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // eventImageList
            // 
            this.eventImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("eventImageList.ImageStream")));
            this.eventImageList.TransparentColor = Color.Transparent;
            this.eventImageList.Images.SetKeyName(0, "RightArrow16-1.png");
            this.eventImageList.Images.SetKeyName(1, "LeftArrow16-1.png");
            this.eventImageList.Images.SetKeyName(2, "RightArrow16-2.png");
            this.eventImageList.Images.SetKeyName(3, "LeftArrow16-2.png");
            this.eventImageList.Images.SetKeyName(4, "RightArrow16-3.png");
            this.eventImageList.Images.SetKeyName(5, "LeftArrow16-3.png");
            this.eventImageList.Images.SetKeyName(6, "RightArrow16-4.png");
            this.eventImageList.Images.SetKeyName(7, "LeftArrow16-4.png");
            this.eventImageList.Images.SetKeyName(8, "GrayCircle.bmp");
            this.eventImageList.Images.SetKeyName(9, "GreenCircle.bmp");
            this.eventImageList.Images.SetKeyName(10, "RedCircle.bmp");
            this.eventImageList.Images.SetKeyName(11, "YellowCircle.bmp");
            // 
            // detailsTextBox
            // 
            resources.ApplyResources(this.detailsTextBox, "detailsTextBox");
            this.detailsTextBox.Name = "detailsTextBox";
            this.detailsTextBox.ReadOnly = true;
            this.detailsTextBox.KeyDown += new KeyEventHandler(this.detailsTextBox_KeyDown);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "capture.cap";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.FileName = "capture.cap";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // SwitchBoxInterceptorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "SwitchBoxInterceptorForm";
            this.Load += new EventHandler(this.SwitchBoxInterceptorForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.SwitchBoxInterceptorForm_FormClosing);
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Runs on the switchbox's thread. Control.Invoke is synchronous, so this call returns only
        /// after the UI thread has added the row.
        /// </summary>
        public void AmtSwitchboxEventSink(int type, string header, string msg, int icon, byte[] buf)
        {
            AmtSwitchboxEventHandler AmtSwitchboxEventSinkDelegate = new AmtSwitchboxEventHandler(AmtSwitchboxEventSinkEx);
            this.Invoke(AmtSwitchboxEventSinkDelegate, new object[] { type, header, msg, icon, buf });
        }

        public void AmtSwitchboxEventSinkEx(int type, string header, string msg, int icon, byte[] buf)
        {
            // Close the window if we are sent close.
            if (type == -1) { this.Close(); return; }

            // Type -1 has already returned. Types 1, 2, 4 and 8 get names, and every other type, 3
            // included, shows its number as text.
            string category = type.ToString();
            switch (type)
            {
                case 1: category = "Event"; break;
                case 2: category = "Connection"; break;
                case 4: category = "HTTP"; break;
                case 8:
                    {
                        if (buf != null)
                        {
                            // The first payload byte picks the redirect kind. For example, 40
                            // falls in 32 to 58 and gives "Redirect SOL", while 60 or 110 gives
                            // "Redirect UNKNOWN".
                            if (buf[0] < 32) category = "Redirect Setup";
                            else if ((buf[0] >= 32) && (buf[0] <= 58)) category = "Redirect SOL";
                            else if ((buf[0] >= 64) && (buf[0] <= 106)) category = "Redirect IDER";
                            else category = "Redirect UNKNOWN";
                        }
                        else
                        {
                            category = "Redirect";
                        }
                        break;
                    }
                case 3: break;
            }

            ListViewItem li;
            li = new ListViewItem(new string[] { DateTime.Now.ToLongTimeString(), category, header }, icon);
            // Byte payloads take priority over the message text, and the selection handler chooses
            // how to display the row by the Tag's type.
            if (buf != null) { li.Tag = buf; } else { li.Tag = msg; }

            // Save writes the rows in display order and open appends them in file order, so a
            // reloaded capture keeps its newest-first order.
            mainListView.Items.Insert(0, li); // Add to the front of the list instead of the end
        }

        /// <summary>
        /// Registry values are stored as bool.ToString text. A missing key counts as "True", and
        /// any other text leaves the item unchecked.
        /// </summary>
        private void SwitchBoxInterceptorForm_Load(object sender, EventArgs e)
        {
            // Set the window Icon, if this window is a child of another window.
            if (Owner != null) Icon = Owner.Icon;

            // Restore view settings from registry
            showEventsToolStripMenuItem.Checked = (((string)Application.UserAppDataRegistry.GetValue("Interceptor-ShowEvents", true.ToString())).CompareTo(true.ToString())) == 0;
            showConnectionsToolStripMenuItem.Checked = (((string)Application.UserAppDataRegistry.GetValue("Interceptor-ShowConnections", true.ToString())).CompareTo(true.ToString())) == 0;
            showSOAPTrafficToolStripMenuItem.Checked = (((string)Application.UserAppDataRegistry.GetValue("Interceptor-ShowSoapTraffic", true.ToString())).CompareTo(true.ToString())) == 0;
            showRedirectionTrafficToolStripMenuItem.Checked = (((string)Application.UserAppDataRegistry.GetValue("Interceptor-ShowRedirection", true.ToString())).CompareTo(true.ToString())) == 0;
            showOtherHTTPTrafficToolStripMenuItem.Checked = (((string)Application.UserAppDataRegistry.GetValue("Interceptor-ShowOtherHttp", true.ToString())).CompareTo(true.ToString())) == 0;

            // Must run before the label text is replaced, or the format placeholders would be
            // lost.
            TransferLabelText = transferLabel.Text;

            if (SwitchBox != null)
            {
                Text = Utils.FilterStrEx(Text) + " - " + SwitchBox.HostName;
                mainToolStripStatusLabel.Text = Utils.FilterStrEx(mainToolStripStatusLabel.Text);
                mainToolStripStatusLabel.Text = "0.00";
                transferLabel.Text = string.Format(TransferLabelText, d_sent, d_received);
                // Sends the restored view settings, so the switchbox only reports what the menu
                // shows.
                SwitchBox.UpdateEventFilter(showEventsToolStripMenuItem.Checked, showConnectionsToolStripMenuItem.Checked, showSOAPTrafficToolStripMenuItem.Checked, showRedirectionTrafficToolStripMenuItem.Checked, showOtherHTTPTrafficToolStripMenuItem.Checked);
            }
            else
            {
                Text = Utils.FilterStrEx(Text);
            }
        }

        /// <summary>
        /// Writes "True" or "False" for each show item under the same keys that Load reads.
        /// </summary>
        private void SaveState()
        {
            // Save view settings to registry
            Application.UserAppDataRegistry.SetValue("Interceptor-ShowEvents", showEventsToolStripMenuItem.Checked.ToString());
            Application.UserAppDataRegistry.SetValue("Interceptor-ShowConnections", showConnectionsToolStripMenuItem.Checked.ToString());
            Application.UserAppDataRegistry.SetValue("Interceptor-ShowSoapTraffic", showSOAPTrafficToolStripMenuItem.Checked.ToString());
            Application.UserAppDataRegistry.SetValue("Interceptor-ShowRedirection", showRedirectionTrafficToolStripMenuItem.Checked.ToString());
            Application.UserAppDataRegistry.SetValue("Interceptor-ShowOtherHttp", showOtherHTTPTrafficToolStripMenuItem.Checked.ToString());
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

		/// <summary>
		/// Can be called from any thread: Invoke runs SetStateEx on the UI thread and waits until
		/// it has finished.
		/// </summary>
		public void SetState(string state)
		{
            SetStateHandler d = new SetStateHandler(SetStateEx);
            this.Invoke(d, new object[] { state });
		}

		public void SetStateEx(string state)
		{
            stateLabel.Text = state;
		}

        /// <summary>
        /// Appended text stays only until the selection changes, because the selection handler
        /// replaces the whole details text.
        /// </summary>
        public void DebugState(string state)
        {
            SetStateHandler d = new SetStateHandler(DebugStateEx);
            this.Invoke(d, new object[] { state });
        }

        public void DebugStateEx(string state)
        {
            detailsTextBox.AppendText(state);
        }

        /// <summary>
        /// With no selection the details box is cleared. A string Tag is shown as it is, and a byte
        /// Tag is shown as the long redirect analysis, a blank line, then a hex dump. A Tag of any
        /// other type leaves the box unchanged.
        /// </summary>
        private void mainListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mainListView.SelectedItems.Count == 0)
            {
                detailsTextBox.Clear();
            }
            else
            {
                if (mainListView.SelectedItems[0].Tag.GetType() == typeof(string))
                {
                    detailsTextBox.Text = (string)mainListView.SelectedItems[0].Tag;
                }
                else if (mainListView.SelectedItems[0].Tag.GetType() == typeof(byte[]))
                {
                    detailsTextBox.Text = AmtSwitchBoxInterceptor.RedirectAnalyserLong((byte[])mainListView.SelectedItems[0].Tag) + "\r\n\r\n" + Utils.BytesToHex((byte[])mainListView.SelectedItems[0].Tag);
                }
            }
        }

        private void clearAllEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainListView.Items.Clear();
            detailsTextBox.Clear();
            d_received = 0;
            d_sent = 0;
            transferLabel.Text = string.Format(TransferLabelText, d_received, d_sent);
        }

        private void detailsPanelToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            splitContainer1.Panel2Collapsed = !detailsPanelToolStripMenuItem.Checked;
        }

        private void statusBarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mainStatusStrip.Visible = statusBarToolStripMenuItem.Checked;
        }

        /// <summary>
        /// All five show items share this handler. It saves every setting first, so the registry is
        /// updated even when there is no switchbox to send the filter to.
        /// </summary>
        private void showEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveState();
            if (SwitchBox == null) return;
            SwitchBox.UpdateEventFilter(showEventsToolStripMenuItem.Checked, showConnectionsToolStripMenuItem.Checked, showSOAPTrafficToolStripMenuItem.Checked, showRedirectionTrafficToolStripMenuItem.Checked, showOtherHTTPTrafficToolStripMenuItem.Checked);
        }

        /// <summary>
        /// Removing works with a new delegate because delegates compare equal when they have the
        /// same target and method. After that the filter is set back to events only.
        /// </summary>
        private void SwitchBoxInterceptorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (SwitchBox != null)
            {
                SwitchBox.OnEvent -= new AmtSwitchBox.AmtSwitchboxEventHandler(AmtSwitchboxEventSink);
                SwitchBox.UpdateEventFilter(true, false, false, false, false);
            }
        }

        /// <summary>
        /// A failure while opening or deserializing shows an error box and leaves the current rows
        /// in place, because the list is cleared only after deserializing succeeds.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) != DialogResult.OK) return;

            FileStream f;
            try { f = new FileStream(openFileDialog.FileName, FileMode.Open); }
            catch (Exception ex) { Utils.FileErrorMessageBox(this, ex); return; }

            // Deserialize the data and put it in the listview
            byte[] data = new byte[f.Length];
            // Reads the whole file into memory first, so the file is closed before deserializing
            // begins.
            f.Read(data, 0, (int)f.Length);
            f.Close();
            ArrayList l;
            try { using (MemoryStream ms = new MemoryStream(data)) l = (ArrayList)new BinaryFormatter { Binder = new CaptureBinder() }.Deserialize(ms); }
            catch (Exception ex) { Utils.FileErrorMessageBox(this, ex); return; }
            mainListView.Items.Clear();
            // Each element is cast to CaptureData, which the binder limits to, next to the outer
            // ArrayList.
            foreach (CaptureData d in l)
            {
                ListViewItem r = new ListViewItem(new String[] { d.s1, d.s2, d.s3 }, d.icon);
                r.Tag = d.o1;
                // For byte payloads the third column is rebuilt by RedirectAnalyserShort and the
                // saved header text is not used. Rows with text payloads keep their saved header.
                if (r.Tag.GetType() == typeof(byte[])) { r.SubItems[2].Text = AmtSwitchBoxInterceptor.RedirectAnalyserShort((byte[])r.Tag); }
                mainListView.Items.Add(r);
            }
        }

        /// <summary>
        /// Packs every row in display order into CaptureData, keeping the Tag object as it is,
        /// either message text or payload bytes.
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return;

            // Pack the data in a serializable class list.
            ArrayList l = new ArrayList();
            foreach (ListViewItem r in mainListView.Items) l.Add(new CaptureData(r.Text, r.SubItems[1].Text, r.SubItems[2].Text, r.ImageIndex, r.Tag));
            byte[] data = Utils.SerializeBinary(l);

            FileStream f;
            // FileMode.Create replaces any existing file with this name.
            try { f = new FileStream(saveFileDialog.FileName, FileMode.Create); }
            catch (Exception ex) { Utils.FileErrorMessageBox(this, ex); return; }

            f.Write(data, 0, data.Length);
            f.Close();
        }

        /// <summary>
        /// Ctrl+A selects all of the read-only text, and setting Handled keeps the key from being
        /// processed further.
        /// </summary>
        private void detailsTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                e.Handled = true;
                detailsTextBox.SelectAll();
            }
        }
    }
}
