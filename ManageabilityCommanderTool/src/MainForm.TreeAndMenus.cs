using System;
using System.Collections;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityCommanderTool.Properties;
using ManageabilityCommanderTool.Panels;
using MeshInterface;
using ManageabilityControls;

namespace ManageabilityCommanderTool
{
    public partial class MainForm : Form
    {
        // Image indexes of the tree (computers are 15 to 22, see GetIconIndex).
        private const int FolderImage = 1, FilterImage = 2, PolicyImage = 3, MeshImage = 6, WatchdogImage = 7, StorageImage = 10, BlockImage = 13;

        private TreeNode rootNode = null;
        private TreeNode computerRootNode = null;
        private PanelInterface CurrentPanelControl = null;
        private TreeNode displayedNode = null;
        private bool closing = false;
        /// <summary>
        /// Hides the alert log and the MPS servers; no argument sets it.
        /// </summary>
        public bool Simplified = false;

        /// <summary>
        /// "-h:host -u:user -p:password [-tls]" (as the monitor's "Open Commander" passes them)
        /// opens that computer: the listed one of that name, else a new one, and connects it
        /// (with the user and password given, where they are: a listed one may be saved without them).
        /// A host written "host:port" names another port than the device's usual one.
        /// </summary>
        public MainForm(string[] args)
        {
            InitializeComponent();

            rootNode = new TreeNode(Resources.TreeNode_Network, 0, 0);
            mainTreeView.Nodes.Add(rootNode);
            computerRootNode = rootNode;
            LoadSettings();
            rootNode.Expand();

            string host = null, user = "", pass = "";
            bool tls = false;
            foreach (string arg in args)
            {
                if (arg.StartsWith("-h:", StringComparison.OrdinalIgnoreCase)) host = arg.Substring(3);
                if (arg.StartsWith("-u:", StringComparison.OrdinalIgnoreCase)) user = arg.Substring(3);
                if (arg.StartsWith("-p:", StringComparison.OrdinalIgnoreCase)) pass = arg.Substring(3);
                if (string.Compare(arg, "-tls", true) == 0) tls = true;
            }

            mainTreeView.SelectedNode = rootNode;
            if (host != null && host.Length > 0)
            {
                TreeNode node = null;
                string hostName = host;
                int port = SplitPort(ref hostName, tls);
                foreach (TreeNode n in rootNode.Nodes)
                {
                    if (n.Tag is AmtSystem && string.Compare(((AmtSystem)n.Tag).HostName, hostName, true) == 0 && ((AmtSystem)n.Tag).Port == port) node = n;
                }
                AmtSystem computer = (node != null) ? (AmtSystem)node.Tag : AddNewComputer(rootNode, host, user, pass, false, tls);
                if (user.Length > 0) { computer.Username = user; computer.Password = pass; }
                mainTreeView.SelectedNode = Utils.GetNodeWithTagRec(rootNode, computer);
                // The connection reports back through Invoke, which needs the window's handle.
                CreateHandle();
                computer.Connect();
            }
        }

        /// <summary>
        /// The inverse of SaveSettings.
        /// </summary>
        private void LoadSettings()
        {
            ArrayList list = Utils.UnserializeBinary(Utils.HexToBytes(Settings.Default.MainSettings)) as ArrayList;
            if (list == null) return;
            foreach (object o in list)
            {
                if (o is AmtSerialSystemSettings) AddSystemSettings((AmtSerialSystemSettings)o);
                else if (o is MeshSwarmServer.MeshSwarmServerSettings)
                {
                    MeshSwarmServer.MeshSwarmServerSettings s = (MeshSwarmServer.MeshSwarmServerSettings)o;
                    AddService(new MeshSwarmServer(s.ServiceInfo, s.Username, s.Password));
                }
            }
        }

        /// <summary>
        /// A saved or copied entry is an MPS server with its computers, or one computer.
        /// </summary>
        private void AddSystemSettings(AmtSerialSystemSettings settings)
        {
            AmtMpsServer mps = settings.GetMPS();
            if (mps != null) AddMps(mps); else AddComputer(settings.GetSystem(), rootNode);
        }

        /// <summary>
        /// Unhooks a computer that leaves the tree and closes it.
        /// </summary>
        private void ReleaseComputer(AmtSystem computer)
        {
            computer.OnStateChanged -= new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
            computer.OnFetchCompleted -= new AmtSystem.FetchHandler(FetchHandler);
            computer.Dispose();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveSettings();
            Settings.Default.Save();
            closing = true;
            foreach (TreeNode node in mainTreeView.Nodes)
            {
                if (node.Tag is MeshSwarmServer) DisconnectService((MeshSwarmServer)node.Tag);
            }
            foreach (AmtSystem computer in Utils.GetNodeTagsofTypeRec(rootNode, typeof(AmtSystem))) ReleaseComputer(computer);
        }

        public TreeView GetTreeView()
        {
            return mainTreeView;
        }

        public TreeNode DisplayedNode
        {
            get { return displayedNode; }
        }

        private string GetNodeName(TreeNode node)
        {
            return ((AmtSystem)node.Tag).NetworkName;
        }

        /// <summary>
        /// The computer a node belongs to: the node's own, or the nearest one above it.
        /// </summary>
        private static AmtSystem GetNodeComputer(TreeNode node)
        {
            while (node != null && !(node.Tag is AmtSystem)) node = node.Parent;
            return (node == null) ? null : (AmtSystem)node.Tag;
        }

        /// <summary>The port of a "host:port" name, cut to its host; for any other name the protocol's port.</summary>
        private static int SplitPort(ref string hostname, bool tls)
        {
            int port = tls ? 16993 : 16992, otherPort;
            string[] parts = hostname.Split(':');
            if (parts.Length == 2 && int.TryParse(parts[1], out otherPort)) { hostname = parts[0]; port = otherPort; }
            return port;
        }

