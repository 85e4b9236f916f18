using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;

namespace ManageabilityNetStatusTool
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            try
            {
                // Reading any setting forces the settings to load here, so a load failure is
                // caught in the constructor.
                Properties.Settings.Default.AutoStart.ToString();
            }
            catch (Exception exc)
            {
                File.Delete(Application.ExecutablePath + ".config");
            }

            // The help button is hidden under Mono, detected by the presence of the Mono.Runtime
            // type.
            if (IsMono()) helpButton.Visible = false;
            notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            components = new System.ComponentModel.Container();
    		notifyIcon.Text = Properties.Resources.NetworkActive;
        }

        public static bool IsMono()
        {
            return Type.GetType("Mono.Runtime") != null;
        }

        /// <summary>
        /// Starts above 3 so the warning in mainTimer_Tick cannot fire before a start resets the
        /// count to 0.
        /// </summary>
        int failedPingsInRow = 100;
        bool closeForm = false;
        private System.Drawing.Icon icon1;
        private System.Drawing.Icon icon2;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip trayContextMenuStrip;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private TextBox hostNameTextBox;
        private Button okButton;
        private ProgressBar sendProgressBar;
        private Label label2;
        private Label label3;
        private ProgressBar receiveProgressBar;
        private Button activeButton;
        private EndPoint hostEndPoint = null;
        private Button exitButton;
        private CheckBox autoStartCheckBox;
        private RadioButton pingTargetRadioButton;
        private RadioButton pingGatewayRadioButton;
        private TextBox gatewayAddrTextBox;
        private PictureBox pictureBox2;
        private System.Windows.Forms.Timer mainTimer;
        private Button helpButton;
        private System.ComponentModel.IContainer components = null;

        private void mainTimer_Tick(object sender, EventArgs e)
        {
            components = new System.ComponentModel.Container();
            // The timer stays off while the ping runs, which may poll for up to 250 ms, so ticks
            // never overlap; returning early above leaves it off.
            mainTimer.Enabled = false;
            if (hostEndPoint == null) return;

            // Each tick adds 10 to the send bar; with a Maximum of 100 both bars reset every 10
            // ticks, 5 seconds at the 500 ms interval.
            if (sendProgressBar.Value >= sendProgressBar.Maximum)
            {
                sendProgressBar.Value = 0;
                receiveProgressBar.Value = 0;
            }

            sendProgressBar.Value += 10;
            if (PingTarget(hostEndPoint) > 0)
            {
                // icon2 is only set by the warning below, so the restored balloon appears only
                // after a warning, not on every good ping.
                if (notifyIcon.Icon == icon2)
                {
                    notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                    notifyIcon.BalloonTipText = Properties.Resources.NetworkConnectivityRestored;
                    notifyIcon.Text = Properties.Resources.NetworkActive;
                    notifyIcon.Icon = icon1;
                    notifyIcon.ShowBalloonTip(2);
                }

                failedPingsInRow = 0;
                // Only successful pings advance this bar, so its length against the send bar shows
                // the success share of the current cycle.
                receiveProgressBar.Value += 10;
            }
            else
            {
                failedPingsInRow++;
            }

            // Equality, not >=, so the warning balloon shows once per outage; later failures keep
            // counting past 3 without repeating it.
            if (failedPingsInRow == 3)
            {
                notifyIcon.BalloonTipIcon = ToolTipIcon.Warning;
                notifyIcon.BalloonTipText = Properties.Resources.NetworkConnectivityHalted;
                notifyIcon.Text = Properties.Resources.NetworkDisabled;
                notifyIcon.Icon = icon2;
                notifyIcon.ShowBalloonTip(2);
            }

            mainTimer.Enabled = true;
        }

        /// <summary>
        /// Sends one raw ICMP packet and waits for a reply. Returns -1 when sending fails or
        /// throws, otherwise the bytes received, or 0 if nothing arrived within about 250 ms.
        /// </summary>
        public int PingTarget(EndPoint target)
        {
            byte[] packet = new byte[] {
                8, 0, 0x98, 0xcd, 45, 0, 0, 0, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23,
                0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23, 0x23,
                0x23, 0x23 };
            Socket testSocket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.Icmp);

            EndPoint remoteEP = new IPEndPoint(System.Net.Dns.GetHostEntry(Dns.GetHostName()).AddressList[0], 0);

            try
            {
                if (testSocket.SendTo(packet, packet.Length, SocketFlags.None, target) == -1)
                {
                    testSocket.Close();
                    return -1;
                }
            }
            catch (Exception)
            {
                testSocket.Close();
                return -1;
            }

            byte[] recBuffer = new byte[256];
            bool done = false;
            int receivedBytes = 0;
            int tickCount = Environment.TickCount;
            while (!done)
            {
                // In non-blocking mode ReceiveFrom throws when no data is waiting; the catch turns
                // that into 0 so the loop keeps polling.
                testSocket.Blocking = false;
                try
                {
                    receivedBytes = testSocket.ReceiveFrom(recBuffer, 256, SocketFlags.None, ref remoteEP);
                }
                catch (Exception)
                {
                    receivedBytes = 0;
                }

                // Stops on a reply of more than 0 bytes, on -1, or once 250 ms have passed since
                // the send.
                if (!((receivedBytes != -1) && (receivedBytes <= 0)) || ((Environment.TickCount - tickCount) > 250))
                    done = true;
            }

            testSocket.Close();
            return receivedBytes;
        }

        private void activeButton_Click(object sender, EventArgs e)
        {
            components = new System.ComponentModel.Container();
            // autoStartCheckBox.Enabled doubles as the idle flag: it is enabled while stopped and
            // disabled while pinging, so this one handler both starts and stops.
            if (autoStartCheckBox.Enabled)
            {
                hostEndPoint = null;
                if (pingTargetRadioButton.Checked)
                {
                    IPAddress target = null;
                    try
                    {
                        // A literal address skips the DNS lookup; anything that fails to parse is
                        // treated as a host name.
                        target = IPAddress.Parse(hostNameTextBox.Text);
                    }
                    catch (System.Exception exc)
                    {
                    }

                    if (target != null)
                    {
                        IPEndPoint ipeTarget = new IPEndPoint(target, 0);
                        hostEndPoint = ipeTarget;
                    }
                    else
                    {
                        IPHostEntry entry = null;
                        try
                        {
                            entry = System.Net.Dns.GetHostEntry(hostNameTextBox.Text);
                        }
                        catch (System.Exception exc)
                        {
                            System.Windows.Forms.MessageBox.Show(this, Properties.Resources.HostNotFound, Properties.Resources.LoopupError, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            return;
                        }

                        // Only the first address the lookup returns is pinged.
                        IPEndPoint ipeTarget = new IPEndPoint(entry.AddressList[0], 0);
                        hostEndPoint = ipeTarget;
                    }
                }
                else
                {
                    IPAddress adr = GetGatewayAddress();
                    if (adr != null)
                    {
                        gatewayAddrTextBox.Text = adr.ToString();
                        hostEndPoint = new IPEndPoint(adr, 0);
                    }
                    else
                    {
                        // Without a gateway the controls go back to the idle state, as in the stop
                        // branch below.
                        mainTimer.Enabled = false;
                        hostNameTextBox.Enabled = true;
                        activeButton.Text = Properties.Resources.PingStart;
                        autoStartCheckBox.Enabled = true;
                        pingGatewayRadioButton.Enabled = true;
                        pingTargetRadioButton.Enabled = true;
                        return;
                    }
                }

                // Resetting to 0 arms the three-failure warning for the new session.
                failedPingsInRow = 0;
                sendProgressBar.Value = 0;
                receiveProgressBar.Value = 0;
                hostNameTextBox.Enabled = false;
                activeButton.Text = Properties.Resources.PingStop;
                mainTimer.Enabled = true;
                autoStartCheckBox.Enabled = false;
                pingGatewayRadioButton.Enabled = false;
                pingTargetRadioButton.Enabled = false;
            }
            else
            {
                mainTimer.Enabled = false;
                hostNameTextBox.Enabled = true;
                activeButton.Text = Properties.Resources.PingStart;
                autoStartCheckBox.Enabled = true;
                pingGatewayRadioButton.Enabled = true;
                pingTargetRadioButton.Enabled = true;
            }
        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.Opacity = 100;
            this.Show();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Opacity = 100;
            this.Show();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            closeForm = true;
            Application.Exit();
        }
        
        private void exitButton_Click(object sender, EventArgs e)
        {
            closeForm = true;
            Application.Exit();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Settings are saved on every close attempt, including ones that only hide the window.
            Properties.Settings.Default.Save();
            // Closing a visible window without closeForm only hides it to the tray; exitButton and
            // the tray Exit item set closeForm to really quit.
            if ((this.Visible) && (!closeForm))
            {
                e.Cancel = true;
                this.Hide();
            }
            else
            {
                // The tray icon is hidden and disposed on a real exit so it does not linger in the
                // notification area.
                notifyIcon.Visible = false;
                notifyIcon.Icon = null;
                notifyIcon.Dispose();
                notifyIcon = null;
            }
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // mainTimer_Tick compares the tray icon by reference against these two, so they must
            // stay these exact instances.
            icon1 = this.Icon;
            icon2 = notifyIcon.Icon;
            hostNameTextBox.Text = Properties.Settings.Default.PingTarget;
            autoStartCheckBox.Checked = Properties.Settings.Default.AutoStart;
            pingGatewayRadioButton.Checked = Properties.Settings.Default.PingGateway;
            pingTargetRadioButton.Checked = !pingGatewayRadioButton.Checked;
            gatewayAddrTextBox.Enabled = pingGatewayRadioButton.Checked;
            hostNameTextBox.Enabled = !pingGatewayRadioButton.Checked;
            // Runs before the gateway field below is filled; the gateway branch of
            // activeButton_Click looks the address up itself.
            if (autoStartCheckBox.Checked) activeButton_Click(this, null);

            IPAddress adr = GetGatewayAddress();
            if (adr != null)
            {
                gatewayAddrTextBox.Text = adr.ToString();
            }
            else
            {
                components = new System.ComponentModel.Container();
                gatewayAddrTextBox.Text = Properties.Resources.DefaultGateway;
            }
        }

        private void autoStartCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.AutoStart = autoStartCheckBox.Checked;
        }

        private void hostNameTextBox_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.PingTarget = hostNameTextBox.Text;
        }

        /// <summary>
        /// Only the first network interface and its first gateway are considered; returns null when
        /// either list is empty.
        /// </summary>
        private IPAddress GetGatewayAddress()
        {
            NetworkInterface[] nicList = NetworkInterface.GetAllNetworkInterfaces();
            if (nicList.Length == 0) return null;
            
            IPInterfaceProperties props = nicList[0].GetIPProperties();
            GatewayIPAddressInformationCollection gateways = props.GatewayAddresses;
            if (gateways.Count == 0) return null;
            return gateways[0].Address;
        }

        static System.IO.FileInfo HelpFile = null;

        private void pingTargetRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Each handler sets the other button; Checked raises CheckedChanged only when its
            // value changes, so the exchange stops after one round.
            pingGatewayRadioButton.Checked = !pingTargetRadioButton.Checked;
            hostNameTextBox.Enabled = !pingGatewayRadioButton.Checked;
            gatewayAddrTextBox.Enabled = pingGatewayRadioButton.Checked;
            Properties.Settings.Default.PingGateway = pingGatewayRadioButton.Checked;
        }

        private void pingGatewayRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            pingTargetRadioButton.Checked = !pingGatewayRadioButton.Checked;
            hostNameTextBox.Enabled = !pingGatewayRadioButton.Checked;
            gatewayAddrTextBox.Enabled = pingGatewayRadioButton.Checked;
            Properties.Settings.Default.PingGateway = pingGatewayRadioButton.Checked;
        }

        private static void ShowHelp(Control parent, string topic)
        {
            // The lookup is cached once found. Paths are relative to the current directory and a
            // later match overrides an earlier one, so the last existing path wins; if none exists
            // the search repeats on the next request.
            if (HelpFile == null)
            {
                if (File.Exists("IntelDtkHelp.chm")) HelpFile = new FileInfo("IntelDtkHelp.chm");
                if (File.Exists("../IntelDtkHelp.chm")) HelpFile = new FileInfo("../IntelDtkHelp.chm");
                if (File.Exists("../../../IntelDtkHelp/IntelDtkHelp.chm")) HelpFile = new FileInfo("../../../IntelDtkHelp/IntelDtkHelp.chm");
                if (File.Exists("../../../../IntelDtkHelp/IntelDtkHelp.chm")) HelpFile = new FileInfo("../../../../IntelDtkHelp/IntelDtkHelp.chm");
            }

            if (HelpFile != null) Help.ShowHelp(parent, HelpFile.FullName, HelpNavigator.KeywordIndex, topic);
        }

        private void MainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelp(this, "Open Net Reflector");
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            MainForm_HelpRequested(this, null);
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hostNameTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.sendProgressBar = new System.Windows.Forms.ProgressBar();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.receiveProgressBar = new System.Windows.Forms.ProgressBar();
            this.activeButton = new System.Windows.Forms.Button();
            this.mainTimer = new System.Windows.Forms.Timer(this.components);
            this.exitButton = new System.Windows.Forms.Button();
            this.autoStartCheckBox = new System.Windows.Forms.CheckBox();
            this.pingTargetRadioButton = new System.Windows.Forms.RadioButton();
            this.pingGatewayRadioButton = new System.Windows.Forms.RadioButton();
            this.gatewayAddrTextBox = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.helpButton = new System.Windows.Forms.Button();
            this.trayContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Warning;
            resources.ApplyResources(this.notifyIcon, "notifyIcon");
            this.notifyIcon.ContextMenuStrip = this.trayContextMenuStrip;
            // 
            // trayContextMenuStrip
            // 
            this.trayContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.trayContextMenuStrip.Name = "trayContextMenuStrip";
            resources.ApplyResources(this.trayContextMenuStrip, "trayContextMenuStrip");
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // hostNameTextBox
            // 
            resources.ApplyResources(this.hostNameTextBox, "hostNameTextBox");
            this.hostNameTextBox.Name = "hostNameTextBox";
            this.hostNameTextBox.TextChanged += new System.EventHandler(this.hostNameTextBox_TextChanged);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // sendProgressBar
            // 
            resources.ApplyResources(this.sendProgressBar, "sendProgressBar");
            this.sendProgressBar.Name = "sendProgressBar";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // receiveProgressBar
            // 
            resources.ApplyResources(this.receiveProgressBar, "receiveProgressBar");
            this.receiveProgressBar.Name = "receiveProgressBar";
            // 
            // activeButton
            // 
            resources.ApplyResources(this.activeButton, "activeButton");
            this.activeButton.Name = "activeButton";
            this.activeButton.UseVisualStyleBackColor = true;
            this.activeButton.Click += new System.EventHandler(this.activeButton_Click);
            // 
            // mainTimer
            // 
            this.mainTimer.Interval = 500;
            this.mainTimer.Tick += new System.EventHandler(this.mainTimer_Tick);
            // 
            // exitButton
            // 
            resources.ApplyResources(this.exitButton, "exitButton");
            this.exitButton.Name = "exitButton";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
            // 
            // autoStartCheckBox
            // 
            resources.ApplyResources(this.autoStartCheckBox, "autoStartCheckBox");
            this.autoStartCheckBox.Name = "autoStartCheckBox";
            this.autoStartCheckBox.UseVisualStyleBackColor = true;
            this.autoStartCheckBox.CheckedChanged += new System.EventHandler(this.autoStartCheckBox_CheckedChanged);
            // 
            // pingTargetRadioButton
            // 
            resources.ApplyResources(this.pingTargetRadioButton, "pingTargetRadioButton");
            this.pingTargetRadioButton.Checked = true;
            this.pingTargetRadioButton.Name = "pingTargetRadioButton";
            this.pingTargetRadioButton.TabStop = true;
            this.pingTargetRadioButton.UseVisualStyleBackColor = true;
            this.pingTargetRadioButton.CheckedChanged += new System.EventHandler(this.pingTargetRadioButton_CheckedChanged);
            // 
            // pingGatewayRadioButton
            // 
            resources.ApplyResources(this.pingGatewayRadioButton, "pingGatewayRadioButton");
            this.pingGatewayRadioButton.Name = "pingGatewayRadioButton";
            this.pingGatewayRadioButton.UseVisualStyleBackColor = true;
            this.pingGatewayRadioButton.CheckedChanged += new System.EventHandler(this.pingGatewayRadioButton_CheckedChanged);
            // 
            // gatewayAddrTextBox
            // 
            resources.ApplyResources(this.gatewayAddrTextBox, "gatewayAddrTextBox");
            this.gatewayAddrTextBox.Name = "gatewayAddrTextBox";
            this.gatewayAddrTextBox.ReadOnly = true;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::ManageabilityNetStatusTool.Properties.Resources.NetworkCard1;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // helpButton
            // 
            resources.ApplyResources(this.helpButton, "helpButton");
            this.helpButton.Name = "helpButton";
            this.helpButton.UseVisualStyleBackColor = true;
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.gatewayAddrTextBox);
            this.Controls.Add(this.pingGatewayRadioButton);
            this.Controls.Add(this.pingTargetRadioButton);
            this.Controls.Add(this.autoStartCheckBox);
            this.Controls.Add(this.activeButton);
            this.Controls.Add(this.exitButton);
            this.Controls.Add(this.receiveProgressBar);
            this.Controls.Add(this.sendProgressBar);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.hostNameTextBox);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.MainForm_HelpRequested);
            this.trayContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
