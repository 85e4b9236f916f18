using System;
using System.Text;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityControls
{
    /// <summary>
    /// The processes of the remote computer, through the serial agent: "PROC" asks for the list,
    /// answered by a "PROC" block of lines "id|threads|memory KB|name" ended by '\r'; "KILL" with
    /// a process id ends that process and is answered by a new list, or "DENY".
    /// </summary>
    public partial class ProcessMonitorForm : Form
    {
        private SerialHighDriver serial;
        private AmtSystem computer;

        public ProcessMonitorForm(SerialHighDriver serial, AmtSystem computer)
        {
            this.serial = serial;
            this.computer = computer;
            InitializeComponent();
            if (computer != null) computer.OnStateChanged += SystemStateChangedHandler;
        }

        private void ProcessMonitorForm_Load(object sender, EventArgs e)
        {
            if (this.Owner != null) this.Icon = this.Owner.Icon;
            serial.ProcessDataBlockEvent += new SerialHighDriver.ProcessDataBlockHandler(ProcessDataBlockHandler);
            refreshButton_Click(this, null);
        }

        // The window closes when the managed system leaves the Ready state
        private void SystemStateChangedHandler(AmtSystem system)
        {
            try { this.BeginInvoke(new MethodInvoker(delegate { if (system.State != AmtSystemObjState.Ready) Close(); })); } catch (Exception) { }
        }

        private void ProcessDataBlockHandler(SerialHighDriver sender, string name, byte[] data)
        {
            if ((name != "PROC") && (name != "DENY")) return;
            this.BeginInvoke(new SerialHighDriver.ProcessDataBlockHandler(ProcessDataBlockHandlerEx), new object[] { sender, name, data });
        }

        private void ProcessDataBlockHandlerEx(SerialHighDriver sender, string name, byte[] data)
        {
            statusLabel.Text = "";
            if (name == "DENY") { statusLabel.Text = Properties.Resources.AccessDenied; return; }
            processListView.BeginUpdate();
            processListView.Items.Clear();
            foreach (string line in Encoding.UTF8.GetString(data).Split('\r'))
            {
                string[] x = line.Split('|');
                if (x.Length < 4) continue;
                ListViewItem item = new ListViewItem(x);
                item.Tag = x[0];
                processListView.Items.Add(item);
            }
            processListView.EndUpdate();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            statusLabel.Text = Properties.Resources.Loading;
            serial.WriteDataBlock("PROC", null);
        }

        private void killButton_Click(object sender, EventArgs e)
        {
            if (processListView.SelectedItems.Count == 0) return;
            ListViewItem item = processListView.SelectedItems[0];
            if (MessageBox.Show(this, string.Format(Properties.Resources.ProcessMonitor_Kill_Proc_Format, item.SubItems[3].Text), Properties.Resources.ProcessMonitor_Killproc, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            serial.WriteDataBlock("KILL", Encoding.UTF8.GetBytes((string)item.Tag));
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void ProcessMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            serial.ProcessDataBlockEvent -= new SerialHighDriver.ProcessDataBlockHandler(ProcessDataBlockHandler);
            if (computer != null) computer.OnStateChanged -= SystemStateChangedHandler;
        }
    }
}