        private AmtSystem AddNewComputer(TreeNode parent, string hostname, string username, string password, bool rememberPassword, bool tls)
        {
            int port = SplitPort(ref hostname, tls);
            AmtSystem computer = new AmtSystem(hostname, port, username, password, rememberPassword, false);
            computer.UseTls = tls;
            if (parent.Tag is AmtMpsServer) ((AmtMpsServer)parent.Tag).AddComputer(computer);
            AddComputer(computer, parent);
            parent.Expand();
            SaveSettings();
            if (displayedNode == parent) UpdateTreeView();
            return computer;
        }

        private void SystemStateChangedHandler(AmtSystem computer)
        {
            if (closing) return;
            if (InvokeRequired) { Invoke(new AmtSystem.ObjectStateHandler(SystemStateChangedHandler), new object[] { computer }); return; }
            TreeNode node = Utils.GetNodeWithTagRec(mainTreeView, computer);
            if (node == null) return;

            node.ImageIndex = node.SelectedImageIndex = GetIconIndex(computer);
            if (computer.State == AmtSystemObjState.Ready)
            {
                if (node.Nodes.Count == 0)
                {
                    // The folders are filled once the fetching of the connection is done (FetchHandler).
                    TreeNode networking = new TreeNode(Resources.TreeNode_Networking, 14, 14);
                    networking.Nodes.Add(new TreeNode(Resources.TreeNode_Filters, FolderImage, FolderImage));
                    networking.Nodes.Add(new TreeNode(Resources.TreeNode_Policies, FolderImage, FolderImage));
                    networking.Nodes.Add(new TreeNode(Resources.TreeNode_Watchdogs, FolderImage, FolderImage));
                    node.Nodes.Add(networking);
                    node.Nodes.Add(new TreeNode(Resources.TreeNode_Event_Log, 8, 8));
                    if (computer.AuditLog != null) node.Nodes.Add(new TreeNode(Resources.TreeNode_Audit_Log, 9, 9));
                    node.Nodes.Add(new TreeNode(Resources.TreeNode_Hardware_Asset, FolderImage, FolderImage));
                    TreeNode storage = new TreeNode(Resources.TreeNode_Data_Storage, StorageImage, StorageImage);
                    storage.Tag = new AmtStorage(computer, computer.CreateService<StorageAdministrationService>(), computer.CreateService<StorageService>());
                    node.Nodes.Add(storage);
                }
            }
            else if (node.Nodes.Count > 0)
            {
                TreeNode selected = mainTreeView.SelectedNode;
                while (selected != null && selected != node) selected = selected.Parent;
                if (selected == node) mainTreeView.SelectedNode = node;
                foreach (TreeNode n in node.Nodes) { if (n.Tag is AmtStorage) ((AmtStorage)n.Tag).Dispose(); }
                node.Nodes.Clear();
            }
            if (displayedNode == node) UpdateTreeView();
        }

        /// <summary>
        /// Called from the computer's connection and from the panels' worker threads when
        /// something was read: the folders are filled when the fetching is done (fetch null), and
        /// the panel of the computer is shown again.
        /// </summary>
        public void FetchHandler(AmtSystem computer, object fetch)
        {
            if (closing) return;
            if (InvokeRequired) { Invoke(new AmtSystem.FetchHandler(FetchHandler), new object[] { computer, fetch }); return; }
            if (computer.State != AmtSystemObjState.Ready) return;
            if (fetch == null)
            {
                UpdateTreeFilters(computer);
                UpdateTreePolicies(computer);
                UpdateTreeWatchdogs(computer);
                UpdateTreeStorage(computer);
                UpdateTreeAssets(computer);
            }
            if (CurrentPanelControl != null && GetNodeComputer(displayedNode) == computer) CurrentPanelControl.UpdatePanel();
        }

        /// <summary>
        /// Shows the selected node again, with what its computer holds now.
        /// </summary>
        public void UpdateTreeView()
        {
            mainTreeView_AfterSelect(this, null);
        }

        private TreeNode GetFolderNode(AmtSystem computer, string name, string subName)
        {
            TreeNode node = Utils.GetNodeWithTagRec(mainTreeView, computer);
            foreach (string n in new string[] { name, subName })
            {
                if (node == null || n == null) break;
                TreeNode found = null;
                foreach (TreeNode child in node.Nodes) { if (child.Tag == null && child.Text == n) found = child; }
                node = found;
            }
            return node;
        }

        /// <summary>
        /// Replaces the nodes of a folder; a node of the folder that was selected is selected
        /// again by its name.
        /// </summary>
        private void FillFolder(TreeNode folder, IList tags, IList names, int image)
        {
            TreeNode selected = mainTreeView.SelectedNode;
            string selectedName = (selected != null && selected.Parent == folder) ? selected.Text : null;
            if (selectedName != null) mainTreeView.SelectedNode = folder;
            TreeNode reselect = null;
            mainTreeView.BeginUpdate();
            folder.Nodes.Clear();
            for (int i = 0; i < tags.Count; i++)
            {
                TreeNode node = new TreeNode((string)names[i], image, image);
                node.Tag = tags[i];
                Utils.AddTreeNodeSorted(folder, node);
                if ((string)names[i] == selectedName) reselect = node;
            }
            mainTreeView.EndUpdate();
            if (reselect != null) mainTreeView.SelectedNode = reselect;
            else if (displayedNode == folder) UpdateTreeView();
        }

        public void UpdateTreeFilters(AmtSystem computer)
        {
            TreeNode folder = GetFolderNode(computer, Resources.TreeNode_Networking, Resources.TreeNode_Filters);
            if (folder == null) return;
            ArrayList tags = new ArrayList(), names = new ArrayList();
            CircuitBreakerFilterInfoType[] filters = computer.CircuitBreaker.GetCircuitBreakerFilters();
            if (filters != null) foreach (CircuitBreakerFilterInfoType filter in filters) { tags.Add(filter); names.Add(filter.Filter.FilterName); }
            FillFolder(folder, tags, names, FilterImage);
        }

        public void UpdateTreePolicies(AmtSystem computer)
        {
            TreeNode folder = GetFolderNode(computer, Resources.TreeNode_Networking, Resources.TreeNode_Policies);
            if (folder == null) return;
            ArrayList tags = new ArrayList(), names = new ArrayList();
            CircuitBreakerPolicyInfoType[] policies = computer.CircuitBreaker.GetCircuitBreakerPolicies();
            if (policies != null) foreach (CircuitBreakerPolicyInfoType policy in policies) { tags.Add(policy); names.Add(policy.Policy.PolicyName); }
            FillFolder(folder, tags, names, PolicyImage);
        }

