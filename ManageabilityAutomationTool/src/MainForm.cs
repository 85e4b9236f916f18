using System;
using System.IO;
using System.Windows.Forms;
using ManageabilityAutomationTool.Properties;
using ManageabilityControls;
using ManageabilityStack;

namespace ManageabilityAutomationTool
{
    /// <summary>
    /// The list of computers and the batch run over them: each listed computer is connected, its
    /// connection state logged in its row, its log and the log file, then disconnected.
    /// </summary>
    public partial class MainForm : Form
    {
        // Computers connecting at the same time during a batch.
        private const int MaxParallel = 4;

        public bool disposing = false;
        public int AutomationInProcess = 0;
        public int AutomationCount = 0;
        public bool AutomationStop = false;
        private int batchNumber = 0;

        public delegate void StartNextHandler();
        private delegate void SetAutomationFlagHandler(bool running);

        public MainForm(string[] args)
        {
            InitializeComponent();
            ComputerState.mainform = this;
            ComputerState.listview = computerListView;
            ComputerState.textbox = logTextBox;
            // The log file goes beside the crash file, in the current folder.
            ComputerState.logfile = new FileInfo("Automation.txt");
            SetAutomationFlagCT(false);
        }

        public void AddComputer(AmtSystem computer)
        {
            ListViewItem item = new ListViewItem(new string[] { computer.HostName, "" });
            computer.AutoFetchCache = false;
            computer.Tag = new ComputerState(item);
            item.Tag = computer;
            computerListView.Items.Add(item);
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            AddSystemForm form = new AddSystemForm(false);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                AddComputer(new AmtSystem(form.Hostname, 16992, form.Username, form.Password, form.RememberPassword, false));
            }
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            batchNumber++;
            AutomationStop = false;
            AutomationCount = 0;
            foreach (ListViewItem item in computerListView.Items)
            {
                ComputerState state = (ComputerState)((AmtSystem)item.Tag).Tag;
                state.operationcompleted = false;
                state.ClearState();
            }
            SetAutomationFlagCT(true);
            StartNextEx();
        }

        private void stopButton_Click(object sender, EventArgs e)
        {
            AutomationStop = true;
            if (AutomationInProcess == 0) SetAutomationFlagCT(false);
        }

        /// <summary>
        /// Starts the computers not yet done, up to MaxParallel at once; ends the batch when none
        /// is left running.
        /// </summary>
        public void StartNextEx()
        {
            foreach (ListViewItem item in computerListView.Items)
            {
                if (AutomationInProcess >= MaxParallel) return;
                AmtSystem computer = (AmtSystem)item.Tag;
                ComputerState state = (ComputerState)computer.Tag;
                if (state.processing || state.operationcompleted) continue;
                state.processing = true;
                AutomationInProcess++;
                state.LogEvent(string.Format(Resources.BatchOperation, batchNumber));
                computer.OnStateChanged += new AmtSystem.ObjectStateHandler(ComputerStateChanged);
                computer.Connect();
            }
            if (AutomationInProcess == 0) SetAutomationFlagCT(false);
        }

        /// <summary>
        /// Raised on the connecting thread at every change of a computer's connection state; the
        /// completion runs on the window's thread, where the batch's counters are kept.
        /// </summary>
        private void ComputerStateChanged(AmtSystem computer)
        {
            ComputerState state = (ComputerState)computer.Tag;
            string text = computer.State.ToString();
            if (computer.State == AmtSystemObjState.Ready) text += " (" + computer.AmtRev + "." + computer.AmtRevMin + ")";
            state.LogEvent(text);
            ComputerState.LogFile(computer, DateTime.Now.ToString() + " - " + computer.HostName + " - " + text + "\r\n");
            if (computer.State != AmtSystemObjState.Ready && computer.State != AmtSystemObjState.AmtSystemFailed) return;
            computer.Disconnect();
            computer.OnStateChanged -= new AmtSystem.ObjectStateHandler(ComputerStateChanged);
            state.operationcompleted = true;
            Invoke(new MethodInvoker(state.OperationCompleted));
        }

        public void SetAutomationFlagCT(bool running)
        {
            if (InvokeRequired)
            {
                Invoke(new SetAutomationFlagHandler(SetAutomationFlagCT), running);
                return;
            }
            addButton.Enabled = !running;
            startButton.Enabled = !running;
            stopButton.Enabled = running;
        }

        private void computerListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            logTextBox.Text = (computerListView.SelectedItems.Count == 0) ? "" : ((ComputerState)((AmtSystem)computerListView.SelectedItems[0].Tag).Tag).statelog.ToString();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            disposing = true;
        }
    }
}
