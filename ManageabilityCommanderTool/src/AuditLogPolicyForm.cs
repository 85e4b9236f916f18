/*
 * Displays and edits the audit log settings of one AmtSystem, handed in at construction and used
 * by every handler. On load, each of the 82 event rows in the list is tagged with an event code,
 * then UpdateLogStatus fills the status labels and UpdatePolicies marks each row as disabled,
 * enabled or critical from the policies AMT returns. The buttons and context menu push changes
 * back to AMT: signing key material, auditing on or off, per-event policies, the lock dialog and
 * the storage policy. After each change that touches the log status, the cached status is cleared
 * and the labels are reloaded.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ManageabilityControls;
using ManageabilityStack;

namespace ManageabilityCommanderTool
{
    public partial class AuditLogPolicyForm : Form
    {
        /// <summary>
        /// Target machine for every AMT call on this form; it is set once in the constructor and
        /// never replaced.
        /// </summary>
        AmtSystem system;

        public AuditLogPolicyForm(AmtSystem system)
        {
            this.system = system;

            InitializeComponent();

            // Under Mono each item keeps the copy of its group that the .resx gives it, and each group
            // a stray copy of one item: as .NET does, the items go in the list's groups of that name.
            if (Utils.IsMono())
            {
                filterListView.BeginUpdate();
                foreach (ListViewGroup group in filterListView.Groups) group.Items.Clear();
                foreach (ListViewItem item in filterListView.Items) item.Group = filterListView.Groups[item.Group.Name];
                filterListView.EndUpdate();
            }

            // The storage policy button is made visible and enabled here only for core version 5.1
            // or later.
            if ((system.CoreVersion >= 5.1f)) {
                storagePolicyButton.Visible = true;
                storagePolicyButton.Enabled = true;
            }
        }

        /// <summary>
        /// Update the audit log status from AMT.
        /// </summary>
        private void UpdateLogStatus()
        {
            AmtCallStatus status;
            AmtGeneralInfo.AmtAuditLogStatus logStatus;
            // Reads the status through system.Info; the handlers that change the log call
            // ClearAuditLogStatusCache first, so this call fetches fresh values after a change.
            status = system.Info.GetAuditLogStatus(out logStatus);
            // If the call fails or returns no status, every label and button keeps what it showed
            // before, including the auditor label.
            if (status == AmtCallStatus.SUCCESS && logStatus != null) {
                if (logStatus.Disabled) {
                    auditLogEnabledLabel.Text = ManageabilityCommanderTool.Properties.Resources.Disabled;
                } else {
                    auditLogEnabledLabel.Text = ManageabilityCommanderTool.Properties.Resources.Enabled;
                }

                maxAuditorsLabel.Text = logStatus.MaxAllowedAuditors.ToString();
                numberOfRecordsLabel.Text = logStatus.NumberOfRecords.ToString();
                percentageFreeLabel.Text = logStatus.PercentageFree.ToString() + "%";

                if (logStatus.Locked) {
                    lockStatusLabel.Text = ManageabilityCommanderTool.Properties.Resources.Locked;
                } else {
                    lockStatusLabel.Text = ManageabilityCommanderTool.Properties.Resources.Unlocked;
                }

                StringBuilder sb = new StringBuilder();
                if (logStatus.AlmostFull) {
                    // Each flag that is set adds a ", " prefix plus its text, so AlmostFull
                    // together with NoKey builds ", AlmostFull, NoKey".
                    sb.Append(", ").Append(ManageabilityCommanderTool.Properties.Resources.AlmostFull);
                }
                if (logStatus.Full) {
                    sb.Append(", ").Append(ManageabilityCommanderTool.Properties.Resources.Full);
                }
                if (logStatus.NoKey) {
                    sb.Append(", ").Append(ManageabilityCommanderTool.Properties.Resources.NoKey);
                }

                if (sb.Length > 0) {
                    // Substring(2) drops the leading ", " the first flag added, turning ",
                    // AlmostFull, NoKey" into "AlmostFull, NoKey"; with no flags set the text is
                    // None instead.
                    statusLabel.Text = sb.ToString().Substring(2);
                } else {
                    statusLabel.Text = ManageabilityCommanderTool.Properties.Resources.None;
                }

                // Enabling or disabling auditing is offered only when NoKey is not reported.
                enableButton.Enabled = !logStatus.NoKey;

                auditLogButton.Enabled = !logStatus.Disabled;
                timeOfLastRecordLabel.Text = logStatus.TimeOfLastRecord.ToString();

                /***** Security Admin *****/

                ManageabilityStack.AmtSecurityAdmin.AmtUserAcl[] auditors;
                // Only the first auditor returned is shown. When the list is null or empty, the
                // admin ACL entry's text is shown in its place. If the call fails, the label is
                // left unchanged.
                status = system.SecurityAdmin.GetAuditors(out auditors);
                if (status == AmtCallStatus.SUCCESS) {
                    if (auditors == null || auditors.Length == 0) {
                        auditorsLabel.Text = system.SecurityAdmin.GetAdminAclEntry();
                    } else {
                        auditorsLabel.Text = auditors[0].Username;
                    }
                }
            }
        }


        /// <summary>
        /// Update the audit log policy from AMT.
        /// </summary>
        private void UpdatePolicies()
        {
            AmtCallStatus status;

            AuditPolicyType[] policies;
            // Builds on the tags that AuditLogPolicyForm_Load sets and on the status subitem it
            // adds; before that, the Tag cast and SubItems[1] below would throw.
            status = system.Info.GetAuditPolicy(out policies);
            if (status == AmtCallStatus.SUCCESS && policies != null) {
                filterListView.BeginUpdate();

                foreach (ListViewItem item in filterListView.Items) {
                    // Each row starts as disabled with image 3, the gray block; a row that no
                    // returned policy matches keeps that state.
                    int imageIndex = 3;
                    String status1 = ManageabilityCommanderTool.Properties.Resources.Disabled;
                    ushort statusType = (ushort)item.Tag;
                    foreach (AuditPolicyType policy in policies) {
                        // Rebuilds the row key from a policy. AuditedAppID 17 with EventId 2 gives
                        // 17 * 1000 + 2 = 17002, the tag of item 20. setFilters splits tags back
                        // with / and %.
                        ushort kk = (ushort)(policy.AuditedAppID * 1000 + policy.EventId);
                        if (statusType == kk) {
                            // A matching policy with Flag 1 marks the row critical with image 1,
                            // the yellow circle. Any other flag, or no flag specified, marks it
                            // enabled with image 0, the green circle. If several policies match,
                            // the last one wins.
                            if (policy.FlagSpecified && policy.Flag == 1) {
                                imageIndex = 1;
                                status1 = ManageabilityCommanderTool.Properties.Resources.Critical;
                            } else {
                                imageIndex = 0;
                                status1 = ManageabilityCommanderTool.Properties.Resources.Enabled;
                            }
                        }
                    }
                    item.ImageIndex = imageIndex;
                    item.SubItems[1].Text = status1;
                }

                filterListView.EndUpdate();
            }
        }

        /// <summary>
        /// Runs once, when the form loads: it prepares the rows and then pulls the current status
        /// and policies from AMT.
        /// </summary>
        private void AuditLogPolicyForm_Load(object sender, EventArgs e)
        {
            if (Owner != null) Icon = Owner.Icon;

            // Adds the status column's subitem to every row, as SubItems[1]; UpdatePolicies and
            // setFilters write to that index.
            foreach (ListViewItem item in filterListView.Items) {
                item.ImageIndex = 3;
                item.SubItems.Add(ManageabilityCommanderTool.Properties.Resources.Disabled);
            }

            // These tags follow the item order stored in the .resx: item index n gets the code for
            // the nth row, so adding, removing or reordering items there needs a matching change
            // here. Each tag is AuditedAppID * 1000 + EventId.
            filterListView.Items[0].Tag = (ushort)16000;
            filterListView.Items[1].Tag = (ushort)16001;
            filterListView.Items[2].Tag = (ushort)16002;
            filterListView.Items[3].Tag = (ushort)16003;
            filterListView.Items[4].Tag = (ushort)16004;
            filterListView.Items[5].Tag = (ushort)16005;
            filterListView.Items[6].Tag = (ushort)16006;
            filterListView.Items[7].Tag = (ushort)16007;
            filterListView.Items[8].Tag = (ushort)16008;
            filterListView.Items[9].Tag = (ushort)16009;
            filterListView.Items[10].Tag = (ushort)16010;
            filterListView.Items[11].Tag = (ushort)16011;
            filterListView.Items[12].Tag = (ushort)16012;
            filterListView.Items[13].Tag = (ushort)16013;
            filterListView.Items[14].Tag = (ushort)16014;
            filterListView.Items[15].Tag = (ushort)16015;
            filterListView.Items[16].Tag = (ushort)16016;
            filterListView.Items[17].Tag = (ushort)16017;
            filterListView.Items[18].Tag = (ushort)17000;
            filterListView.Items[19].Tag = (ushort)17001;
            filterListView.Items[20].Tag = (ushort)17002;
            filterListView.Items[21].Tag = (ushort)17003;
            filterListView.Items[22].Tag = (ushort)17004;
            filterListView.Items[23].Tag = (ushort)18000;
            filterListView.Items[24].Tag = (ushort)18001;
            filterListView.Items[25].Tag = (ushort)18002;
            filterListView.Items[26].Tag = (ushort)18003;
            filterListView.Items[27].Tag = (ushort)18004;
            filterListView.Items[28].Tag = (ushort)18005;
            filterListView.Items[29].Tag = (ushort)18006;
            filterListView.Items[30].Tag = (ushort)18007;
            filterListView.Items[31].Tag = (ushort)18008;
            filterListView.Items[32].Tag = (ushort)18009;
            filterListView.Items[33].Tag = (ushort)18010;
            filterListView.Items[34].Tag = (ushort)18011;
            filterListView.Items[35].Tag = (ushort)18012;
            filterListView.Items[36].Tag = (ushort)19000;
            filterListView.Items[37].Tag = (ushort)19001;
            filterListView.Items[38].Tag = (ushort)20000;
            filterListView.Items[39].Tag = (ushort)20001;
            filterListView.Items[40].Tag = (ushort)20002;
            filterListView.Items[41].Tag = (ushort)20003;
            filterListView.Items[42].Tag = (ushort)20004;
            filterListView.Items[43].Tag = (ushort)20005;
            filterListView.Items[44].Tag = (ushort)21000;
            filterListView.Items[45].Tag = (ushort)22000;
            filterListView.Items[46].Tag = (ushort)22001;
            filterListView.Items[47].Tag = (ushort)22002;
            filterListView.Items[48].Tag = (ushort)22003;
            filterListView.Items[49].Tag = (ushort)22004;
            filterListView.Items[50].Tag = (ushort)22005;
            filterListView.Items[51].Tag = (ushort)23000;
            filterListView.Items[52].Tag = (ushort)23001;
            filterListView.Items[53].Tag = (ushort)23002;
            filterListView.Items[54].Tag = (ushort)23003;
            filterListView.Items[55].Tag = (ushort)24000;
            filterListView.Items[56].Tag = (ushort)24001;
            filterListView.Items[57].Tag = (ushort)24002;
            filterListView.Items[58].Tag = (ushort)24003;
            filterListView.Items[59].Tag = (ushort)25000;
            filterListView.Items[60].Tag = (ushort)25001;
            filterListView.Items[61].Tag = (ushort)25002;
            filterListView.Items[62].Tag = (ushort)25003;
            filterListView.Items[63].Tag = (ushort)25004;
            filterListView.Items[64].Tag = (ushort)25005;
            filterListView.Items[65].Tag = (ushort)25006;
            filterListView.Items[66].Tag = (ushort)26000;
            filterListView.Items[67].Tag = (ushort)26001;
            filterListView.Items[68].Tag = (ushort)26002;
            filterListView.Items[69].Tag = (ushort)27000;
            filterListView.Items[70].Tag = (ushort)27001;
            filterListView.Items[71].Tag = (ushort)27002;
            filterListView.Items[72].Tag = (ushort)28000;
            filterListView.Items[73].Tag = (ushort)28001;
            filterListView.Items[74].Tag = (ushort)28002;
            filterListView.Items[75].Tag = (ushort)28003;
            filterListView.Items[76].Tag = (ushort)28004;
            filterListView.Items[77].Tag = (ushort)29000;
            filterListView.Items[78].Tag = (ushort)29001;
            filterListView.Items[79].Tag = (ushort)29002;
            filterListView.Items[80].Tag = (ushort)29003;
            filterListView.Items[81].Tag = (ushort)29004;

            // The tags and subitems above must exist before UpdatePolicies runs.
            UpdateLogStatus();
            UpdatePolicies();
        }

        private void refreshStatusButton_Click(object sender, EventArgs e)
        {
            // Clears the cache first so UpdateLogStatus reads live values rather than the last
            // cached status.
            system.Info.ClearAuditLogStatusCache();
            UpdateLogStatus();
        }

        private void setCertificateButton_Click(object sender, EventArgs e)
        {
            NewCertificateForm nfc = new NewCertificateForm();
            nfc.CertificateName = ManageabilityCommanderTool.Properties.Resources.IntelAmtAuditLogCertName;
            // Fixes the new certificate's key at 2048 bits; the hash choice is offered only for
            // core version 6.0 and later.
            nfc.LockKeySize(2048);
            nfc.ShowHashSelection = (system.CoreVersion >= 6.0) ? true : false;

            if (nfc.ShowDialog(this) == DialogResult.OK) {
                AuditKeyingMaterialType keyMaterial = new AuditKeyingMaterialType();

                // Maps the certificate's signature algorithm name to SignatureMechanism: a name
                // containing "sha256" gives 1, "sha384" gives 2, and any other name gives 0.
                if (nfc.Certificate.SignatureAlgorithm.FriendlyName.Contains("sha256")) {
                    keyMaterial.SignatureMechanism = 1;
                } else if (nfc.Certificate.SignatureAlgorithm.FriendlyName.Contains("sha384")) {
                    keyMaterial.SignatureMechanism = 2;
                } else {
                    keyMaterial.SignatureMechanism = 0;
                }

                keyMaterial.SigningKey = new KeyPairType();
                keyMaterial.SigningKey.Item = new RSAKeyPairType();
                // The private key is sent as a PKCS#1 DER blob taken from the certificate the
                // dialog produced.
                keyMaterial.SigningKey.Item.DERKey = CertificateOperations.GetPkcs1PrivateKeyFromCert(nfc.Certificate);

                byte[] cert = nfc.Certificate.RawData;
                keyMaterial.Certificates = cert;
                // A single DER certificate is sent, so LengthOfCertificates holds one entry equal
                // to the byte length of that certificate.
                keyMaterial.LengthOfCertificates = new ushort[1];
                keyMaterial.LengthOfCertificates[0] = (ushort)cert.Length;

                AmtCallStatus status;
                status = system.AuditLog.SetSigningKeyingMaterial(keyMaterial);
                if (status != AmtCallStatus.SUCCESS) {
                    Utils.ErrorMessageBox(this, "SetSigningKeyingMaterial", status);
                }

                // The status is reloaded even when the call failed, so the labels show what AMT
                // now reports.
                system.Info.ClearAuditLogStatusCache();
                UpdateLogStatus();
            }
        }

        private void enableButton_Click(object sender, EventArgs e)
        {
            AmtCallStatus status;
            AmtGeneralInfo.AmtAuditLogStatus logStatus;
            status = system.Info.GetAuditLogStatus(out logStatus);
            if (status == AmtCallStatus.SUCCESS && logStatus != null) {
                // Passes the current Disabled flag, so the button acts as a toggle: a disabled log
                // sends true and an enabled log sends false.
                status = system.AuditLog.EnableAuditing(logStatus.Disabled);
                if (status != AmtCallStatus.SUCCESS) {
                    Utils.ErrorMessageBox(this, "EnableAuditing", status);
                }
            } else {
                Utils.ErrorMessageBox(this, "GetAuditLogStatus", status);
            }

            system.Info.ClearAuditLogStatusCache();
            UpdateLogStatus();
        }

        private void auditLogButton_Click(object sender, EventArgs e)
        {
            // The status is reloaded only when the lock dialog closes with OK.
            AuditLogLockForm form = new AuditLogLockForm(system);
            if (form.ShowDialog(this) == DialogResult.OK) {
                system.Info.ClearAuditLogStatusCache();
                UpdateLogStatus();
            }
        }

        private void filterListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The three set buttons and their three menu items are usable only while at least one
            // row is selected.
            setCriticalButton.Enabled = setEnabledButton.Enabled = setDisabledButton.Enabled
                = filterListView.SelectedItems.Count > 0;

            criticalToolStripMenuItem.Enabled = enableToolStripMenuItem.Enabled = disableToolStripMenuItem.Enabled
                = filterListView.SelectedItems.Count > 0;
        }

        private void setCriticalButton_Click(object sender, EventArgs e)
        {
            setFilters(true, 1);
        }

        private void setEnabledButton_Click(object sender, EventArgs e)
        {
            setFilters(true, 0);
        }

        private void setDisabledButton_Click(object sender, EventArgs e)
        {
            setFilters(false, 0);
        }

        /// <summary>
        /// Sends one SetAuditPolicy call per selected row. state true with critical 1 sets
        /// critical, state true with critical 0 sets enabled, and state false sets disabled; the
        /// button handlers and the context menu items all route here.
        /// </summary>
        private void setFilters(bool state, uint critical)
        {
            if (filterListView.SelectedItems.Count == 0) {
                return;
            }

            // All six controls are turned off for the length of the loop, because DoEvents below
            // processes pending input and could otherwise start a second run of this method part
            // way through.
            setCriticalButton.Enabled = setEnabledButton.Enabled = setDisabledButton.Enabled = false;
            criticalToolStripMenuItem.Enabled = enableToolStripMenuItem.Enabled = disableToolStripMenuItem.Enabled = false;

            foreach (ListViewItem item in filterListView.SelectedItems) {
                ushort statusType = (ushort)item.Tag;

                AuditPolicyType policy = new AuditPolicyType();
                // Splits the row tag back into its two parts: 22003 gives AuditedAppID 22 and
                // EventId 3.
                policy.AuditedAppID = (ushort)(statusType / 1000);
                policy.EventId = (ushort)(statusType % 1000);
                policy.Flag = critical;
                policy.FlagSpecified = true;

                AmtCallStatus status;
                status = system.AuditLog.SetAuditPolicy(state, policy);

                // Only a row whose call succeeds is updated here; a failed row keeps its old
                // display, with no message shown.
                if (status == AmtCallStatus.SUCCESS) {
                    if (state && critical == 1) {
                        item.SubItems[1].Text = ManageabilityCommanderTool.Properties.Resources.Critical;
                        item.ImageIndex = 1;
                    } else if (state && critical == 0) {
                        item.SubItems[1].Text = ManageabilityCommanderTool.Properties.Resources.Enabled;
                        item.ImageIndex = 0;
                    } else if (!state) {
                        item.SubItems[1].Text = ManageabilityCommanderTool.Properties.Resources.Disabled;
                        item.ImageIndex = 3;
                    }
                }
                // Lets the list repaint after each call, so progress shows while the selected rows
                // are sent one by one.
                Application.DoEvents();
            }

            // Re-reads all policies from AMT, so the final display matches AMT rather than the
            // per-row updates made in the loop.
            UpdatePolicies();

            // Restores the six controls to match the current selection.
            setCriticalButton.Enabled = setEnabledButton.Enabled = setDisabledButton.Enabled
                = filterListView.SelectedItems.Count > 0;

            criticalToolStripMenuItem.Enabled = enableToolStripMenuItem.Enabled = disableToolStripMenuItem.Enabled
                = filterListView.SelectedItems.Count > 0;

            filterListView.Focus();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The list must have focus before the keys are sent: Home moves to the first row, then
            // Shift+End extends the selection to the last row.
            filterListView.Focus();
            SendKeys.Send("{HOME}");
            SendKeys.Send("+{END}");
        }

        private void storagePolicyButton_Click(object sender, EventArgs e)
        {
            AmtCallStatus status;
            AmtAuditLog.AmtStoragePolicyType storagePolicy = default(AmtAuditLog.AmtStoragePolicyType);
            // This initial value is overwritten by the out parameter of GetStoragePolicy.
            UInt32 threshold = 1;

            AuditLogStoragePolicyForm form = new AuditLogStoragePolicyForm();

            // When AMT's current policy cannot be read, an error is shown and the edit dialog does
            // not open at all.
            status = system.AuditLog.GetStoragePolicy(out storagePolicy, out threshold);
            if (status != AmtCallStatus.SUCCESS) {
                Utils.ErrorMessageBox(this, "GetStoragePolicy", status);
            } else {
                form.StoragePolicy = storagePolicy;
                form.Threshold = threshold;

                // The new values are sent only when the dialog closes with OK.
                if (form.ShowDialog() == DialogResult.OK) {
                    storagePolicy = form.StoragePolicy;
                    threshold = form.Threshold;

                    status = system.AuditLog.SetStoragePolicy(storagePolicy, threshold);
                    if (status != AmtCallStatus.SUCCESS) {
                        Utils.ErrorMessageBox(this, "SetStoragePolicy", status);
                    }
                }
            }
        }
    }
}