        public void UpdateTreeWatchdogs(AmtSystem computer)
        {
            TreeNode folder = GetFolderNode(computer, Resources.TreeNode_Networking, Resources.TreeNode_Watchdogs);
            if (folder == null) return;
            ArrayList tags = new ArrayList(), names = new ArrayList();
            AmtWatchdogAgent[] agents = computer.Watchdog.GetAgents();
            if (agents != null) foreach (AmtWatchdogAgent agent in agents) { tags.Add(agent); names.Add(string.IsNullOrEmpty(agent.Description) ? agent.AgentId.ToString() : agent.Description); }
            FillFolder(folder, tags, names, WatchdogImage);
        }

        /// <summary>
        /// The Hardware Asset folder holds one node per asset table the computer has.
        /// </summary>
        private void UpdateTreeAssets(AmtSystem computer)
        {
            TreeNode folder = GetFolderNode(computer, Resources.TreeNode_Hardware_Asset, null);
            if (folder == null) return;
            ArrayList tags = new ArrayList(), names = new ArrayList();
            AmtAssetManager assets = computer.Assets;
            object[] tables = { assets.GetComputerSystem(), assets.GetBaseBoard(), assets.GetBios(), assets.GetProcessors(), assets.GetMemoryModules(), assets.GetHardwareModules(), assets.GetMediaDevices(), computer.IsMobile ? assets.GetBatteries() : null };
            string[] tableNames = { Resources.TreeNode_Computer_System, Resources.TreeNode_System_Motherboard, Resources.TreeNode_System_BIOS, Resources.TreeNode_System_Processor, Resources.TreeNode_System_Memory, Resources.TreeNode_Hardware_Modules, Resources.TreeNode_Media_Device, Resources.TreeNode_System_Battery };
            for (int i = 0; i < tables.Length; i++)
            {
                if (tables[i] == null || (tables[i] is Array && ((Array)tables[i]).Length == 0)) continue;
                tags.Add(tables[i]);
                names.Add(tableNames[i]);
            }
            FillFolder(folder, tags, names, FolderImage);
        }

        /// <summary>
        /// Storage holds the enterprises, each enterprise its applications, each application its
        /// blocks.
        /// </summary>
        private void UpdateTreeStorage(AmtSystem computer)
        {
            TreeNode computerNode = Utils.GetNodeWithTagRec(mainTreeView, computer);
            TreeNode storageNode = null;
            foreach (TreeNode n in computerNode.Nodes) { if (n.Tag is AmtStorage) storageNode = n; }
            if (storageNode == null) return;
            AmtStorage storage = (AmtStorage)storageNode.Tag;
            if (GetNodeComputer(mainTreeView.SelectedNode) == computer && mainTreeView.SelectedNode.Level > storageNode.Level) mainTreeView.SelectedNode = storageNode;
            mainTreeView.BeginUpdate();
            storageNode.Nodes.Clear();
            AmtEnterprise[] enterprises = storage.GetEnterpriseEntries();
            AmtApplication[] applications = storage.GetRegisteredApplications();
            if (enterprises != null) foreach (AmtEnterprise enterprise in enterprises)
            {
                TreeNode enterpriseNode = new TreeNode(enterprise.Name, 11, 11);
                enterpriseNode.Tag = enterprise;
                if (applications != null) foreach (AmtApplication application in applications)
                {
                    if (application.EnterpriseName != enterprise.Name) continue;
                    TreeNode applicationNode = new TreeNode(application.VendorName + " / " + application.ApplicationName, 12, 12);
                    applicationNode.Tag = application;
                    AmtStorageBlock[] blocks = storage.GetStorageBlocks(application);
                    if (blocks != null) foreach (AmtStorageBlock block in blocks)
                    {
                        TreeNode blockNode = new TreeNode(block.Name, BlockImage, BlockImage);
                        blockNode.Tag = block;
                        applicationNode.Nodes.Add(blockNode);
                    }
                    enterpriseNode.Nodes.Add(applicationNode);
                }
                Utils.AddTreeNodeSorted(storageNode, enterpriseNode);
            }
            mainTreeView.EndUpdate();
            if (displayedNode == storageNode) UpdateTreeView();
        }

        private void mainTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = mainTreeView.SelectedNode;
            displayedNode = node;
            object tag = (node == null) ? null : node.Tag;
            AmtSystem computer = GetNodeComputer(node);

            if (tag is CircuitBreakerFilterInfoType) ShowPanel(typeof(NetworkFilterPanel), computer, tag);
            else if (tag is CircuitBreakerPolicyInfoType) ShowPanel(typeof(NetworkPolicyPanel), computer, tag);
            else if (tag is AmtSwitchBox) ShowPanel(typeof(ManageabilitySwitchboxControllerTool), tag, null);
            else if (tag == null && computer != null && node.Text == Resources.TreeNode_Watchdogs) ShowPanel(typeof(WatchdogsPanel), computer, null);
            else if (tag == null && computer != null && node.Text == Resources.TreeNode_Event_Log) ShowPanel(typeof(EventPanel), computer, null);
            else if (tag == null && computer != null && node.Text == Resources.TreeNode_Audit_Log) ShowPanel(typeof(AuditLogPanel), computer, null);
            else if (node == null) ShowPanel(typeof(InformationPanel), new string[] { "", "", "" }, null);
            else ShowPanel(typeof(InformationPanel), new string[] { node.Text, (computer != null && tag != computer) ? computer.NetworkName : Resources.AMTCommander, GetNodeInfo(node) }, (computer == null) ? Resources.ImageComputers : (tag == computer ? Resources.ImageLab : Resources.ImageNetworkPlug));
        }

        private void ShowPanel(Type panelType, object obj1, object obj2)
        {
            RightViewEx(panelType);
            CurrentPanelControl.Setup(this, obj1, obj2);
            CurrentPanelControl.UpdatePanel();
        }

