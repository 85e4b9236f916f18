/*
 * Handles the main form's events for finding, adding, removing and connecting Intel AMT systems,
 * and for showing their state in the tree. It saves the system list as a hex string in the
 * application settings. It swaps the panel on the right side of the split view, and it rebuilds
 * the tree's right-click menu from the Edit menu. It also edits the One Touch provisioning keys
 * and queues hello messages for a worker thread. Events from systems may arrive on other threads,
 * so those handlers first move onto the UI thread. Most actions end by calling
 * mainTreeView_AfterSelect, which redraws the right view for the node that is now selected.
 */
using System;
using System.Net;
using System.Threading;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;

using System.Collections;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityControls;
using ManageabilityDirectorTool.Properties;

namespace ManageabilityDirectorTool
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        // 
        // UI Events
        // 

        private void startDiscoveryButton_Click(object sender, System.EventArgs e)
        {
            // The same button both starts and stops discovery, and its text changes to match the
            // discovery object's IsRunning state.
            if (this.discovery.IsRunning == false)
            {
                // Update the discovery info
                if (updateDiscoveryInfo() == false) return;

                // Setup the start and end discovery range
                System.Net.IPAddress startAddr;
                System.Net.IPAddress endAddr;
                // If either address fails to parse, the method returns without a message.
                // Discovery stays stopped and the button text is left unchanged.
                if (System.Net.IPAddress.TryParse(this.discoveryStartAddrTextBox.Text, out startAddr) == false) return;
                if (System.Net.IPAddress.TryParse(this.discoveryEndAddrTextBox.Text, out endAddr) == false) return;

                // Setup the progress bar
                this.discoveryProgressBar.Maximum = (int)AmtDiscovery.GetAddressDiff(startAddr, endAddr);
                // The progress bar is reset before the scan begins. Its maximum is the number of
                // steps between the two addresses, as AmtDiscovery.GetAddressDiff computes it.
                this.discoveryProgressBar.Value = 0;

                // Results from the last scan are cleared under a lock on the list view, so the
                // clear does not interleave with other code that locks the same object.
                lock (this.discoveryListView) { this.discoveryListView.Items.Clear(); }
                // 16992 is the Intel AMT HTTP port. Systems added below use the same port.
                this.discovery.Start(startAddr, endAddr, 16992);

                // Update the buttons
                startDiscoveryButton.Text = Resources.Discovery_Stop;
            }
            else
            {
                // Stopping hides the progress bar. The start branch above does not make it visible
                // again.
                this.discovery.Stop();
                this.discoveryProgressBar.Visible = false;
                // Update the buttons
                startDiscoveryButton.Text = Resources.Discovery_Start;
            }
        }

        /// <summary>
        /// Adds the single selected discovered computer to the tree, after the user confirms its
        /// host and credentials in AddSystemForm.
        /// </summary>
        private void addDiscoveredButton_Click(object sender, System.EventArgs e)
        {
            // This is only valid to use if there is one computer selected
            if (this.discoveryListView.SelectedItems.Count != 1) return;

            ListViewItem eItem = this.discoveryListView.SelectedItems[0];
            // The rule is the same one discoveryListView_SelectedIndexChanged uses to enable the
            // button: the item needs a Tag, and its image index must not be 1.
            if (eItem.Tag == null || eItem.ImageIndex == 1) return;
            AmtDiscovery.AmtDiscoveredComputer c = (AmtDiscovery.AmtDiscoveredComputer)eItem.Tag;

            // By default the host is the IP address of the discovered endpoint. When "resolve
            // names" is checked, the discovered hostname is used instead.
            string newHost = c.EndPoint.Address.ToString();
            if (this.resolveNamesToolStripMenuItem.Checked) newHost = c.Hostname;

            AddSystemForm addSystemForm = new AddSystemForm(newHost);
            if (addSystemForm.ShowDialog(this) == DialogResult.OK)
            {
                // Add the new host to the system
                AmtSystem newComputer = new AmtSystem(addSystemForm.Hostname, 16992, addSystemForm.Username, addSystemForm.Password, addSystemForm.RememberPassword, true);
                // The version numbers come from the discovery result. SystemStateChangedHandler
                // later checks AmtRev == 1 to warn the user and disconnect.
                newComputer.AmtRev = c.AmtRev;
                newComputer.AmtRevMin = c.AmtRevMin;
                AddComputer(newComputer);

                // Save the current settings on disk
                this.rootNode.Expand(); 
                // The tree is saved right after the add, so the new system is kept even if the
                // application exits before the next change.
                SaveSettings();
            }
        }

        // Save all system settings
        public void SaveSettings()
        {
            // One AmtSerialSystemSettings entry is built for each direct child of rootNode. The
            // cast requires every such child's Tag to be an AmtSystem. Deeper nodes, such as a
            // system's security profile node, are not saved.
            ArrayList settings = new ArrayList();
            foreach (TreeNode node in this.rootNode.Nodes)
            {
                AmtSystem system = (AmtSystem)node.Tag;
                settings.Add(new AmtSerialSystemSettings(system));
            }
            // The list is serialized to binary, turned into hex text, stored in MainSettings and
            // then written out by Save.
            string serialized = Utils.BytesToHex(Utils.SerializeBinary(settings));
            Settings.Default.MainSettings = serialized;
            Settings.Default.Save();
        }

        /// <summary>
        /// Shows the panel for v in Panel2 of splitContainer1. Each case does nothing if that panel
        /// is already shown. If v matches no case, the current panel stays, but it still gets the
        /// 3D border.
        /// </summary>
        private void RightView(ListViewPanels v)
        {
            switch (v)
            {
                case ListViewPanels.Discovery:
                    // Panel2 is expected to hold one panel. Add appends the new panel and
                    // RemoveAt(0) drops the old one. For example, [connect] becomes [connect,
                    // discovery] and then [discovery].
                    if (splitContainer1.Panel2.Controls.Contains(this.masterDiscoveryPanel) == false)
                    {
                        this.splitContainer1.Panel2.Controls.Add(this.masterDiscoveryPanel);
                        this.splitContainer1.Panel2.Controls.RemoveAt(0);
                    }
                    break;
                case ListViewPanels.Connection:
                    if (splitContainer1.Panel2.Controls.Contains(this.masterConnectPanel) == false)
                    {
                        this.splitContainer1.Panel2.Controls.Add(this.masterConnectPanel);
                        this.splitContainer1.Panel2.Controls.RemoveAt(0);
                    }
                    break;
                case ListViewPanels.ProvisioningServer:
                    if (splitContainer1.Panel2.Controls.Contains(this.configurationServerPanel) == false)
                    {
                        this.splitContainer1.Panel2.Controls.Add(this.configurationServerPanel);
                        this.splitContainer1.Panel2.Controls.RemoveAt(0);
                    }
                    break;
                case ListViewPanels.OneTouch:
                    if (splitContainer1.Panel2.Controls.Contains(this.oneTouchPanel) == false)
                    {
                        this.splitContainer1.Panel2.Controls.Add(this.oneTouchPanel);
                        this.splitContainer1.Panel2.Controls.RemoveAt(0);
                    }
                    break;
                case ListViewPanels.Certificates:
                    if (splitContainer1.Panel2.Controls.Contains(this.certificatesPanel) == false)
                    {
                        this.splitContainer1.Panel2.Controls.Add(this.certificatesPanel);
                        this.splitContainer1.Panel2.Controls.RemoveAt(0);
                    }
                    break;
                case ListViewPanels.SecuritySettings:
                    if (splitContainer1.Panel2.Controls.Contains(this.securitySettingsPanel) == false)
                    {
                        this.splitContainer1.Panel2.Controls.Add(this.securitySettingsPanel);
                        this.splitContainer1.Panel2.Controls.RemoveAt(0);
                    }
                    break;
                case ListViewPanels.SecurityProfile:
                    if (splitContainer1.Panel2.Controls.Contains(this.securityTemplatePanel) == false)
                    {
                        this.splitContainer1.Panel2.Controls.Add(this.securityTemplatePanel);
                        this.splitContainer1.Panel2.Controls.RemoveAt(0);
                    }
                    break;
                case ListViewPanels.SecurityProfiles:
                    if (splitContainer1.Panel2.Controls.Contains(this.securityTemplatesPanel) == false)
                    {
                        this.splitContainer1.Panel2.Controls.Add(this.securityTemplatesPanel);
                        this.splitContainer1.Panel2.Controls.RemoveAt(0);
                    }
                    break;
                case ListViewPanels.RemoteConfiguration:
                    if (splitContainer1.Panel2.Controls.Contains(this.zeroTouchPanel) == false)
                    {
                        this.splitContainer1.Panel2.Controls.Add(this.zeroTouchPanel);
                        this.splitContainer1.Panel2.Controls.RemoveAt(0);
                    }
                    break;
                case ListViewPanels.RemoteConfigurationSettings:
                    if (splitContainer1.Panel2.Controls.Contains(this.zeroTouchSettingsPanel) == false)
                    {
                        this.splitContainer1.Panel2.Controls.Add(this.zeroTouchSettingsPanel);
                        this.splitContainer1.Panel2.Controls.RemoveAt(0);
                    }
                    break;
            }
            ((Panel)this.splitContainer1.Panel2.Controls[0]).BorderStyle = BorderStyle.Fixed3D;
        }

        private void discoveryListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The menu item and the button share one rule: exactly one item is selected, it has a
            // Tag, and its image index is not 1. This matches the check in
            // addDiscoveredButton_Click.
            this.addComputerToolStripMenuItem.Enabled =
                addDiscoveredButton.Enabled = discoveryListView.SelectedItems.Count == 1 && discoveryListView.SelectedItems[0].Tag != null && !(discoveryListView.SelectedItems[0].ImageIndex == 1);
        }

        private void manualAddButton_Click(object sender, System.EventArgs e)
        {
            // No discovered host is involved here, so the form starts empty and the user types the
            // hostname.
            AddSystemForm addSystemForm = new AddSystemForm(false);
            if (addSystemForm.ShowDialog(this) == DialogResult.OK)
            {
                // Add the new host to the system
                AmtSystem newComputer = new AmtSystem(addSystemForm.Hostname, 16992, addSystemForm.Username, addSystemForm.Password, addSystemForm.RememberPassword, true);
                AddComputer(newComputer);

                // Save the current settings on disk
                this.rootNode.Expand(); 
                SaveSettings();
            }
        }

        /// <summary>
        /// Runs when a system reports a finished fetch, which may be on a worker thread. A null
        /// fetch on a system that is Ready starts launchSetTemplate.
        /// </summary>
        private void FetchHandler(AmtSystem computer, object fetch)
        {
            // The check comes before Invoke so that no call is marshalled to a form that is
            // shutting down.
            if (disposing) return; // We are shutting down, skip this event.
            if (InvokeRequired)
            {
                // Invoke runs this same method again on the UI thread with the same arguments. The
                // return stops the work from running a second time on the calling thread.
                Invoke(new AmtSystem.FetchHandler(this.FetchHandler), new object[] { computer, fetch });
                return;
            }
            try
            {
                if (fetch == null && computer.State == AmtSystemObjState.Ready)
                {
                    launchSetTemplate(computer);
                }
            }
            catch (Exception ex)
            {
                // Errors from launchSetTemplate are shown to the user as a message box.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Runs on each state change of a system. It logs the change, updates the node's icon, and
        /// builds or clears the node's children by state.
        /// </summary>
        private void SystemStateChangedHandler(AmtSystem computer)
        {
            if (disposing) return; // We are shutting down, skip this event.
            if (InvokeRequired)
            {
                Invoke(new AmtSystem.ObjectStateHandler(this.SystemStateChangedHandler), new object[] { computer });
                return;
            }
            try
            {
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.ACCESS, "Intel AMT State Change " + computer.HostName + ":" + computer.State);
                AddProvisioningServerLog("Intel AMT State Change " + computer.HostName + ":" + computer.State);

                // The search goes through the whole tree for the node tagged with this system. A
                // system with no node is only logged.
                TreeNode node = Utils.GetNodeWithTagRec(this.rootNode, computer);
                if (node == null) return;

                // BeginUpdate comes after the early return above, so each path that reaches it
                // calls EndUpdate once, either below or in the catch.
                this.mainTreeView.BeginUpdate();

                // Display the proper icon
                int iconIndex = GetIconIndex(computer);
                node.ImageIndex = iconIndex;
                node.SelectedImageIndex = iconIndex;

                // The child nodes appear only when the system is Ready and its Tag is null. Any
                // other state removes them through the else branch.
                if (computer.State == AmtSystemObjState.Ready && computer.Tag == null)
                {
                    // Ready can be reported more than once. Checking for existing children stops
                    // the profile nodes from being added twice.
                    if (node.Nodes.Count == 0)
                    {
                        TreeNode secProfileNode = new TreeNode(Resources.TreeNode_Sec_Prof, 4, 5);
                        secProfileNode.Tag = computer.SecurityAdmin.GetSecurityProfile();
                        node.Nodes.Add(secProfileNode);

                        // The zero touch settings node has no Tag. It is added only when the
                        // system reports zero touch support.
                        if (computer.SecurityAdmin.ZeroTouchSupport()) 
                        {
                            TreeNode remoteConfigSettingsNode = new TreeNode(Resources.Zero_Touch_Setting, 4, 5);
                            node.Nodes.Add(remoteConfigSettingsNode);
                        }
                    }

                    //If the user class does not match the system ACL entry.
                    if (computer.Username.CompareTo(computer.SecurityAdmin.GetAdminAclEntry()) != 0)
                    {
                        // string.CompareTo compares by culture and case. A username that differs
                        // from the admin ACL entry only in case still counts as a mismatch and
                        // causes a disconnect.
                        MessageBox.Show(this, Resources.MsgBox_Admin_Limit, Resources.MsgBox_Admin_Limit_Title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        computer.Disconnect();
                    }

                    // If the machine is Intel AMT v1.0, show a notice, as not all operations are supported.
                    if (computer.AmtRev == 1)
                    {
                        // This check is separate from the ACL check, so a version 1 system with a
                        // mismatched user shows both warnings.
                        MessageBox.Show(this, Resources.Amt1NotSupported, Resources.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        computer.Disconnect();
                    }
                }
                else
                {
                    node.Nodes.Clear();
                }

                this.mainTreeView.EndUpdate();

                // If the node is selected, the right view is rebuilt so it shows the new state.
                if (this.mainTreeView.SelectedNode == node) mainTreeView_AfterSelect(this, null);
            }
            catch (Exception ex)
            {
                this.mainTreeView.EndUpdate();
                // Errors go to crash reporting and to Exceptions-Director.txt instead of being
                // shown.
                ManageabilityControls.AutoUpdate.ReportCrash(Application.ProductName, ex.ToString());
                AmtDebugForm.GenerateExceptionFile("Exceptions-Director.txt", ex.ToString(), ManageabilityControls.AboutForm.VersionString);
            }
        }

        private void connectButton_Click(object sender, System.EventArgs e)
        {
            if (this.mainTreeView.SelectedNode == null) return;
            // The exact type test means only AmtSystem itself counts, not a subclass. The same
            // test appears in the other tree handlers.
            if (this.mainTreeView.SelectedNode.Tag != null && this.mainTreeView.SelectedNode.Tag.GetType() == typeof(AmtSystem))
            {
                TreeNode node = this.mainTreeView.SelectedNode;
                AmtSystem machine = (AmtSystem)this.mainTreeView.SelectedNode.Tag;
                // Ready or Initializing means connected or connecting, so the button disconnects.
                // Any other state connects.
                if (machine.State == AmtSystemObjState.Ready || machine.State == AmtSystemObjState.Initializing) 
                { 
                    machine.Disconnect(); 
                }
                else
                {
                    // Update the password is needed
                    if (machine.Password != passwordTextBox.Text || machine.RememberPassword != rememberPasswordCheckBox.Checked)
                    {
                        // The typed password and the box replace the stored ones. The password is
                        // written to disk only when the system is set to remember it.
                        machine.Password = passwordTextBox.Text;
                        machine.RememberPassword = rememberPasswordCheckBox.Checked;
                        // Settings are saved only when the password or the remember flag changed.
                        // A connect with the same values does not write to disk.
                        this.SaveSettings();
                    }
                    // The WS-Management setting is read at each connect, so changing it affects
                    // the next connect without restarting.
                    machine.WsManSupport = ManageabilityDirectorTool.Properties.Settings.Default.WsmanSupport;
                    machine.Connect();
                }
                // If the node is still selected, refresh the view.
                if (this.mainTreeView.SelectedNode == node) mainTreeView_AfterSelect(this, null);
            }
        }

        private void webLinkLabel_Click(object sender, System.EventArgs e)
        {
            if (this.mainTreeView.SelectedNode == null) return;
            if ((this.mainTreeView.SelectedNode.Tag != null) && (this.mainTreeView.SelectedNode.Tag.GetType() == typeof(AmtSystem)))
            {
                AmtSystem am = (AmtSystem)this.mainTreeView.SelectedNode.Tag;

                try
                {
                    // Failures to launch the web interface are ignored on purpose, and the user
                    // sees nothing.
                    System.Diagnostics.Process.Start(am.WebURL);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Runs for any mouse button. The node under the pointer becomes selected, and the context
        /// menu is rebuilt to match it.
        /// </summary>
        private void mainTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Set Main Tree selection on right click
            TreeNode selectedNode = mainTreeView.GetNodeAt(e.X, e.Y);

            if (selectedNode == null)
            {
                // Clicking empty space empties the context menu, so nothing is shown there.
                this.treeContextMenuStrip.Items.Clear();
                return;
            }

            mainTreeView.SelectedNode = selectedNode;

            // Set the proper items visible in the right-click context menu
            mainTreeView_ArrangeContextMenu();

            // The context menu is rebuilt on every click from the Edit menu. This must happen
            // after mainTreeView_ArrangeContextMenu, whose bool Tags decide what shows.
            this.treeContextMenuStrip.Items.Clear();
            // Mirror the edit menu into the context menu
            ArrayList toolMenuStrip = new ArrayList();
            toolMenuStrip.AddRange(this.editToolStripMenuItem.DropDownItems);
            foreach (object obj in toolMenuStrip)
            {
                // Separators are copied only when their Tag is true. Only the exact types
                // ToolStripSeparator and ToolStripMenuItem are copied, and any other item type is
                // skipped.
                if (obj.GetType() == typeof(ToolStripSeparator))
                {
                    ToolStripSeparator tsp = ((ToolStripSeparator)obj);
                    if (tsp.Tag != null && (bool)tsp.Tag)
                    {
                        treeContextMenuStrip.Items.Add(new ToolStripSeparator());
                    }
                }
                else if (obj.GetType() == typeof(ToolStripMenuItem))
                {
                    ToolStripMenuItem tmi = (ToolStripMenuItem)obj;
                    ToolStripMenuItem item = new ToolStripMenuItem();
                    item.Text = tmi.Text;
                    // A null Tag leaves the copy visible by default. Otherwise the bool in Tag
                    // sets its visibility.
                    if (tmi.Tag != null) 
                        item.Visible = (bool)tmi.Tag;
                    
                    item.Enabled = tmi.Enabled;
                    item.Checked = tmi.Checked;
                    // Each copy keeps its Edit menu item in Tag. genericPassthruMenuItem_Click
                    // uses it to forward the click, so the Edit menu handlers do the work.
                    item.Tag = tmi;
                    item.Click += new EventHandler(genericPassthruMenuItem_Click);
                    // Only one level of submenu is copied. Each copied sub-item also forwards its
                    // click to its original.
                    foreach (ToolStripMenuItem tmii in tmi.DropDownItems)
                    {
                        ToolStripMenuItem newMenuItem = new ToolStripMenuItem();
                        newMenuItem.Text = tmii.Text;
                        newMenuItem.ToolTipText = tmii.ToolTipText;
                        newMenuItem.Enabled = tmii.Enabled;
                        if(tmii.Tag != null)
                            newMenuItem.Visible = (bool)tmii.Tag;
                        newMenuItem.Checked = tmii.Checked;
                        newMenuItem.Tag = tmii;
                        newMenuItem.Click += new EventHandler(genericPassthruMenuItem_Click);
                        item.DropDownItems.Add(newMenuItem);
                    }
                    this.treeContextMenuStrip.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Forwards a context menu click to the Edit menu item stored in the sender's Tag, by
        /// calling PerformClick on it.
        /// </summary>
        private void genericPassthruMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem senderItem = (ToolStripMenuItem)sender;
            ToolStripMenuItem calledItem = (ToolStripMenuItem)senderItem.Tag;
            calledItem.PerformClick();
        }

        // Called when the main tree has the mouse right clicked on it
        void mainTreeView_ArrangeContextMenu()
        {
            // Writes a bool into the Tag of each Edit menu entry to say whether it applies to the
            // selected node. The loop at the end then sets Visible from these Tags.
            TreeNode selectedNode = this.mainTreeView.SelectedNode;

            // With no selection, every entry is hidden and its Tag is set to false, so later
            // copies into the context menu stay hidden too.
            if (selectedNode == null)
            {
                foreach (ToolStripMenuItem tmi in this.editToolStripMenuItem.DropDownItems)
                {
                    tmi.Visible = false;
                    tmi.Tag = false;
                }
                return;
            }

            // Example: when the root node is selected, Add system, Copy, Paste and
            // toolStripMenuItem6 are on, and the entries that need a system or template Tag are
            // off.
            addAMTSystemToolStripMenuItem.Tag = selectedNode == this.rootNode;
            removeComputerToolStripMenuItem.Tag = (selectedNode.Tag != null && selectedNode.Tag.GetType() == typeof(AmtSystem));
            openWebInterfaceToolStripMenuItem.Tag = (selectedNode.Tag != null && selectedNode.Tag.GetType() == typeof(AmtSystem));
            // Connect needs NotConnected and Disconnect needs Ready. A system that is Initializing
            // shows neither entry.
            connectToolStripMenuItem.Tag = (selectedNode.Tag != null && selectedNode.Tag.GetType() == typeof(AmtSystem)
                                                && (((AmtSystem)(selectedNode.Tag)).State == AmtSystemObjState.NotConnected));
            disconnectToolStripMenuItem.Tag = (selectedNode.Tag != null && selectedNode.Tag.GetType() == typeof(AmtSystem)
                                                    && (((AmtSystem)(selectedNode.Tag)).State == AmtSystemObjState.Ready));

            addSecurityTemplateToolStripMenuItem.Tag = selectedNode == this.securityTemplatesNode;
            removeProfileToolStripMenuItem.Tag = (selectedNode.Tag != null && selectedNode.Tag.GetType() == typeof(SecurityTemplate));
            renameProfileToolStripMenuItem.Tag = (selectedNode.Tag != null && selectedNode.Tag.GetType() == typeof(SecurityTemplate));
            setProfileToolStripMenuItem.Tag = (selectedNode.Tag != null && selectedNode.Tag.GetType() == typeof(SecurityTemplate));
            refreshToolStripMenuItem.Tag = (selectedNode.Tag != null && selectedNode.Tag.GetType() == typeof(AmtSecuritySettings));

            bool copyMode = false;
            // Copy applies to the root node, meaning all systems, and to a single system node.
            copyMode |= selectedNode == this.rootNode;
            copyMode |= (selectedNode.Tag != null && selectedNode.Tag.GetType() == typeof(AmtSystem)); //In case of regular amt systems
            
            copyToolStripMenuItem.Tag = copyMode;
            pasteToolStripMenuItem.Tag = false;

            if (selectedNode == this.rootNode) 
            {
                pasteToolStripMenuItem.Tag = true;
                // Paste is always shown on the root node. It is enabled only when the clipboard
                // can be read back as an array of system settings or as one system setting.
                pasteToolStripMenuItem.Enabled = ((Utils.UnSerializeFromClipboard(typeof(AmtSerialSystemSettings[])) != null) || (Utils.UnSerializeFromClipboard(typeof(AmtSerialSystemSettings)) != null));
            }
            // toolStripMenuItem6 is shown when Copy or Paste is shown.
            toolStripMenuItem6.Tag = (bool)copyToolStripMenuItem.Tag || (bool)pasteToolStripMenuItem.Tag;

            // Unboxing with (bool) requires every Edit menu item and separator to already hold a
            // bool Tag. Any entry not set above must have one from elsewhere, or the cast throws.
            foreach (object obj in editToolStripMenuItem.DropDownItems)
            {
                if (obj.GetType() == typeof(ToolStripMenuItem))
                {
                    ToolStripMenuItem tmi = (ToolStripMenuItem)obj;
                    tmi.Visible = ((bool)tmi.Tag);
                }
                else if (obj.GetType() == typeof(ToolStripSeparator))
                {
                    ToolStripSeparator sep = (ToolStripSeparator)obj;
                    sep.Visible = ((bool)sep.Tag);
                }
            }
        }

        /// <summary>
        /// Disconnects the selected system and unsubscribes both handlers before the node is
        /// removed, so later events from it do not reach this form. It then saves the shorter list.
        /// </summary>
        private void removeSystemToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (this.mainTreeView.SelectedNode == null) return;
            if (this.mainTreeView.SelectedNode.Tag != null && this.mainTreeView.SelectedNode.Tag.GetType() == typeof(AmtSystem))
            {
                AmtSystem am = (AmtSystem)this.mainTreeView.SelectedNode.Tag;
                am.Disconnect();
                // Removing a handler with a new delegate works because delegates with the same
                // target and method are equal.
                am.OnStateChanged -= new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
                am.OnFetchCompleted -= new AmtSystem.FetchHandler(FetchHandler);
                this.mainTreeView.SelectedNode.Remove();
                SaveSettings();
            }
        }

        private void showManageabilityStackDebugInfoToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AmtDebugForm.ShowForm();
        }

        // One Touch - Key Generator

        private void generateKeyButton_Click(object sender, System.EventArgs e)
        {
            // The key generator opens with no key, which creates a new one. On OK the view is
            // refreshed to list it.
            KeyGeneratorForm keyGeneratorForm = new KeyGeneratorForm(this, null); ;
            if (keyGeneratorForm.ShowDialog(this) == DialogResult.OK)
            {
                this.mainTreeView_AfterSelect(this, null);
            }
        }

        private void hideKeysCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            // The view is refreshed first so the keys are hidden or shown at once. The flag is
            // stored as the text "True" or "False" under HideProvisioningKeys.
            this.mainTreeView_AfterSelect(this, null);

            Utils.GetUserAppDataRegistry().SetValue("HideProvisioningKeys", this.hideKeysCheckBox.Checked.ToString());
        }

        //One touch - To edit encryption keys
        private void provisioningKeysListView_DoubleClick(object sender, System.EventArgs e)
        {
            // Double click opens the one selected key for editing. The view is refreshed whatever
            // the dialog returns.
            if (provisioningKeysListView.SelectedItems.Count != 1) return;
            AmtProvisioningKey key = (AmtProvisioningKey)(provisioningKeysListView.SelectedItems[0].Tag);
            new KeyGeneratorForm(this, key).ShowDialog(this);
            this.mainTreeView_AfterSelect(this, null);
        }

        // One touch - Update the key buttons for the selection
        private void provisioningKeysListView_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Export and delete work on any number of selected keys. Open needs exactly one.
            exportKeysButton.Enabled = deleteKeysButton.Enabled = (provisioningKeysListView.SelectedItems.Count > 0);
            openKeyButton.Enabled = (provisioningKeysListView.SelectedItems.Count == 1);
        }

        //One Touch - Delete Keys
        private void deleteKeysButton_Click(object sender, System.EventArgs e)
        {
            if (provisioningKeysListView.SelectedItems.Count == 0) return;
            string plural = "";
            // The plural suffix from resources is used only for more than one key. The count and
            // the suffix fill the message's {0} and {1}.
            if (provisioningKeysListView.SelectedItems.Count > 1) plural = Resources.Label_Plural;
            if (MessageBox.Show(this, String.Format(Resources.MsgBox_Del_Key, provisioningKeysListView.SelectedItems.Count.ToString(), plural), Resources.MsgBox_Del_Key_OneTouch, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                foreach (ListViewItem item in provisioningKeysListView.SelectedItems)
                {
                    AmtProvisioningKey key = (AmtProvisioningKey)item.Tag;
                    // Keys are removed from the store by Pid. The store is flushed once after the
                    // loop, and then the view is refreshed.
                    provisioningKeyStore.Keys.Remove(key.Pid);
                }
                provisioningKeyStore.Flush();
                this.mainTreeView_AfterSelect(this, null);
            }
        }

        //Hello server
        public void HelloServerStateChangeSink(AmtHelloServer sender)
        {
        }

        /// <summary>
        /// Receives a hello message and queues it for HelloServerSinkEx on a separate thread.
        /// </summary>
        private void HelloServerSink(AmtHelloServer sender, AmtHelloServer.AmtHello msg)
        {
            lock (HelloRequestPendingList)
            {
                HelloRequestPendingList.Add(msg);

                // The null check and the thread start happen inside the same lock. Two messages
                // arriving together cannot both see a null field, so a new thread starts only
                // while the field is null.
                if (HelloRequestHandler == null)
                {
                    HelloRequestHandler = new Thread(new ThreadStart(HelloServerSinkEx));
                    HelloRequestHandler.Start();
                }
            }
        }
    }
}
