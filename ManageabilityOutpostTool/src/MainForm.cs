using System;
using System.Drawing;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityControls;
using ManageabilityOutpostToolService;
using ManageabilityOutpostTool.Properties;

namespace ManageabilityOutpostTool
{
    /// <summary>
    /// The Outpost window: serves the serial agent on the serial-over-LAN port, connects to the
    /// local firmware to run the local watchdogs, and lets the user set the agent's permissions,
    /// edit the watchdogs and open the chat window. The settings are those of the Outpost service.
    /// </summary>
    public class MainForm : Form
    {
        private const int LocalPort = 16992, LocalTlsPort = 16993;

        private string user, pass;
        private bool useTls;
        private AmtSystem system = null;
        private AmtWatchdogLocal watchdogs = null;
        private AmtSerialAgent agent = null;
        private bool updating = false;

        private Label stateLabel = new Label();
        private Button connectButton = new Button(), serialButton = new Button(), chatButton = new Button();
        private Button addButton = new Button(), editButton = new Button(), removeButton = new Button();
        private ListView permissionListView = new ListView(), watchdogListView = new ListView();
        private ListBox logListBox = new ListBox();

        public MainForm(string user, string pass, bool useTls)
        {
            // Without credentials on the command line, those stored by -saveonly
            this.user = (user != null) ? user : (string)Application.UserAppDataRegistry.GetValue("Username", null);
            byte[] passwordBin = (byte[])Application.UserAppDataRegistry.GetValue("PasswordBin", null);
            CryptProtectClass cp = new CryptProtectClass(CryptProtectClass.cpStore.CPMach);
            this.pass = (pass != null || passwordBin == null) ? pass : cp.ByteArrayToStr(cp.Decrypt(passwordBin, null));
            this.useTls = useTls;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Text = Resources.ProdName;
            ClientSize = new Size(600, 440);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Place(stateLabel, Resources.NotConnected, 10, 14, 170, 20);
            Place(connectButton, Resources.MainForm_ConBtn_State_Con, 180, 10, 110, 25);
            Place(serialButton, Resources.MainForm_Tag_Enable, 300, 10, 150, 25);
            Place(chatButton, Resources.SerialAgentTitle, 460, 10, 130, 25);
            Place(permissionListView, null, 10, 45, 285, 220);
            Place(watchdogListView, null, 305, 45, 285, 185);
            Place(addButton, Resources.MainForm_AddButton, 305, 240, 90, 25);
            Place(editButton, Resources.MainForm_EditButton, 402, 240, 90, 25);
            Place(removeButton, Resources.MainForm_RemoveButton, 500, 240, 90, 25);
            Place(logListBox, null, 10, 275, 580, 155);
            foreach (ListView list in new ListView[] { permissionListView, watchdogListView })
            {
                list.View = View.Details;
                list.FullRowSelect = true;
                list.HeaderStyle = ColumnHeaderStyle.None;
                list.MultiSelect = false;
            }
            permissionListView.Columns.Add("", 218);
            permissionListView.Columns.Add("", 55);
            watchdogListView.CheckBoxes = true;
            watchdogListView.Columns.Add("", 150);
            watchdogListView.Columns.Add("", 110);
            connectButton.Click += new EventHandler(connectButton_Click);
            serialButton.Click += new EventHandler(serialButton_Click);
            chatButton.Click += new EventHandler(chatButton_Click);
            addButton.Click += new EventHandler(addButton_Click);
            editButton.Click += new EventHandler(editButton_Click);
            removeButton.Click += new EventHandler(removeButton_Click);
            permissionListView.DoubleClick += new EventHandler(permissionListView_DoubleClick);
            watchdogListView.ItemChecked += new ItemCheckedEventHandler(watchdogListView_ItemChecked);
            Load += new EventHandler(MainForm_Load);
            FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
        }

        private void Place(Control control, string text, int x, int y, int width, int height)
        {
            if (text != null) control.Text = text;
            control.Bounds = new Rectangle(x, y, width, height);
            Controls.Add(control);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            Log(Resources.MainForm_Load_StartUp);
            for (int i = 0; i < SerialAgentPermissionCtl.PermissionDesc.Length; i++)
            {
                permissionListView.Items.Add(new ListViewItem(new string[] { SerialAgentPermissionCtl.PermissionDesc[i], SerialAgentPermissionCtl.PermissionStatus[SerialAgentPermissionCtl.GetPermission((SerialAgentPermissionCtl.Permissions)i)] }));
            }
            UpdateWatchdogList();
            serialButton_Click(this, null);
            if (user != null && pass != null) connectButton_Click(this, null);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (agent != null) agent.Dispose();
            agent = null;
            Disconnect();
        }

