using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AmtDevice;
using ManageabilityControls;
using ManageabilityStack;
using Xunit;

namespace ControlsTests
{
    /// <summary>
    /// The dialogs that work on a connected computer, against the device stand-in started
    /// in-process on a free port for each test.
    /// </summary>
    public class DeviceDialogTests : IDisposable
    {
        private DeviceServer device;
        private AmtSystem system;

        public DeviceDialogTests()
        {
            device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            device.Start();
            ManualResetEvent settled = new ManualResetEvent(false);
            system = new AmtSystem("127.0.0.1", device.Port, "admin", "P@ssw0rd", false, true);
            system.AutoFetchCache = false;
            system.OnStateChanged += delegate (AmtSystem s) { if (s.State == AmtSystemObjState.Ready || s.State == AmtSystemObjState.AmtSystemFailed) settled.Set(); };
            system.Connect();
            Assert.True(settled.WaitOne(60000));
            Assert.Equal(AmtSystemObjState.Ready, system.State);
        }

        public void Dispose()
        {
            system.Disconnect();
            device.Stop();
        }

        [Fact]
        public void FilterBuilderCreatesTheFilterOnTheComputer()
        {
            using (AddFilterForm form = new AddFilterForm(system))
            {
                Priv.Call(form, "AddFilterForm_Load", form, EventArgs.Empty);
                Priv.Get<TextBox>(form, "nameTextBox").Text = "web ports";
                Priv.Get<ComboBox>(form, "typeComboBox").SelectedIndex = 3;
                Priv.Get<ComboBox>(form, "tcpDirectionComboBox").SelectedIndex = 1;
                Priv.Get<TextBox>(form, "tcpIpAddressTextBox").Text = "127.0.0.0";
                Priv.Get<TextBox>(form, "tcpMaskTextBox").Text = "255.0.0.0";
                Priv.Get<RadioButton>(form, "radioButton7").Checked = true;
                Priv.Get<TextBox>(form, "tcpMinPortTextBox").Text = "80";
                Priv.Get<TextBox>(form, "tcpMaxPortTextBox").Text = "88";
                Priv.Call(form, "okButton_Click", form, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }

            CircuitBreakerFilterType filter = system.CircuitBreaker.GetCircuitBreakerFilters().Single().Filter;
            // The name box drops what a device name cannot hold.
            Assert.Equal("webports", filter.FilterName);
            CircuitBreakerPacketTCPType tcp = (CircuitBreakerPacketTCPType)filter.FilterPacket.Item;
            CircuitBreakerIPv4Type ip = (CircuitBreakerIPv4Type)tcp.IPPacket.Item;
            Assert.Equal("127.0.0.0", ip.IPv4Desc.Address);
            Assert.Equal(0, ip.IPv4Desc.IPAddressDirection);
            CircuitBreakerIPLayeredPortRangeType range = (CircuitBreakerIPLayeredPortRangeType)tcp.IPLayeredPort.Item;
            Assert.Equal(ItemChoiceType.IPLayeredPortRangeSource, tcp.IPLayeredPort.ItemElementName);
            Assert.Equal(80, range.PortMin);
            Assert.Equal(88, range.PortMax);
        }

        [Fact]
        public void StorageViewerShowsABlockAndWritesADroppedFile()
        {
            AmtStorageWrapper storage = new AmtStorageWrapper(system, "Enterprise", "Vendor", "Viewer", Guid.NewGuid());
            Assert.Equal(AmtStorageWrapper.AmtStorageStatus.SUCCESS, storage.Connect());
            AmtStorageBlock block;
            Assert.Equal(AmtStorageWrapper.AmtStorageStatus.SUCCESS, storage.AllocateBlock("notes", 16, out block));
            block.WriteBlock(Encoding.UTF8.GetBytes("hello"));
            AmtStorageApplication[] apps;
            Assert.Equal(AmtStorageWrapper.AmtStorageStatus.SUCCESS, storage.GetRegisteredApplications(out apps));
            string file = Modal.NewFile(".bin");
            File.WriteAllText(file, "written");
            try
            {
                using (StorageViewerForm form = new StorageViewerForm(apps.Single(), block))
                {
                    Priv.Call(form, "StorageViewerForm_Load", form, EventArgs.Empty);
                    Priv.Call(form, "viewUTF8ToolStripMenuItem_Click", form, EventArgs.Empty);
                    TextBox text = Priv.Get<TextBox>(form, "storageTextBox");
                    Assert.StartsWith("hello", text.Text);

                    DataObject drop = new DataObject(DataFormats.FileDrop, new string[] { file });
                    Priv.Call(form, "storageDataTextBox_DragDrop", form, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
                    Assert.StartsWith("written", text.Text);

                    // A loaded file longer than the block is refused with a message, as a dropped one is.
                    File.WriteAllText(file, "seventeen bytes!!");
                    Priv.Get<OpenFileDialog>(form, "openFileDialog").FileName = file;
                    bool refused = false;
                    Modal.Steps(() => Modal.Accept("DialogForm"), () => refused = Modal.Accept("MessageBoxForm"));
                    Priv.Call(form, "loadBlockToolStripMenuItem_Click", form, EventArgs.Empty);
                    Assert.True(refused);
                    Assert.StartsWith("written", text.Text);
                }
                block.ClearCache();
                Assert.Equal("written", Encoding.UTF8.GetString(block.ReadBlock(), 0, 7));
            }
            finally
            {
                File.Delete(file);
                storage.Dispose();
            }
        }

        [Fact]
        public void WsManBrowserListsClassesAndEnumeratesInstances()
        {
            using (WsManBrowserForm form = new WsManBrowserForm(system))
            {
                IntPtr handle = form.Handle;
                Priv.Call(form, "WsManBrowserForm_Load", form, EventArgs.Empty);
                TreeView tree = Priv.Get<TreeView>(form, "mainTreeView");
                TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "CIM_SoftwareIdentity");
                Assert.Contains(tree.Nodes[0].Nodes.Cast<TreeNode>(), n => n.Text == "AMT_GeneralSettings");

                tree.SelectedNode = node;
                Priv.Call(form, "mainTreeView_AfterSelect", tree, new TreeViewEventArgs(node));
                ListView instances = Priv.Get<ListView>(form, "mainListView");
                IntPtr listHandle = instances.Handle;
                Assert.Equal(8, instances.Items.Count);

                instances.SelectedIndices.Clear();
                instances.SelectedIndices.Add(3);
                Priv.Call(form, "mainListView_SelectedIndexChanged", instances, EventArgs.Empty);
                ListView values = Priv.Get<ListView>(form, "valueListView");
                Assert.Contains(values.Items.Cast<ListViewItem>(), i => i.Text == "InstanceID" && i.SubItems[1].Text == "AMT");

                // An enumeration that fails (a class the device does not have) is shown as such,
                // not as a class with no objects.
                node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => !device.State.HasClass(n.Text));
                tree.SelectedNode = node;
                Priv.Call(form, "mainTreeView_AfterSelect", tree, new TreeViewEventArgs(node));
                Assert.Equal("Invalid object.", Priv.Get<ToolStripStatusLabel>(form, "mainToolStripStatusLabel").Text);
            }
        }
    }
}