        /// <summary>
        /// The text the information panel shows for a node that has no panel of its own.
        /// </summary>
        private string GetNodeInfo(TreeNode node)
        {
            object tag = node.Tag;
            string text = InfoTextStart();
            if (tag is AmtSystem)
            {
                AmtSystem computer = (AmtSystem)tag;
                text += InfoTextAdd("Host name", computer.HostName) + InfoTextAdd("Port", computer.Port.ToString()) + InfoTextAdd("Username", computer.Username) + InfoTextAdd("TLS", computer.UseTls ? Resources.Node_AMTSys_Enabled : Resources.Node_AMTSys_Disabled) + InfoTextAdd("State", computer.State.ToString());
                if (computer.State == AmtSystemObjState.Ready) text += InfoTextAdd("Version", computer.Info.GetCoreVersion()) + InfoTextAdd("Warnings", computer.Warnings.ToString());
            }
            else if (tag is AmtMpsServer)
            {
                AmtMpsServer mps = (AmtMpsServer)tag;
                text += InfoTextAdd("Name", mps.Name) + InfoTextAdd("HTTP port", mps.HttpPort.ToString()) + InfoTextAdd("SOCKS port", mps.SocksPort.ToString());
            }
            else if (tag is MeshSwarmServer)
            {
                MeshSwarmServer server = (MeshSwarmServer)tag;
                text += InfoTextAdd("Service", server.ServiceInfo.ToFullString()) + InfoTextAdd("Username", server.Username) + InfoTextAdd("State", server.CurrentState.ToString());
            }
            else if (tag is AmtWatchdogAgent)
            {
                AmtWatchdogAgent agent = (AmtWatchdogAgent)tag;
                text += InfoTextAdd("Agent", agent.AgentId.ToString()) + InfoTextAdd("Heartbeat", agent.HeartbeatTime.ToString()) + InfoTextAdd("Startup", agent.StartupTime.ToString()) + InfoTextAdd("State", AmtWatchdogRemote.TransitionStateToString(agent.State));
                ConsoleWatchdogActionType[] actions = GetNodeComputer(node).Watchdog.GetActions(agent);
                if (actions != null) foreach (ConsoleWatchdogActionType action in actions) text += InfoTextAdd("Action", AmtWatchdogRemote.TransitionStateToString(action.OldState) + " -> " + AmtWatchdogRemote.TransitionStateToString(action.NewState));
            }
            else if (tag is AmtEnterprise) text += InfoTextAdd(Resources.EntStore_Handle, ((AmtEnterprise)tag).Handle.ToString());
            else if (tag is AmtApplication)
            {
                AmtApplication application = (AmtApplication)tag;
                text += InfoTextAdd(Resources.AppStore_EName, application.EnterpriseName) + InfoTextAdd(Resources.AppStore_VName, application.VendorName) + InfoTextAdd(Resources.AppStore_AppName, application.ApplicationName) + InfoTextAdd("GUID", application.UUID.ToString());
            }
            else if (tag is AmtStorageBlock) text += InfoTextAdd(Resources.Block_Size, ((AmtStorageBlock)tag).Size.ToString());
            else if (tag is Array) foreach (object asset in (Array)tag) text += InfoTextAdd(asset.ToString(), GetAssetInfo(asset));
            else if (tag != null && tag.GetType().Name.StartsWith("AmtHardware")) text += GetAssetInfo(tag);
            else foreach (TreeNode child in node.Nodes) text += InfoTextAdd(child.Text, (child.Tag is AmtSystem) ? ((AmtSystem)child.Tag).State.ToString() : "");
            return text + InfoTextEnd();
        }