        private void Log(string text)
        {
            logListBox.Items.Insert(0, DateTime.Now.ToLongTimeString() + "  " + text);
        }

        // The agent logs from its serial thread
        private void AgentLog(string text)
        {
            BeginInvoke(new AmtSerialAgent.LogHandler(Log), new object[] { text });
        }

        #region Local firmware

        private void connectButton_Click(object sender, EventArgs e)
        {
            if (system != null) { Disconnect(); return; }
            if (user == null || pass == null) { Log(Resources.MainForm_LocalCon_Err); return; }
            Log(Resources.MainForm_CBtn_Click_Log);
            system = new AmtSystem("localhost", useTls ? LocalTlsPort : LocalPort, user, pass, false, true);
            system.UseTls = useTls;
            system.OnStateChanged += new AmtSystem.ObjectStateHandler(SystemStateChanged);
            connectButton.Text = Resources.ConnectingButton;
            connectButton.Enabled = false;
            system.Connect();
        }

        private void Disconnect()
        {
            if (watchdogs != null) watchdogs.Dispose();
            watchdogs = null;
            if (agent != null) agent.watchdogs = null;
            AmtSystem s = system;
            system = null;
            if (s != null) s.Dispose();
            stateLabel.Text = Resources.NotConnected;
            connectButton.Text = Resources.MainForm_ConBtn_State_Con;
            connectButton.Enabled = true;
            UpdateWatchdogList();
        }

        private void SystemStateChanged(AmtSystem computer)
        {
            if (computer.State != AmtSystemObjState.Initializing) BeginInvoke(new AmtSystem.ObjectStateHandler(SystemStateChangedEx), new object[] { computer });
        }

        private void SystemStateChangedEx(AmtSystem computer)
        {
            if (computer != system) return;
            if (computer.State != AmtSystemObjState.Ready)
            {
                Log(Resources.MainForm_LocalCon_Fail_Log);
                Disconnect();
                return;
            }
            watchdogs = new AmtWatchdogLocal(computer, computer.CreateService<AgentWatchdogLocalService>());
            watchdogs.WatchdogHeartbeat += new AmtWatchdogLocal.WatchdogHeartbeatHandler(WatchdogHeartbeat);
            RegistryCtlClass.SyncWatchdogs(watchdogs);
            watchdogs.Start();
            if (agent != null) agent.watchdogs = watchdogs;
            stateLabel.Text = Resources.Connected;
            connectButton.Text = Resources.MainForm_ConBtn_State_Discon;
            connectButton.Enabled = true;
        }

        private void WatchdogHeartbeat(AmtSystem system, AmtWatchdogLocal localAgent, AmtWatchdogLocal.AmtWatchdog watchdog, uint sequenceNumber, AmtCallStatus result)
        {
            BeginInvoke(new MethodInvoker(UpdateWatchdogList));
        }

        #endregion

        #region Serial agent

        private void serialButton_Click(object sender, EventArgs e)
        {
            if (agent != null)
            {
                agent.Dispose();
                agent = null;
                Log(Resources.MainForm_DisableSerial_Log);
                serialButton.Text = Resources.MainForm_Tag_Enable;
                return;
            }
            string port = AmtSerialAgent.GetSOLPortName();
            if (port == null) { Log(Resources.SolPortNotFound); return; }
            try { agent = new AmtSerialAgent(new SerialHighDriver(port)); }
            catch (Exception) { Log(String.Format(Resources.SolPortInUse, port)); return; }
            agent.watchdogs = watchdogs;
            agent.OnLog += new AmtSerialAgent.LogHandler(AgentLog);
            Log(String.Format(Resources.MainForm_EnableSerial_Log, port));
            serialButton.Text = Resources.MainForm_Tag_Disable;
        }

        private void chatButton_Click(object sender, EventArgs e)
        {
            if (agent != null) agent.chatForm.Show();
        }

