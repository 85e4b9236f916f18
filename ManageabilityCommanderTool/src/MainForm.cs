/*
 * Builds and maintains the main window's tree of AMT computers, MPS servers and mesh swarm
 * services, and swaps the right-hand panel to match the selection. Adding an object creates a
 * TreeNode whose Tag holds it and subscribes the form's handlers to its events; disconnecting or
 * removing a service unsubscribes them and drops the nodes. SaveSettings rebuilds a serialized
 * list from the tree's tagged nodes. Menu availability is worked out as a bool stored in each Edit
 * menu item's Tag and then applied as visibility; the tree's context menu is rebuilt from those
 * flags, and its clicks are forwarded to the original items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Web;
using System.Windows.Forms;
using System.Xml.XPath;
using ManageabilityStack;
using ManageabilityCommanderTool.Properties;
using MeshInterface;
using ManageabilityControls;

namespace ManageabilityCommanderTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Inserts one computer under the given parent node, in sorted position, and wires the form
        /// to its state and fetch events so the node can be updated later. The same computer must
        /// not be added twice, or its handlers would be attached twice and fire twice.
        /// </summary>
        public void AddComputer(AmtSystem computer, TreeNode node)
        {
            // Create the server node
            int IconIndex = GetIconIndex(computer);
            // The same index is used for the normal and the selected image, so the icon does not
            // change when the node is selected.
            TreeNode c = new TreeNode("", IconIndex, IconIndex);

            // Create the server tag
            c.Tag = computer;

            // Set other node information
            c.Text = GetNodeName(c);
            // These subscriptions are removed in DisconnectService; a computer added under an MPS
            // or root node keeps them until it is removed by other code.
            computer.OnStateChanged+=new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
            computer.OnFetchCompleted+=new AmtSystem.FetchHandler(FetchHandler);
            Utils.AddTreeNodeSorted(node, c);
            // Under Mono the tree is repainted explicitly after the change; on other runtimes no
            // repaint is forced here.
            if (Utils.IsMono()) { mainTreeView.Invalidate(); }
        }

        /// <summary>
        /// Picks the tree icon from a base of 15, plus 2 when Ready (and 1 more if it has warnings)
        /// or plus 1 when Initializing, plus 4 when mobile. For example, a Ready mobile system with
        /// warnings gets 15 + 2 + 1 + 4 = 22, and a mobile system that is not connected gets 19.
        /// </summary>
        private int GetIconIndex(AmtSystem computer)
        {
            int iconIndex = 15;
            if (computer.State == AmtSystemObjState.Ready)
            {
                iconIndex += 2;
                // Warnings only shift the icon for a Ready system; in any other state they are
                // ignored.
                if (computer.Warnings != SystemWarning.None) { iconIndex++; }
            }
            else if (computer.State == AmtSystemObjState.Initializing) { iconIndex++; }
            if (computer.IsMobile) { iconIndex += 4; }
            return iconIndex;
        }

        /// <summary>
        /// Adds an MPS server node and one child node per computer that the server already lists.
        /// </summary>
        private void AddMps(AmtMpsServer mps)
        {
            TreeNode node = new TreeNode("MPS: " + mps.Name, 27, 27);
            node.Tag = mps;

            // With a root node the MPS goes under it in sorted order; without one it becomes a
            // top-level node and is also recorded as computerRootNode.
            if (rootNode != null) { Utils.AddTreeNodeSorted(rootNode, node); }
            else { mainTreeView.Nodes.Add(node); computerRootNode = node; }

            foreach (AmtSystem c in mps.Computers)
            {
                // Each child goes through AddComputer, so every listed computer gets the same
                // event wiring as a directly added system.
                AddComputer(c, node);
            }
            if (Utils.IsMono()) { mainTreeView.Invalidate(); }
        }

        /// <summary>
        /// Turns on all four automatic update and load options, subscribes the form's handlers,
        /// then adds the service as a top-level tree node.
        /// </summary>
        private void AddService(MeshSwarmServer swarmserver)
        {
            swarmserver.AutoUpdateMeshs = true;
            swarmserver.AutoUpdateNodes = true;
            swarmserver.AutoLoadMeshBlocks = true;
            swarmserver.AutoLoadAmtNodeBlocks = true;
            swarmserver.OnConnectionStateChanged += new MeshSwarmServer.OnServerChangedHandler(swarmserver_OnConnectionStateChanged);
            swarmserver.OnMeshInfoChanged += new MeshSwarmServer.OnMeshChangedHandler(swarmserver_OnMeshInfoChanged);
            swarmserver.OnNodeInfoChanged += new MeshSwarmServer.OnNodeInfoChangedHandler(swarmserver_OnMeshNodeInfoChanged);
            swarmserver.OnError += new MeshSwarmServer.OnErrorCodeHandler(swarmserver_OnError);

            string name = swarmserver.ServiceInfo.Name;
            // The username, when present, is appended after " / " to the service name, so the same
            // service under two accounts shows as two distinct labels.
            if (swarmserver.Username != null) { name += " / " + swarmserver.Username; }
            // Image 4 is shown normally and image 5 when the node is selected.
            TreeNode node = new TreeNode(name, 4, 5);
            node.Tag = swarmserver;
            mainTreeView.Nodes.Add(node);
            if (Utils.IsMono()) { mainTreeView.Invalidate(); }
        }

        /// <summary>
        /// Shows a translated error message for a swarm server error code; the extra value is
        /// passed along but not shown.
        /// </summary>
        private void swarmserver_OnError(MeshSwarmServer sender, MeshErrorCodes code, int extra)
        {
            // The event may arrive on a non-UI thread, so the handler re-invokes itself on the
            // form's thread and returns before touching the UI.
            if (this.InvokeRequired) { this.Invoke(new MeshSwarmServer.OnErrorCodeHandler(swarmserver_OnError), new object[] { sender, code, extra }); return; } 
            MessageBox.Show(this, MeshUtils.TraslateErrorCode(code), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Disconnects the service, then tears down its subtree: each child node's children are
        /// treated as computers, disconnected, unsubscribed and removed, and finally the service
        /// node's children are cleared. The service node itself stays in the tree.
        /// </summary>
        private void DisconnectService(MeshSwarmServer swarmserver)
        {
            swarmserver.Disconnect();
            TreeNode node = Utils.GetNodeWithTagRec(mainTreeView, swarmserver);
            // A service with no tree node has nothing to tear down after the disconnect.
            if (node == null) return;
            foreach (TreeNode c in node.Nodes)
            {
                // The child collection is copied first because c2.Remove() changes c.Nodes while
                // the loop runs.
                foreach (TreeNode c2 in new ArrayList(c.Nodes))
                {
                    // Every grandchild of a service node must carry an AmtSystem Tag; any other
                    // tag would make this cast throw.
                    AmtSystem computer = (AmtSystem)c2.Tag;
                    computer.Disconnect();
                    // Unsubscribing with a newly built delegate works because delegates with the
                    // same target and method compare equal.
                    computer.OnStateChanged -= new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
                    computer.OnFetchCompleted -= new AmtSystem.FetchHandler(FetchHandler);
                    c2.Remove();
                }
            }
            node.Nodes.Clear();
        }
        
        /// <summary>
        /// Removes a service completely: disconnect and subtree cleanup first, then handler
        /// removal, then the node itself, and finally the settings are rewritten so the service is
        /// not restored later.
        /// </summary>
        private void RemoveService(MeshSwarmServer swarmserver)
        {
            DisconnectService(swarmserver);

            swarmserver.OnConnectionStateChanged -= new MeshSwarmServer.OnServerChangedHandler(swarmserver_OnConnectionStateChanged);
            swarmserver.OnMeshInfoChanged -= new MeshSwarmServer.OnMeshChangedHandler(swarmserver_OnMeshInfoChanged);
            swarmserver.OnNodeInfoChanged -= new MeshSwarmServer.OnNodeInfoChangedHandler(swarmserver_OnMeshNodeInfoChanged);
            swarmserver.OnError -= new MeshSwarmServer.OnErrorCodeHandler(swarmserver_OnError);

            // The node is looked up again because DisconnectService does not remove the service
            // node, only its children.
            TreeNode node = Utils.GetNodeWithTagRec(mainTreeView, swarmserver);
            if (node == null) return;
            node.Remove();
            SaveSettings();
        }

        public string InfoTextStart() { return ""; }
        /// <summary>
        /// Formats one info entry as the title on its own line followed by the value indented by
        /// four spaces, with each embedded CRLF re-indented. For example, ("Name", "a\r\nb") gives
        /// "Name\r\n    a\r\n    b\r\n"; a null value prints the Null resource text.
        /// </summary>
        public string InfoTextAdd(string title, string value)
        {
            if (value == null) { value = Resources.Null; }
            return string.Format("{0}\r\n    {1}\r\n", title, value.Replace("\r\n", "\r\n    "));
        }
        public string InfoTextEnd() { return ""; }

        /// <summary>
        /// Collects the direct children of the root node that hold an AmtSystem or AmtMpsServer,
        /// plus every top-level node holding a MeshSwarmServer, serializes the list to binary, and
        /// stores it as a hex string in MainSettings. Nothing is saved while there is no root node.
        /// </summary>
        public void SaveSettings()
        {
            if (rootNode == null) return;
            ArrayList savelist = new ArrayList();
            foreach (TreeNode node in rootNode.Nodes)
            {
                // Types are matched exactly, so a subclass of AmtSystem or AmtMpsServer would be
                // skipped; each child of the root node must have a non-null Tag or GetType throws.
                if (node.Tag.GetType() == typeof(AmtSystem))
                {
                    AmtSystem amtSystem = (AmtSystem)node.Tag;
                    savelist.Add(new AmtSerialSystemSettings(amtSystem));
                }
                else if (node.Tag.GetType() == typeof(AmtMpsServer))
                {
                    AmtMpsServer mps = (AmtMpsServer)node.Tag;
                    savelist.Add(new AmtSerialSystemSettings(mps));
                }
            }
            foreach (TreeNode node in mainTreeView.Nodes)
            {
                // Top-level nodes can have a null Tag, so the null check is needed before testing
                // the type here.
                if ((node.Tag != null) && (node.Tag.GetType() == typeof(MeshSwarmServer)))
                {
                    MeshSwarmServer swarmserver = (MeshSwarmServer)node.Tag;
                    savelist.Add(MeshSwarmServer.MeshSwarmServerSettings.GetSettings(swarmserver));
                }
            }
            Settings.Default.MainSettings = Utils.BytesToHex(Utils.SerializeBinary(savelist));
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Replaces the right-hand panel with a new instance of the given type only when the
        /// current panel is missing or of another type. The type needs a parameterless constructor
        /// and must be a UserControl implementing PanelInterface, or the casts below throw.
        /// </summary>
        private void RightViewEx(Type newPanelType)
        {
            if ((CurrentPanelControl == null) || (CurrentPanelControl.GetType() != newPanelType))
            {
                // The old panel's Cleanup runs before the new one is created, so it can release
                // what it holds before the switch.
                if (CurrentPanelControl != null) { CurrentPanelControl.Cleanup(); }
                CurrentPanelControl = (Panels.PanelInterface)Activator.CreateInstance(newPanelType);
                ((UserControl)CurrentPanelControl).Dock = DockStyle.Fill;
                ((UserControl)CurrentPanelControl).BorderStyle = BorderStyle.Fixed3D;
                splitContainer1.Panel2.Controls.Add((Control)CurrentPanelControl);
                // The new control is appended first and then index 0 is removed, which assumes
                // Panel2 held exactly one control (the old panel) before the add.
                splitContainer1.Panel2.Controls.RemoveAt(0);
            }
        }

        /// <summary>
        /// Same switch as the Type overload but with a given instance; panels are compared by
        /// reference, so passing the current panel again does nothing.
        /// </summary>
        private void RightViewEx(Panels.PanelInterface newPanel)
        {
            if ((CurrentPanelControl == null) || (CurrentPanelControl != newPanel))
            {
                if (CurrentPanelControl != null) { CurrentPanelControl.Cleanup(); }
                CurrentPanelControl = newPanel;
                ((UserControl)CurrentPanelControl).Dock = DockStyle.Fill;
                ((UserControl)CurrentPanelControl).BorderStyle = BorderStyle.Fixed3D;
                splitContainer1.Panel2.Controls.Add((Control)CurrentPanelControl);
                splitContainer1.Panel2.Controls.RemoveAt(0);
            }
        }

        /// <summary>
        /// Works out which Edit menu entries apply to the selected tree node and stores the answer
        /// as a bool in each item's Tag, then shows or hides the items from those flags. Untagged
        /// folder nodes are recognised by comparing their text with resource strings.
        /// </summary>
        private void mainTreeView_ArrangeContextMenu()
        {
            TreeNode node = mainTreeView.SelectedNode;

            if (node == null)
            {
                // Right click on empty spot in the tree view, remove all menu items that create new objects.
                foreach (object o in editToolStripMenuItem.DropDownItems)
                {
                    // With no selection every item and separator is hidden and flagged false, so a
                    // context menu built afterwards comes out empty.
                    if (o.GetType() == typeof(ToolStripMenuItem))
                    {
                        ToolStripMenuItem i = (ToolStripMenuItem)o;
                        i.Visible = false;
                        i.Tag = false;
                    }
                    else if (o.GetType() == typeof(ToolStripSeparator))
                    {
                        ToolStripSeparator i = (ToolStripSeparator)o;
                        i.Visible = false;
                        i.Tag = false;
                    }
                }
                // The per-item rules below are skipped entirely when nothing is selected.
                return;
            }

            if (node.Tag != null && node.Tag.GetType() == typeof(CircuitBreakerPolicyInfoType))
            {
                // Load the capabilities for this computer.
                CircuitBreakerPolicyInfoType policy = (CircuitBreakerPolicyInfoType)node.Tag;
                // A policy node sits three levels below its computer node, so the computer is
                // found through three Parent steps.
                AmtSystem amtNode = (AmtSystem)node.Parent.Parent.Parent.Tag;  // Policy -> Networking -> Computer
                uint maxPolicies, maxFilters;
                CircuitBreakerCapabilitiesType[] capabilities = amtNode.CircuitBreaker.GetCircuitBreakerCapabilities(out maxPolicies, out maxFilters);
                // One capability entry shows only the wired NIC choice; two or more also show the
                // wireless one.
                wiredNICToolStripMenuItem.Tag = (capabilities.Length > 0);
                wirelessNICToolStripMenuItem.Tag = (capabilities.Length > 1);
                // The check marks show whether this policy is active on interface 0 (wired) and
                // interface 1 (wireless).
                wiredNICToolStripMenuItem.Checked = amtNode.CircuitBreaker.IsPolicyActive(policy.PolicyCreationHandle, 0);
                wirelessNICToolStripMenuItem.Checked = amtNode.CircuitBreaker.IsPolicyActive(policy.PolicyCreationHandle, 1);
            }
           
            addAMTSystemToolStripMenuItem.Tag = ((node == rootNode) || ((node.Tag != null) && (node.Tag.GetType() == typeof(AmtMpsServer))));
            addOnlineServiceToolStripMenuItem1.Tag = node == rootNode;
            addMPSServerToolStripMenuItem1.Tag = (node == rootNode && !Simplified);
            // Only systems with no MeshId can be removed by hand.
            removeSystemToolStripMenuItem.Tag = ((node.Tag != null) && (node.Tag.GetType() == typeof(AmtSystem)) && (((AmtSystem)node.Tag).MeshId == null));
            removeMPSToolStripMenuItem.Tag = ((node.Tag != null) && (node.Tag.GetType() == typeof(AmtMpsServer)));
            removeServiceToolStripMenuItem.Tag = node.Tag != null && node.Tag.GetType() == typeof(MeshSwarmServer);
            // Refresh applies to a connected service, or to a mesh summary node whose parent
            // service is connected.
            refreshToolStripMenuItem1.Tag = (node.Tag != null) && (((node.Tag.GetType() == typeof(MeshSwarmServer)) && (((MeshSwarmServer)node.Tag).CurrentState == MeshSwarmServer.State.Connected)) || ((node.Tag.GetType() == typeof(MeshSwarmServer.MeshSummaryInfo)) && (((MeshSwarmServer)node.Parent.Tag).CurrentState == MeshSwarmServer.State.Connected)));
            openWebInterfaceToolStripMenuItem.Tag = ((node.Tag != null) && (node.Tag.GetType() == typeof(AmtSystem)) && (((AmtSystem)node.Tag).Username != ""));
            // Under Mono this item is always hidden.
            takeControlToolStripMenuItem.Tag = !Utils.IsMono() ? ((node.Tag != null) && (node.Tag.GetType() == typeof(AmtSystem)) && (((AmtSystem)node.Tag).State == AmtSystemObjState.Ready)) : false;
            remoteDesktopToolStripMenuItem.Tag = ((node.Tag != null) && (node.Tag.GetType() == typeof(AmtSystem)) && RemoteDesktopViewerForm.RunViewerPossible ((AmtSystem)node.Tag));
            // An AmtSystem can connect only when not connected (or its last try failed), and only if it
            // has a username or is not bound to a mesh. A service can connect only when Disconnected.
            connectToolStripMenuItem.Tag = ((node.Tag != null) && (((node.Tag.GetType() == typeof(AmtSystem)) && ((((AmtSystem)node.Tag).State == AmtSystemObjState.NotConnected || ((AmtSystem)node.Tag).State == AmtSystemObjState.AmtSystemFailed) && ((((AmtSystem)node.Tag).Username != "") ||
                ((((AmtSystem)node.Tag).MeshId == null))))) || ((node.Tag.GetType() == typeof(MeshSwarmServer)) && (((MeshSwarmServer)node.Tag).CurrentState == MeshSwarmServer.State.Disconnected))));
            // Disconnect is offered for a Ready system or a Connected service, which is the
            // opposite of the connect rule above.
            disconnectToolStripMenuItem.Tag = ((node.Tag != null) && (((node.Tag.GetType() == typeof(AmtSystem)) && (((AmtSystem)node.Tag).State == AmtSystemObjState.Ready)) ||
                ((node.Tag.GetType() == typeof(MeshSwarmServer)) && (((MeshSwarmServer)node.Tag).CurrentState == MeshSwarmServer.State.Connected))));
            refreshFiltersToolStripMenuItem.Tag = ((node.Tag == null) && (node.Text.CompareTo(Resources.TreeNode_Filters) == 0));
            addFilterToolStripMenuItem.Tag = (((node.Tag == null) && (node.Text.CompareTo(Resources.TreeNode_Filters) == 0)));
            removeFilterToolStripMenuItem.Tag = (node.Tag != null) && (node.Tag.GetType() == typeof(CircuitBreakerFilterInfoType));
            refreshPoliciesToolStripMenuItem.Tag = ((node.Tag == null) && (node.Text.CompareTo(Resources.TreeNode_Policies) == 0));
            addPolicyToolStripMenuItem.Tag = (((node.Tag == null) && (node.Text.CompareTo(Resources.TreeNode_Policies) == 0)));
            removePolicyToolStripMenuItem.Tag = (node.Tag != null) && (node.Tag.GetType() == typeof(CircuitBreakerPolicyInfoType));
            activateOnToolStripMenuItem.Tag = (node.Tag != null) && (node.Tag.GetType() == typeof(CircuitBreakerPolicyInfoType));
            // This rule reads mainTreeView.SelectedNode rather than node, and matches a policy
            // node or the Policies or Networking folder by its text.
            policyMonitorToolStripMenuItem.Tag = ((mainTreeView.SelectedNode.Tag != null && mainTreeView.SelectedNode.Tag.GetType() == typeof(CircuitBreakerPolicyInfoType)) || mainTreeView.SelectedNode.Text.CompareTo(Resources.TreeNode_Policies) == 0) || mainTreeView.SelectedNode.Text.CompareTo(Resources.TreeNode_Networking) == 0;
            refreshAssetsToolStripMenuItem.Tag = ((node.Tag == null) && (node.Text.CompareTo(Resources.TreeNode_Hardware_Asset) == 0));
            refreshWatchdogsToolStripMenuItem.Tag = ((node.Tag == null) && (node.Text.CompareTo(Resources.TreeNode_Watchdogs) == 0));
            addWatchdogToolStripMenuItem.Tag = ((node.Tag == null) && (node.Text.CompareTo(Resources.TreeNode_Watchdogs) == 0));
            removeWatchdogToolStripMenuItem.Tag = (node.Tag != null) && (node.Tag.GetType() == typeof(AmtWatchdogAgent));
            refreshStorageToolStripMenuItem.Tag = (node.Tag != null) && (node.Tag.GetType() == typeof(AmtStorage));
            addEditEnterprisesToolStripMenuItem.Tag = (node.Tag != null) && (node.Tag.GetType() == typeof(AmtStorage));
            removeEnterpriseToolStripMenuItem.Tag = (node.Tag != null) && (node.Tag.GetType() == typeof(AmtEnterprise));
            removeApplicationToolStripMenuItem.Tag = (node.Tag != null) && (node.Tag.GetType() == typeof(AmtApplication));
            removeBlockToolStripMenuItem.Tag = (node.Tag != null) && (node.Tag.GetType() == typeof(AmtStorageBlock));
            allocateBlockToolStripMenuItem.Tag = (node.Tag != null) && ((node.Tag.GetType() == typeof(AmtEnterprise)) || (node.Tag.GetType() == typeof(AmtApplication)));
            refreshEventsToolStripMenuItem.Tag = ((node.Tag == null) && (node.Text.CompareTo(Resources.TreeNode_Event_Log) == 0));

            // Copy menu enable
            bool copyEnabled = false;
            // Copy is offered when any one of these node kinds is selected, so each check is ORed
            // into the same flag.
            copyEnabled |= ((node.Tag != null) && (node.Tag.GetType() == typeof(CircuitBreakerFilterInfoType)));
            copyEnabled |= ((node.Tag == null) && node.Text.Equals(Resources.TreeNode_Filters));
            copyEnabled |= ((node.Tag != null) && (node.Tag.GetType() == typeof(AmtWatchdogAgent)));
            copyEnabled |= ((node.Tag == null) && node.Text.Equals(Resources.TreeNode_Watchdogs));
            copyEnabled |= ((node.Tag != null) && (node.Tag.GetType() == typeof(CircuitBreakerPolicyInfoType)));
            copyEnabled |= ((node.Tag == null) && node.Text.Equals(Resources.TreeNode_Policies));
            copyEnabled |= ((node == rootNode));
            copyEnabled |= ((node.Tag != null) && (node.Tag.GetType() == typeof(AmtSystem)));
            copyToolStripMenuItem.Tag = copyEnabled;

            // Paste menu enable
            pasteToolStripMenuItem.Tag = false;
            // Paste is shown for four kinds of target; its Enabled state then depends on whether
            // the clipboard holds data of the matching type.
            if ((node.Tag == null) && node.Text.Equals(Resources.TreeNode_Filters))
            {
                pasteToolStripMenuItem.Tag = true;
                pasteToolStripMenuItem.Enabled = !(((Utils.UnSerializeFromClipboard(typeof(CircuitBreakerFilterType[])) == null) && (Utils.UnSerializeFromClipboard(typeof(CircuitBreakerFilterType)) == null)) && !Clipboard.ContainsText());
            }
            else if ((node.Tag == null) && node.Text.Equals(Resources.TreeNode_Watchdogs))
            {
                pasteToolStripMenuItem.Tag = true;
                pasteToolStripMenuItem.Enabled = Utils.UnSerializeFromClipboard(typeof(AmtCompleteWatchdogAgent[])) != null || Utils.UnSerializeFromClipboard(typeof(AmtCompleteWatchdogAgent)) != null;
            }
            else if ((node.Tag == null) && node.Text.Equals(Resources.TreeNode_Policies))
            {
                pasteToolStripMenuItem.Tag = true;
                pasteToolStripMenuItem.Enabled = !((Utils.UnSerializeFromClipboard(typeof(AmtCircuitBreaker.TotalCircuitBreakerPolicy[])) == null) && (Utils.UnSerializeFromClipboard(typeof(AmtCircuitBreaker.TotalCircuitBreakerPolicy)) == null)) || Clipboard.ContainsText();
            }
            else if (node == rootNode)
            {
                pasteToolStripMenuItem.Tag = true;
                pasteToolStripMenuItem.Enabled = Utils.UnSerializeFromClipboard(typeof(AmtSerialSystemSettings[])) != null || Utils.UnSerializeFromClipboard(typeof(AmtSerialSystemSettings)) != null;
            }

            // Edit menu enable
            bool lastSepEnabled = false;
            // The first scan stops at the first entry that is not a ToolStripMenuItem and notes
            // whether any item before it is flagged visible. Each of those items must already hold
            // a bool Tag, or the cast throws.
            foreach (object o in editToolStripMenuItem.DropDownItems)
            {
                if (o.GetType() == typeof(ToolStripMenuItem))
                {
                    ToolStripMenuItem i = (ToolStripMenuItem)o;
                    if ((bool)i.Tag) { lastSepEnabled = true; }
                }
                else break;
            }
            // toolStripMenuItem6 is flagged only when something before it is shown and copy or
            // paste is also shown.
            toolStripMenuItem6.Tag = lastSepEnabled && ((bool)copyToolStripMenuItem.Tag || (bool)pasteToolStripMenuItem.Tag);
            // The second pass turns every flag into visibility, for separators as well as items,
            // so each entry's Tag must hold a bool by now.
            foreach (object o in editToolStripMenuItem.DropDownItems)
            {
                if (o.GetType() == typeof(ToolStripMenuItem))
                {
                    ToolStripMenuItem i = (ToolStripMenuItem)o;
                    i.Visible = (bool)i.Tag;
                    if ((bool)i.Tag) { lastSepEnabled = true; }
                }
                else if (o.GetType() == typeof(ToolStripSeparator))
                {
                    ToolStripSeparator i = (ToolStripSeparator)o;
                    i.Visible = (bool)i.Tag;
                }
            }
        }

        /// <summary>
        /// Recomputing on drop-down means the Edit menu always reflects the current selection.
        /// </summary>
        private void editToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            mainTreeView_ArrangeContextMenu();
        }

        /// <summary>
        /// Rebuilds the tree's context menu from the Edit menu each time the mouse is pressed over
        /// a node. The node is selected for any mouse button, and clicking an empty area clears the
        /// menu.
        /// </summary>
        private void mainTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // Get the node where the mouse is over
            TreeNode node = mainTreeView.GetNodeAt(e.X, e.Y);
            if (node == null) { treeContextMenuStrip.Items.Clear(); return; }

            // Right click, select the node
            mainTreeView.SelectedNode = node;

            // Arrange the menu items based on selection
            mainTreeView_ArrangeContextMenu();

            // Create a copy of the toolbar
            treeContextMenuStrip.Items.Clear();
            // The items are copied into a list before the loop, so the enumeration works on a
            // fixed copy of the Edit menu's entries.
            ArrayList list = new ArrayList();
            list.AddRange(editToolStripMenuItem.DropDownItems);
            foreach (object o in list)
            {
                if (o.GetType() == typeof(ToolStripSeparator))
                {
                    ToolStripSeparator i = (ToolStripSeparator)o;
                    // A separator is copied only if its Tag exists and is true; the copy is a new
                    // separator.
                    if ((i.Tag != null) && ((bool)i.Tag))
                    {
                        treeContextMenuStrip.Items.Add(new ToolStripSeparator());
                    }
                }
                else if (o.GetType() == typeof(ToolStripMenuItem))
                {
                    ToolStripMenuItem i = (ToolStripMenuItem)o;
                    if ((i.Tag != null) && ((bool)i.Tag))
                    {
                        // New items are built because one ToolStripItem cannot sit in two menus at
                        // once; the copy mirrors text, state and checks, and its Tag points at the
                        // original.
                        ToolStripMenuItem copy = new ToolStripMenuItem();
                        copy.Text = i.Text;
                        if (i.Tag != null) { copy.Visible = (bool)i.Tag; }
                        copy.Enabled = i.Enabled;
                        copy.Checked = i.Checked;
                        copy.Tag = i;
                        copy.Click+=new EventHandler(genericPassthruMenuItem_Click);

                        // Every sub-item of a shown item is treated as a ToolStripMenuItem; any
                        // separator in a submenu would make this loop's cast throw.
                        foreach (ToolStripMenuItem si in i.DropDownItems)
                        {
                            ToolStripMenuItem dp = new ToolStripMenuItem();
                            dp.Text = si.Text;
                            dp.ToolTipText = si.ToolTipText;
                            dp.Enabled = si.Enabled;
                            // A sub-item's own bool Tag, when set, decides its visibility, for
                            // example the wired and wireless NIC choices under a policy.
                            if (si.Tag != null) { dp.Visible = (bool)si.Tag; }
                            dp.Checked = si.Checked;
                            dp.Tag = si;
                            dp.Click += new EventHandler(genericPassthruMenuItem_Click);
                            copy.DropDownItems.Add(dp);
                        }
                        treeContextMenuStrip.Items.Add(copy);
                    }
                }
            }
        }

        // This method is used for ToolStripMenuItem in the context menu on the MPS tree view.
        // Allows us to pass-thru to the main menu.
        private void genericPassthruMenuItem_Click(object sender, EventArgs e)
        {
            // The sender is a copy built in mainTreeView_MouseDown, whose Tag points at the
            // original menu item.
            ToolStripMenuItem i1 = (ToolStripMenuItem)sender;
            ToolStripMenuItem i2 = (ToolStripMenuItem)i1.Tag;
            // Calling PerformClick on the original runs the main menu's own Click handler, so menu
            // actions live in one place.
            i2.PerformClick();
        }
    }
}
