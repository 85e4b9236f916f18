/*
 * Handles the main form's menu commands, tree double-clicks and certificate drag-and-drop, nearly
 * all of which act on the node selected in mainTreeView. Most handlers return early when nothing
 * is selected and act only when the node's Tag is exactly an AmtSystem. Pasting onto the root node
 * and clearing all entries both change the root's child nodes and then call SaveSettings to
 * persist the list. Drag-enter and drag-drop filter files on the same four certificate extensions,
 * and drop hands each match to ImportCert.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.IO;
using System.Net.NetworkInformation;

using System.Security.Principal;
using System.Security.Permissions;
using System.Security.AccessControl;
using ManageabilityStack;
using ManageabilityStack.Storage;
using ManageabilityControls;
using MeshCommon;
using ManageabilityDirectorTool.Properties;


namespace ManageabilityDirectorTool
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        private void pasteToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (mainTreeView.SelectedNode == null) return;
            TreeNode selectedNode = mainTreeView.SelectedNode;

            // Pasting is accepted only on the root node; pasting on any other node does nothing.
            if (selectedNode == rootNode)
            {
                // The clipboard is read first as one AmtSerialSystemSettings and, only if that
                // yields null, again as an array, so either a single copied computer or a list of
                // them can be pasted.
                AmtSerialSystemSettings cloneTargetSettings = (AmtSerialSystemSettings)Utils.UnSerializeFromClipboard(typeof(AmtSerialSystemSettings));
                if (cloneTargetSettings != null)
                {
                    TreeNode newNode = new TreeNode(cloneTargetSettings.Hostname + Resources.SlashSeperator + cloneTargetSettings.Username, 12, 12);
                    this.AddComputer(cloneTargetSettings.GetSystem());
                }
                else
                {
                    AmtSerialSystemSettings[] cloneTargetSettingList = (AmtSerialSystemSettings[])Utils.UnSerializeFromClipboard(typeof(AmtSerialSystemSettings[]));
                    if (cloneTargetSettingList != null)
                    {
                        foreach (AmtSerialSystemSettings item in cloneTargetSettingList)
                        {
                            TreeNode newNode = new TreeNode(item.Hostname + Resources.SlashSeperator + item.Username, 12, 12);
                            this.AddComputer(item.GetSystem());
                        }
                    }
                }
                // This runs whenever the root node is selected, even when the clipboard held
                // neither form and nothing was added.
                SaveSettings();
            }
        }

        private void padlockPictureBox_DoubleClick(object sender, System.EventArgs e)
        {
            if (mainTreeView.SelectedNode == null) return;
            if (mainTreeView.SelectedNode.Tag != null)
            {
                // Comparing GetType() to typeof(AmtSystem) matches only that exact type, so a node
                // tagged with a subclass would be ignored here and in the other handlers that use
                // the same test.
                if (mainTreeView.SelectedNode.Tag.GetType() == typeof(AmtSystem))
                {
                    AmtSystem refComputer = (AmtSystem)mainTreeView.SelectedNode.Tag;
                    X509Certificate2[] x509Certs = refComputer.GetTlsCertificates();
                    if (x509Certs != null && x509Certs.Length > 0)
                    {
                        // Only the first entry of the returned certificate array is shown, owned
                        // by this form's window handle.
                        X509Certificate2UI.DisplayCertificate(x509Certs[0], this.Handle);
                    }
                }
            }
        }

        private void saveCertificateToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (mainTreeView.SelectedNode == null) return;
            if (mainTreeView.SelectedNode.Tag != null)
            {
                if (mainTreeView.SelectedNode.Tag.GetType() == typeof(AmtSystem))
                {
                    AmtSystem refComputer = (AmtSystem)mainTreeView.SelectedNode.Tag;
                    X509Certificate2[] x509Certs = refComputer.GetTlsCertificates();

                    if (x509Certs != null && x509Certs.Length > 0)
                    {
                        saveFileDialog.DefaultExt = Resources.CertificateFileExtension;
                        saveFileDialog.Filter = Resources.CertificateFileFilter;
                        saveFileDialog.Title = Resources.SaveCertificateTitle;
                        if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                        {
                            // X509ContentType.Cert exports just the public certificate in DER
                            // form, never a private key, and again only the first array entry.
                            byte[] rawData = x509Certs[0].Export(X509ContentType.Cert);
                            // FileMode.Create replaces any existing file at the chosen path.
                            FileStream wr = new FileStream(saveFileDialog.FileName, FileMode.Create);
                            wr.Write(rawData, 0, rawData.Length);
                            wr.Close();
                        }
                    }
                }
            }
        }

        private void intelAMTDTKLatestNewsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm.GotoNews();
        }

        private void intelAMTDTKDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm.GotoDownloads();
        }

        private void setRemoteConfigButton_Click(object sender, System.EventArgs e)
        {
            if (mainTreeView.SelectedNode == null) return;
            // The zero-touch settings node carries no Tag and is recognised only by its text, so
            // the device must be read from its parent node.
            if (mainTreeView.SelectedNode.Tag == null && (mainTreeView.SelectedNode.Text.CompareTo(Resources.Zero_Touch_Setting) == 0))
            {
                AmtSystem device = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
                // Reads the current zero-touch configuration mode and writes back its opposite,
                // giving a toggle.
                device.SecurityAdmin.SetZeroTouchConfigurationMode(!device.SecurityAdmin.GetZeroTouchConfigurationMode());
                // The after-select handler is called directly, with null event args, to redraw the
                // panel for the same node with the new mode.
                mainTreeView_AfterSelect(this, null);
            }
        }

        private void mainTreeView_DoubleClick(object sender, System.EventArgs e)
        {
            if (mainTreeView.SelectedNode == null) return;
            if (mainTreeView.SelectedNode.Tag != null)
            {
                if (mainTreeView.SelectedNode.Tag.GetType() == typeof(AmtSystem))
                {
                    TreeNode node = mainTreeView.SelectedNode;
                    AmtSystem system = (AmtSystem)mainTreeView.SelectedNode.Tag;
                    // Double-click toggles the connection: a system in the Ready state is
                    // disconnected, and any other state leads to a connect attempt.
                    if (system.State == AmtSystemObjState.Ready)
                    {
                        system.Disconnect();
                        return;
                    }
                    // The WS-Man preference is copied from user settings just before Connect, so a
                    // setting changed since the last connection takes effect.
                    system.WsManSupport = Settings.Default.WsmanSupport;
                    system.Connect();
                }
            }
        }

        private void clearAllEntriesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (rootNode.Nodes.Count == 0) return;
            // Nothing is removed unless the user confirms with OK.
            if (MessageBox.Show(this, Resources.ConfirmRemoveAllComputers, Resources.ConfirmRemoveAllEntires, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK) return;

            foreach (TreeNode node in rootNode.Nodes)
            {
                if (node.Tag != null && node.Tag.GetType() == typeof(AmtSystem))
                {
                    AmtSystem system = (AmtSystem)node.Tag;
                    // Each system's remoting window is disposed and the system disconnected before
                    // its event handlers are detached.
                    TerminalForm.DisposeRemotingForm(system);
                    system.Disconnect();
                    // Removing a freshly created delegate works because delegates compare equal by
                    // target and method, so this detaches the handler added for this form.
                    system.OnStateChanged -= new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
                    system.OnFetchCompleted -= new AmtSystem.FetchHandler(FetchHandler);
                }
            }

            // Nodes are cleared only after the loop, since changing the collection while
            // enumerating it would fail.
            rootNode.Nodes.Clear();
            SaveSettings();
        }




        private void certificatesListView_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The effect starts as None so every early return below rejects the drag.
            e.Effect = DragDropEffects.None;
            if (!e.Data.GetDataPresent(DataFormats.FileDrop, false))
                return;

            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (fileNames == null || fileNames.Length == 0)
                return;

            foreach (string fileName in fileNames)
            {
                FileInfo file = new FileInfo(fileName);
                // The extension test ignores case, and a single non-matching file rejects the
                // whole drag; for example, dragging a.cer with b.txt allows no drop.
                if (string.Compare(file.Extension, ".pfx", true) != 0 &&
                    string.Compare(file.Extension, ".p12", true) != 0 &&
                    string.Compare(file.Extension, ".cer", true) != 0 &&
                    string.Compare(file.Extension, ".pem", true) != 0)
                {
                    return;
                }
            }

            e.Effect = DragDropEffects.All;
        }

        private void certificatesListView_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // The drop filters the files again and imports only those with a matching extension,
            // one ImportCert call per file in the given order.
            string[] fileNames = (string[])e.Data.GetData(DataFormats.FileDrop);
            if (fileNames == null || fileNames.Length == 0)
                return;

            // With no tree node selected, the drop is ignored and nothing is imported.
            if (mainTreeView.SelectedNode == null) return;

            foreach (string filePath in fileNames)
            {
                FileInfo file = new FileInfo(filePath);
                if (string.Compare(file.Extension, ".pfx", true) == 0 ||
                    string.Compare(file.Extension, ".p12", true) == 0 ||
                    string.Compare(file.Extension, ".cer", true) == 0 ||
                    string.Compare(file.Extension, ".pem", true) == 0)
                {
                    ImportCert(file);
                }
            }
        }

        private void helpToolStripMenuItem_DropDownOpening(object sender, System.EventArgs e)
        {
            // The check mark is refreshed from the stored auto-update setting every time the Help
            // menu opens.
            checkForUpdatesToolStripMenuItem.Checked = AutoUpdate.GetAutoUpdateCheck();
        }

        private void checkForUpdatesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Stores the inverse of the current check mark; when the mark was clear, meaning
            // checking is being switched on, an update check also starts at once.
            AutoUpdate.SetAutoUpdateCheck(!checkForUpdatesToolStripMenuItem.Checked);
            if (checkForUpdatesToolStripMenuItem.Checked == false) AutoUpdate.UpdateCheck(this);
        }

        private void refreshToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            // The system is taken from the parent of the selected node, so this handler expects a
            // child node of a system to be selected.
            AmtSystem system = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
            // The cached certificate hashes are cleared before the after-select handler redraws
            // the view.
            system.SecurityAdmin.ClearCertificateHashCache();
            mainTreeView_AfterSelect(this, null);
        }

        private void ztcCertHashListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the column already sorted flips its direction; for example, two clicks on
            // column 1 give ascending then descending.
            if (e.Column == lvwColumnSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    lvwColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvwColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                lvwColumnSorter.SortColumn = e.Column;
                // Switching to a new column always restarts at ascending, whatever order the
                // previous column had.
                lvwColumnSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            ((ListView)sender).Sort();
        }

        private void saveServerLogButton_Click(object sender, EventArgs e)
        {
            if (this.saveServerLogFileDialog.ShowDialog() == DialogResult.OK)
            {
                StringBuilder sb = new StringBuilder();
                foreach (ListViewItem item in this.provisioningServerListView.Items)
                {
                    // Each row becomes one CRLF-terminated line holding its first two columns
                    // separated by a comma and space; further sub-items are not written.
                    sb.AppendFormat("{0}, {1}\r\n", item.SubItems[0].Text, item.SubItems[1].Text);
                }

                // WriteAllText replaces any existing file with the collected text.
                File.WriteAllText(this.saveServerLogFileDialog.FileName, sb.ToString());
            }
        }

        private void advancedPropertiesToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            AdvancedPropertiesForm dlg = new AdvancedPropertiesForm();
            // The dialog is shown modally with this form as owner, so the main form waits until it
            // closes.
            dlg.ShowDialog(this);
        }

        /// <summary> Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only for an explicit dispose, while base.Dispose
            // runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

    }
}
