/*
 * Shows one circuit breaker policy of a managed computer and acts on it. Setup stores the main
 * form, its tree view, the computer and the policy, and compacts the layout on short screens.
 * UpdatePanel then fills the labels and the filter list from the policy and from live queries to
 * the computer. The remove and activate-all handlers do not use the stored fields. They read the
 * policy and computer from the selected tree node, call the computer, and ask the main form to
 * refresh the tree. Setup must run before UpdatePanel. Cleanup clears the computer, after which
 * UpdatePanel does nothing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ManageabilityCommanderTool.Panels
{
    /// <summary>
    /// Shows one circuit breaker policy of a managed computer and lets it be removed or enabled on
    /// every interface.
    /// </summary>
    public class NetworkPolicyPanel : System.Windows.Forms.UserControl, PanelInterface
    {
        /// <summary>
        /// Read by UpdatePanel for filter names, capabilities and active interfaces. Setup sets it,
        /// and Cleanup clears it.
        /// </summary>
        private ManageabilityStack.AmtSystem computer = null;
        private MainForm mainform = null;
        private TreeView mainTreeView = null;
        /// <summary>
        /// The policy shown by UpdatePanel. The button handlers ignore it and take the policy from
        /// the selected tree node's tag instead.
        /// </summary>
        private CircuitBreakerPolicyInfoType cp = null;
        private System.Windows.Forms.Panel policyPanel;
        private System.Windows.Forms.Button removePolicyButton;
        private System.Windows.Forms.Button policyActivateAllButton;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.ListView policyFilterListView;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label policyDefaultTxLabel;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label policyDefaultRxLabel;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label policyAntiSpoofLabel;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label policyActiveOnLabel;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label policyPrecedenceLabel;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label policyHandleLabel;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label policyNameLabel;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.PictureBox pictureBox9;
        /// <summary>
        /// Supplies the small icons for policyFilterListView. UpdatePanel gives every filter row
        /// the image at index 2.
        /// </summary>
        private System.Windows.Forms.ImageList treeImageList;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because it creates pictureBox9, which RebrandImage
        /// then receives.
        /// </summary>
        public NetworkPolicyPanel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            ManageabilityControls.AboutForm.RebrandImage(pictureBox9, "Image-NetworkPlug.jpg");
        }

        /// <summary>
        /// obj1 must be an AmtSystem and obj2 a CircuitBreakerPolicyInfoType, or the casts throw.
        /// </summary>
        public void Setup(MainForm mainform, Object obj1, Object obj2)
        {
            // Setup does not fill any labels, so UpdatePanel has to be called afterwards to show
            // the policy.
            this.mainform = mainform;
            mainTreeView = mainform.GetTreeView();
            computer = (ManageabilityStack.AmtSystem)obj1;
            cp = (CircuitBreakerPolicyInfoType)obj2;
            NetbookTransform();
        }

        /// <summary>
        /// Only the computer is cleared. The main form, tree view and policy stay set, so the
        /// button handlers, which read the tree, still work.
        /// </summary>
        public void Cleanup()
        {
            computer = null;
        }

        /// <summary>
        /// Any command other than REMOVE is ignored. The command must not be null, because Equals
        /// is called on it.
        /// </summary>
        public void PerformAction(String command, Object[] args)
        {
            // Routes the REMOVE command through the button handler, which ignores its EventArgs.
            if (command.Equals("REMOVE")) removePolicyButton_Click(this, null);
        }

        /// <summary>
        /// Rebuilds every label and the filter list on each call, using fresh queries to the
        /// computer.
        /// </summary>
        public void UpdatePanel()
        {
            // After Cleanup this does nothing, because computer is null.
            if (computer == null) return;
            policyNameLabel.Text = cp.Policy.PolicyName;
            policyHandleLabel.Text = cp.PolicyCreationHandle.ToString();
            policyPrecedenceLabel.Text = cp.Policy.PolicyPrecedence.ToString();
            // Clearing first keeps repeated updates from adding the same filters twice.
            policyFilterListView.Items.Clear();
            // A null handle array leaves the filter list empty.
            UInt32[] filters = cp.Policy.FilterCreationHandles;
            if (filters != null)
            {
                // Maps filter creation handles to display names. The table is fetched once per
                // update, not once per filter.
                Hashtable filtherHashTable = computer.CircuitBreaker.GetCircuitBreakerFiltersTable();
                foreach (UInt32 filter in filters)
                {
                    // A handle missing from the filters table gives a null entry, because the
                    // Hashtable indexer returns null for absent keys. Image 2 comes from
                    // treeImageList.
                    ListViewItem item1 = new ListViewItem(new String[] { (String)filtherHashTable[filter] }, 2);
                    policyFilterListView.Items.Add(item1);
                }
            }
            UInt32 maxPolicies, maxFilters;
            // Only the capabilities array is used here, and maxPolicies and maxFilters are
            // discarded.
            CircuitBreakerCapabilitiesType[] capabilities = computer.CircuitBreaker.GetCircuitBreakerCapabilities(out maxPolicies, out maxFilters);
            String str = "";
            // For example, IDs {0, 2} give Policy_Active_On followed by the descriptions of
            // capabilities[0] and capabilities[2], joined by ", ". An empty non-null array shows
            // Policy_Active_On alone.
            UInt32[] hardwareIDs = computer.CircuitBreaker.IsPolicyActive(cp.PolicyCreationHandle);
            // A null result means the policy is active on no interface.
            if (hardwareIDs == null)
            {
                str = Properties.Resources.Policy_Not_Active;
            }
            else
            {
                str = Properties.Resources.Policy_Active_On;
                for (int i = 0; i < hardwareIDs.Length; i++)
                {
                    if (i != 0) str += ", ";
                    // Hardware IDs are used directly as indexes into capabilities, so each ID must
                    // equal its interface's position in that array.
                    str += capabilities[hardwareIDs[i]].HardwareDescription;
                }
            }
            policyActiveOnLabel.Text = str;
            
            // The three tests below exclude one another, so at most one replaces this default.
            // ActionCount true with ActionEventOnMatch false gives MatchAction_Count.
            str = Properties.Resources.MatchAction_None;
            if (cp.Policy.AntiSpoofingFilter != null)
            {
                // A null anti-spoofing filter, or one with neither flag set, leaves
                // MatchAction_None.
                if (cp.Policy.AntiSpoofingFilter.ActionCount && cp.Policy.AntiSpoofingFilter.ActionEventOnMatch) str = Properties.Resources.MatchAction_Both;
                if (!cp.Policy.AntiSpoofingFilter.ActionCount && cp.Policy.AntiSpoofingFilter.ActionEventOnMatch) str = Properties.Resources.MatchAction_Log;
                if (cp.Policy.AntiSpoofingFilter.ActionCount && !cp.Policy.AntiSpoofingFilter.ActionEventOnMatch) str = Properties.Resources.MatchAction_Count;
            }
            policyAntiSpoofLabel.Text = str;

            str = "";
            // Pieces are appended in the fixed order Count, Drop, Log. For example, Count and Log
            // set gives FltAction_Count followed by FltAction_Log before the leading separator is
            // cut.
            if (cp.Policy.DefaultRXFilter.ActionCount) str += Properties.Resources.FltAction_Count;
            if (cp.Policy.DefaultRXFilter.ActionDrop) str += Properties.Resources.FltAction_Drop;
            if (cp.Policy.DefaultRXFilter.ActionEventOnMatch) str += Properties.Resources.FltAction_Log;
            // Each FltAction_ string must begin with a two-character separator, because the first
            // two characters of the joined text are dropped. With no action set, FltAction_None is
            // shown instead.
            if (str.Length > 2) str = str.Substring(2); else str = Properties.Resources.FltAction_None;
            policyDefaultRxLabel.Text = str;

            str = "";
            // The transmit filter follows the same joining and trimming rule as the receive filter
            // above.
            if (cp.Policy.DefaultTXFilter.ActionCount) str += Properties.Resources.FltAction_Count;
            if (cp.Policy.DefaultTXFilter.ActionDrop) str += Properties.Resources.FltAction_Drop;
            if (cp.Policy.DefaultTXFilter.ActionEventOnMatch) str += Properties.Resources.FltAction_Log;
            if (str.Length > 2) str = str.Substring(2); else str = Properties.Resources.FltAction_None;
            policyDefaultTxLabel.Text = str;
        }

        /// <summary>
        /// Does nothing here, so any refresh of this panel goes through UpdatePanel.
        /// </summary>
        public void ForceUpdatePanel()
        {
        }

        /// <summary>
        /// The exact type comparison means a tag of any derived type is skipped. Without a
        /// selection or a matching tag, nothing happens.
        /// </summary>
        private void removePolicyButton_Click(object sender, System.EventArgs e)
        {
            if (mainTreeView.SelectedNode == null) return;
            if (mainTreeView.SelectedNode.Tag != null && mainTreeView.SelectedNode.Tag.GetType() == typeof(CircuitBreakerPolicyInfoType))
            {
                CircuitBreakerPolicyInfoType cinfo = (CircuitBreakerPolicyInfoType)mainTreeView.SelectedNode.Tag;
                // The computer node is taken to sit three levels above the selected policy node.
                ManageabilityStack.AmtSystem computer = (ManageabilityStack.AmtSystem)mainTreeView.SelectedNode.Parent.Parent.Parent.Tag;
                // Selection moves to the parent node first, so it no longer rests on the policy
                // being removed.
                mainTreeView.SelectedNode = mainTreeView.SelectedNode.Parent;
                // The handle comes from the selected node's tag, which need not be the policy
                // stored in cp.
                computer.CircuitBreaker.CircuitBreakerRemovePolicy(cinfo.PolicyCreationHandle);
                // The main form rebuilds this computer's policy nodes, so the removed policy
                // leaves the tree.
                mainform.UpdateTreePolicies(computer);
            }
        }

        /// <summary>
        /// Expects the selected node to be a policy node whose great-grandparent tag is the
        /// computer. Unlike the remove handler, it does not check this before casting.
        /// </summary>
        private void policyActivateAllButton_Click(object sender, System.EventArgs e)
        {
            CircuitBreakerPolicyInfoType cinfo = (CircuitBreakerPolicyInfoType)mainTreeView.SelectedNode.Tag;
            ManageabilityStack.AmtSystem computer = (ManageabilityStack.AmtSystem)mainTreeView.SelectedNode.Parent.Parent.Parent.Tag;
            UInt32 maxPolicies, maxFilters;
            CircuitBreakerCapabilitiesType[] capabilities = computer.CircuitBreaker.GetCircuitBreakerCapabilities(out maxPolicies, out maxFilters);
            // One entry per reported interface, all sent in a single enable call.
            CircuitBreakerHardwarePolicyType[] hardwarePolicies = new CircuitBreakerHardwarePolicyType[capabilities.Length];
            // Tracks the foreach position, so each hardwarePolicies entry lines up with its
            // capability.
            int count = 0;
            foreach (CircuitBreakerCapabilitiesType cap in capabilities)
            {
                hardwarePolicies[count] = new CircuitBreakerHardwarePolicyType();
                hardwarePolicies[count].HardwareID = cap.HardwareID; ;
                hardwarePolicies[count].PolicyCreationHandle = cinfo.PolicyCreationHandle;
                count++;
            }
            // A single call enables the same policy handle on every reported hardware ID.
            computer.CircuitBreaker.CircuitBreakerEnablePolicies(hardwarePolicies);
            mainform.UpdateTreePolicies(computer);
            // After the policy nodes are rebuilt, the whole tree view is refreshed.
            mainform.UpdateTreeView();
        }

        // If we are running on a Netbook, move elements to make space.
        private void NetbookTransform()
        {
            // Only working areas shorter than 600 pixels are compacted.
            if (Screen.PrimaryScreen.WorkingArea.Height >= 600) return;

            // Remove blank space
            label54.Visible = false;
            // Hiding these controls frees the top of policyPanel, which the group box then takes
            // over.
            pictureBox9.Visible = false;
            // For example, with label55.Bottom at 100 and groupBox14.Top at 180, delta is 74. The
            // box moves up 74 and grows 74, so its bottom edge stays put. A second call computes
            // delta 0 and changes nothing.
            int delta = (groupBox14.Top - (label55.Bottom + 6));
            groupBox14.Top -= delta;
            groupBox14.Height += delta;
        }
        /// <summary>
        /// The components container owns treeImageList, which was created with it, so disposing the
        /// container frees the image list. base.Dispose handles the child controls.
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
        /// Text, sizes and positions come from the resource manager, keyed by each control's name.
        /// policyPanel holds both buttons and the group box, which holds the labels and the filter
        /// list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkPolicyPanel));
            this.policyPanel = new System.Windows.Forms.Panel();
            this.removePolicyButton = new System.Windows.Forms.Button();
            this.policyActivateAllButton = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.policyFilterListView = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.label47 = new System.Windows.Forms.Label();
            this.policyDefaultTxLabel = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.policyDefaultRxLabel = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.policyAntiSpoofLabel = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.policyActiveOnLabel = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.policyPrecedenceLabel = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.policyHandleLabel = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.policyNameLabel = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.policyPanel.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.SuspendLayout();
            // 
            // policyPanel
            // 
            this.policyPanel.Controls.Add(this.removePolicyButton);
            this.policyPanel.Controls.Add(this.policyActivateAllButton);
            this.policyPanel.Controls.Add(this.groupBox14);
            this.policyPanel.Controls.Add(this.label54);
            this.policyPanel.Controls.Add(this.label55);
            this.policyPanel.Controls.Add(this.pictureBox9);
            resources.ApplyResources(this.policyPanel, "policyPanel");
            this.policyPanel.Name = "policyPanel";
            // 
            // removePolicyButton
            // 
            resources.ApplyResources(this.removePolicyButton, "removePolicyButton");
            this.removePolicyButton.Name = "removePolicyButton";
            this.removePolicyButton.UseVisualStyleBackColor = true;
            this.removePolicyButton.Click += new System.EventHandler(this.removePolicyButton_Click);
            // 
            // policyActivateAllButton
            // 
            resources.ApplyResources(this.policyActivateAllButton, "policyActivateAllButton");
            this.policyActivateAllButton.Name = "policyActivateAllButton";
            this.policyActivateAllButton.UseVisualStyleBackColor = true;
            this.policyActivateAllButton.Click += new System.EventHandler(this.policyActivateAllButton_Click);
            // 
            // groupBox14
            // 
            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.Controls.Add(this.policyFilterListView);
            this.groupBox14.Controls.Add(this.label47);
            this.groupBox14.Controls.Add(this.policyDefaultTxLabel);
            this.groupBox14.Controls.Add(this.label61);
            this.groupBox14.Controls.Add(this.policyDefaultRxLabel);
            this.groupBox14.Controls.Add(this.label59);
            this.groupBox14.Controls.Add(this.policyAntiSpoofLabel);
            this.groupBox14.Controls.Add(this.label57);
            this.groupBox14.Controls.Add(this.policyActiveOnLabel);
            this.groupBox14.Controls.Add(this.label52);
            this.groupBox14.Controls.Add(this.policyPrecedenceLabel);
            this.groupBox14.Controls.Add(this.label56);
            this.groupBox14.Controls.Add(this.policyHandleLabel);
            this.groupBox14.Controls.Add(this.label48);
            this.groupBox14.Controls.Add(this.policyNameLabel);
            this.groupBox14.Controls.Add(this.label53);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;
            // 
            // policyFilterListView
            // 
            resources.ApplyResources(this.policyFilterListView, "policyFilterListView");
            this.policyFilterListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12});
            this.policyFilterListView.FullRowSelect = true;
            this.policyFilterListView.GridLines = true;
            this.policyFilterListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.policyFilterListView.MultiSelect = false;
            this.policyFilterListView.Name = "policyFilterListView";
            this.policyFilterListView.SmallImageList = this.treeImageList;
            this.policyFilterListView.UseCompatibleStateImageBehavior = false;
            this.policyFilterListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader12
            // 
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            // 
            // treeImageList
            // 
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImageList.Images.SetKeyName(0, "");
            this.treeImageList.Images.SetKeyName(1, "");
            this.treeImageList.Images.SetKeyName(2, "");
            this.treeImageList.Images.SetKeyName(3, "");
            this.treeImageList.Images.SetKeyName(4, "");
            this.treeImageList.Images.SetKeyName(5, "");
            this.treeImageList.Images.SetKeyName(6, "");
            this.treeImageList.Images.SetKeyName(7, "");
            this.treeImageList.Images.SetKeyName(8, "");
            this.treeImageList.Images.SetKeyName(9, "");
            this.treeImageList.Images.SetKeyName(10, "");
            this.treeImageList.Images.SetKeyName(11, "");
            this.treeImageList.Images.SetKeyName(12, "");
            this.treeImageList.Images.SetKeyName(13, "");
            this.treeImageList.Images.SetKeyName(14, "");
            this.treeImageList.Images.SetKeyName(15, "");
            this.treeImageList.Images.SetKeyName(16, "");
            this.treeImageList.Images.SetKeyName(17, "");
            this.treeImageList.Images.SetKeyName(18, "");
            this.treeImageList.Images.SetKeyName(19, "");
            this.treeImageList.Images.SetKeyName(20, "");
            this.treeImageList.Images.SetKeyName(21, "Device16-1.bmp");
            this.treeImageList.Images.SetKeyName(22, "Device16-2.bmp");
            this.treeImageList.Images.SetKeyName(23, "Device16-3.bmp");
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // policyDefaultTxLabel
            // 
            resources.ApplyResources(this.policyDefaultTxLabel, "policyDefaultTxLabel");
            this.policyDefaultTxLabel.Name = "policyDefaultTxLabel";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            // 
            // policyDefaultRxLabel
            // 
            resources.ApplyResources(this.policyDefaultRxLabel, "policyDefaultRxLabel");
            this.policyDefaultRxLabel.Name = "policyDefaultRxLabel";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // policyAntiSpoofLabel
            // 
            resources.ApplyResources(this.policyAntiSpoofLabel, "policyAntiSpoofLabel");
            this.policyAntiSpoofLabel.Name = "policyAntiSpoofLabel";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // policyActiveOnLabel
            // 
            resources.ApplyResources(this.policyActiveOnLabel, "policyActiveOnLabel");
            this.policyActiveOnLabel.Name = "policyActiveOnLabel";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // policyPrecedenceLabel
            // 
            resources.ApplyResources(this.policyPrecedenceLabel, "policyPrecedenceLabel");
            this.policyPrecedenceLabel.Name = "policyPrecedenceLabel";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // policyHandleLabel
            // 
            resources.ApplyResources(this.policyHandleLabel, "policyHandleLabel");
            this.policyHandleLabel.Name = "policyHandleLabel";
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // policyNameLabel
            // 
            resources.ApplyResources(this.policyNameLabel, "policyNameLabel");
            this.policyNameLabel.Name = "policyNameLabel";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.BackColor = System.Drawing.Color.Transparent;
            this.label54.Name = "label54";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.BackColor = System.Drawing.Color.Transparent;
            this.label55.Name = "label55";
            // 
            // pictureBox9
            // 
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.Image = global::ManageabilityCommanderTool.Properties.Resources.ImageNetworkPlug;
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
            // 
            // NetworkPolicyPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.policyPanel);
            this.Name = "NetworkPolicyPanel";
            this.policyPanel.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
