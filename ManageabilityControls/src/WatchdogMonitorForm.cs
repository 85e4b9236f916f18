/*
 * Shows the watchdog agents a remote system reports over a serial link and lets the user add,
 * remove, enable or disable them. Requests go out as named data blocks: "WGRQ" asks for the list,
 * "WGAD" adds or updates one agent, and "WGRM" removes one. A "WGRS" reply arrives on the driver's
 * thread, is marshalled onto the UI thread with Invoke, and rebuilds the list. The refresh timer
 * stops when it fires and restarts only after a reply is handled, so timed polling waits for each
 * answer. The form closes itself when the system leaves the Ready state, and it removes both event
 * handlers while closing.
 */
using System;
using System.Drawing;
using System.Data;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityControls
{
    public partial class WatchdogMonitorForm : Form
    {
        /// <summary>
        /// One parsed agent record, kept in each list item's Tag so handlers can read back its ID,
        /// name and condition.
        /// </summary>
        private class agentInfo
        {
            public string Name;
            public Guid ID;
            public string Condition;
            public bool Active;
        }

        SerialHighDriver serial = null;
        AmtSystem computer = null;
        /// <summary>
        /// True while the list is rebuilt, so the ItemChecked events raised by setting item.Checked
        /// are not sent back as "WGAD" updates.
        /// </summary>
        bool updating = false;

        public WatchdogMonitorForm(SerialHighDriver serial, AmtSystem computer)
        {
            this.computer = computer;
            this.serial = serial;
            InitializeComponent();
            this.computer = computer;
            if (computer != null) { computer.OnStateChanged += new AmtSystem.ObjectStateHandler(SystemStateChangedHandler); }
        }

        private void WatchdogMonitorForm_Load(object sender, EventArgs e)
        {
            if (this.Owner != null) { this.Icon = Owner.Icon; }
            // The handler is attached before the first request so the first reply is not missed.
            serial.ProcessDataBlockEvent += new SerialHighDriver.ProcessDataBlockHandler(WatchdogDataBlockHandler);
            serial.WriteDataBlock("WGRQ", null);
        }

        private void SystemStateChangedHandler(AmtSystem computer)
        {
            // Exceptions from Invoke, such as after the form's handle is gone, are ignored.
            try { this.Invoke(new AmtSystem.ObjectStateHandler(SystemStateChangedHandlerEx), new object[] { computer }); }
            catch (Exception) { }
        }

        private void SystemStateChangedHandlerEx(AmtSystem computer)
        {
            if (computer.State != AmtSystemObjState.Ready) { this.Close(); }
        }

        void WatchdogDataBlockHandler(SerialHighDriver sender, string name, byte[] data)
        {
            // Only "WGRS" blocks are handled here; other block names are left to other
            // subscribers.
            if ((name.Length == 4) && (name.CompareTo("WGRS") == 0))
            {
                this.Invoke(new SerialHighDriver.ProcessDataBlockHandler(WatchdogDataBlockHandlerEx), new object[] { sender, name, data });
            }
        }

        void WatchdogDataBlockHandlerEx(SerialHighDriver sender, string name, byte[] data)
        {
            // A reply marshalled before the form closed must not switch the timer on again.
            if (serial == null) return;
            if (name.CompareTo("WGRS") == 0)
            {
                // Update the watchdog dialog
                string watchdogdata = Encoding.UTF8.GetString(data);
                // A payload under five characters cannot hold a record, so it is treated as an
                // empty list.
                if (watchdogdata.Length < 5) // No watchdogs
                {
                    watchDogListView.Items.Clear();
                    removeButton.Enabled = false;
                    refreshTimer.Enabled = autoRefreshCheckBox.Checked;
                    return;
                }
                updating = true;
                watchDogListView.BeginUpdate();
                
                // Store the selection
                Guid selectId = Guid.Empty;
                bool selected = false;
                if (watchDogListView.SelectedItems.Count == 1)
                {
                    selectId = ((agentInfo)watchDogListView.SelectedItems[0].Tag).ID;
                    selected = true;
                }

                watchDogListView.Items.Clear();
                // Fields are separated by '~', five per agent, and each field ends with a
                // separator, so the split leaves a trailing empty element that the loop bound
                // skips. For example, "id~Name~~1~reg~" splits into 6 elements: i=0 reads elements
                // 0 to 4, then i=5 fails 5 < 5.
                string[] v = watchdogdata.Split((char)0x7E);
                for (int i = 0; i < v.Length - 1; i += 5)
                {
                    agentInfo ai = new agentInfo();
                    ai.ID = new Guid(v[i]);
                    ai.Name = v[i + 1];
                    // An empty condition field leaves Condition null.
                    if (v[i + 2].Length > 0) { ai.Condition = v[i + 2]; }
                    ai.Active = v[i + 3].Equals("1");
                    string reg = v[i + 4];
                    string c = "";
                    // For example, name "svc" with condition "x" is shown as "svc (x)".
                    if ((ai.Condition != null) && (ai.Condition.Length > 0)) { c = " (" + ai.Condition + ")"; }
                    ListViewItem item = new ListViewItem(new string[] { ai.Name + c, reg });
                    item.Tag = ai;
                    item.Checked = ai.Active;
                    watchDogListView.Items.Add(item);
                    // The Count == 0 test means only the first item with the saved ID is selected
                    // again.
                    if ((selected == true) && (watchDogListView.SelectedItems.Count == 0) && (selectId == ai.ID)) { item.Selected = true; }
                }

                watchDogListView.EndUpdate();
                updating = false;

                removeButton.Enabled = (watchDogListView.SelectedItems.Count == 1);
                refreshTimer.Enabled = autoRefreshCheckBox.Checked;
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            serial.WriteDataBlock("WGRQ", null);
        }

        private void refreshTimer_Tick(object sender, EventArgs e)
        {
            // The timer is re-enabled in WatchdogDataBlockHandlerEx once the reply has been
            // handled.
            refreshTimer.Enabled = false;
            serial.WriteDataBlock("WGRQ", null);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void WatchdogMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            serial.ProcessDataBlockEvent -= new SerialHighDriver.ProcessDataBlockHandler(WatchdogDataBlockHandler);
            // WatchdogDataBlockHandlerEx checks this null to ignore replies that were already
            // marshalled before closing.
            serial = null;
            if (computer != null) { computer.OnStateChanged -= new AmtSystem.ObjectStateHandler(SystemStateChangedHandler); }
        }

        private void autoRefreshCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            refreshTimer.Enabled = autoRefreshCheckBox.Checked;
        }

        private void watchDogListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            removeButton.Enabled = (watchDogListView.SelectedItems.Count == 1);
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            // Also reached from the Delete key with null event args, which this method does not
            // read.
            if (watchDogListView.SelectedItems.Count != 1) return;
            agentInfo ai = (agentInfo)watchDogListView.SelectedItems[0].Tag;
            // The ID goes out as the 16 bytes of Guid.ToByteArray, and a list request follows so
            // the view shows the result.
            serial.WriteDataBlock("WGRM", ai.ID.ToByteArray());
            serial.WriteDataBlock("WGRQ", null);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // When one agent is selected, the dialog starts with its name, condition and ID.
            AddWatchdogForm d = new AddWatchdogForm();
            if (watchDogListView.SelectedItems.Count == 1)
            {
                agentInfo ai = (agentInfo)watchDogListView.SelectedItems[0].Tag;
                d.AgentName = ai.Name;
                d.AgentProcessCondition = ai.Condition;
                d.AgentID = ai.ID;
            }

            if (d.ShowDialog(this) == DialogResult.OK)
            {
                string cond = "";
                if (d.AgentProcessCondition != null) { cond = d.AgentProcessCondition; }
                // The record uses the same '~' layout as the reply's first four fields, with the
                // active flag set to '1'.
                string data = d.AgentID.ToString() + (char)0x7E + d.AgentName + (char)0x7E + cond + (char)0x7E + (char)0x31 + (char)0x7E;
                serial.WriteDataBlock("WGAD", Encoding.UTF8.GetBytes(data));
                serial.WriteDataBlock("WGRQ", null);
            }
        }

        private void watchDogListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (updating == true) return;
            agentInfo ai = (agentInfo)e.Item.Tag;
            string active = "0";
            if (e.Item.Checked) { active = "1"; }
            string cond = "";
            if (ai.Condition != null) { cond = ai.Condition; }
            // The whole record is sent again with only the active flag changed, then the list is
            // requested.
            string data = ai.ID.ToString() + (char)0x7E + ai.Name + (char)0x7E + cond + (char)0x7E + active + (char)0x7E;
            serial.WriteDataBlock("WGAD", Encoding.UTF8.GetBytes(data));
            serial.WriteDataBlock("WGRQ", null);
        }

        private void watchDogListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                removeButton_Click(this, null);
                e.Handled = true;
            }
        }
    }
}
