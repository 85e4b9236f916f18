/*
 * Shows a dialog that reads status from a HeciWrapper and lists it as name/value rows in a
 * grouped, details-style list view. Loading the form calls UpdateInfo, which clears the rows and
 * fills groups in order: versions, then provisioning, then, for versions above 2.5, remote
 * configuration, control modes, audit record, one group per hash entry and the local system
 * account. It stops early when a needed source returns null. An unprovision button's visibility is
 * set by an asynchronous callback that is marshalled onto the UI thread, and clicking the button
 * unprovisions and refills the list. On closing, a flag makes late callbacks do nothing and the
 * wrapper is disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

using ManageabilityStack;

namespace ManageabilityControls
{
    public class MeInfoForm : Form
    {
        /// <summary>
        /// Source of every value shown. It is set to null once the form closes, and UpdateInfo
        /// treats null as unsupported.
        /// </summary>
        HeciWrapper ManagementEngine;
        private Button closeButton;
        private ListView mainListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private PictureBox pictureBox1;
        private Label label1;
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem copySelectedValuesOnlyToolStripMenuItem2;
        private ToolStripMenuItem copySelectedNamesValuesToolStripMenuItem2;
        private ToolStripMenuItem selectAllToolStripMenuItem2;
        private Button unProvisionButton;
        /// <summary>
        /// Set in FormClosing so that an unprovision-check callback arriving afterwards returns
        /// without touching any control.
        /// </summary>
        bool closing = false;
        /// <summary>
        /// Designer container; only the context menu is created inside it, and Dispose releases it.
        /// </summary>
        private IContainer components = null;

        //
        // Constructor
        //
        public MeInfoForm()
        {
            // Creates the form's own wrapper; FormClosing disposes whichever wrapper the form
            // holds, including one passed to the other constructor.
            ManagementEngine = new HeciWrapper();
            InitializeComponent();
        }
        public MeInfoForm(HeciWrapper ManagementEngine)
        {
            // May be null, in which case UpdateInfo shows only the two not-supported rows.
            this.ManagementEngine = ManagementEngine;
            InitializeComponent();
        }

        //
        // Form load event
        //
        private void MeInfoForm_Load(object sender, EventArgs e)
        {
            // Reuse the owner's icon when the form is shown with an owner.
            if (Owner != null) Icon = Owner.Icon;
            UpdateInfo();
            mainListView.Focus();
        }

        //
        // Update shown information
        //
        void UpdateInfo()
        {
            // Clearing the items first lets UpdateInfo run again after unprovisioning without
            // duplicating rows.
            mainListView.Items.Clear();

            // Is Intel AMT supported?
            if (ManagementEngine == null)
            {
                // Both message rows are ungrouped, and the unprovision button is hidden because
                // there is nothing to act on.
                AddValue(Properties.Resources.NotSupported, "", null);
                AddValue(Properties.Resources.NotAdministrator, "", null);
                unProvisionButton.Visible = false;
                return;
            }

            MeCoreVersions mev = ManagementEngine.Versions;
            // A null Versions result is handled the same way as having no wrapper at all.
            if (mev == null)
            {
                AddValue(Properties.Resources.NotSupported, "", null);
                AddValue(Properties.Resources.NotAdministrator, "", null);
                unProvisionButton.Visible = false;
                return;
            }

            // Check if unprovisioning is possible.
            HostBasedSetup.IsHostBasedUnprovisionPossibleAsync(new HostBasedSetup.IsHostBasedSetupPossibleAsyncCallback(this.IsHostBasedUnprovisionPossibleAsyncCallback));

            // Update the cached state of Intel AMT.
            if (ManagementEngine.MeInfo != null) ManagementEngine.MeInfo.GetAmtState();

            ListViewGroup versionsGroup = new ListViewGroup(Properties.Resources.Versions);
            mainListView.Groups.Add(versionsGroup);

            // Builds the interface version as major.minor.hotfix; for example 1, 2 and 3 give
            // "1.2.3".
            AddValue(Properties.Resources.HeciVersion, ManagementEngine.major.ToString() + "." + ManagementEngine.minor.ToString() + "." + ManagementEngine.hotfix, versionsGroup);
            AddValue(Properties.Resources.BiosVersion, mev.BiosVersion, versionsGroup);
            // One row per versions dictionary entry, using its key as the row name.
            foreach (string v in mev.Versions.Keys) AddValue(v, mev.Versions[v], versionsGroup);

            // Without MeInfo only the versions group is shown.
            if (ManagementEngine.MeInfo == null) return;
                        
            // The group is created before the mode is read but is added to the list only once the
            // mode is non-null, so a null mode leaves no empty group behind.
            ListViewGroup provisioningGroup = new ListViewGroup(Properties.Resources.Provisioning);
            MeProvisioningMode x = ManagementEngine.MeInfo.GetProvisioningMode();
            if (x == null) return;
            mainListView.Groups.Add(provisioningGroup);

            AddValue(Properties.Resources.ProvisioningMode, x.ProvisioningMode.ToString(), provisioningGroup);
            HeciMeInfo.ProvisioningStateEnum pse = ManagementEngine.MeInfo.GetProvisioningState();
            // An UNKNOWN state is skipped rather than shown.
            if (pse != HeciMeInfo.ProvisioningStateEnum.UNKNOWN) AddValue(Properties.Resources.ProvisioningState, pse.ToString(), provisioningGroup);
            MeMacAddresses macs = ManagementEngine.MeInfo.GetMacAddresses();
            if (macs != null) {
                // Each MAC address is shown as hex only if present; either one may be null on its
                // own.
                if (macs.Host != null) AddValue(Properties.Resources.HostMac, Utils.BytesToHex(macs.Host), provisioningGroup);
                if (macs.Dedicated != null) AddValue(Properties.Resources.DedicatedMac, Utils.BytesToHex(macs.Dedicated), provisioningGroup);
            }

            // If newer than 2.5 include remote config information.
            if (ManagementEngine.GetVersion().CompareTo(2.5M) > 0)
            {
                // This block runs only when CompareTo(2.5M) is positive, so a version of exactly
                // 2.5 skips it while 2.6 enters it.
                bool rcEnabled = ManagementEngine.MeInfo.GetZeroTouchEnabled();
                AddValue(Properties.Resources.RemoteConfiguration, rcEnabled ? Properties.Resources.Enabled : Properties.Resources.Disabled, provisioningGroup);

                string pkiFqdnSuffix = ManagementEngine.MeInfo.GetPkiFqdnSuffix();
                // A missing suffix is shown with the NoElement resource text instead of the row
                // being dropped; the server name below is treated the same way.
                if (pkiFqdnSuffix == null) pkiFqdnSuffix = Properties.Resources.NoElement;
                AddValue(Properties.Resources.PkiFqdnSuffix, pkiFqdnSuffix.ToString(), provisioningGroup);
                HeciMeInfo.RandomGeneratorStatus randomGeneratorStatus = ManagementEngine.MeInfo.GetRandomGeneratorStatus();
                // An UNKNOWN generator status is left out, as with the provisioning state.
                if (randomGeneratorStatus != HeciMeInfo.RandomGeneratorStatus.UNKNOWN)
                {
                    AddValue(Properties.Resources.RandomGenerator, randomGeneratorStatus.ToString(), provisioningGroup);
                }
                string cfgfqdn = ManagementEngine.MeInfo.GetConfigurationServerFqdn();
                if (cfgfqdn == null) cfgfqdn = Properties.Resources.NoElement;
                AddValue(Properties.Resources.ConfigurationServer, cfgfqdn, provisioningGroup);

                // Get information regarding host-based setup
                byte ControlMode = 0;
                byte[] AllowedControlModes = null;
                // Control-mode rows are added only when the call reports SUCCESS; otherwise the
                // out values are ignored.
                if (HostBasedSetup.GetCurrentControlModes(out ControlMode, out AllowedControlModes, ManagementEngine) == AmtCallStatus.SUCCESS)
                {
                    // These two labels, like the local account ones below, are literal strings
                    // rather than resources.
                    AddValue("Current Control Mode", HostBasedSetup.GetControlModeString(ControlMode), provisioningGroup);
                    AddValue("Allowed Control Mode(s)", HostBasedSetup.GetControlModesString(AllowedControlModes), provisioningGroup);
                }

                // Get information about when AMT was first provisioned.
                MeAuditRecord ar = ManagementEngine.MeInfo.GetAuditRecord();
                // The audit record gets its own group, added only when a record is returned.
                if (ar != null)
                {
                    ListViewGroup auditRecordGroup = new ListViewGroup(Properties.Resources.ProvisioningAuditRecord);
                    mainListView.Groups.Add(auditRecordGroup);
                    AddValue(Properties.Resources.TlsMode, ar.ProvisioningTLSMode.ToString(), auditRecordGroup);
                    AddValue(Properties.Resources.TlsStartTime, ar.TlsStartTime.ToString(), auditRecordGroup);
                    AddValue(Properties.Resources.ProvisioningServer, ar.ProvServerIP.ToString(), auditRecordGroup);
                    AddValue(Properties.Resources.SecureDNS, ar.SecureDNS.ToString(), auditRecordGroup);
                    AddValue(Properties.Resources.ServerFQDN, ar.ProvServerFQDN, auditRecordGroup);
                    AddValue(Properties.Resources.OemDefault, ar.IsOemDefault.ToString(), auditRecordGroup);
                    AddValue(Properties.Resources.HostInitiated, ar.HostInitiated.ToString(), auditRecordGroup);
                }

                // Enumerate all hash handles.
                int certNum = 1;
                MeHashEntry[] hashEntries = ManagementEngine.MeInfo.EnumerateHashHandles();
                foreach (MeHashEntry hashEntry in hashEntries)
                {
                    // certNum numbers these groups from 1, so the second hash entry's title is
                    // formatted with "2".
                    ListViewGroup hashGroup = new ListViewGroup(String.Format(Properties.Resources.TrustedConfigurationCertificateTitle, certNum.ToString()));
                    mainListView.Groups.Add(hashGroup);
                    AddValue(Properties.Resources.Name, hashEntry.Name, hashGroup);
                    // The hash row's name includes the algorithm in parentheses, and the hash
                    // bytes are shown as hex.
                    AddValue(String.Format("{0} ({1})", Properties.Resources.Hash, hashEntry.HashAlgorithm.ToString()), Utils.BytesToHex(hashEntry.Hash), hashGroup);
                    AddValue(Properties.Resources.Default, hashEntry.IsDefault.ToString(), hashGroup);
                    AddValue(Properties.Resources.Active, hashEntry.IsActive.ToString(), hashGroup);
                    certNum++;
                }

                // Get the local system credentials if possible
                string[] credentialsLocalSystem = ManagementEngine.MeInfo.GetLocalSystemAccount();
                // Index 0 of the returned array is shown as the username and index 1 as the
                // password.
                if (credentialsLocalSystem != null)
                {
                    ListViewGroup localAccountGroup = new ListViewGroup("Local System Account");
                    mainListView.Groups.Add(localAccountGroup);
                    AddValue("Username", credentialsLocalSystem[0], localAccountGroup);
                    AddValue("Password", credentialsLocalSystem[1], localAccountGroup);
                }
            }
        }

        //
        // Set the unprovision possible button
        //
        private void IsHostBasedUnprovisionPossibleAsyncCallback(bool ispossible)
        {
            // Ignore results that arrive after the form has started closing.
            if (closing == true) return;
            // When called off the UI thread, this re-invokes itself on the UI thread with the same
            // argument and returns, so the button is only touched on its own thread.
            if (this.InvokeRequired == true) { this.Invoke(new HostBasedSetup.IsHostBasedSetupPossibleAsyncCallback(this.IsHostBasedUnprovisionPossibleAsyncCallback), new object[1] { ispossible }); return; }
            // Disposal can still overlap the callback, so an ObjectDisposedException is swallowed.
            try { unProvisionButton.Visible = ispossible; } catch (ObjectDisposedException) { }
        }

        //
        // Add a new item value pair to the list
        //
        void AddValue(string name, string value, ListViewGroup group)
        {
            // Column one holds the name and column two the value; a null group leaves the row
            // ungrouped.
            ListViewItem x = new ListViewItem(new string[] { name, value });
            x.Group = group;
            mainListView.Items.Add(x);
        }


        //
        // Select all values in the list
        //
        private void selectAllToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Selecting the first row, then sending Home and Shift+End to the focused list,
            // extends the selection to the last row.
            if (mainListView.Items.Count == 0) return;
            mainListView.Focus();
            mainListView.Items[0].Selected = true;
            SendKeys.Send("{HOME}");
            SendKeys.Send("+{END}");
        }

        // Copy the selected Values resported
        private void copySelectedNamesValuesToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Each selected row becomes name, tab, value and CRLF; rows A/1 and B/2 give
            // "A\t1\r\nB\t2\r\n".
            if (mainListView.SelectedItems.Count == 0) return;
            string x = "";
            foreach (ListViewItem iitems in mainListView.SelectedItems)
            {
                x += iitems.Text + "\t" + iitems.SubItems[1].Text + "\r\n";
            }
            Clipboard.SetDataObject((object)x);
        }

        // Copy the selected Values resported
        private void copySelectedValuesOnlyToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Same as copying names and values, but only the value column is copied, one per line.
            if (mainListView.SelectedItems.Count == 0) return;
            string x = "";
            foreach (ListViewItem iitems in mainListView.SelectedItems)
            {
                x += iitems.SubItems[1].Text + "\r\n";
            }
            Clipboard.SetDataObject((object)x);
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The copy items need a selection, and select-all needs at least one row.
            copySelectedValuesOnlyToolStripMenuItem2.Enabled = (mainListView.SelectedItems.Count > 0);
            copySelectedNamesValuesToolStripMenuItem2.Enabled = (mainListView.SelectedItems.Count > 0);
            selectAllToolStripMenuItem2.Enabled = (mainListView.Items.Count > 0);
        }

        private void mainListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+A uses the same Home then Shift+End method as the menu item, and Handled stops
            // the default key handling.
            if ((e.Control == true) && (e.KeyCode == Keys.A))
            {
                if (mainListView.Items.Count == 0) return;
                e.Handled = true;
                mainListView.Focus();
                mainListView.Items[0].Selected = true;
                SendKeys.Send("{HOME}");
                SendKeys.Send("+{END}");
            }
        }

        private void unProvisionButton_Click(object sender, EventArgs e)
        {
            // Shows the returned status as text, then refreshes the list so that it reflects the
            // new state.
            MessageBox.Show(HostBasedSetup.UnProvisionMEI(ManagementEngine).ToString(), "Intel AMT Setup");
            UpdateInfo();
        }

        private void MeInfoForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The flag is set before disposal so a pending callback sees it, and the wrapper is
            // set to null so it is disposed only once.
            closing = true;
            if (ManagementEngine != null)
            {
                ManagementEngine.Dispose();
                ManagementEngine = null;
            }
        }

        //
        // Clean up any resources being used
        //
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, not when called with disposing
            // false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //
        // Designer layout
        //
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MeInfoForm));
            this.closeButton = new Button();
            this.mainListView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.contextMenuStrip = new ContextMenuStrip(this.components);
            this.copySelectedValuesOnlyToolStripMenuItem2 = new ToolStripMenuItem();
            this.copySelectedNamesValuesToolStripMenuItem2 = new ToolStripMenuItem();
            this.selectAllToolStripMenuItem2 = new ToolStripMenuItem();
            this.pictureBox1 = new PictureBox();
            this.label1 = new Label();
            this.unProvisionButton = new Button();
            this.contextMenuStrip.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();

            // closeButton
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;

            // mainListView
            resources.ApplyResources(this.mainListView, "mainListView");
            this.mainListView.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.mainListView.ContextMenuStrip = this.contextMenuStrip;
            this.mainListView.FullRowSelect = true;
            this.mainListView.GridLines = true;
            this.mainListView.Name = "mainListView";
            this.mainListView.UseCompatibleStateImageBehavior = false;
            this.mainListView.View = View.Details;
            this.mainListView.KeyDown += new KeyEventHandler(this.mainListView_KeyDown);

            // columnHeader1
            resources.ApplyResources(this.columnHeader1, "columnHeader1");

            // columnHeader2
            resources.ApplyResources(this.columnHeader2, "columnHeader2");

            // contextMenuStrip
            this.contextMenuStrip.Items.AddRange(new ToolStripItem[] { this.copySelectedValuesOnlyToolStripMenuItem2, this.copySelectedNamesValuesToolStripMenuItem2, this.selectAllToolStripMenuItem2 });
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new CancelEventHandler(this.contextMenuStrip_Opening);

            // copySelectedValuesOnlyToolStripMenuItem2
            this.copySelectedValuesOnlyToolStripMenuItem2.Name = "copySelectedValuesOnlyToolStripMenuItem2";
            resources.ApplyResources(this.copySelectedValuesOnlyToolStripMenuItem2, "copySelectedValuesOnlyToolStripMenuItem2");
            this.copySelectedValuesOnlyToolStripMenuItem2.Click += new EventHandler(this.copySelectedValuesOnlyToolStripMenuItem2_Click);

            // copySelectedNamesValuesToolStripMenuItem2
            this.copySelectedNamesValuesToolStripMenuItem2.Name = "copySelectedNamesValuesToolStripMenuItem2";
            resources.ApplyResources(this.copySelectedNamesValuesToolStripMenuItem2, "copySelectedNamesValuesToolStripMenuItem2");
            this.copySelectedNamesValuesToolStripMenuItem2.Click += new EventHandler(this.copySelectedNamesValuesToolStripMenuItem2_Click);

            // selectAllToolStripMenuItem2
            this.selectAllToolStripMenuItem2.Name = "selectAllToolStripMenuItem2";
            resources.ApplyResources(this.selectAllToolStripMenuItem2, "selectAllToolStripMenuItem2");
            this.selectAllToolStripMenuItem2.Click += new EventHandler(this.selectAllToolStripMenuItem2_Click);

            // pictureBox1
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = Properties.Resources.Chip;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;

            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";

            // unProvisionButton
            resources.ApplyResources(this.unProvisionButton, "unProvisionButton");
            this.unProvisionButton.Name = "unProvisionButton";
            this.unProvisionButton.UseVisualStyleBackColor = true;
            this.unProvisionButton.Click += new EventHandler(this.unProvisionButton_Click);

            // MeInfoForm
            this.AcceptButton = this.closeButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.unProvisionButton);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.mainListView);
            this.Controls.Add(this.closeButton);
            this.MaximizeBox = false;
            this.Name = "MeInfoForm";
            this.FormClosing += new FormClosingEventHandler(this.MeInfoForm_FormClosing);
            this.Load += new EventHandler(this.MeInfoForm_Load);
            this.contextMenuStrip.ResumeLayout(false);
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
