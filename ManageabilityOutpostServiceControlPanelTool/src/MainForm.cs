/*
 * Runs the control panel window for the outpost service. It installs, uninstalls, starts and stops
 * the service, and keeps credentials, options, serial-agent permissions and watchdog entries in
 * the registry. Most actions follow one order: write the new settings to the registry, send a
 * numbered command through SendServiceCommand, and where a reply matters, wait until a registry
 * value reaches the expected string. ChangeUIStatus turns install, run and connection states into
 * enabled or disabled controls, and callers apply them in the order Installed, Started, Connected.
 * Watchdogs go back and forth between the list view and one '~'-separated registry string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using ManageabilityOutpostTool;
using ManageabilityControls;
using static ManageabilityStack.AmtWatchdogLocal;

namespace ManageabilityOutpostServiceControlPanelTool
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Service executable name with its surrounding double quotes, passed unchanged to
        /// InstallService for both install and uninstall.
        /// </summary>
        static string Service = "\"Manageability Outpost Tool Service.exe\"";
        /// <summary>
        /// One instance encrypts the password in connectButton_Click and decrypts it in
        /// MainForm_Load, so both directions use the same CPMach store setting.
        /// </summary>
        private CryptProtectClass cp = new CryptProtectClass(CryptProtectClass.cpStore.CPMach);
        /// <summary>
        /// UI states handled by ChangeUIStatus. Each state changes only its own group of controls,
        /// so the full state is built by several calls in sequence.
        /// </summary>
        private enum uiStatus { Installed, Uninstalled, Started, Stopped, Connected, Disconnected }
        /// <summary>
        /// Non-null only while a debug instance started from this form is running. While it is set,
        /// SendServiceCommand sends commands to it instead of the installed service.
        /// </summary>
        private ManageabilityOutpostToolService.IAMTOutpostService debugService = null;
        /// <summary>
        /// True while SyncWdFromRegistry rebuilds the watchdog list. ItemChecked and
        /// SyncWdToRegistry return early while it is set.
        /// </summary>
        private bool UpdatingUI = false;

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Puts the version string in place of the "0.00" placeholder in the label text.
            versionLabel.Text = versionLabel.Text.Replace("0.00", global::ManageabilityControls.AboutForm.VersionString);
            versionLabel.Text = global::ManageabilityStack.Utils.FilterStrEx(versionLabel.Text);
            this.Text = global::ManageabilityStack.Utils.FilterStrEx(this.Text);

            // The stored start type is read first, since ChangeUIStatus(Installed) writes Start = 2.
            int startType = (int)RegistryCtlClass.GetServiceKey().GetValue("Start", 3);
            // Check the service status
            ServiceCtlClass.ServiceCtlStatus status = ServiceCtlClass.GetServiceStatus();
            // Invalid means the service is not installed. In that case no UI state is applied here
            // and the controls keep their designer settings.
            if (status != ServiceCtlClass.ServiceCtlStatus.Invalid)
            {
                //this mean service has been installed.
                ChangeUIStatus(uiStatus.Installed);
                // Started is applied only for a running service. Connected is applied only on top
                // of Started, because the config group box is enabled only in that state.
                if (ServiceCtlClass.ServiceCtlStatus.Running == status)
                {
                    ChangeUIStatus(uiStatus.Started);
                    // Only the exact string "True" counts, which is what bool.ToString() writes. A
                    // culture-sensitive CompareTo does not treat "true" as equal to it.
                    if (RegistryCtlClass.OutpostDataRegistry.GetValue("Connected", Boolean.FalseString).ToString().CompareTo(Boolean.TrueString) == 0)
                    {
                        ChangeUIStatus(uiStatus.Connected);
                    }
                }
            }


            // Runs before the checkboxes are set, so the watchdog list is already filled when the
            // load finishes.
            SyncWdFromRegistry();
            // This runs after ChangeUIStatus, so the checkbox ends up showing the stored start
            // type and writes it back. A missing Start value reads as 3 and shows as unchecked.
            autoLaunchServiceCheckBox.Checked = startType == 2;
            // Setting Checked raises autoConnectCheckBox_CheckedChanged, which writes the same
            // value back to ConnectAutomatic.
            autoConnectCheckBox.Checked = RegistryCtlClass.OutpostDataRegistry.GetValue("ConnectAutomatic", Boolean.FalseString).ToString().CompareTo(Boolean.TrueString) == 0;
            // If the stored value is "True", this raises useSerialAgentCheckBox_CheckedChanged,
            // which sends CC_SERIALAGENT_ENABLE and waits for confirmation.
            useSerialAgentCheckBox.Checked = RegistryCtlClass.OutpostDataRegistry.GetValue("SerialAgent", Boolean.FalseString).ToString().CompareTo(Boolean.TrueString) == 0;
            // Defaults to "admin" when no Username value exists.
            amtUsernameTextBox.Text = (string)RegistryCtlClass.OutpostDataRegistry.GetValue("Username", "admin");
            passwordControl.Text = "";
            // A missing value yields an empty array, so the password box stays empty and nothing
            // is decrypted.
            byte[] password = (byte[])RegistryCtlClass.OutpostDataRegistry.GetValue("PasswordBin", new byte[0], RegistryValueOptions.DoNotExpandEnvironmentNames);
            if (password.Length != 0)
            {
                passwordControl.Text = cp.ByteArrayToStr(cp.Decrypt(password, null));
            }
            // Called once here. The method inserts rows without clearing the list, so a second
            // call would add another eight rows.
            UpdatePermissionsListView();
        }


        #region OnClick

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void installServiceButton_Click(object sender, EventArgs e)
        {
            // Read before installing but not used afterwards.
            ServiceCtlClass.ServiceCtlStatus status = ServiceCtlClass.GetServiceStatus();

            // A failed installer leaves the service as it was, so there is nothing to wait for.
            if (ServiceCtlClass.InstallService(Service, true) == false) return;
            // Polls once a second on the UI thread until the installed service is reported.
            while (ServiceCtlClass.GetServiceStatus() == ServiceCtlClass.ServiceCtlStatus.Invalid)
            {
                Thread.Sleep(1000);
            }
            ChangeUIStatus(uiStatus.Installed);
    }

    private void uninstallServiceButton_Click(object sender, EventArgs e)
    {
        // Waits the opposite way to installing: it polls once a second until the service is no
        // longer reported, then shows the uninstalled state.
        if (ServiceCtlClass.InstallService(Service, false) == false) return;
        while (ServiceCtlClass.GetServiceStatus() != ServiceCtlClass.ServiceCtlStatus.Invalid)
        {
            Thread.Sleep(1000);
        }
        ChangeUIStatus(uiStatus.Uninstalled);
    }

    private void startServiceButton_Click(object sender, EventArgs e)
    {
        // The Started state is shown as soon as StartService returns, without waiting for the
        // service to report Running.
        ServiceCtlClass.StartService();
        ChangeUIStatus(uiStatus.Started);
        // Reads the Connected value again so an existing connection is shown when the service
        // comes back up.
        if (RegistryCtlClass.OutpostDataRegistry.GetValue("Connected", Boolean.FalseString).ToString().CompareTo(Boolean.TrueString) == 0)
        {
            ChangeUIStatus(uiStatus.Connected);
        }
}

/// <summary>
/// Shows Stopped right after StopService returns. This also disables the config group box.
/// </summary>
private void stopServiceButton_Click(object sender, EventArgs e)
{
    ServiceCtlClass.StopService();
    ChangeUIStatus(uiStatus.Stopped);
}

private void connectButton_Click(object sender, EventArgs e)
{
    // An empty password aborts the connect before any control or registry value is touched.
    if (passwordControl.Text.Length == 0) return;

    connectButton.Enabled = false;
    amtUsernameTextBox.Enabled = false;
    passwordControl.Enabled = false;
    // Hidden is turned off for the attempt. It is set back to true only on success, so after a
    // failure the box stays unhidden.
    passwordControl.Hidden = false;

    // The credentials are written to the registry before CC_AMTLOCAL_CONNECT is sent.
    byte[] psdArr = cp.Encrypt(cp.StrToByteArray(passwordControl.Text), null);
    // The password is stored as an encrypted binary value under PasswordBin. MainForm_Load reads
    // it from there and decrypts it.
    RegistryCtlClass.OutpostDataRegistry.SetValue("PasswordBin", psdArr, Microsoft.Win32.RegistryValueKind.Binary);
    RegistryCtlClass.OutpostDataRegistry.SetValue("Username", amtUsernameTextBox.Text);

    SendServiceCommand(ServiceCtlClass.CC_AMTLOCAL_CONNECT);
    // The connect result is read from the Connected registry value rather than from the command
    // call. The -1 argument is passed through to WaitForStringValue unchanged.
    if (RegistryCtlClass.WaitForStringValue("Connected", true.ToString(), -1) == false)
    {
        MessageBox.Show(this, Properties.Resources.LocalAmtConnectionFailed, Properties.Resources.ConnectionErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        // Disconnected re-enables the connect button and the credential fields that were disabled
        // above.
        ChangeUIStatus(uiStatus.Disconnected);
    }
    else
    {
        passwordControl.Hidden = true;
        ChangeUIStatus(uiStatus.Connected);
    }
}

private void disconnectButton_Click(object sender, EventArgs e)
{
    SendServiceCommand(ServiceCtlClass.CC_AMTLOCAL_DISCONNECT);
    // If the wait fails, only a message is shown and the UI stays in the Connected state.
    if (RegistryCtlClass.WaitForStringValue("Connected", false.ToString(), -1) == false)
    {
        MessageBox.Show(this, Properties.Resources.LocalAmtDisconnectFailed, Properties.Resources.ConnectionErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    else
        ChangeUIStatus(uiStatus.Disconnected);
}

        #endregion

        #region PropertyChange Changed

/// <summary>
/// Changes only the enabled state and text of controls. For Installed and Uninstalled, setting
/// autoLaunchServiceCheckBox.Checked can also raise its handler, which may write the service start
/// type.
/// </summary>
private void ChangeUIStatus(uiStatus status)
{
    switch (status)
    {
        case uiStatus.Installed:
            installServiceButton.Enabled = false;
            uninstallServiceButton.Enabled = true;
            installStateLabel.Text = Properties.Resources.StatusInstalled;
            // When this changes the checkbox, the handler runs and writes Start = 2 while the
            // service is installed.
            autoLaunchServiceCheckBox.Checked = true;
            ServiceStategroupBox.Enabled = true;
            break;

        case uiStatus.Uninstalled:
            installServiceButton.Enabled = true;
            uninstallServiceButton.Enabled = false;
            installStateLabel.Text = Properties.Resources.StatusNotInstalled;
            // The service is already reported Invalid here, so the handler raised by this change
            // writes no start type.
            autoLaunchServiceCheckBox.Checked = false;
            ServiceStategroupBox.Enabled = false;
            // Disabling both groups means no start, stop or connect action is available until the
            // service is installed again.
            ServiceConfiggroupBox.Enabled = false;
            break;

        case uiStatus.Started:
            startServiceButton.Enabled = false;
            stopServiceButton.Enabled = true;
            serviceStateLabel.Text = Properties.Resources.StatusRunning;
            ServiceConfiggroupBox.Enabled = true;
            break;

        case uiStatus.Stopped:
            startServiceButton.Enabled = true;
            stopServiceButton.Enabled = false;
            serviceStateLabel.Text = Properties.Resources.StatusNotRunning;
            // Credentials and serial-agent options can be changed only while the service runs.
            ServiceConfiggroupBox.Enabled = false;
            break;

        case uiStatus.Connected:
            connectButton.Enabled = false;
            disconnectButton.Enabled = true;
            amtUsernameTextBox.Enabled = false;
            passwordControl.Enabled = false;
            connectStateLabel.Text = Properties.Resources.StatusConnected;
            break;

        case uiStatus.Disconnected:
            connectButton.Enabled = true;
            disconnectButton.Enabled = false;
            amtUsernameTextBox.Enabled = true;
            passwordControl.Enabled = true;
            connectStateLabel.Text = Properties.Resources.StatusNotConnected;
            break;
    }
}

/// <summary>
/// Start values 2 and 3 are written as DWORD into the service key. When the service is not
/// installed, unchecking or checking stores nothing.
/// </summary>
private void autoLaunchServiceCheckBox_CheckedChanged(object sender, EventArgs e)
{
    // Only change the start type when the service is installed:
    if (ServiceCtlClass.GetServiceStatus() != ServiceCtlClass.ServiceCtlStatus.Invalid)
    {
        if (autoLaunchServiceCheckBox.Checked)
        {
            RegistryCtlClass.GetServiceKey().SetValue("Start", 2, RegistryValueKind.DWord);//SERVICE_AUTO_START
        }
        else
        {
            RegistryCtlClass.GetServiceKey().SetValue("Start", 3, RegistryValueKind.DWord);//SERVICE_DEMAND_START
        }
    }
}

private void autoConnectCheckBox_CheckedChanged(object sender, EventArgs e)
{
    // Stored as "True" or "False" from bool.ToString(), the same form MainForm_Load compares
    // against.
    RegistryCtlClass.OutpostDataRegistry.SetValue("ConnectAutomatic", autoConnectCheckBox.Checked.ToString());
}

/// <summary>
/// Raised both by the user and by MainForm_Load. In either case the matching command is sent and
/// the SerialAgent registry value is waited on.
/// </summary>
private void useSerialAgentCheckBox_CheckedChanged(object sender, EventArgs e)
{
    if (useSerialAgentCheckBox.Checked)
    {
        SendServiceCommand(ServiceCtlClass.CC_SERIALAGENT_ENABLE);

        if (RegistryCtlClass.WaitForStringValue("SerialAgent", true.ToString(), -1) == false)
        {
            // On failure the checkbox keeps its new state. Only a message reports the mismatch.
            MessageBox.Show(this, Properties.Resources.EnableSerialAgentFailed, Properties.Resources.SerialAgentErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
    else
    {
        SendServiceCommand(ServiceCtlClass.CC_SERIALAGENT_DISABLE);

        if (RegistryCtlClass.WaitForStringValue("SerialAgent", false.ToString(), -1) == false)
        {
            MessageBox.Show(this, Properties.Resources.DisableSerialAgentFailed, Properties.Resources.SerialAgentErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }    
}

/// <summary>
/// Builds one row per permission index 0 to 7. Each row shows the description and the status text
/// picked by the stored permission value. Row position equals the Permissions value, and
/// allowButton_Click and denyButton_Click depend on that when they cast li.Index back.
/// </summary>
private void UpdatePermissionsListView()
{
    for (int i = 0; i < 8; i++)
    {
        string[] row = { SerialAgentPermissionCtl.PermissionDesc[i], SerialAgentPermissionCtl.PermissionStatus[(int)SerialAgentPermissionCtl.GetPermission((SerialAgentPermissionCtl.Permissions)i)] };
        // Inserting at i keeps rows in enum order. The designer sets no sorting on this list,
        // which preserves the mapping.
        serialAgentPermissionsListView.Items.Insert(i, new ListViewItem(row));
    }
}

        #endregion

        #region Watchdog

/// <summary>
/// Writes every item as "agentID~name~processCondition~status~". Status is "1" when checked and "0"
/// otherwise. For example, two items give "g1~A~p.exe~1~g2~B~~0~", and a null processCondition
/// becomes an empty field.
/// </summary>
private void SyncWdToRegistry()
{
    if (UpdatingUI) return;

    string str = "";

    foreach (ListViewItem li in watchdogListView.Items)
    {
        if (li != null)
        {
            AmtWatchdog wd = (AmtWatchdog)li.Tag;
            string status = "0";
            if (li.Checked) status = "1";
            str += wd.agentID.ToString() + "~" + wd.name + "~" + wd.processCondition + "~" + status + "~";
        }
    }

    // The whole value is replaced on each call, so the registry always holds the full current
    // list.
    RegistryCtlClass.OutpostDataRegistry.SetValue("WatchdogsEx", str);
}

/// <summary>
/// Rebuilds the list from the WatchdogsEx string. If the read or the cast to string throws, it
/// returns and leaves the list as it was.
/// </summary>
private void SyncWdFromRegistry()
{
    String regStr = null;
    try
    {
        regStr = (string)RegistryCtlClass.OutpostDataRegistry.GetValue("WatchdogsEx", "");
    }
    catch (Exception)
    {
        return;
    }

    // Values shorter than 3 characters, including an empty one, return before Clear, so the list
    // keeps its current items.
    if (regStr.Length < 3) return;

    string[] strArr = regStr.Split(new char[] { '~' });
    watchdogListView.BeginUpdate();
    watchdogListView.Items.Clear();

    // Blocks ItemChecked and SyncWdToRegistry while the list is rebuilt, so a partly loaded list
    // is never written back or sent as CC_WATCHDOG_EDIT.
    UpdatingUI = true;

    // Split leaves an empty last element after the trailing '~'. Two records give 9 elements, so i
    // takes 0 and 4 and then stops at 8 because of the < Length - 1 bound.
    for (int i = 0; i < strArr.Length - 1; i += 4)
    {
        try
        {
            string status = strArr[i + 3];
            string condition = strArr[i + 2];
            string name = strArr[i + 1];
            // A field that is not a valid Guid throws here. The catch below drops that record and
            // the loop moves on to the next group of four.
            Guid guid = new Guid(strArr[i]);
            AmtWatchdog wd = new AmtWatchdog(name, guid);
            if (condition.Length > 0) wd.processCondition = condition;
            string lnkProcName = Properties.Resources.None;
            // An empty condition is shown as the None resource text, and processCondition keeps
            // whatever the AmtWatchdog constructor set.
            if (condition.Length > 0) lnkProcName = condition;
            ListViewItem li = new ListViewItem(new string[] { name, guid.ToString(), lnkProcName });
            li.Tag = wd;
            // Checked is set before Add, while UpdatingUI is true, so no write-back or command
            // follows.
            li.Checked = status.Equals("1");
            watchdogListView.Items.Add(li);
        }
        catch (Exception)
        {
            //ignore the abnormal record
        }
    }

    UpdatingUI = false;

    watchdogListView.EndUpdate();
}



/// <summary>
/// New watchdogs start checked. A null process condition is shown as None.
/// </summary>
private void addWatchdogButton_Click(object sender, EventArgs e)
{
    AddWatchdogForm form = new AddWatchdogForm();
    if (form.ShowDialog(this) == DialogResult.OK)
    {
        AmtWatchdog wd = new AmtWatchdog(form.AgentName, form.AgentID);
        wd.processCondition = form.AgentProcessCondition;
        string lnkProcName = Properties.Resources.None;
        if (form.AgentProcessCondition != null)
        {
            lnkProcName = form.AgentProcessCondition;
        }

        ListViewItem li = new ListViewItem(new string[] { form.AgentName, form.AgentID.ToString(), lnkProcName });
        li.Checked = true;
        li.Tag = wd;
        watchdogListView.Items.Add(li);

        // The whole list, including the new checked entry, is written before CC_WATCHDOG_ADD is sent.
        SyncWdToRegistry();

        // The service is only told that a watchdog was added. The list contents travel through the
        // WatchdogsEx value written just above.
        SendServiceCommand(ServiceCtlClass.CC_WATCHDOG_ADD);
    }
}

/// <summary>
/// Acts only when exactly one row is selected. The list is single-select, so this also covers the
/// empty selection.
/// </summary>
private void editWatchdogButton_Click(object sender, EventArgs e)
{
    if (watchdogListView.SelectedItems.Count != 1) return;

    ListViewItem li = watchdogListView.SelectedItems[0];
    AmtWatchdog oldWd = (AmtWatchdog)li.Tag;

    AddWatchdogForm form = new AddWatchdogForm(oldWd);
    if (form.ShowDialog(this) == DialogResult.OK)
    {
        AmtWatchdog wd = oldWd;
        wd.agentID = form.AgentID;
        wd.name = form.AgentName;
        wd.processCondition = form.AgentProcessCondition;

        li.SubItems[0].Text = form.AgentName;
        li.SubItems[1].Text = form.AgentID.ToString();
        string lnkProcName = Properties.Resources.None;
        if (form.AgentProcessCondition != null)
        {
            lnkProcName = form.AgentProcessCondition;
        }
        li.SubItems[2].Text = lnkProcName;

        // Reassigning Tag keeps the item holding the edited values even if AmtWatchdog is a value
        // type.
        li.Tag = wd;

        SyncWdToRegistry();

        SendServiceCommand(ServiceCtlClass.CC_WATCHDOG_EDIT);
    }
}

/// <summary>
/// Also reached from watchdogListView_KeyDown with a null EventArgs, which this handler never
/// reads.
/// </summary>
private void removeWatchdogButton_Click(object sender, EventArgs e)
{
    if (watchdogListView.SelectedItems.Count != 1) return;

    if (MessageBox.Show(this, Properties.Resources.RemoveSelectedWatchdogQ,
        Properties.Resources.Watchdog, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
    {
        ListViewItem li = watchdogListView.SelectedItems[0];
        // The item is removed before the sync, so the rewritten WatchdogsEx string no longer
        // contains it.
        watchdogListView.Items.Remove(li);

        SyncWdToRegistry();

        SendServiceCommand(ServiceCtlClass.CC_WATCHDOG_REMOVE);
    }
}

private void aboutButton_Click(object sender, EventArgs e)
{
    (new global::ManageabilityControls.AboutForm(Properties.Resources.ProductName, Properties.Resources.ProductSubName)).ShowDialog(this);
}

private void PermissionListView_SelectedIndexChanged(object sender, EventArgs e)
{
    // Both buttons are enabled exactly when at least one permission row is selected.
    this.denyButton.Enabled = this.allowButton.Enabled = this.serialAgentPermissionsListView.SelectedItems.Count > 0;
}

private void allowButton_Click(object sender, EventArgs e)
{
    foreach (ListViewItem li in this.serialAgentPermissionsListView.SelectedItems)
    {
        // The row index is cast to a Permissions value. Value 1 stores allow, and denyButton_Click
        // stores 0.
        SerialAgentPermissionCtl.SetPermission((SerialAgentPermissionCtl.Permissions)li.Index, 1);
        li.SubItems[1].Text = Properties.Resources.Allow;
    }
    // A single CC_PERMISSION_CHANGED is sent after all selected permissions are stored, not one per row.
    SendServiceCommand(ServiceCtlClass.CC_PERMISSION_CHANGED);
    // Clearing the selection raises SelectedIndexChanged, which disables both buttons again.
    this.serialAgentPermissionsListView.SelectedItems.Clear();
}

private void denyButton_Click(object sender, EventArgs e)
{
    foreach (ListViewItem li in this.serialAgentPermissionsListView.SelectedItems)
    {
        SerialAgentPermissionCtl.SetPermission((SerialAgentPermissionCtl.Permissions)li.Index, 0);
        li.SubItems[1].Text = Properties.Resources.Deny;
    }
    SendServiceCommand(ServiceCtlClass.CC_PERMISSION_CHANGED);
    this.serialAgentPermissionsListView.SelectedItems.Clear();
}

/// <summary>
/// Edit and remove are enabled only while a watchdog row is selected.
/// </summary>
private void watchdogListView_SelectedIndexChanged(object sender, EventArgs e)
{
    this.editWatchdogButton.Enabled = watchdogListView.SelectedItems.Count > 0;
    this.removeWatchdogButton.Enabled = watchdogListView.SelectedItems.Count > 0;
}
        #endregion

/// <summary>
/// Toggles an in-process debug instance. The first click creates and starts it, and the second
/// stops it, shuts it down and clears the field so commands go back to the installed service.
/// </summary>
private void startDebugOutpostButton_Click(object sender, EventArgs e)
{
    if (debugService == null)
    {
        debugService = new ManageabilityOutpostToolService.IAMTOutpostService();
        debugService.DebugStart(null);
        this.startDebugOutpostButton.Text = Properties.Resources.StopDebugOutpost;
    }
    else
    {
        this.startDebugOutpostButton.Text = Properties.Resources.StartDebugOutpost;
        debugService.DebugStop();
        debugService.DebugShutdown();
        debugService = null;
    }
}

/// <summary>
/// Every command from this form goes through here, so the debug toggle redirects all of them at
/// once.
/// </summary>
public void SendServiceCommand(int command)
{
    if (debugService != null)
    {
        debugService.DebugCustomCommand(command);
    }
    else
    {
        ServiceCtlClass.SendCommand(command);
    }
}

private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
{
    // Runs the toggle's stop branch so a running debug instance is stopped and shut down before
    // the form closes.
    if (debugService != null) startDebugOutpostButton_Click(null, null);
}

private void watchdogListView_ItemChecked(object sender, ItemCheckedEventArgs e)
{
    if (UpdatingUI) return;
    SyncWdToRegistry();
    // A checkbox toggle is sent as CC_WATCHDOG_EDIT, the same command as an edit.
    SendServiceCommand(ServiceCtlClass.CC_WATCHDOG_EDIT);
}

private void watchdogListView_KeyDown(object sender, KeyEventArgs e)
{
    // Delete starts the same confirmed removal as the remove button.
    if (e.KeyCode == Keys.Delete) removeWatchdogButton_Click(this, null);
}

/// <summary>
/// Reloads the list from the registry and discards the current rows. An empty or too-short stored
/// value leaves the rows as they are.
/// </summary>
private void wgRefreshButton_Click(object sender, EventArgs e)
{
    SyncWdFromRegistry();
}

    }
}
