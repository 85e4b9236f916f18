/*
 * Loads the form's saved state from the per-user registry, starts the provisioning (hello) server
 * and certificate stores, and saves it all back when the form closes. Discovery events and
 * computer additions can arrive off the UI thread, so their handlers re-enter through Invoke
 * before touching controls. The disposing flag set at closing stops late discovery events from
 * updating controls during shutdown. updateDiscoveryInfo checks the discovery address range and
 * turns the Start Discovery button on or off to match.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;

using ManageabilityStack;
using ManageabilityControls;

using ManageabilityDirectorTool.Properties;

using System.Resources;
using System.Collections;

namespace ManageabilityDirectorTool
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        public void MainForm_Load(object sender, System.EventArgs e)
        {
            // Logs the version string once at startup, before the labels that show it are changed.
            AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Normal, "Manageability Director Tool v" + AboutForm.VersionString);

            // The version is appended only when it is not the placeholder "0.0.0", and the filter
            // runs after the append so the added text is filtered too.
            if (AboutForm.VersionString != "0.0.0") mainToolStripStatusLabel.Text += "- v" + AboutForm.VersionString;
            mainToolStripStatusLabel.Text = Utils.FilterStrEx(mainToolStripStatusLabel.Text);
            this.Text = Utils.FilterStrEx(this.Text);

            // Check languages
            englishToolStripMenuItem.Checked = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals("en");
            // TwoLetterISOLanguageName is "zh" for every Chinese culture, so this item is checked
            // for any Chinese UI culture.
            simplifiedChineseToolStripMenuItem.Checked = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals("zh");
            japaneseToolStripMenuItem.Checked = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals("ja");
            koreanToolStripMenuItem.Checked = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName.Equals("ko");

            // The registry values fall back to the second argument when absent, so a first run
            // gets an empty password.
            adminPasswordMaskedTextBox.Text = (string)Utils.GetUserAppDataRegistry().GetValue("ZtcAdminPassword", "");
            // Keeps the label's design-time text before it is overwritten, so that text stays
            // available as the default when no profile was saved.
            RemoteConfigNoProfileLabel = ztcProfileLabel.Text;
            ztcProfileLabel.Text = (string)Utils.GetUserAppDataRegistry().GetValue("ZtcSecurityProfile", RemoteConfigNoProfileLabel);

            // Setup discovery settings
            discoveryStartAddrTextBox.Text = (string)Utils.GetUserAppDataRegistry().GetValue("DiscoveryStartAddr", "192.168.1.1");
            // These defaults are used until FormClosing writes the user's range back under the
            // same keys.
            discoveryEndAddrTextBox.Text = (string)Utils.GetUserAppDataRegistry().GetValue("DiscoveryEndAddr", "192.168.1.254");

            // Setup tooltips
            mainToolTip.Active = displayToolTipsToolStripMenuItem.Checked;

            // Validate discovery info
            updateDiscoveryInfo();

            // Display the start tab
            mainTreeView.SelectedNode = rootNode;
            // Calls the selection handler directly with null event args, so the start tab shows
            // without waiting for a user click.
            mainTreeView_ArrangeContextMenu();
            mainTreeView_AfterSelect(this, null);

            // Setup tooltips option
            mainToolTip.Active = (((string)Utils.GetUserAppDataRegistry().GetValue("ToolTips", bool.TrueString)).CompareTo(bool.TrueString) == 0);
            displayToolTipsToolStripMenuItem.Checked = mainToolTip.Active;
            // Keys are shown by default, because a missing key counts as "False".
            hideKeysCheckBox.Checked = (((string)Utils.GetUserAppDataRegistry().GetValue("HideProvisioningKeys", bool.FalseString)).CompareTo(bool.TrueString) == 0);

            // Setup provisioning server buttons
            HelloMsgList = (ArrayList)Utils.UnserializeBinary((byte[])Utils.GetUserAppDataRegistry().GetValue("HelloMessages", null));
            // The registry data may not hold AmtHello objects, so the list is checked before use.
            if (HelloMsgList != null) {
                try {
                    // The foreach casts each element to AmtHello, which throws
                    // InvalidCastException for a wrong type; the catch then drops the whole list.
                    foreach (AmtHelloServer.AmtHello amtHello in HelloMsgList) { } // This will throw an exception if AmtHello is not valid
                } catch (Exception) { HelloMsgList = null; }
            }
            // Ensures HelloMsgList is never null, because FormClosing serializes it and other code
            // may add to it.
            if (HelloMsgList == null) HelloMsgList = new ArrayList();

            // Get certificate stores
            CertificateStore = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            // Both stores stay open for the life of the form and are closed in FormClosing.
            CertificateStore.Open(OpenFlags.ReadWrite);
            CertificateRootStore = new X509Store(StoreName.Root, StoreLocation.CurrentUser);
            CertificateRootStore.Open(OpenFlags.ReadWrite);

            // Start Provisioning Server
            bool startHello = (((string)Utils.GetUserAppDataRegistry().GetValue("ProvisioningServer", bool.TrueString)).CompareTo(bool.TrueString) == 0);
            // The port must be set before HelloServerState, which reads it from this control when
            // it creates the server.
            provServerPortNumericUpDown.Value = (int)Utils.GetUserAppDataRegistry().GetValue("ProvisioningPort", 9971);
            HelloServerState(startHello);

            // AutoUpdate tool part
            if (File.Exists(Application.StartupPath + "\\AutoUpdateTool.exe")) AutoUpdate.AutoUpdateCheck(this);
            else checkForUpdatesToolStripMenuItem.Visible = false;

            // Provisioning Server Log
            byte[] log = (byte[])Utils.GetUserAppDataRegistry().GetValue("ServerLog", null);
            // The log is the ArrayList of ListViewItems that FormClosing serialized under
            // "ServerLog".
            if (log != null) {
                ArrayList logList = (ArrayList)Utils.UnserializeBinary(log);
                foreach (ListViewItem item in logList) {
                    provisioningServerListView.Items.Add(item);
                }
            }
            // Clear is enabled only when the restored log has entries.
            clearServerLogButton.Enabled = (provisioningServerListView.Items.Count > 0);

            // Load Remote Configuration Templates
            LoadTemplates();
            ServicePointManager.ServerCertificateValidationCallback += new RemoteCertificateValidationCallback(RemoteCertificateValidationCallbackSink);
            // Highlights the profile button when GetSecurityTemplates returns null for the saved
            // profile name.
            if (GetSecurityTemplates(ztcProfileLabel.Text) == null) setZtcProfileButton.BackColor = Color.LightCoral;
            
            // Test system date
            if (DateTime.Now.Year < 2007) AddProvisioningServerLog(Resources.IncorrectTime);
        }

        public void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set first so that discovery events still arriving return at once instead of touching
            // controls being torn down.
            disposing = true;
            CertificateStore.Close();
            CertificateRootStore.Close();
            // Must run before HelloServerState(false), which nulls helloServer; otherwise "False"
            // would always be saved and the server would not start on the next launch.
            Utils.GetUserAppDataRegistry().SetValue("ProvisioningServer", (helloServer != null).ToString());
            Utils.GetUserAppDataRegistry().SetValue("ProvisioningPort", (int)provServerPortNumericUpDown.Value);
            HelloServerState(false);
            SaveSettings();
            // Discovery is stopped before the address fields are saved, so events that arrive late
            // are already ignored by the disposing check.
            discovery.Stop();
            Utils.GetUserAppDataRegistry().SetValue("DiscoveryStartAddr", discoveryStartAddrTextBox.Text);
            Utils.GetUserAppDataRegistry().SetValue("DiscoveryEndAddr", discoveryEndAddrTextBox.Text);

            // Cancel all pending AMT detection requests
            ArrayList amtSystems = Utils.GetNodeTagsofTypeRec(rootNode, typeof(AmtSystem));
            foreach (AmtSystem amtSystem in amtSystems)
            {
                // Handlers are removed before Disconnect so that state changes raised during
                // disconnect don't reach this form.
                amtSystem.OnStateChanged -= new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
                amtSystem.OnFetchCompleted -= new AmtSystem.FetchHandler(FetchHandler);
                amtSystem.Disconnect();
                amtSystem.Dispose();
            }

            // Store provisioning server history
            ArrayList provisioningServerListArray = new ArrayList();
            // ListView items are copied into an ArrayList so they can be binary-serialized;
            // MainForm_Load reads this shape back.
            foreach (ListViewItem item in provisioningServerListView.Items) { provisioningServerListArray.Add(item); }
            Utils.GetUserAppDataRegistry().SetValue("ServerLog", Utils.SerializeBinary(provisioningServerListArray));

            // Save the hello messages that resulted in a provisioning action.
            Utils.GetUserAppDataRegistry().SetValue("HelloMessages", Utils.SerializeBinary(HelloMsgList));

        }

        private void SafeAddComputer(AmtSystem computer)
        {
            // Invoke blocks the calling thread until AddComputer finishes on the UI thread.
            if (InvokeRequired) { Invoke(new SafeAddComputerHandler(AddComputer), new object[] { computer }); }
            else { AddComputer(computer); }
        }

        private void AddComputer(AmtSystem computer)
        {
            int iconIndex = GetIconIndex(computer);
            // Node text is host name, separator, user name; the same icon index is used for
            // selected and unselected states.
            TreeNode newNode = new TreeNode(computer.HostName + Resources.SlashSeperator + computer.Username, iconIndex, iconIndex);

            // Turns off AutoFetchCache and hooks the state and fetch events before the node goes
            // into the tree.
            computer.AutoFetchCache = false;
            computer.OnStateChanged += new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
            computer.OnFetchCompleted += new AmtSystem.FetchHandler(FetchHandler);
            newNode.Tag = computer;
            // Inserts in sorted position under rootNode rather than appending.
            Utils.AddTreeNodeSorted(rootNode, newNode);
            rootNode.Expand();
        }

        /// <summary>
        /// Builds the index from a base of 14 plus offsets. For example, a mobile system that is
        /// Ready and has warnings gives 14+2+1+4 = 21, and a non-mobile system that is Initializing
        /// gives 15.
        /// </summary>
        private int GetIconIndex(AmtSystem computer)
        {
            int iconIndex = 14;
            if (computer.State == AmtSystemObjState.Ready)
            {
                iconIndex += 2;
                if (computer.Warnings != SystemWarning.None) iconIndex++;
            }
            else if (computer.State == AmtSystemObjState.Initializing)
            {
                iconIndex += 1;
            }
            if (computer.IsMobile) iconIndex += 4;
            return iconIndex;
        }

        /// <summary>
        /// Passing true creates and starts a server on the control's port, and passing false stops
        /// the current one. Either way the status label then shows the outcome.
        /// </summary>
        public void HelloServerState(bool start)
        {
            if (start == true)
            {
                helloServer = new AmtHelloServer((ushort)provServerPortNumericUpDown.Value);
                helloServer.StateChangeEvent += new AmtHelloServer.StateChangeHandler(HelloServerStateChangeSink);
                helloServer.HelloEvent += new AmtHelloServer.HelloHandler(HelloServerSink);
                helloServer.Start();
                // When the port cannot be bound, the new server is stopped, unhooked and
                // discarded, so helloServer stays null and the label reports stopped.
                if (helloServer.IsListening == false)
                {
                    MessageBox.Show(this, String.Format(Resources.NetworkPortError, helloServer.ListenPort), Resources.MsgBox_Prov_Serv, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    helloServer.Stop(); helloServer.StateChangeEvent -= new AmtHelloServer.StateChangeHandler(HelloServerStateChangeSink); helloServer.HelloEvent -= new AmtHelloServer.HelloHandler(HelloServerSink);
                    helloServer = null;
                }
                else
                {
                    AddProvisioningServerLog(string.Format("Hello server started on port {0}.", helloServer.ListenPort));
                }
            }
            else
            {
                // Stopping is a no-op when no server is running, so no "stopped" entry is logged
                // twice.
                if (helloServer != null)
                {
                    helloServer.Stop(); helloServer.StateChangeEvent -= new AmtHelloServer.StateChangeHandler(HelloServerStateChangeSink); helloServer.HelloEvent -= new AmtHelloServer.HelloHandler(HelloServerSink);
                    helloServer = null;
                    AddProvisioningServerLog("Hello server stopped.");
                }
            }
            // helloServer being null is the only test for the label, so a failed start reads the
            // same as a stop.
            if (helloServer == null) { helloMsgToolStripStatusLabel.Text = Resources.Prov_Stop; }
            else { helloMsgToolStripStatusLabel.Text = Resources.Prov_Listen + helloServer.ListenPort.ToString(); }
        }

        private void closeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void aboutIntelAMTManagerToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            new AboutForm(Resources.ProductName, Resources.ProductSubName).ShowDialog(this);
        }

        private void AmtDiscoveryEventSink(AmtDiscovery amtDiscovery, System.Net.IPEndPoint ep, AmtDiscovery.AmtDiscoveryEvent e, AmtDiscovery.AmtDiscoveredComputer computer)
        {
            if (disposing) return;
            // Calls itself again on the UI thread with the same arguments. The disposing check
            // runs on both passes.
            if (InvokeRequired) { Invoke(new AmtDiscovery.AmtDiscoveryEventHandler(AmtDiscoveryEventSink), new object[] { amtDiscovery, ep, e, computer }); } else
            {
                if (e == AmtDiscovery.AmtDiscoveryEvent.DiscoveryCompleted) { startDiscoveryButton.Text = Resources.Discovery_Start; discoveryProgressBar.Visible = false; }
                else if (e == AmtDiscovery.AmtDiscoveryEvent.DiscoveryStarted) { discoveryProgressBar.Visible = true; }
                else if (e == AmtDiscovery.AmtDiscoveryEvent.ResponseReceived)
                {
                    // A mobile responder gives 18. Any responder whose Info contains "Switchbox"
                    // gets index 1, whether mobile or not.
                    int iconIndex = 14;
                    if (computer.IsMobile) iconIndex += 4;
                    if (computer.Info.IndexOf("Switchbox") >= 0) iconIndex = 1;
                    ListViewItem newItem = new ListViewItem(new string[] { computer.Hostname + Resources.DashSeperator + computer.Info }, iconIndex);
                    newItem.Tag = computer;
                    discoveryListView.Items.Add(newItem);
                    // The bar advances once per response or timeout, so it counts finished
                    // addresses, not only the ones found.
                    discoveryProgressBar.Increment(1);
                }
                else if (e == AmtDiscovery.AmtDiscoveryEvent.RequestTimeout)
                {
                    discoveryProgressBar.Increment(1);
                }
            }
        }

        /// <summary>
        /// Returns whether the range is usable and sets the Start button to match. MainForm_Load
        /// calls it so the button reflects the restored addresses.
        /// </summary>
        private bool updateDiscoveryInfo()
        {
            // Filter IP addresses
            Utils.FilterIpAddress(discoveryStartAddrTextBox);
            // Filtering runs before parsing, so the text boxes hold the filtered form even when
            // parsing fails.
            Utils.FilterIpAddress(discoveryEndAddrTextBox);

            // Parse match the IP addresses
            IPAddress addr1 = null, addr2 = null;
            try
            {
                addr1 = IPAddress.Parse(discoveryStartAddrTextBox.Text);
                addr2 = IPAddress.Parse(discoveryEndAddrTextBox.Text);
            }
            catch (Exception) { startDiscoveryButton.Enabled = false; return false; }

            // Check if ranges are not too big
            Int64 range = AmtDiscovery.GetAddressDiff(addr1, addr2);
            // A negative difference, or one above 256*256 = 65536 addresses, disables Start and
            // returns false.
            if (range < 0 || range > (256 * 256)) { startDiscoveryButton.Enabled = false; return false; }

            // Enable start button
            startDiscoveryButton.Enabled = true;
            return true;
        }

    }
}
