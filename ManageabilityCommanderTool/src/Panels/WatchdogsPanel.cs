/*
 * Shows the watchdog view for one AmtSystem. Setup stores the main form, its tree view and the
 * system passed as obj1. UpdatePanel then fills the capability labels, and fills the wired and
 * wireless policy lists from the circuit breaker policies, selecting whichever policy is currently
 * assigned. The apply button turns those selections into hardware policy entries (ID 0 for wired,
 * 1 for wireless) and sends them to the system. The create button adds a watchdog agent through a
 * dialog. Both buttons find the system through the tree view's selected node, so Setup must run
 * before either button is used.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ManageabilityStack;
using ManageabilityControls;
using static ManageabilityStack.Utils;

namespace ManageabilityCommanderTool.Panels
{
    public partial class WatchdogsPanel : UserControl , PanelInterface
    {
        /// <summary>
        /// Set in Setup and used after changes to refresh the main tree.
        /// </summary>
        MainForm mainform;
        TreeView mainTreeView;
        /// <summary>
        /// Null until Setup and again after Cleanup; UpdatePanel does nothing while it is null.
        /// </summary>
        AmtSystem computer;

        public WatchdogsPanel()
        {
            InitializeComponent();
            ManageabilityControls.AboutForm.RebrandImage(pictureBox5, "Image-NetworkPlug.jpg");
        }

        /// <summary>
        /// obj2 is ignored; obj1 must be an AmtSystem or the cast throws.
        /// </summary>
        public void Setup(MainForm mainform, object obj1, object obj2)
        {
            this.mainform = mainform;
            this.mainTreeView = mainform.GetTreeView();
            this.computer = (AmtSystem)obj1;
            NetbookTransform();
        }
        /// <summary>
        /// Only drops the system reference; the controls keep their last contents.
        /// </summary>
        public void Cleanup()
        {
            this.computer = null;
        }
        /// <summary>
        /// Only the exact, case-sensitive "ADD" command is handled, by running the create button
        /// handler; any other command and args are ignored.
        /// </summary>
        public void PerformAction(string command, object[] args)
        {
            if (command.Equals("ADD")) createWatchdogButton_Click(this, null);
        }

        public void UpdatePanel()
        {
            if (this.computer == null) return;

            // When no capabilities come back, the labels keep whatever values they last showed.
            AgentPresenceCapabilitiesType caps = this.computer.Watchdog.QueryCapabilities();
            if (caps != null)
            {
                watchdogTotalAgentsLabel.Text = caps.MaxTotalAgents.ToString();
                watchdogTotalActionsLabel.Text = caps.MaxTotalActions.ToString();
                watchdogMinActionsLabel.Text = caps.MinGuaranteedActionListSize.ToString();
            }

            uint maxPolicies, maxFilters;
            CircuitBreakerCapabilitiesType[] capsCbs = this.computer.CircuitBreaker.GetCircuitBreakerCapabilities(out maxPolicies, out maxFilters);
            // The wireless list is used only when more than one circuit breaker capability entry
            // is returned; with one entry it stays empty and disabled.
            wirelessWatchdogPolicyComboBox.Enabled = (capsCbs.Length > 1);
            bool enableWireless = (capsCbs.Length > 1);

            // These calls pair with the EndUpdate calls at the end, so the lists are not redrawn
            // while they are rebuilt.
            wiredWatchdogPolicyComboBox.BeginUpdate();
            wirelessWatchdogPolicyComboBox.BeginUpdate();
            wiredWatchdogPolicyComboBox.Items.Clear();
            wirelessWatchdogPolicyComboBox.Items.Clear();

            // A Handle of int.MaxValue marks "no policy"; the apply handler checks for this value
            // and leaves that interface out. The same item instance goes into both lists.
            DropDownItem noPolicyAssigned = new DropDownItem();
            noPolicyAssigned.Text = ManageabilityCommanderTool.Properties.Resources.Node_Dog_NoPoAss;
            noPolicyAssigned.Handle = int.MaxValue;
            wiredWatchdogPolicyComboBox.Items.Add(noPolicyAssigned);
            wiredWatchdogPolicyComboBox.SelectedItem = noPolicyAssigned;
            if (enableWireless) wirelessWatchdogPolicyComboBox.Items.Add(noPolicyAssigned);
            if (enableWireless) wirelessWatchdogPolicyComboBox.SelectedItem = noPolicyAssigned;

            // Setup all the avaliable policies
            CircuitBreakerPolicyInfoType[] policies = this.computer.CircuitBreaker.GetCircuitBreakerPolicies();
            // Each item is matched by its creation handle cast to int; Tag keeps the full policy
            // info.
            foreach (CircuitBreakerPolicyInfoType pol in policies)
            {
                DropDownItem item = new DropDownItem();
                item.Text = pol.Policy.PolicyName;
                item.Tag = pol;
                item.Handle = (int)pol.PolicyCreationHandle;
                wiredWatchdogPolicyComboBox.Items.Add(item);
                if (enableWireless) wirelessWatchdogPolicyComboBox.Items.Add(item);
            }

            // Setup the current policies
            CircuitBreakerWGHardwarePolicyType[] curPolicies = this.computer.Watchdog.GetCbPolicy();
            // With no current assignments, both lists stay on the "no policy" item.
            if (curPolicies != null)
            {
                foreach (CircuitBreakerWGHardwarePolicyType curPolicy in curPolicies)
                {
                    // HardwareID 0 is treated as wired and 1 as wireless. Other IDs are skipped,
                    // and ID 1 is also skipped when wireless is disabled.
                    if (curPolicy.HardwareID == 0)
                    {
                        bool found = false;
                        foreach (DropDownItem ddl in wiredWatchdogPolicyComboBox.Items)
                        {
                            if (ddl.Handle == curPolicy.PolicyCreationHandle)
                            {
                                wiredWatchdogPolicyComboBox.SelectedItem = ddl;
                                found = true;
                                break;
                            }
                        }
                        // An assigned handle that is not in the policy list gets its own item
                        // showing the handle, so the current assignment stays visible and
                        // selected. Applying again resends that handle.
                        if (found == false)
                        {
                            DropDownItem unknownPolicy = new DropDownItem();
                            unknownPolicy.Text = string.Format(ManageabilityCommanderTool.Properties.Resources.Node_Dog_UnknownHdl_Format, curPolicy.PolicyCreationHandle.ToString());
                            unknownPolicy.Handle = (int)curPolicy.PolicyCreationHandle;
                            wiredWatchdogPolicyComboBox.Items.Add(unknownPolicy);
                            wiredWatchdogPolicyComboBox.SelectedItem = unknownPolicy;
                        }
                    }
                    else if (enableWireless && curPolicy.HardwareID == 1)
                    {
                        bool found = false;
                        foreach (DropDownItem ddl in wirelessWatchdogPolicyComboBox.Items)
                        {
                            if (ddl.Handle == curPolicy.PolicyCreationHandle)
                            {
                                wirelessWatchdogPolicyComboBox.SelectedItem = ddl;
                                found = true;
                                break;
                            }
                        }
                        if (found == false)
                        {
                            DropDownItem unknownPolicy = new DropDownItem();
                            unknownPolicy.Text = string.Format(ManageabilityCommanderTool.Properties.Resources.Node_Dog_UnknownHdl_Format, curPolicy.PolicyCreationHandle.ToString());
                            unknownPolicy.Handle = (int)curPolicy.PolicyCreationHandle;
                            wirelessWatchdogPolicyComboBox.Items.Add(unknownPolicy);
                            wirelessWatchdogPolicyComboBox.SelectedItem = unknownPolicy;
                        }
                    }
                }
            }

            wiredWatchdogPolicyComboBox.EndUpdate();
            wirelessWatchdogPolicyComboBox.EndUpdate();
        }

        /// <summary>
        /// Does nothing here; UpdatePanel does all of the refreshing.
        /// </summary>
        public void ForceUpdatePanel() { }

        /// <summary>
        /// Acts only when the selected node has no Tag and its text equals the Watchdogs node
        /// title. The system is then read from that node's grandparent, so this assumes a system →
        /// intermediate node → Watchdogs tree layout.
        /// </summary>
        private void createWatchdogButton_Click(object sender, EventArgs e)
        {
            TreeNode selectedNode = mainTreeView.SelectedNode;
            if (selectedNode == null) return;
            
            if ((selectedNode.Tag == null) && (selectedNode.Text.CompareTo(ManageabilityCommanderTool.Properties.Resources.TreeNode_Watchdogs) == 0))
            {
                AmtSystem computer = (AmtSystem)mainTreeView.SelectedNode.Parent.Parent.Tag;
                AddWatchdogForm form = new AddWatchdogForm();
                DialogResult r = form.ShowDialog(this);
                if (r == DialogResult.OK)
                {
                    // The agent is added only when the dialog is confirmed with OK, and then the
                    // watchdog nodes for that system are rebuilt.
                    computer.Watchdog.Add(form.GetAgent());
                    mainform.UpdateTreeWatchdogs(computer);
                }
            }
        }


        /// <summary>
        /// For example, with wired policy handle 5 and wireless on "no policy", a one-element array
        /// {HardwareID 0, handle 5} is sent. With both on "no policy", null is sent.
        /// </summary>
        private void applyWatchdogPolicyButton_Click(object sender, EventArgs e)
        {
            CircuitBreakerWGHardwarePolicyType wiredItemPolicy = null;
            DropDownItem Wireditem = (DropDownItem)wiredWatchdogPolicyComboBox.SelectedItem;
            if ((Wireditem != null) && (Wireditem.Handle != int.MaxValue))
            {
                wiredItemPolicy = new CircuitBreakerWGHardwarePolicyType();
                wiredItemPolicy.HardwareID = 0;
                wiredItemPolicy.PolicyCreationHandle = (uint)Wireditem.Handle;
            }

            CircuitBreakerWGHardwarePolicyType wirelessItemPolicy = null;
            DropDownItem item = (DropDownItem)wirelessWatchdogPolicyComboBox.SelectedItem;
            if ((item != null) && (item.Handle != int.MaxValue))
            {
                wirelessItemPolicy = new CircuitBreakerWGHardwarePolicyType();
                wirelessItemPolicy.HardwareID = 1;
                wirelessItemPolicy.PolicyCreationHandle = (uint)item.Handle;
            }

            int policyCount = 0;
            if (wiredItemPolicy != null) policyCount++;
            if (wirelessItemPolicy != null) policyCount++;
            CircuitBreakerWGHardwarePolicyType[] hardwarePolicies = null;

            if (policyCount > 0)
            {
                
                hardwarePolicies = new CircuitBreakerWGHardwarePolicyType[policyCount];
                // policyCount is reused as the write index, so the wired entry always comes before
                // the wireless entry.
                policyCount = 0;
                if (wiredItemPolicy != null) hardwarePolicies[policyCount++] = wiredItemPolicy;
                if (wirelessItemPolicy != null) hardwarePolicies[policyCount++] = wirelessItemPolicy;
            }
            // The target comes from the tree selection rather than the stored computer field.
            AmtSystem computer = (AmtSystem)mainTreeView.SelectedNode.Parent.Parent.Tag;
            computer.Watchdog.SetCbPolicy(hardwarePolicies);
            mainform.UpdateTreeView();
        }

        /// <summary>
        /// On working areas shorter than 600 pixels, this hides the header picture and label30 and
        /// moves both group boxes up by the same amount.
        /// </summary>
        private void NetbookTransform()
        {
            if (Screen.PrimaryScreen.WorkingArea.Height < 600)
            {
                label30.Visible = false;
                pictureBox5.Visible = false;
                // For example, groupBox6.Top 120 and label31.Bottom 60 give a shift of 54, which
                // leaves groupBox6 6 pixels below label31. Running it again gives a shift of 0.
                int shift = groupBox6.Top - (label31.Bottom + 6);
                groupBox6.Top = groupBox6.Top - shift;
                groupBox5.Top = groupBox5.Top - shift;
            }
        }
    }
}
