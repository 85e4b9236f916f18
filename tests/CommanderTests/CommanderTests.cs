using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AmtDevice;
using ManageabilityCommanderTool;
using ManageabilityCommanderTool.Panels;
using ManageabilityControls;
using ManageabilityStack;
using MeshInterface;
using Xunit;

// The windows run their handlers on the test thread; two tests building windows at once would
// share Mono's one X11 connection.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CommanderTests
{
    /// <summary>
    /// The main window's own handlers against the device stand-in, started in-process on a free
    /// port for each test, with an empty saved list.
    /// </summary>
    public partial class CommanderTests : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private DeviceServer device;
        private MainForm form;

        public CommanderTests()
        {
            device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            device.Start();
            SetSetting("MainSettings", "");
            form = NewForm();
        }

        public void Dispose()
        {
            form.Dispose();
            device.Stop();
        }

        static void SetSetting(string name, object value)
        {
            object settings = typeof(MainForm).Assembly.GetType("ManageabilityCommanderTool.Properties.Settings").GetProperty("Default").GetValue(null);
            settings.GetType().GetProperty(name).SetValue(settings, value);
        }

        static MainForm NewForm(params string[] args)
        {
            MainForm f = new MainForm(args);
            // Shown (not modal) so the tree reports its selections and the connection's reports
            // can be marshalled to the window.
            f.Show();
            return f;
        }

        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, All).Invoke(o, args); }
        static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, All).GetValue(o); }
        TreeView Tree { get { return form.GetTreeView(); } }
        TreeNode Root { get { return Get<TreeNode>(form, "rootNode"); } }
        object Panel { get { return Get<object>(form, "CurrentPanelControl"); } }

        void Click(string item) { Call(form, item + "_Click", form, EventArgs.Empty); }

        // Runs the window's messages (the reports that other threads Invoke) until done() holds.
        static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 30000) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done());
        }

        // Answers the next dialog (a form of that type name) that a handler opens: fill sets its
        // fields, then it closes with the result.
        static void Answer(string type, Action<Form> fill, DialogResult result)
        {
            Modal.Steps(() =>
            {
                Form f = Modal.Shown<Form>(type);
                if (f == null) return false;
                fill(f);
                f.DialogResult = result;
                return true;
            });
        }

        static void SetText(Form f, string field, string text) { Get<Control>(f, field).Text = text; }

        TreeNode Find(TreeNode node, string text)
        {
            foreach (TreeNode n in node.Nodes) { if (n.Text == text) return n; TreeNode r = Find(n, text); if (r != null) return r; }
            return null;
        }

        // Adds the stand-in as the add-computer dialog gives it ("host:port") and connects it.
        AmtSystem AddAndConnect(string password)
        {
            Tree.SelectedNode = Root;
            AmtSystem computer = (AmtSystem)Call(form, "AddNewComputer", Root, "127.0.0.1:" + device.Port, "admin", password, true, false);
            Tree.SelectedNode = Root.Nodes[0];
            Click("connectToolStripMenuItem");
            Pump(() => computer.State == AmtSystemObjState.AmtSystemFailed || (computer.State == AmtSystemObjState.Ready && Find(Root, "Storage") != null && Find(Root, "Watchdogs").Nodes.Count > 0));
            return computer;
        }

        // Connects the stand-in, lets setup change its storage through the stack, and reads the
        // Storage folder again.
        TreeNode StorageAfter(Action<AmtStorage> setup)
        {
            AddAndConnect("P@ssw0rd");
            TreeNode storage = Find(Root, "Storage");
            setup((AmtStorage)storage.Tag);
            Tree.SelectedNode = storage;
            Click("refreshStorageToolStripMenuItem");
            return storage;
        }

        [Fact]
        public void AddedComputerConnectsShowsItsFoldersAndDisconnects()
        {
            AmtSystem computer = AddAndConnect("P@ssw0rd");
            Assert.Equal(AmtSystemObjState.Ready, computer.State);
            Assert.Equal(device.Port, computer.Port);
            TreeNode node = Root.Nodes[0];
            Assert.Equal(new[] { "Networking", "Event Log", "Security Audit Log", "Hardware Assets", "Storage" }, node.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Filters", "Policies", "Watchdogs" }, node.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.IsType<AmtWatchdogAgent>(Find(Root, "Watchdogs").Nodes[0].Tag);
            Assert.Equal(17, node.ImageIndex);   // ready

            Call(form, "mainTreeView_ArrangeContextMenu");
            Assert.True((bool)Get<ToolStripMenuItem>(form, "disconnectToolStripMenuItem").Tag);
            Assert.False((bool)Get<ToolStripMenuItem>(form, "connectToolStripMenuItem").Tag);
            Click("disconnectToolStripMenuItem");
            Assert.Equal(AmtSystemObjState.NotConnected, computer.State);
            Assert.Empty(node.Nodes);
            Assert.Equal(15, node.ImageIndex);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndConnectIsOfferedAgain()
        {
            AmtSystem computer = AddAndConnect("wrong");
            Assert.Equal(AmtSystemObjState.AmtSystemFailed, computer.State);
            Assert.Empty(Root.Nodes[0].Nodes);
            Call(form, "mainTreeView_ArrangeContextMenu");
            Assert.True((bool)Get<ToolStripMenuItem>(form, "connectToolStripMenuItem").Tag);
        }

        [Fact]
        public void SavedListComesBackAtTheNextStart()
        {
            Call(form, "AddNewComputer", Root, "127.0.0.1:" + device.Port, "admin", "P@ssw0rd", true, false);
            Call(form, "MainForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            using (MainForm second = NewForm())
            {
                TreeNode root = Get<TreeNode>(second, "rootNode");
                AmtSystem computer = (AmtSystem)root.Nodes.Cast<TreeNode>().Single().Tag;
                Assert.Equal("127.0.0.1", computer.HostName);
                Assert.Equal(device.Port, computer.Port);
                Assert.Equal("P@ssw0rd", computer.Password);
            }
        }

        [Fact]
        public void StartArgumentsOpenAndConnectTheComputer()
        {
            using (MainForm opened = NewForm("-h:127.0.0.1:" + device.Port, "-u:admin", "-p:P@ssw0rd"))
            {
                TreeView tree = opened.GetTreeView();
                AmtSystem computer = (AmtSystem)tree.SelectedNode.Tag;
                Assert.Equal("admin", computer.Username);
                Pump(() => computer.State == AmtSystemObjState.Ready);
                computer.Disconnect();
            }
        }

        [Fact]
        public void StartArgumentsGiveTheirPasswordToTheListedComputer()
        {
            // A computer an earlier -h start added, saved without its password.
            Call(form, "AddNewComputer", Root, "127.0.0.1:" + device.Port, "admin", "P@ssw0rd", false, false);
            using (MainForm opened = NewForm("-h:127.0.0.1:" + device.Port, "-u:admin", "-p:P@ssw0rd"))
            {
                AmtSystem computer = (AmtSystem)Get<TreeNode>(opened, "rootNode").Nodes.Cast<TreeNode>().Single().Tag;
                Pump(() => computer.State == AmtSystemObjState.Ready || computer.State == AmtSystemObjState.AmtSystemFailed);
                Assert.Equal(AmtSystemObjState.Ready, computer.State);
                computer.Disconnect();
            }
        }

        [Fact]
        public void EachNodeShowsItsPanel()
        {
            AmtSystem computer = AddAndConnect("P@ssw0rd");
            Tree.SelectedNode = Root.Nodes[0];
            Assert.IsType<InformationPanel>(Panel);
            Assert.Contains("Ready", Get<TextBox>(Panel, "mainTextBox").Text);
            Tree.SelectedNode = Find(Root, "Event Log");
            Assert.IsType<EventPanel>(Panel);
            Click("refreshEventsToolStripMenuItem");
            Pump(() => computer.Events.IsCached());
            Tree.SelectedNode = Find(Root, "Security Audit Log");
            Assert.IsType<AuditLogPanel>(Panel);
            Tree.SelectedNode = Find(Root, "Watchdogs");
            Assert.IsType<WatchdogsPanel>(Panel);
            Assert.Equal("16", Get<Label>(Panel, "watchdogTotalAgentsLabel").Text);
            Assert.Same(Tree.SelectedNode, form.DisplayedNode);

            TreeNode switchbox = new TreeNode("box");
            switchbox.Tag = new AmtSwitchBox("box.example", 8080, 23, "admin", "P@ssw0rd", false, false);
            Root.Nodes.Add(switchbox);
            Tree.SelectedNode = switchbox;
            Assert.IsType<ManageabilitySwitchboxControllerTool>(Panel);
            Assert.Equal("box.example", Get<TextBox>(Panel, "sbHostnameTextBox").Text);
        }

        [Fact]
        public void AuditLogLockAndStoragePolicyDialogs()
        {
            AmtSystem computer = AddAndConnect("P@ssw0rd");
            using (AuditLogPolicyForm policyForm = new AuditLogPolicyForm(computer))
            {
                policyForm.Show();
                Assert.Equal("Unlocked", Get<Label>(policyForm, "lockStatusLabel").Text);
                Modal.Steps(() =>
                {
                    AuditLogLockForm dialog = Modal.Shown<AuditLogLockForm>();
                    if (dialog != null) Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
                    return dialog != null;
                });
                Call(policyForm, "auditLogButton_Click", policyForm, EventArgs.Empty);
                Assert.Equal("Locked", Get<Label>(policyForm, "lockStatusLabel").Text);

                Modal.Steps(() =>
                {
                    AuditLogStoragePolicyForm dialog = Modal.Shown<AuditLogStoragePolicyForm>();
                    if (dialog == null) return false;
                    Get<ComboBox>(dialog, "policyComboBox").SelectedIndex = (int)AmtAuditLog.AmtStoragePolicyType.RestrictedRollOver;
                    Get<NumericUpDown>(dialog, "thresholdNumericUpDown").Value = 30;
                    Get<Button>(dialog, "okButton").PerformClick();
                    return true;
                });
                Call(policyForm, "storagePolicyButton_Click", policyForm, EventArgs.Empty);
            }
            AmtAuditLog.AmtStoragePolicyType policy;
            uint days;
            computer.AuditLog.GetStoragePolicy(out policy, out days);
            Assert.Equal(AmtAuditLog.AmtStoragePolicyType.RestrictedRollOver, policy);
            Assert.Equal(30u, days);
        }

        [Fact]
        public void FilterIsAddedShownCopiedPastedAndRefreshed()
        {
            AmtSystem computer = AddAndConnect("P@ssw0rd");
            TreeNode filters = Find(Root, "Filters");
            Tree.SelectedNode = filters;
            using (AddFilterForm dialog = new AddFilterForm(computer))
            {
                Call(dialog, "AddFilterForm_Load", dialog, EventArgs.Empty);
                Get<TextBox>(dialog, "nameTextBox").Text = "web";
                Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
            }
            computer.CircuitBreaker.ClearFiltersCache();
            Click("refreshFiltersToolStripMenuItem");
            TreeNode filter = filters.Nodes.Cast<TreeNode>().Single();
            Tree.SelectedNode = filter;
            Assert.IsType<NetworkFilterPanel>(Panel);
            Assert.Equal("web", Get<Label>(Panel, "filterNameLabel").Text);

            Click("copyToolStripMenuItem");
            Tree.SelectedNode = filters;
            Click("pasteToolStripMenuItem");
            Assert.Equal(2, filters.Nodes.Count);
            Assert.Equal(2, computer.CircuitBreaker.GetCircuitBreakerFilters().Length);
        }

        [Fact]
        public void PolicyIsShownAndActivatedOnTheWiredInterface()
        {
            AmtSystem computer = AddAndConnect("P@ssw0rd");
            CircuitBreakerPolicyType created = new CircuitBreakerPolicyType();
            created.PolicyName = "block";
            created.DefaultRXFilter = new CircuitBreakerDefaultFilterType();
            created.DefaultTXFilter = new CircuitBreakerDefaultFilterType();
            uint handle = computer.CircuitBreaker.CircuitBreakerCreatePolicy(created);
            Tree.SelectedNode = Find(Root, "Policies");
            Click("refreshPoliciesToolStripMenuItem");
            TreeNode policy = Find(Root, "block");
            Tree.SelectedNode = policy;
            Assert.IsType<NetworkPolicyPanel>(Panel);
            Assert.Equal(handle.ToString(), Get<Label>(Panel, "policyHandleLabel").Text);

            Call(form, "mainTreeView_ArrangeContextMenu");
            Assert.True((bool)Get<ToolStripMenuItem>(form, "activateOnToolStripMenuItem").Tag);
            Assert.False(Get<ToolStripMenuItem>(form, "wiredNICToolStripMenuItem").Checked);
            Click("wiredNICToolStripMenuItem");
            Assert.True(computer.CircuitBreaker.IsPolicyActive(handle, 0));

            // Another system's enabled policies are its own: its stand-in has none.
            DeviceServer other = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            other.Start();
            AmtSystem second = new AmtSystem("127.0.0.1", other.Port, "admin", "P@ssw0rd", true, false);
            second.Connect();
            Pump(() => second.State == AmtSystemObjState.Ready);
            Assert.False(second.CircuitBreaker.IsPolicyActive(handle, 0));
            second.Disconnect();
            other.Stop();

            Click("wiredNICToolStripMenuItem");
            Assert.False(computer.CircuitBreaker.IsPolicyActive(handle, 0));
        }

        [Fact]
        public void AddPolicyCreatesAPolicyOfTheChosenFilter()
        {
            AmtSystem computer = AddAndConnect("P@ssw0rd");
            uint filter = computer.CircuitBreaker.CircuitBreakerCreateFilter(new CircuitBreakerFilterType { FilterName = "web", FilterPacket = new CircuitBreakerPacketType() });
            Tree.SelectedNode = Find(Root, "Policies");
            using (AddPolicyForm dialog = new AddPolicyForm(computer))
            {
                Get<TextBox>(dialog, "nameTextBox").Text = "block";
                Get<CheckedListBox>(dialog, "filtersCheckedListBox").SetItemChecked(0, true);
                Get<CheckBox>(dialog, "defaultRxDropCheckBox").Checked = true;
                Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
            // What the handler does when the dialog returns OK.
            Call(form, "UpdateTreePolicies", computer);
            CircuitBreakerPolicyInfoType policy = (CircuitBreakerPolicyInfoType)Find(Root, "block").Tag;
            Assert.Equal(new[] { filter }, policy.Policy.FilterCreationHandles);
            Assert.True(policy.Policy.DefaultRXFilter.ActionDrop);
        }

        [Fact]
        public void PolicyMonitorShowsTheActivePolicyPerInterface()
        {
            AmtSystem computer = AddAndConnect("P@ssw0rd");
            uint filter = computer.CircuitBreaker.CircuitBreakerCreateFilter(new CircuitBreakerFilterType { FilterName = "web", FilterPacket = new CircuitBreakerPacketType() });
            uint handle = computer.CircuitBreaker.CircuitBreakerCreatePolicy(new CircuitBreakerPolicyType { PolicyName = "block", FilterCreationHandles = new[] { filter }, DefaultRXFilter = new CircuitBreakerDefaultFilterType(), DefaultTXFilter = new CircuitBreakerDefaultFilterType() });
            computer.CircuitBreaker.CircuitBreakerEnablePolicy(handle, 0);
            using (PolicyMonitorForm monitor = new PolicyMonitorForm(computer))
            {
                Assert.Equal(new[] { "block", "web 0" }, Get<ListView>(monitor, "statisticsListView").Items.Cast<ListViewItem>().Select(i => i.Index == 1 ? i.Text + " " + i.SubItems[1].Text : i.SubItems[1].Text));
            }
        }

        [Fact]
        public void WatchdogGetsATransitionAndIsRemoved()
        {
            AmtSystem computer = AddAndConnect("P@ssw0rd");
            TreeNode agentNode = Find(Root, "Watchdogs").Nodes[0];
            AmtWatchdogAgent agent = (AmtWatchdogAgent)agentNode.Tag;
            Tree.SelectedNode = agentNode;
            using (AddWatchdogTransitionForm dialog = new AddWatchdogTransitionForm())
            {
                Get<CheckBox>(dialog, "logCheckBox").Checked = true;
                Call(form, "AddWatchdogAction", computer, agent, dialog.GetAction());
            }
            ConsoleWatchdogActionType action = computer.Watchdog.GetActions(agent).Last();
            Assert.Equal(255, action.OldState);
            Assert.True(action.ActionEventOnTransition);
            Assert.Contains("Any -> Any", Get<TextBox>(Panel, "mainTextBox").Text);

            Click("removeWatchdogToolStripMenuItem");
            Assert.Empty(Find(Root, "Watchdogs").Nodes);
            Assert.Empty(computer.Watchdog.GetAgents() ?? new AmtWatchdogAgent[0]);
        }

        [Fact]
        public void StorageListsAnEnterpriseAndRemovesIt()
        {
            TreeNode storage = StorageAfter(s => s.AddEnterpriseEntry("Example"));
            TreeNode enterprise = storage.Nodes.Cast<TreeNode>().Single(n => n.Text == "Example");
            Tree.SelectedNode = enterprise;
            Click("removeEnterpriseToolStripMenuItem");
            Assert.DoesNotContain(storage.Nodes.Cast<TreeNode>(), n => n.Text == "Example");
        }

        [Fact]
        public void AddMpsServerIsSavedWithTheList()
        {
            Tree.SelectedNode = Root;
            Answer("AddMpsForm", f => { SetText(f, "nameTextBox", "mps.example"); Get<NumericUpDown>(f, "socksPortNumericUpDown").Value = 1081; }, DialogResult.OK);
            Click("addMPSServerToolStripMenuItem1");
            Call(form, "MainForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            using (MainForm second = NewForm())
            {
                AmtMpsServer mps = (AmtMpsServer)Get<TreeNode>(second, "rootNode").Nodes.Cast<TreeNode>().Single().Tag;
                Assert.Equal("mps.example", mps.Name);
                Assert.Equal(8080, mps.HttpPort);
                Assert.Equal(1081, mps.SocksPort);
            }
        }

        [Fact]
        public void EnterpriseAndPartnerApplicationAreAddedThroughTheDialog()
        {
            AmtSystem computer = AddAndConnect("P@ssw0rd");
            TreeNode storage = Find(Root, "Storage");
            Tree.SelectedNode = storage;
            Answer("EnterprisesForm", f =>
            {
                SetText(f, "enterpriseTextBox", "Example");
                Call(f, "addEnterpriseButton_Click", f, EventArgs.Empty);
                SetText(f, "vendorTextBox", "Vendor");
                SetText(f, "applicationTextBox", "App");
                Get<NumericUpDown>(f, "sizeNumericUpDown").Value = 4096;
                Call(f, "addAllocButton_Click", f, EventArgs.Empty);
            }, DialogResult.OK);
            Click("addEditEnterprisesToolStripMenuItem");
            Assert.Contains(storage.Nodes.Cast<TreeNode>(), n => n.Text == "Example");
            AmtStorage fresh = new AmtStorage(computer, computer.CreateService<StorageAdministrationService>(), computer.CreateService<StorageService>());
            AmtStorageAlloc alloc = fresh.GetStorageAllocations().Single(a => a.SnrpEntryApplicationName == "App");
            Assert.Equal(4096u, alloc.TotalAllocationSize);
        }

        [Fact]
        public void BlockIsAllocatedForANewApplicationOfAnEnterprise()
        {
            TreeNode storage = StorageAfter(s => s.AddEnterpriseEntry("Example"));
            Tree.SelectedNode = Find(storage, "Example");
            Answer("AllocateBlockForm", f => { SetText(f, "vendorTextBox", "Vendor"); SetText(f, "applicationTextBox", "App"); SetText(f, "nameTextBox", "data"); }, DialogResult.OK);
            Click("allocateBlockToolStripMenuItem");
            TreeNode block = Find(Find(storage, "Vendor / App"), "data");
            Assert.Equal(1024u, ((AmtStorageBlock)block.Tag).Size);
        }

        [Fact]
        public void BlockIsRemovedAfterTheQuestion()
        {
            AmtStorageBlock block;
            TreeNode storage = StorageAfter(s => { s.AddEnterpriseEntry("Example"); s.AllocateBlock("Example", "Vendor", "App", Guid.Empty, "data", 64, out block); });
            AmtStorage amtStorage = (AmtStorage)storage.Tag;
            Tree.SelectedNode = Find(storage, "data");
            Answer("MessageBoxForm", f => { }, DialogResult.Yes);
            Click("removeBlockToolStripMenuItem");
            Assert.Null(Find(storage, "data"));
            Assert.Empty(amtStorage.GetStorageBlocks(amtStorage.LocateApplication("Example", "Vendor", "App")));
        }

        [Fact]
        public void HardwareAssetsAreListedAndRefreshed()
        {
            AmtSystem computer = AddAndConnect("P@ssw0rd");
            TreeNode assets = Find(Root, "Hardware Assets");
            assets.Nodes.Clear();
            Tree.SelectedNode = assets;
            Click("refreshAssetsToolStripMenuItem");
            Assert.Contains("Computer System", assets.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Tree.SelectedNode = Find(assets, "Processors");
            Assert.Contains("Stand-in CPU Maker", Get<TextBox>(Panel, "mainTextBox").Text);
        }

        [Fact]
        public void ComputerIsCopiedAndPastedAtTheRoot()
        {
            Call(form, "AddNewComputer", Root, "127.0.0.1:" + device.Port, "admin", "P@ssw0rd", true, false);
            Tree.SelectedNode = Root.Nodes[0];
            Click("copyToolStripMenuItem");
            Tree.SelectedNode = Root;
            Call(form, "mainTreeView_ArrangeContextMenu");
            Assert.True(Get<ToolStripMenuItem>(form, "pasteToolStripMenuItem").Enabled);
            Click("pasteToolStripMenuItem");
            Assert.Equal(2, Root.Nodes.Count);
            Tree.SelectedNode = Root.Nodes[1];
            Click("removeSystemToolStripMenuItem");
            Assert.Equal(1, Root.Nodes.Count);
        }

        [Fact]
        public void OnlineServiceListsItsComputerAndIsRemoved()
        {
            MeshServiceStandIn.MeshServiceStandIn standin = new MeshServiceStandIn.MeshServiceStandIn(0, "user", "pass", device.Port);
            try
            {
                MeshSwarmServer server = new MeshSwarmServer(new MeshServiceInfo("Mesh stand-in", "127.0.0.1", standin.Port, null, new Uri("http://127.0.0.1/"), false, null), "user", "pass");
                Call(form, "AddService", server);
                Tree.SelectedNode = Tree.Nodes.Cast<TreeNode>().Single(n => n.Tag == server);
                Click("connectToolStripMenuItem");
                Pump(() => Find(Tree.SelectedNode, "node-1") != null);
                AmtSystem computer = (AmtSystem)Find(Tree.SelectedNode, "node-1").Tag;
                Assert.Equal(device.Port, computer.Port);
                Assert.NotNull(computer.MeshId);

                Click("removeServiceToolStripMenuItem");
                Assert.DoesNotContain(Tree.Nodes.Cast<TreeNode>(), n => n.Tag == server);
                Assert.Equal(MeshSwarmServer.State.Disconnected, server.CurrentState);
            }
            finally { standin.Stop(); }
        }
    }
}
