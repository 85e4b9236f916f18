/*
 * Shows a remote machine's device list, which arrives as data blocks over a serial link, and lets
 * the user enable, disable or uninstall a device or start a hardware rescan. On load the form
 * subscribes to data blocks and sends a "DEVC" request. Incoming blocks and system state changes
 * are marshalled to the UI thread with Invoke before they are handled. A "DEVC" reply is parsed
 * into a tree of host, device classes and devices, and each device node's Tag is later sent back
 * in commands. Closing the form removes both event subscriptions.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ManageabilityStack;


namespace ManageabilityControls
{
    public partial class DeviceManagerForm : Form
    {
        private SerialHighDriver serial = null;
        private AmtSystem computer;

        //Device states can be turned on by OR'ing them together  
        private const int DN_STARTED = 0x8;
        /// <summary>
        /// Tested in Fill_DeviceTreeView: with problem code CM_PROB_DISABLED it selects the
        /// disabled icon, and on its own it selects the problem icon.
        /// </summary>
        private const int DN_HAS_PROBLEM = 0x400;
        private const int DN_PRIVATE_PROBLEM = 0x8000;
        private const int CM_PROB_DISABLED = 0x16;

        /// <summary>
        /// computer may be null, and then no state-change subscription is made. serial is not
        /// checked here but is used as soon as the form loads.
        /// </summary>
        public DeviceManagerForm(SerialHighDriver serial, AmtSystem computer)
        {
            this.serial = serial;
            this.computer = computer;

            InitializeComponent();

            this.computer = computer;
            if (computer != null) computer.OnStateChanged += SystemStateChangedHandler;
        }

        private void DeviceManagerForm_Load(object sender, EventArgs e)
        {
            if (this.Owner != null) this.Icon = this.Owner.Icon;
            
            //Register for data blocks
            serial.ProcessDataBlockEvent += new SerialHighDriver.ProcessDataBlockHandler(this.ProcessDataBlockHandler);

            // Asks for the device list; the reply comes back as a "DEVC" block and is handled in
            // ProcessDataBlockHandlerEx.
            serial.WriteDataBlock("DEVC", null);
            toolStripStatusLabel.Text = Properties.Resources.Dev_Mgr_Loading;
        }

        // Called when a system on the list is changed
        private void SystemStateChangedHandler(AmtSystem computer)
        {
            // Any exception from Invoke, for example when the form's handle no longer exists, is
            // ignored.
            try { this.Invoke(new AmtSystem.ObjectStateHandler(SystemStateChangedHandlerEx), new object[] { computer }); } catch (Exception) { }
        }

        // Called when a system on the list is changed - protected by illegal invoke
        private void SystemStateChangedHandlerEx(AmtSystem computer)
        {
            // Any state other than Ready closes the form.
            if (computer.State != AmtSystemObjState.Ready)
            {
                this.Close();
            }
        }

        // On incoming data block
        private void ProcessDataBlockHandler(SerialHighDriver sender, string name, byte[] data)
        {
            // Must be four characters
            if ((name.Length != 4) || ((name.CompareTo("DENY") != 0) && (name.CompareTo("DEVC") != 0) && (name.CompareTo("UPDT") != 0))) return;

            // Only DENY, DEVC and UPDT blocks get this far; every other name is dropped before the
            // UI thread is involved.
            this.Invoke(new SerialHighDriver.ProcessDataBlockHandler(ProcessDataBlockHandlerEx), new object[] { sender, name, data });
        }

        // On incoming data block, protected for invoke
        private void ProcessDataBlockHandlerEx(SerialHighDriver sender, string name, byte[] data)
        {
            if (name.CompareTo("DENY") == 0)
            {
                MessageBox.Show(this, Properties.Resources.AccessDenied);
            }
            else if (name.CompareTo("DEVC") == 0)
            {
                toolStripStatusLabel.Text = "";
                // BeginUpdate and EndUpdate hold back redrawing while the whole tree is rebuilt.
                DeviceTreeView.BeginUpdate();
                DeviceTreeView.Nodes.Clear();
                Fill_DeviceTreeView(data);
                DeviceTreeView.EndUpdate();
            }
            else if (name.CompareTo("UPDT") == 0)
            {
                // The tree is cleared and a fresh list is requested, so the next DEVC reply
                // rebuilds it.
                DeviceTreeView.Nodes.Clear();
                serial.WriteDataBlock("DEVC", null);
                toolStripStatusLabel.Text = Properties.Resources.Loading;
            }
        }

        private void DeviceManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Deregister callbacks
            serial.ProcessDataBlockEvent -= new SerialHighDriver.ProcessDataBlockHandler(this.ProcessDataBlockHandler);
            // Removing a new delegate works because delegates with the same target and method
            // compare equal.
            serial = null;

            if (computer != null) computer.OnStateChanged -= SystemStateChangedHandler;
        }

        /// <summary>
        /// Records are separated by '\r' and fields by '|'. A record with one field is a host name.
        /// Any other record is: count|class name|class tag|icon key, then count groups of device
        /// tag|status|problem code|device name. For example,
        /// "2|Ports|P|Ports|d1|8|0|COM1|d2|1032|0|COM2" runs i=4 and i=8. 1032 is 0x408, which has
        /// DN_HAS_PROBLEM set, and with problem code 0 COM2 gets icon 52.
        /// </summary>
        private void Fill_DeviceTreeView(byte[] data)
        {
            string str = Encoding.UTF8.GetString(data);
            string[] deviceData = str.Split('\r');
            // Index 54 is the "ComputerRoot" key, so host nodes get that icon; each class record
            // overwrites this value.
            int deviceIndex = 54;

            foreach (String line in deviceData)
            {
                string[] line_data = line.Split('|');

                if (line_data.Length == 1)
                {
                    if (line_data[0] == "") continue;

                    //Add all of the top level nodes
                    TreeNode newnode = new TreeNode(line_data[0], deviceIndex, deviceIndex);
                    newnode.ContextMenuStrip = hostContextMenu;
                    DeviceTreeView.Nodes.Add(newnode);
                }
                else
                {
                    // ImageList returns -1 for a key that is not in the list.
                    deviceIndex = deviceIconList2.Images.IndexOfKey(line_data[3]);


                    TreeNode newCNode = new TreeNode(line_data[1], deviceIndex, deviceIndex);
                    newCNode.Tag = line_data[2];
                    newCNode.Name = line_data[3];
                    
                    // Class nodes always go under the first host node, so a host record must come
                    // before any class record.
                    DeviceTreeView.Nodes[0].Nodes.Add(newCNode);

                    int cnt = int.Parse(line_data[0]);

                    for (int i = 4; i < cnt * 4 + 4; i = i + 4)
                    {
                        // Within these two classes, devices whose names contain the given text are
                        // left out of the tree.
                        if (line_data[1].Equals("Network adapters") && ((line_data[i + 3].Contains("Miniport")) || (line_data[i + 3].Contains("Direct Parallel")))) continue;
                        if (line_data[1].Equals("Sound, video and game controllers") && ((line_data[i + 3].Contains("Microsoft")))) continue;

                        uint Status = UInt32.Parse(line_data[i + 1]);
                        uint problemCode = UInt32.Parse(line_data[i + 2]);

                        string statusStr = "";
                        bool openDevNode = false;
                        int iconIndex = deviceIndex;
                        // The disabled case is tested first because a disabled device also has
                        // DN_HAS_PROBLEM set.
                        if (((Status & DN_HAS_PROBLEM) != 0) && problemCode == CM_PROB_DISABLED)
                        {
                            statusStr = Properties.Resources.DriverDisabled;
                            iconIndex = 53;
                            openDevNode = true;
                        }
                        else if ((Status & DN_HAS_PROBLEM) != 0)
                        {
                            statusStr = Properties.Resources.DriverProblem;
                            iconIndex = 52;
                            openDevNode = true;
                        }

                        TreeNode newDNode;
                        // DeviceTreeView_MouseUp picks Enable or Disable by looking for " -
                        // DISABLED" in this text, so it depends on the wording of the
                        // DriverDisabled resource.
                        newDNode = new TreeNode(Utils.FilterStrEx(line_data[i + 3]) + statusStr, iconIndex, iconIndex);
                        newDNode.Tag = line_data[i];
                        newDNode.ContextMenuStrip = deviceContextMenu;

                        // COUNT - 1 is the class node added just before this loop.
                        int COUNT = DeviceTreeView.Nodes[0].Nodes.Count;

                        DeviceTreeView.Nodes[0].Nodes[COUNT - 1].Nodes.Add(newDNode);

                        if (openDevNode)
                        {
                            // A class is expanded when any of its devices is disabled or has a
                            // problem.
                            DeviceTreeView.Nodes[0].Nodes[COUNT - 1].Expand();
                        }
                    }
                }

            }
            DeviceTreeView.Nodes[0].Expand();
        }

        /// <summary>
        /// A right-click selects the node under the cursor, because the menu handlers act on
        /// SelectedNode. An empty spot leaves the selection as it was.
        /// </summary>
        private void DeviceTreeView_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                TreeNode aNode = DeviceTreeView.GetNodeAt(e.X, e.Y);
                if (aNode == null)
                {
                    return;
                }
                DeviceTreeView.SelectedNode = aNode;

                if (DeviceTreeView.SelectedNode.Text.Contains(" - DISABLED"))
                {
                    enableMenuItem.Enabled = true;
                    disableMenuItem.Enabled = false;
                }
                else
                {
                    enableMenuItem.Enabled = false;
                    disableMenuItem.Enabled = true;
                }
            }
        }
        
        private void hwrescanMenuItem_Click(object sender, EventArgs e)
        {
            // Both the host context menu and the File menu send the rescan request through this
            // handler.
            serial.WriteDataBlock("HWRS", null);
        }

        private void uninstallMenuItem_Click(object sender, EventArgs e)
        {
            string str = "";
            // The payload is "classTag|deviceTag" in UTF-8 and needs a device node, whose parent
            // is a class node with a Tag.
            str = str + DeviceTreeView.SelectedNode.Parent.Tag.ToString() + "|";
            str += DeviceTreeView.SelectedNode.Tag.ToString();
            serial.WriteDataBlock("RMVD", Encoding.UTF8.GetBytes(str));
        }

        private void enableMenuItem_Click(object sender, EventArgs e)
        {
            string str = "";
            str = str + DeviceTreeView.SelectedNode.Parent.Tag.ToString() + "|";
            str += DeviceTreeView.SelectedNode.Tag.ToString();
            // The payload has the same form as in uninstall; the tree is not changed here.
            serial.WriteDataBlock("ENAB", Encoding.UTF8.GetBytes(str));
        }

        private void disableMenuItem_Click(object sender, EventArgs e)
        {
            string str = "";
            str = str + DeviceTreeView.SelectedNode.Parent.Tag.ToString() + "|";
            str += DeviceTreeView.SelectedNode.Tag.ToString();
            serial.WriteDataBlock("DSAB", Encoding.UTF8.GetBytes(str));
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The tree is rebuilt when the DEVC reply arrives, not here.
            serial.WriteDataBlock("DEVC", null);
            toolStripStatusLabel.Text = Properties.Resources.Dev_Mgr_Loading;
        }
    }
}
