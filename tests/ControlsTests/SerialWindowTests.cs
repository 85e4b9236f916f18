using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using ManageabilityControls;
using ManageabilityStack;
using Xunit;

namespace ControlsTests
{
    /// <summary>
    /// The windows that talk to the serial agent in the remote OS, each over a SerialHighDriver on
    /// one end of a loopback connection; the test plays the agent on the other end.
    /// </summary>
    public class SerialWindowTests : IDisposable
    {
        private TcpClient windowSide, agentSide;
        private SerialHighDriver window, agent;

        public SerialWindowTests()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            windowSide = new TcpClient();
            windowSide.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            agentSide = listener.AcceptTcpClient();
            listener.Stop();
            window = new SerialHighDriver(windowSide.GetStream());
            agent = new SerialHighDriver(agentSide.GetStream());
            window.Start();
            agent.Start();
        }

        public void Dispose()
        {
            window.Dispose();
            agent.Dispose();
            windowSide.Close();
            agentSide.Close();
        }

        [Fact]
        public void WatchdogWindowListsTheAgentsWatchdogsAndRemovesOne()
        {
            Guid id = Guid.NewGuid();
            byte[] removed = null;
            agent.ProcessDataBlockEvent += delegate (SerialHighDriver sender, string name, byte[] data)
            {
                if (name == "WGRQ") sender.WriteDataBlock("WGRS", Encoding.UTF8.GetBytes(removed == null ? id + "~Backup agent~backup.exe~1~Registered~" : ""));
                if (name == "WGRM") removed = data;
            };
            using (WatchdogMonitorForm form = new WatchdogMonitorForm(window, null))
            {
                // The window's handle lets the serial thread Invoke its handlers onto this thread.
                IntPtr handle = form.Handle;
                Priv.Call(form, "WatchdogMonitorForm_Load", form, EventArgs.Empty);
                ListView list = Priv.Get<ListView>(form, "watchDogListView");
                Priv.Pump(() => list.Items.Count == 1);
                Assert.Equal("Backup agent (backup.exe)", list.Items[0].Text);
                Assert.Equal("Registered", list.Items[0].SubItems[1].Text);
                Assert.True(list.Items[0].Checked);

                IntPtr listHandle = list.Handle;
                list.Items[0].Selected = true;
                Priv.Call(form, "removeButton_Click", form, EventArgs.Empty);
                Priv.Pump(() => removed != null);
                Assert.Equal(id.ToByteArray(), removed);
                // The agent now lists none, and the window shows none.
                Priv.Call(form, "refreshToolStripMenuItem_Click", form, EventArgs.Empty);
                Priv.Pump(() => list.Items.Count == 0);
                Priv.Call(form, "WatchdogMonitorForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            }
        }

        [Fact]
        public void PacketWrittenByTheLowDriverReachesTheAgentAsItsCommand()
        {
            bool pinged = false;
            agent.ProcessDataBlockEvent += delegate (SerialHighDriver sender, string name, byte[] data) { if (name == "PING") pinged = true; };
            Priv.Call(Priv.Get<object>(window, "serial"), "WritePacket", 6, new byte[0]);
            Priv.Pump(() => pinged);
        }

        [Fact]
        public void DeviceManagerShowsTheAgentsDevicesAndDisablesOne()
        {
            string disabled = null;
            agent.ProcessDataBlockEvent += delegate (SerialHighDriver sender, string name, byte[] data)
            {
                if (name == "DEVC") sender.WriteDataBlock("DEVC", Encoding.UTF8.GetBytes("TESTPC\r1|Network adapters|{4d36e972}|Net|PCI\\NIC1|8|0|Stand-in network adapter\r"));
                if (name == "DSAB") disabled = Encoding.UTF8.GetString(data);
            };
            using (DeviceManagerForm form = new DeviceManagerForm(window, null))
            {
                IntPtr handle = form.Handle;
                Priv.Call(form, "DeviceManagerForm_Load", form, EventArgs.Empty);
                TreeView tree = Priv.Get<TreeView>(form, "DeviceTreeView");
                Priv.Pump(() => tree.Nodes.Count == 1 && tree.Nodes[0].Nodes.Count == 1);
                Assert.Equal("TESTPC", tree.Nodes[0].Text);
                TreeNode device = tree.Nodes[0].Nodes[0].Nodes[0];
                Assert.Equal("Stand-in network adapter", device.Text);

                tree.SelectedNode = device;
                Priv.Call(form, "disableMenuItem_Click", form, EventArgs.Empty);
                Priv.Pump(() => disabled != null);
                Assert.Equal("{4d36e972}|PCI\\NIC1", disabled);
                Priv.Call(form, "DeviceManagerForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            }
        }
    }
}