        /// <summary>
        /// The lines of one hardware asset.
        /// </summary>
        private string GetAssetInfo(object asset)
        {
            if (asset is AmtHardwareComputerSystem)
            {
                AmtHardwareComputerSystem a = (AmtHardwareComputerSystem)asset;
                return InfoTextAdd(Resources.TreeNode_CS_Manu, a.Manufacturer) + InfoTextAdd(Resources.TreeNode_CS_Prod, a.Product) + InfoTextAdd(Resources.TreeNode_CS_Ver, a.Version) + InfoTextAdd(Resources.TreeNode_CS_SN, a.SerialNumber) + InfoTextAdd(Resources.TreeNode_CS_UUID, a.UUID.ToString());
            }
            if (asset is AmtHardwareBaseBoard)
            {
                AmtHardwareBaseBoard a = (AmtHardwareBaseBoard)asset;
                return InfoTextAdd(Resources.TreeNode_MB_Manu, a.Manufacturer) + InfoTextAdd(Resources.TreeNode_MB_Prod, a.Product) + InfoTextAdd(Resources.TreeNode_MB_Version, a.Version) + InfoTextAdd(Resources.TreeNode_MB_SN, a.SerialNumber) + InfoTextAdd(Resources.TreeNode_MB_Asset_Tag, a.AssetTag) + InfoTextAdd(Resources.TreeNode_MB_Replace, a.Replaceable.ToString());
            }
            if (asset is AmtHardwareBios)
            {
                AmtHardwareBios a = (AmtHardwareBios)asset;
                return InfoTextAdd(Resources.TreeNode_SB_Vendor, a.Vendor) + InfoTextAdd(Resources.TreeNode_SB_Version, a.Version) + InfoTextAdd(Resources.TreeNode_SB_Release_Date, a.ReleaseDateStr) + InfoTextAdd(Resources.TreeNode_SB_Charact, a.Characteristics.ToString("X"));
            }
            if (asset is AmtHardwareProcessor)
            {
                AmtHardwareProcessor a = (AmtHardwareProcessor)asset;
                return InfoTextAdd(Resources.TreeNode_SP_Manu, a.Manufacturer) + InfoTextAdd(Resources.TreeNode_SP_Version, a.Version) + InfoTextAdd(Resources.TreeNode_SP_ID, a.ID.ToString("X")) + InfoTextAdd(Resources.TreeNode_SP_Family, a.Family.ToString()) + InfoTextAdd(Resources.TreeNode_SP_Type, a.Type.ToString()) + InfoTextAdd(Resources.TreeNode_SP_Status, a.Status.ToString())
                    + InfoTextAdd(Resources.TreeNode_SP_Socket_Design, a.SocketDesignation) + InfoTextAdd(Resources.TreeNode_SP_Socket_Pop, a.SocketPopulated.ToString()) + InfoTextAdd(Resources.TreeNode_SP_Upgrade_Info, a.UpgradeInformation.ToString())
                    + InfoTextAdd(Resources.TreeNode_SP_Max_Speed_0, string.Format(Resources.TreeNode_SP_Max_Speed_Format, a.MaxSocketSpeed)) + InfoTextAdd(Resources.TreeNode_SP_Cur_Speed_0, string.Format(Resources.TreeNode_SP_Cur_Speed_Format, a.CurrentSpeed));
            }
            if (asset is AmtHardwareMemoryModule)
            {
                AmtHardwareMemoryModule a = (AmtHardwareMemoryModule)asset;
                return InfoTextAdd(Resources.TreeNode_SM_Manu, a.Manufacturer) + InfoTextAdd(Resources.TreeNode_SM_Prod, a.PartNumber) + InfoTextAdd(Resources.TreeNode_SM_Serial, a.SerialNumber) + InfoTextAdd(Resources.TreeNode_SM_Form_Factor, a.FormFactor.ToString()) + InfoTextAdd(Resources.TreeNode_SM_Type, a.Type.ToString())
                    + InfoTextAdd(Resources.TreeNode_SM_Type_Detail, a.TypeDetail.ToString("X")) + InfoTextAdd(Resources.TreeNode_SM_Size_0, string.Format(Resources.TreeNode_SM_Size_Format, a.Size)) + InfoTextAdd(Resources.TreeNode_SM_Speed_0, string.Format(Resources.TreeNode_SM_Speed_Format, a.Speed));
            }
            if (asset is AmtHardwareModule)
            {
                AmtHardwareModule a = (AmtHardwareModule)asset;
                return InfoTextAdd(Resources.TreeNode_HD_Vendor, a.VendorID.ToString("X4")) + InfoTextAdd(Resources.TreeNode_HD_Device_ID, a.DeviceID.ToString("X4")) + InfoTextAdd(Resources.TreeNode_HD_Revision_ID, a.RevisionID.ToString("X2")) + InfoTextAdd(Resources.TreeNode_HD_Base_Class, a.BaseClass.ToString("X2"))
                    + InfoTextAdd(Resources.TreeNode_HD_Subclass, a.SubClass.ToString("X2")) + InfoTextAdd(Resources.TreeNode_HD_Prog_Interface, a.ProgIf.ToString("X2")) + InfoTextAdd(Resources.TreeNode_HD_Subvendor_ID, a.SubvendorID.ToString("X4")) + InfoTextAdd(Resources.TreeNode_HD_Subsystem_ID, a.SubsystemID.ToString("X4")) + InfoTextAdd(Resources.TreeNode_HD_Device_Location, a.DeviceLocation.ToString("X4"));
            }
            if (asset is AmtHardwareMediaDevice)
            {
                AmtHardwareMediaDevice a = (AmtHardwareMediaDevice)asset;
                return InfoTextAdd(Resources.TreeNode_MD_Model_Number, a.ModelNumber) + InfoTextAdd(Resources.TreeNode_MD_SN, a.SerialNumber) + InfoTextAdd(Resources.TreeNode_MD_Support_Cap, string.Join(", ", Array.ConvertAll(a.Capabilities, c => c.ToString()))) + InfoTextAdd(Resources.TreeNode_MD_Max_MSize, a.MaxMediaSize.ToString());
            }
            AmtHardwareBattery b = (AmtHardwareBattery)asset;
            return InfoTextAdd(Resources.TreeNode_BTR_Location, b.Location) + InfoTextAdd(Resources.TreeNode_BTR_Manu, b.Manufacturer) + InfoTextAdd(Resources.TreeNode_BTR_Date, b.ManufactureDate) + InfoTextAdd(Resources.TreeNode_BTR_SN, b.SerialNumber) + InfoTextAdd(Resources.TreeNode_BTR_Name, b.DeviceName) + InfoTextAdd(Resources.TreeNode_BTR_Chem, b.Chemistry.ToString())
                + InfoTextAdd(Resources.TreeNode_BT_Cap, string.Format(Resources.TreeNode_BT_mWh_Format, b.DesignCapacity)) + InfoTextAdd(Resources.TreeNode_BT_Voltage, string.Format(Resources.TreeNode_BT_mVolt_Format, b.DesignVoltage));
        }

        // Double-click: a computer's Networking folder edits its wired 802.1X profile, a watchdog
        // agent gets a new transition action, and a storage block opens in the viewer.
        private void mainTreeView_DoubleClick(object sender, EventArgs e)
        {
            TreeNode node = mainTreeView.SelectedNode;
            if (node == null) return;
            AmtSystem computer = GetNodeComputer(node);
            if (node.Tag == null && computer != null && node.Text == Resources.TreeNode_Networking)
            {
                AmtNetworkAdminInterface inf = new AmtNetworkAdminInterface(computer, computer.CreateService<NetworkAdministrationService>(), computer.Network, 0);
                xProfileEditForm form = new xProfileEditForm(computer, inf);
                XProfileType profile;
                if (inf.Get8021XWiredProfile(out profile) == AmtCallStatus.SUCCESS) form.SetProfile(profile);
                form.ShowDialog(this);
            }
            else if (node.Tag is AmtWatchdogAgent)
            {
                AddWatchdogTransitionForm form = new AddWatchdogTransitionForm();
                if (form.ShowDialog(this) == DialogResult.OK) AddWatchdogAction(computer, (AmtWatchdogAgent)node.Tag, form.GetAction());
            }
            else if (node.Tag is AmtStorageBlock)
            {
                AmtApplication application = (AmtApplication)node.Parent.Tag;
                AmtStorageApplication app = new AmtStorageApplication();
                app.Handle = application.Handle;
                app.Enterprise = application.EnterpriseName;
                app.Vendor = application.VendorName;
                app.Application = application.ApplicationName;
                new StorageViewerForm(app, (AmtStorageBlock)node.Tag).ShowDialog(this);
            }
        }

