using System;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityControls
{
    /// <summary>
    /// Asks for a watchdog agent: its name, its ID and, for a local watchdog, the process whose
    /// presence it follows (none: the watchdog beats while the service runs). For an agent
    /// created on the device, GetAgent adds the heartbeat and startup times.
    /// </summary>
    public partial class AddWatchdogForm : Form
    {
        public AddWatchdogForm()
        {
            InitializeComponent();
            AgentID = Guid.NewGuid();
        }

        /// <summary>
        /// Edits an existing local watchdog.
        /// </summary>
        public AddWatchdogForm(AmtWatchdogLocal.AmtWatchdog watchdog) : this()
        {
            AgentName = watchdog.name;
            AgentID = watchdog.agentID;
            AgentProcessCondition = watchdog.processCondition;
        }

        public string AgentName { get { return nameTextBox.Text; } set { nameTextBox.Text = value; } }

        /// <summary>
        /// Null when no process is given.
        /// </summary>
        public string AgentProcessCondition
        {
            get { if (conditionTextBox.Text.Length == 0) return null; return conditionTextBox.Text; }
            set { conditionTextBox.Text = (value == null) ? "" : value; }
        }

        public Guid AgentID { get { return new Guid(idTextBox.Text); } set { idTextBox.Text = value.ToString(); } }

        public AmtWatchdogAgent GetAgent()
        {
            return new AmtWatchdogAgent(AgentID, AgentName, (ushort)heartbeatNumericUpDown.Value, (ushort)startupNumericUpDown.Value);
        }

        private void AddWatchdogForm_Load(object sender, EventArgs e)
        {
            if (Owner != null) Icon = Owner.Icon;
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            // OK needs a name and an ID that reads as a GUID.
            Guid id;
            okButton.Enabled = (nameTextBox.Text.Length > 0) && Guid.TryParse(idTextBox.Text, out id);
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        private void newIdButton_Click(object sender, EventArgs e)
        {
            AgentID = Guid.NewGuid();
        }
    }
}
