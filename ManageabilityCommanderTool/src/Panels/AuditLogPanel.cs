/*
 * Shows a managed computer's audit log as a list grouped by date, with a detail pane, and lets the
 * user refresh, clear or open the policy of that log. Setup stores the main form, its tree view
 * and the computer, and UpdatePanel then rebuilds the list from the computer's cached log, or
 * shows a single loading row while no cache exists. Refresh and clear both drop the cache, update
 * the tree, and start fetchAuditLogEx on a worker thread, which reads the log and its status and
 * then calls mainform.FetchHandler. Selecting a row fills four detail labels from the record kept
 * in that row's Tag.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ManageabilityStack;

namespace ManageabilityCommanderTool.Panels
{
    public partial class AuditLogPanel : UserControl, PanelInterface
    {
        MainForm mainform;
        AmtSystem computer = null;
        TreeView mainTreeView;

        /// <summary>
        /// Set while a background fetch runs; fetchAuditLogEx sets it back to null before calling
        /// FetchHandler, and the refresh handler checks it so a second fetch does not start.
        /// </summary>
        Thread FetchCacheThread = null;

        public AuditLogPanel()
        {
            InitializeComponent();
        }

        public void Setup(MainForm mainform, object obj1, object obj2)
        {
            this.mainform = mainform;
            mainTreeView = mainform.GetTreeView();
            // obj1 must be an AmtSystem, or this cast throws InvalidCastException.
            computer = (AmtSystem)obj1;
        }

        public void Cleanup()
        {
            // After Cleanup, UpdatePanel returns at once until Setup supplies a computer again.
            computer = null;
        }

        public void PerformAction(string command, object[] args)
        {
        }

        public void UpdatePanel()
        {
            if (computer == null) return;

            // The clear and policy buttons are enabled only when the computer has an AuditLog
            // object, since both handlers call through it.
            clearAuditLogButton.Enabled = (computer.AuditLog != null);
            auditPolicyButton.Enabled = (computer.AuditLog != null);

            // Without a cache the list holds one placeholder row using image index 3, the
            // GrayBlock key of circleImageList, and with no Tag.
            if (!computer.Info.IsAuditLogCached())
            {
                auditLogListView.Items.Clear();
                auditLogListView.Groups.Clear();
                auditLogListView.Items.Add(new ListViewItem(Properties.Resources.Loading, 3));
                auditLogProgressBar.Value = 0;
            }
            else
            {
                // BeginUpdate holds off redrawing while the list is rebuilt; both paths below
                // reach EndUpdate.
                auditLogListView.BeginUpdate();
                auditLogListView.Groups.Clear();
                auditLogListView.Items.Clear();

                AmtGeneralInfo.AmtAuditLogStatus status;
                // Either out value may come back null, and the checks below handle both cases.
                AmtCallStatus call_status = computer.Info.GetAuditLogStatus(out status);
                AmtGeneralInfo.AmtAuditLogRecord[] audit_log;
                call_status = computer.Info.ReadAuditLog(out audit_log);
                if (status != null)
                {
                    // The bar shows used space, so a log with 30 percent free gives a value of 70.
                    auditLogProgressBar.Value = 100 - (int)status.PercentageFree;
                }
                else
                {
                    auditLogProgressBar.Value = 0;
                }

                // Remember selection
                int selectedIndex = -1;
                if (auditLogListView.SelectedIndices.Count == 1) { selectedIndex = auditLogListView.SelectedIndices[0]; }
                
                // Update the list
                if (audit_log == null)
                {
                    auditLogListView.EndUpdate();
                }
                else {
                    // A new group starts whenever a record's long date string differs from the
                    // previous record's. For example, records at 23:50 on one day and 00:10 the
                    // next fall into two groups, and a later record back on the first date opens
                    // another group with the same header.
                    string lastDate = "";
                    ListViewGroup lastDateGroup = null;
                    foreach (AmtGeneralInfo.AmtAuditLogRecord record in audit_log)
                    {
                        if (record.TimeStamp.ToLongDateString().CompareTo(lastDate) != 0)
                        {
                            lastDate = record.TimeStamp.ToLongDateString();
                            lastDateGroup = new ListViewGroup(lastDate);
                            auditLogListView.Groups.Add(lastDateGroup);
                        }

                        // The first column holds the long time and the address, the second the
                        // application and event IDs, and image index 0 is the GreenCircle key; the
                        // Tag keeps the record for the detail handler.
                        ListViewItem item = new ListViewItem(new string[] { record.TimeStamp.ToLongTimeString() + " " + record.Address, record.AuditAppID + ", " + record.EventID }, 0);
                        item.Group = lastDateGroup;
                        item.Tag = record;
                        auditLogListView.Items.Add(item);
                    }

                    // Keep selection
                    if(selectedIndex != -1)
                        auditLogListView.SelectedIndices.Add(selectedIndex);
                    auditLogListView.EndUpdate();
                }
                // Called directly so the detail labels match the rebuilt list; the handler reads
                // neither argument.
                auditLogListView_SelectedIndexChanged(this, null);
            }
        }

        public void ForceUpdatePanel()
        {
        }

        /// <summary>
        /// Runs on the worker thread started by refresh or clear; it discards the values it reads
        /// and only then hands the computer and its Info to FetchHandler.
        /// </summary>
        private void fetchAuditLogEx(object param)
        {
            AmtSystem comp = (AmtSystem)param;
            AmtGeneralInfo.AmtAuditLogRecord[] audit_log;
            comp.Info.ReadAuditLog(out audit_log);
            AmtGeneralInfo.AmtAuditLogStatus status;
            comp.Info.GetAuditLogStatus(out status);
            FetchCacheThread = null;
            mainform.FetchHandler(comp, comp.Info);
        }

        private void refreshAuditLogButton_Click(object sender, EventArgs e)
        {
            // Until a fetch ends, another refresh does nothing.
            if (FetchCacheThread != null) return;
            // The computer comes from the parent of the tree's selected node rather than the field
            // set in Setup, so the panel's node must be a child of its computer's node.
            AmtSystem computer = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
            computer.Info.ClearAuditLogCache();
            mainform.UpdateTreeView();
            // Because the cache was cleared first, UpdatePanel shows the loading row until this
            // fetch finishes.
            FetchCacheThread = new Thread(new ParameterizedThreadStart(fetchAuditLogEx));
            FetchCacheThread.Start(computer);
        }

        private void auditPolicyButton_Click(object sender, EventArgs e)
        {
            AmtSystem computer = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
            AuditLogPolicyForm form = new AuditLogPolicyForm(computer);
            form.ShowDialog(this);
        }

        private void clearAuditLogButton_Click(object sender, EventArgs e)
        {
            AmtSystem computer = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
            if (MessageBox.Show(this, Properties.Resources.ClearAuditLog,
                Properties.Resources.AuditLogTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
            {
                AmtCallStatus status;
                UInt32 handle;
                // Lock, clear and unlock run in that order, each only after the previous call
                // returned SUCCESS; the first failure shows an error box naming that call and
                // stops the sequence.
                status = computer.AuditLog.LockAuditLog(10, out handle);
                if (status != AmtCallStatus.SUCCESS) 
                {
                    Utils.ErrorMessageBox(this, "LockAuditLog", status);
                }
                else
                {
                    status = computer.AuditLog.ClearAuditLog();
                    if (status != AmtCallStatus.SUCCESS)
                    {
                        Utils.ErrorMessageBox(this, "ClearAuditLog", status);
                    }
                    else
                    {
                        status = computer.AuditLog.UnLockAuditLog(handle);
                        if (status != AmtCallStatus.SUCCESS)
                        {
                            Utils.ErrorMessageBox(this, "UnLockAuditLog", status);
                        }
                        else
                        {
                            computer.Info.ClearAuditLogCache();
                            mainform.UpdateTreeView();
                            // Same refetch as the refresh button, so the list shows the emptied
                            // log.
                            FetchCacheThread = new Thread(new ParameterizedThreadStart(fetchAuditLogEx));
                            FetchCacheThread.Start(computer);
                        }
                    }
                }
            }
        }

        private void auditLogListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Labels are blanked unless exactly one row is selected and it carries a record, which
            // excludes the loading row.
            if (auditLogListView.SelectedItems.Count != 1 || auditLogListView.SelectedItems[0].Tag == null)
            {
                auditLogLabel1.Text = "";
                auditLogLabel2.Text = "";
                auditLogLabel3.Text = "";
                auditLogLabel4.Text = "";
            }
            else
            {
                AmtGeneralInfo.AmtAuditLogRecord item = (AmtGeneralInfo.AmtAuditLogRecord)auditLogListView.SelectedItems[0].Tag;
                auditLogLabel1.Text = item.AuditAppID + ", " + item.EventID;
                string temp = "";
                // HttpDigest shows the user name, Kerberos shows domain/user, Local shows only the
                // initiator name, and any other initiator leaves this label empty.
                if (item.Initiator == AmtGeneralInfo.AmtAuditlogInitiator.HttpDigest) temp = item.Initiator + ", " + item.HttpDigestUsername;
                else if (item.Initiator == AmtGeneralInfo.AmtAuditlogInitiator.Kerberos) temp = item.Initiator + ", " + item.KerberosDomain + "/" + item.KerberosUserInDomain;
                else if (item.Initiator == AmtGeneralInfo.AmtAuditlogInitiator.Local) temp = item.Initiator.ToString();
                auditLogLabel2.Text = temp;
                auditLogLabel3.Text = item.Address.ToString();
                // Extended data is shown as hex after a 0x prefix; null or zero-length data gives
                // an empty label.
                if (item.ExtendedData != null && item.ExtendedData.Length > 0) auditLogLabel4.Text = "0x" + Utils.BytesToHex(item.ExtendedData);
                else auditLogLabel4.Text = "";
            }
        }
    }
}
