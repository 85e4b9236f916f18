using System;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityControls
{
    /// <summary>
    /// The TCP port mappings carried over the serial agent: each local port is forwarded to a port
    /// of the remote computer. Lists them with their traffic, adds and removes them.
    /// </summary>
    public partial class TcpRedirectForm : Form
    {
        private TcpRedirector redirector;
        private AmtSystem computer;

        public TcpRedirectForm(TcpRedirector redirector, AmtSystem computer)
        {
            this.redirector = redirector;
            this.computer = computer;
            InitializeComponent();
            if (computer != null) computer.OnStateChanged += SystemStateChangedHandler;
            UpdateList();
        }

        // The window closes when the managed system leaves the Ready state
        private void SystemStateChangedHandler(AmtSystem system)
        {
            try { this.BeginInvoke(new MethodInvoker(delegate { if (system.State != AmtSystemObjState.Ready) Close(); })); } catch (Exception) { }
        }

        private void UpdateList()
        {
            int[] ports = redirector.GetMappings();
            Array.Sort(ports);
            mappingListView.BeginUpdate();
            while (mappingListView.Items.Count > ports.Length) mappingListView.Items.RemoveAt(mappingListView.Items.Count - 1);
            for (int i = 0; i < ports.Length; i++)
            {
                int connections, datain, dataout;
                redirector.GetMappingData(ports[i], out connections, out datain, out dataout);
                TcpRedirector.TcpRedirect r = (TcpRedirector.TcpRedirect)redirector.redirectorList[ports[i]];
                string[] text = { ports[i].ToString(), (r == null) ? "" : r.remoteport.ToString(), connections.ToString(), datain.ToString(), dataout.ToString() };
                if (i == mappingListView.Items.Count) mappingListView.Items.Add(new ListViewItem(text));
                else for (int j = 0; j < text.Length; j++) mappingListView.Items[i].SubItems[j].Text = text[j];
                mappingListView.Items[i].Tag = ports[i];
            }
            mappingListView.EndUpdate();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            int local = (int)localPortNumericUpDown.Value;
            if (redirector.IsMapped(local) == false) redirector.AddMapping(local, (int)remotePortNumericUpDown.Value);
            UpdateList();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in mappingListView.SelectedItems) redirector.RemoteMapping((int)item.Tag);
            UpdateList();
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            UpdateList();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TcpRedirectForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (computer != null) computer.OnStateChanged -= SystemStateChangedHandler;
        }
    }
}