        private void AddWatchdogAction(AmtSystem computer, AmtWatchdogAgent agent, ConsoleWatchdogActionType action)
        {
            ArrayList actions = new ArrayList();
            ConsoleWatchdogActionType[] old = computer.Watchdog.GetActions(agent);
            if (old != null) actions.AddRange(old);
            actions.Add(action);
            computer.Watchdog.SetActions(agent, (ConsoleWatchdogActionType[])actions.ToArray(typeof(ConsoleWatchdogActionType)));
            UpdateTreeView();
        }

        private void swarmserver_OnConnectionStateChanged(MeshSwarmServer sender)
        {
            if (closing) return;
            if (InvokeRequired) { Invoke(new MeshSwarmServer.OnServerChangedHandler(swarmserver_OnConnectionStateChanged), new object[] { sender }); return; }
            // DisconnectService calls Disconnect again, which returns at once when already disconnected.
            if (sender.CurrentState == MeshSwarmServer.State.Disconnected) DisconnectService(sender);
            if (displayedNode != null && displayedNode.Tag == sender) UpdateTreeView();
        }

        private TreeNode GetMeshNode(MeshSwarmServer sender, MeshSwarmServer.MeshSummaryInfo mesh)
        {
            TreeNode serverNode = Utils.GetNodeWithTagRec(mainTreeView, sender);
            if (serverNode == null) return null;
            foreach (TreeNode n in serverNode.Nodes) { if (n.Tag == mesh) return n; }
            TreeNode node = new TreeNode((mesh.policy != null) ? mesh.policy.Name : MeshUtils.BytesToHex(mesh.meshid), MeshImage, MeshImage);
            node.Tag = mesh;
            Utils.AddTreeNodeSorted(serverNode, node);
            return node;
        }

        private void swarmserver_OnMeshInfoChanged(MeshSwarmServer sender, MeshSwarmServer.MeshSummaryInfo mesh)
        {
            if (closing) return;
            if (InvokeRequired) { Invoke(new MeshSwarmServer.OnMeshChangedHandler(swarmserver_OnMeshInfoChanged), new object[] { sender, mesh }); return; }
            TreeNode node = GetMeshNode(sender, mesh);
            if (node != null && mesh.policy != null) node.Text = mesh.policy.Name;
        }

        /// <summary>
        /// A node of the mesh that has a management engine is listed as a computer with no
        /// account, reached at the engine's address and port.
        /// </summary>
        private void swarmserver_OnMeshNodeInfoChanged(MeshSwarmServer sender, MeshSwarmServer.MeshSummaryInfo mesh, MeshSwarmServer.NodeSummaryInfo nodeinfo)
        {
            if (closing) return;
            if (InvokeRequired) { Invoke(new MeshSwarmServer.OnNodeInfoChangedHandler(swarmserver_OnMeshNodeInfoChanged), new object[] { sender, mesh, nodeinfo }); return; }
            TreeNode meshNode = GetMeshNode(sender, mesh);
            if (meshNode == null || nodeinfo.pushblock == null) return;
            NodeTrak trak = new NodeTrak(nodeinfo.pushblock);
            IPAddress address = trak.GetIntelAmtAddress();
            if (trak.NodeInfo.MeInfo == null || address == null) return;
            string id = MeshUtils.BytesToHex(nodeinfo.nodeid);
            foreach (TreeNode n in meshNode.Nodes) { if (((AmtSystem)n.Tag).MeshId == id) return; }
            AmtSystem computer = new AmtSystem(address.ToString(), trak.NodeInfo.MeInfo.Port, "", "", false, false);
            computer.MeshId = id;
            computer.FrendlyName = trak.NodeInfo.ComputerInfo.Name;
            computer.UseTls = trak.NodeInfo.MeInfo.TlsEnabled;
            AddComputer(computer, meshNode);
        }