        private void permissionListView_DoubleClick(object sender, EventArgs e)
        {
            if (permissionListView.SelectedItems.Count != 1) return;
            ListViewItem item = permissionListView.SelectedItems[0];
            SerialAgentPermissionCtl.Permissions permission = (SerialAgentPermissionCtl.Permissions)item.Index;
            int allow = 1 - SerialAgentPermissionCtl.GetPermission(permission);
            SerialAgentPermissionCtl.SetPermission(permission, allow);
            item.SubItems[1].Text = SerialAgentPermissionCtl.PermissionStatus[allow];
            string[] logs = { Resources.MainForm_ChgShtdwnPerm_Log, Resources.MainForm_ChgCmdPerm_Log, Resources.MainForm_ChgExecPerm_Log, Resources.MainForm_ChgStopPerm_Log, Resources.MainForm_ChgUpldPerm_Log, Resources.MainForm_ChgDownldPerm_Log, null, null };
            Log(String.Format((logs[item.Index] != null) ? logs[item.Index] : item.Text + ": {0}", item.SubItems[1].Text));
        }

        #endregion

        #region Watchdogs

        // Rebuilt from the registry on every heartbeat; the selected watchdog stays selected
        private void UpdateWatchdogList()
        {
            updating = true;
            Guid selected = (watchdogListView.SelectedItems.Count == 1) ? ((AmtWatchdogLocal.AmtWatchdog)watchdogListView.SelectedItems[0].Tag).agentID : Guid.Empty;
            watchdogListView.Items.Clear();
            foreach (AmtWatchdogLocal.AmtWatchdog wd in RegistryCtlClass.GetWatchdogs())
            {
                ListViewItem item = new ListViewItem(new string[] { wd.name + ((wd.processCondition != null) ? " (" + wd.processCondition + ")" : ""), AmtSerialAgent.GetWatchdogStatus(watchdogs, wd.agentID) });
                item.Tag = wd;
                item.Checked = wd.beat;
                watchdogListView.Items.Add(item);
                item.Selected = (wd.agentID == selected);
            }
            updating = false;
        }

        // Stores the list as shown, then runs it
        private void SaveWatchdogList()
        {
            System.Collections.ArrayList list = new System.Collections.ArrayList();
            foreach (ListViewItem item in watchdogListView.Items) { ((AmtWatchdogLocal.AmtWatchdog)item.Tag).beat = item.Checked; list.Add(item.Tag); }
            RegistryCtlClass.SetWatchdogs(list);
            if (watchdogs != null) RegistryCtlClass.SyncWatchdogs(watchdogs);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            AddWatchdogForm form = new AddWatchdogForm();
            if (form.ShowDialog(this) != DialogResult.OK) return;
            AmtWatchdogLocal.AmtWatchdog wd = new AmtWatchdogLocal.AmtWatchdog(form.AgentName, form.AgentID);
            wd.processCondition = form.AgentProcessCondition;
            ListViewItem item = new ListViewItem(wd.name);
            item.Tag = wd;
            item.Checked = wd.beat;
            watchdogListView.Items.Add(item);
            SaveWatchdogList();
            UpdateWatchdogList();
            Log(String.Format(Resources.MainForm_addWatchdog_Log_Format, wd.name, wd.agentID));
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            if (watchdogListView.SelectedItems.Count != 1) return;
            AmtWatchdogLocal.AmtWatchdog wd = (AmtWatchdogLocal.AmtWatchdog)watchdogListView.SelectedItems[0].Tag;
            AddWatchdogForm form = new AddWatchdogForm(wd);
            if (form.ShowDialog(this) != DialogResult.OK) return;
            // The list may have been rebuilt behind the dialog: the record is found again by its id
            foreach (ListViewItem item in watchdogListView.Items) if (((AmtWatchdogLocal.AmtWatchdog)item.Tag).agentID == wd.agentID) wd = (AmtWatchdogLocal.AmtWatchdog)item.Tag;
            wd.name = form.AgentName;
            wd.agentID = form.AgentID;
            wd.processCondition = form.AgentProcessCondition;
            SaveWatchdogList();
            UpdateWatchdogList();
            Log(String.Format(Resources.MainForm_EditWatchdog_Log, wd.name));
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (watchdogListView.SelectedItems.Count != 1) return;
            ListViewItem item = watchdogListView.SelectedItems[0];
            watchdogListView.Items.Remove(item);
            SaveWatchdogList();
            UpdateWatchdogList();
            Log(String.Format(Resources.MainForm_removeWatchdog_Log, item.Tag));
        }

        private void watchdogListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (!updating) SaveWatchdogList();
        }

        #endregion
    }
}
