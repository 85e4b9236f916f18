/*
 * Shows a dialog that lists an AmtSwitchBox's remote management sessions in a details ListView as
 * a three-level tree: each session, its mappings, and each mapping's channels with byte counts.
 * Load fills the list once, then a 1000 ms timer, running while the refresh checkbox is checked,
 * calls UpdateTunnels on every tick. Each call asks the switchbox for its sessions and rebuilds
 * every row. If the switchbox is no longer Connected, the call closes the dialog instead.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilitySwitchboxControllerTool.Properties;

namespace ManageabilitySwitchboxControllerTool
{
    public class RemoteTunnelsForm : Form
    {
        private Button closeButton;
        private ListView tunnelsListView;
        private ColumnHeader columnHeader1;
        private CheckBox refreshCheckBox;
        private PictureBox pictureBox1;
        private Label label1;
        private Timer refreshTimer;
        private ColumnHeader columnHeader2;
        private ImageList eventImageList;
        private IContainer components = null;

        /// <summary>
        /// Set once by the constructor and read on every refresh, so all updates reflect this one
        /// device.
        /// </summary>
        private AmtSwitchBox switchbox = null;

        /// <summary>
        /// switchbox must not be null, because UpdateTunnels reads it without a check.
        /// </summary>
        public RemoteTunnelsForm(AmtSwitchBox switchbox)
        {
            this.switchbox = switchbox;
            InitializeComponent();
        }

        /// <summary>
        /// The components container owns eventImageList and refreshTimer, so disposing it also
        /// stops the timer and releases the images.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The key order set on eventImageList below fixes the icon indexes that UpdateTunnels uses
        /// (0, 2, 4, 8, 9, 12), so reordering the images changes which icon each row shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RemoteTunnelsForm));
            this.closeButton = new Button();
            this.tunnelsListView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.eventImageList = new ImageList(this.components);
            this.refreshCheckBox = new CheckBox();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.refreshTimer = new Timer(this.components);
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // tunnelsListView
            // 
            resources.ApplyResources(this.tunnelsListView, "tunnelsListView");
            this.tunnelsListView.Columns.AddRange(new ColumnHeader[] {
                this.columnHeader1,
                this.columnHeader2});
            this.tunnelsListView.FullRowSelect = true;
            this.tunnelsListView.MultiSelect = false;
            this.tunnelsListView.Name = "tunnelsListView";
            this.tunnelsListView.SmallImageList = this.eventImageList;
            this.tunnelsListView.UseCompatibleStateImageBehavior = false;
            this.tunnelsListView.View = View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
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
            this.eventImageList.Images.SetKeyName(12, "Desktop16-1.bmp");
            // 
            // refreshCheckBox
            // 
            resources.ApplyResources(this.refreshCheckBox, "refreshCheckBox");
            this.refreshCheckBox.Checked = true;
            this.refreshCheckBox.CheckState = CheckState.Checked;
            this.refreshCheckBox.Name = "refreshCheckBox";
            this.refreshCheckBox.UseVisualStyleBackColor = true;
            this.refreshCheckBox.CheckedChanged += new EventHandler(this.refreshCheckBox_CheckedChanged);
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Resources.ComputersArrow;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // refreshTimer
            // 
            this.refreshTimer.Interval = 1000;
            this.refreshTimer.Tick += new EventHandler(this.refreshTimer_Tick);
            // 
            // RemoteTunnelsForm
            // 
            this.AcceptButton = this.closeButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.refreshCheckBox);
            this.Controls.Add(this.tunnelsListView);
            this.Controls.Add(this.closeButton);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "RemoteTunnelsForm";
            this.Load += new EventHandler(this.RemoteTunnelsForm_Load);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void RemoteTunnelsForm_Load(object sender, EventArgs e)
        {
            // Without an owner, the form keeps the icon applied from its resources.
            if (this.Owner != null)
                this.Icon = this.Owner.Icon;
            // Fill the list once before starting the timer, because its first tick comes only
            // after 1000 ms.
            UpdateTunnels();
            // The checkbox starts checked, so automatic refresh is on by default.
            refreshTimer.Enabled = refreshCheckBox.Checked;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void refreshCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Rechecking does not refresh at once; the next update comes with the first tick, 1000
            // ms later.
            refreshTimer.Enabled = refreshCheckBox.Checked;
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            UpdateTunnels();
        }

        private void UpdateTunnels()
        {
            // This runs from Load and on every tick, so the dialog closes as soon as the device
            // leaves the connected state. The return stops the list being refilled after Close.
            if (switchbox.state != AmtSwitchBox.AmtSwitchBoxObjState.Connected)
            {
                this.Close();
                return;
            }

            // This call is made before BeginUpdate, so if it throws, no BeginUpdate is left
            // without its EndUpdate.
            AmtSwitchBox.RemoteManagementSession[] tunnels = switchbox.GetRemoteManagementSessions();

            // The list is cleared and rebuilt on every call, so any selection is lost at each
            // refresh. Each BeginUpdate must be matched by the EndUpdate below.
            tunnelsListView.BeginUpdate();
            tunnelsListView.Items.Clear();
            // A null array and an empty array both produce one placeholder row with the gray
            // circle icon (8).
            if (tunnels == null || tunnels.Length == 0)
            {
                ListViewItem item_none = new ListViewItem(new string[] { Resources.NoRemoteChannels }, 8);
                tunnelsListView.Items.Add(item_none);
            }
            else
            {
                foreach (AmtSwitchBox.RemoteManagementSession tunnel in tunnels)
                {
                    string host = tunnel.host;
                    // Drop a trailing ":0" from the host, so "host:0" is shown as "host". Any
                    // other suffix stays.
                    if (host.EndsWith(":0"))
                        host = host.Substring(0, host.Length - 2);
                    // Session rows use the green circle (9) and show sent bytes first, then
                    // received.
                    ListViewItem item_session = new ListViewItem(new string[] { host, string.Format(Resources.SlashSeperator, tunnel.bytesent, tunnel.byterecv) }, 9);
                    tunnelsListView.Items.Add(item_session);

                    foreach (AmtSwitchBox.RemoteManagementMapping mapping in tunnel.mappings)
                    {
                        // Mapping rows use icon 12 (Desktop16-1) and leave the second column
                        // empty, because only sessions and channels carry byte counts.
                        ListViewItem item_mapping = new ListViewItem(new string[] { mapping.host, "" }, 12);
                        // Indent levels show the hierarchy: sessions at 0, mappings at 1, channels
                        // at 2.
                        item_mapping.IndentCount = 1;
                        tunnelsListView.Items.Add(item_mapping);

                        foreach (AmtSwitchBox.RemoteManagementChannel channel in mapping.channels)
                        {
                            // Ports other than 16992 to 16995 keep icon 4 (RightArrow16-3) and an
                            // empty label, so only the bare port number shows.
                            int icon_index = 4;
                            string protocol = "";
                            // Each known port gets a prefix and an icon: for example, 16993
                            // becomes "HTTPS/16993" with icon 0, 16995 becomes "TLS-REDIR/16995"
                            // with icon 2, and 1234 stays "1234" with icon 4.
                            if (channel.port == 16992)
                            {
                                icon_index = 0;
                                protocol = "HTTP/";
                            }
                            else if (channel.port == 16993)
                            {
                                icon_index = 0;
                                protocol = "HTTPS/";
                            }
                            else if (channel.port == 16994)
                            {
                                icon_index = 2;
                                protocol = "REDIR/";
                            }
                            else if (channel.port == 16995)
                            {
                                icon_index = 2;
                                protocol = "TLS-REDIR/";
                            }

                            // The second column uses the same SlashSeperator format as session
                            // rows, with sent bytes before received bytes.
                            ListViewItem item_connection = new ListViewItem(new string[] { protocol + channel.port, string.Format(Resources.SlashSeperator, channel.sentbytes, channel.recvbytes) }, icon_index);
                            // IndentCount indents the first column, which is how the level shows;
                            // the second column stays aligned.
                            item_connection.IndentCount = 2;
                            tunnelsListView.Items.Add(item_connection);
                        }
                    }
                }
            }
            // The list repaints once here, after every row has been added, rather than once for
            // each Add.
            tunnelsListView.EndUpdate();
        }
    }
}