        private void addAMTSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddSystemForm form = new AddSystemForm(true);
            if (form.ShowDialog(this) != DialogResult.OK) return;
            AddNewComputer(mainTreeView.SelectedNode, form.Hostname, form.Username, form.Password, form.RememberPassword, false);
        }

        private void addOnlineServiceToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddServiceForm form = new AddServiceForm();
            if (form.ShowDialog(this) != DialogResult.OK) return;
            MeshSwarmServer server = new MeshSwarmServer(form.MeshService, form.Username, form.Password);
            AddService(server);
            SaveSettings();
            server.Connect();
        }

        private void addMPSServerToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            AddMpsForm form = new AddMpsForm();
            if (form.ShowDialog(this) != DialogResult.OK) return;
            AddMps(new AmtMpsServer(form.MpsName, form.HttpPort, form.SocksPort));
            SaveSettings();
            UpdateTreeView();
        }

        private void removeSystemToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = mainTreeView.SelectedNode;
            AmtSystem computer = (AmtSystem)node.Tag;
            mainTreeView.SelectedNode = node.Parent;
            ReleaseComputer(computer);
            if (node.Parent.Tag is AmtMpsServer) ((AmtMpsServer)node.Parent.Tag).RemoveComputer(computer);
            node.Remove();
            UpdateTreeView();
            SaveSettings();
        }

        private void removeMPSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = mainTreeView.SelectedNode;
            foreach (AmtSystem computer in ((AmtMpsServer)node.Tag).Computers) ReleaseComputer(computer);
            node.Remove();
            SaveSettings();
        }

        private void removeServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RemoveService((MeshSwarmServer)mainTreeView.SelectedNode.Tag);
        }

        private void openWebInterfaceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try { Process.Start(((AmtSystem)mainTreeView.SelectedNode.Tag).WebURL); }
            catch (System.ComponentModel.Win32Exception) { }
        }

        private void takeControlToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TerminalForm.ShowRemotingForm((AmtSystem)mainTreeView.SelectedNode.Tag, this, Simplified);
        }

        private void connectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object tag = mainTreeView.SelectedNode.Tag;
            if (tag is AmtSystem) ((AmtSystem)tag).Connect();
            if (tag is MeshSwarmServer) ((MeshSwarmServer)tag).Connect();
        }

        private void disconnectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object tag = mainTreeView.SelectedNode.Tag;
            if (tag is AmtSystem) ((AmtSystem)tag).Disconnect();
            if (tag is MeshSwarmServer) DisconnectService((MeshSwarmServer)tag);
        }

        private void refreshFiltersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AmtSystem computer = GetNodeComputer(mainTreeView.SelectedNode);
            computer.CircuitBreaker.ClearFiltersCache();
            UpdateTreeFilters(computer);
        }

        private void addFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AmtSystem computer = GetNodeComputer(mainTreeView.SelectedNode);
            // The form creates the filter on the computer when OK is pressed.
            if (new AddFilterForm(computer).ShowDialog(this) == DialogResult.OK) UpdateTreeFilters(computer);
        }

        private void removeFilterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentPanelControl.PerformAction("REMOVE", null);
        }

        private void refreshPoliciesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AmtSystem computer = GetNodeComputer(mainTreeView.SelectedNode);
            computer.CircuitBreaker.ClearPoliciesCache();
            UpdateTreePolicies(computer);
        }

        private void addPolicyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AmtSystem computer = GetNodeComputer(mainTreeView.SelectedNode);
            // The form creates the policy on the computer when OK is pressed.
            if (new AddPolicyForm(computer).ShowDialog(this) == DialogResult.OK) UpdateTreePolicies(computer);
        }

        private void policyMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new PolicyMonitorForm(GetNodeComputer(mainTreeView.SelectedNode)).ShowDialog(this);
        }

        private void removePolicyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentPanelControl.PerformAction("REMOVE", null);
        }

        private void wiredNICToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivatePolicy(0);
        }

        private void wirelessNICToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivatePolicy(1);
        }

        /// <summary>
        /// Turns the selected policy on for the interface, or off when it is the active one.
        /// </summary>
        private void ActivatePolicy(uint hardwareId)
        {
            CircuitBreakerPolicyInfoType policy = (CircuitBreakerPolicyInfoType)mainTreeView.SelectedNode.Tag;
            AmtSystem computer = GetNodeComputer(mainTreeView.SelectedNode);
            if (computer.CircuitBreaker.IsPolicyActive(policy.PolicyCreationHandle, hardwareId)) computer.CircuitBreaker.CircuitBreakerDisablePolicy(hardwareId);
            else computer.CircuitBreaker.CircuitBreakerEnablePolicy(policy.PolicyCreationHandle, hardwareId);
            UpdateTreeView();
        }

        private void refreshWatchdogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AmtSystem computer = GetNodeComputer(mainTreeView.SelectedNode);
            computer.Watchdog.ClearCache();
            UpdateTreeWatchdogs(computer);
            UpdateTreeView();
        }

        private void addWatchdogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentPanelControl.PerformAction("ADD", null);
        }

        private void removeWatchdogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = mainTreeView.SelectedNode;
            AmtSystem computer = GetNodeComputer(node);
            mainTreeView.SelectedNode = node.Parent;
            computer.Watchdog.Delete((AmtWatchdogAgent)node.Tag);
            UpdateTreeWatchdogs(computer);
        }

        private void refreshStorageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AmtSystem computer = GetNodeComputer(mainTreeView.SelectedNode);
            ((AmtStorage)mainTreeView.SelectedNode.Tag).ClearCache();
            UpdateTreeStorage(computer);
        }

        private void removeEnterpriseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = mainTreeView.SelectedNode;
            AmtCallStatus status = ((AmtStorage)node.Parent.Tag).RemoveEnterpriseEntry((AmtEnterprise)node.Tag);
            if (status != AmtCallStatus.SUCCESS) Utils.ErrorMessageBox(this, "RemoveEnterpriseEntry", status);
            UpdateTreeStorage(GetNodeComputer(node));
        }

        private void removeApplicationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = mainTreeView.SelectedNode;
            AmtCallStatus status = ((AmtStorage)node.Parent.Parent.Tag).RemoveApplication((AmtApplication)node.Tag);
            if (status != AmtCallStatus.SUCCESS) Utils.ErrorMessageBox(this, "RemoveApplication", status);
            UpdateTreeStorage(GetNodeComputer(node));
        }

        private void addEditEnterprisesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AmtStorage storage = (AmtStorage)mainTreeView.SelectedNode.Tag;
            new EnterprisesForm(storage).ShowDialog(this);
            storage.ClearCache();
            UpdateTreeStorage(GetNodeComputer(mainTreeView.SelectedNode));
        }

        /// <summary>
        /// On an application the block is its own; on an enterprise the dialog names the vendor and
        /// application that the block registers for.
        /// </summary>
        private void allocateBlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = mainTreeView.SelectedNode;
            AmtApplication application = node.Tag as AmtApplication;
            AllocateBlockForm form = (application != null) ? new AllocateBlockForm(application.VendorName, application.ApplicationName) : new AllocateBlockForm(null, null);
            if (form.ShowDialog(this) != DialogResult.OK) return;
            AmtStorage storage = (AmtStorage)((application != null) ? node.Parent.Parent : node.Parent).Tag;
            AmtStorageBlock block;
            AmtStorageWrapper.AmtStorageStatus status = (application != null) ? storage.AllocateBlock(application, form.BlockName, form.BlockSize, out block)
                : storage.AllocateBlock(((AmtEnterprise)node.Tag).Name, form.Vendor, form.Application, Guid.Empty, form.BlockName, form.BlockSize, out block);
            if (status != AmtStorageWrapper.AmtStorageStatus.SUCCESS) Utils.ErrorMessageBox(this, Resources.ErrorAllocatingBlock, status.ToString());
            UpdateTreeStorage(GetNodeComputer(node));
        }

        private void removeBlockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = mainTreeView.SelectedNode;
            AmtStorageBlock block = (AmtStorageBlock)node.Tag;
            if (MessageBox.Show(this, string.Format(Resources.ClearBlockQuestion, block.Name), Resources.AMTCommander, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            AmtStorageWrapper.AmtStorageStatus status = block.DeallocateBlock();
            if (status != AmtStorageWrapper.AmtStorageStatus.SUCCESS) Utils.ErrorMessageBox(this, Resources.BlockRemovalError, status.ToString());
            UpdateTreeStorage(GetNodeComputer(node));
        }

        private void refreshAssetsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AmtSystem computer = GetNodeComputer(mainTreeView.SelectedNode);
            computer.Assets.ClearCache();
            UpdateTreeAssets(computer);
        }

        private void refreshEventsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CurrentPanelControl.ForceUpdatePanel();
        }

        /// <summary>
        /// Copies the selected filter, policy, watchdog or computer, or every one of a folder (the
        /// root: every computer).
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = mainTreeView.SelectedNode;
            AmtSystem computer = GetNodeComputer(node);
            ArrayList list = new ArrayList();
            if (node.Tag is CircuitBreakerFilterInfoType) Utils.SerializeToClipboard(((CircuitBreakerFilterInfoType)node.Tag).Filter, typeof(CircuitBreakerFilterType));
            else if (node.Tag is CircuitBreakerPolicyInfoType) Utils.SerializeToClipboard(new AmtCircuitBreaker.TotalCircuitBreakerPolicy(computer, ((CircuitBreakerPolicyInfoType)node.Tag).Policy), typeof(AmtCircuitBreaker.TotalCircuitBreakerPolicy));
            else if (node.Tag is AmtWatchdogAgent) Utils.SerializeToClipboard(GetCompleteAgent(computer, (AmtWatchdogAgent)node.Tag), typeof(AmtCompleteWatchdogAgent));
            else if (node.Tag is AmtSystem) Utils.SerializeToClipboard(new AmtSerialSystemSettings(computer), typeof(AmtSerialSystemSettings));
            else if (node == rootNode)
            {
                foreach (TreeNode n in node.Nodes) { if (n.Tag is AmtSystem) list.Add(new AmtSerialSystemSettings((AmtSystem)n.Tag)); }
                Utils.SerializeToClipboard(list.ToArray(typeof(AmtSerialSystemSettings)), typeof(AmtSerialSystemSettings[]));
            }
            else if (node.Text == Resources.TreeNode_Filters)
            {
                foreach (TreeNode n in node.Nodes) list.Add(((CircuitBreakerFilterInfoType)n.Tag).Filter);
                Utils.SerializeToClipboard(list.ToArray(typeof(CircuitBreakerFilterType)), typeof(CircuitBreakerFilterType[]));
            }
            else if (node.Text == Resources.TreeNode_Policies)
            {
                foreach (TreeNode n in node.Nodes) list.Add(new AmtCircuitBreaker.TotalCircuitBreakerPolicy(computer, ((CircuitBreakerPolicyInfoType)n.Tag).Policy));
                Utils.SerializeToClipboard(list.ToArray(typeof(AmtCircuitBreaker.TotalCircuitBreakerPolicy)), typeof(AmtCircuitBreaker.TotalCircuitBreakerPolicy[]));
            }
            else if (node.Text == Resources.TreeNode_Watchdogs)
            {
                foreach (TreeNode n in node.Nodes) list.Add(GetCompleteAgent(computer, (AmtWatchdogAgent)n.Tag));
                Utils.SerializeToClipboard(list.ToArray(typeof(AmtCompleteWatchdogAgent)), typeof(AmtCompleteWatchdogAgent[]));
            }
        }

        private static AmtCompleteWatchdogAgent GetCompleteAgent(AmtSystem computer, AmtWatchdogAgent agent)
        {
            AmtCompleteWatchdogAgent complete = new AmtCompleteWatchdogAgent();
            complete.agent = agent;
            complete.actions = computer.Watchdog.GetActions(agent);
            return complete;
        }

        /// <summary>
        /// The clipboard holds one object or an array of them, or, for filters and policies, the
        /// text of such an array as copied.
        /// </summary>
        private static IList GetClipboardList(Type type, bool text)
        {
            object one = Utils.UnSerializeFromClipboard(type);
            if (one != null) return new object[] { one };
            IList list = (IList)Utils.UnSerializeFromClipboard(type.MakeArrayType());
            if (list == null && text && Clipboard.ContainsText())
            {
                try { list = (IList)Utils.Unserialize(Clipboard.GetText(), type.MakeArrayType()); }
                catch (InvalidOperationException) { }
            }
            return (list == null) ? new object[0] : list;
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TreeNode node = mainTreeView.SelectedNode;
            AmtSystem computer = GetNodeComputer(node);
            if (node == rootNode)
            {
                foreach (AmtSerialSystemSettings settings in GetClipboardList(typeof(AmtSerialSystemSettings), false)) AddSystemSettings(settings);
                SaveSettings();
            }
            else if (node.Text == Resources.TreeNode_Filters)
            {
                foreach (CircuitBreakerFilterType filter in GetClipboardList(typeof(CircuitBreakerFilterType), true)) computer.CircuitBreaker.CircuitBreakerCreateFilter(filter);
                UpdateTreeFilters(computer);
            }
            else if (node.Text == Resources.TreeNode_Policies)
            {
                foreach (AmtCircuitBreaker.TotalCircuitBreakerPolicy policy in GetClipboardList(typeof(AmtCircuitBreaker.TotalCircuitBreakerPolicy), true))
                {
                    policy.Policy.FilterCreationHandles = policy.GetFilterhandles(computer);
                    computer.CircuitBreaker.CircuitBreakerCreatePolicy(policy.Policy);
                }
                UpdateTreePolicies(computer);
            }
            else if (node.Text == Resources.TreeNode_Watchdogs)
            {
                foreach (AmtCompleteWatchdogAgent agent in GetClipboardList(typeof(AmtCompleteWatchdogAgent), false))
                {
                    computer.Watchdog.Add(agent.agent);
                    if (agent.actions != null) computer.Watchdog.SetActions(agent.agent, agent.actions);
                }
                UpdateTreeWatchdogs(computer);
            }
        }
    }
}
