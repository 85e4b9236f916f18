using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using ManageabilityControls;
using ManageabilityStack;

namespace ManageabilityNetworkDefenseTool
{
    /// <summary>
    /// One row per system defense filter of the connected computer. The filters switched on go
    /// together into this tool's policy, enabled on the wired interface (hardware 0).
    /// </summary>
    public partial class MainForm : Form
    {
        private const string PolicyName = "Network Defense";
        private const uint NoPolicy = 0xFFFFFFFF;
        private AmtSystem computer = null;
        private uint policyHandle = NoPolicy;
        private SystemDefenseFilterUserControl selected = null;

        public MainForm()
        {
            InitializeComponent();
        }

        private void connectButton_Click(object sender, EventArgs e)
        {
            AddSystemForm form = new AddSystemForm(false);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                Connect(new AmtSystem(form.Hostname, 16992, form.Username, form.Password, form.RememberPassword, false));
            }
        }

        public void Connect(AmtSystem system)
        {
            if (computer != null) computer.Dispose();
            filtersPanel.Controls.Clear();
            selected = null;
            policyHandle = NoPolicy;
            computer = system;
            computer.AutoFetchCache = false;
            computer.OnStateChanged += new AmtSystem.ObjectStateHandler(ComputerStateChanged);
            computer.Connect();
        }

        // Raised on the connecting thread at every change of the connection state.
        private void ComputerStateChanged(AmtSystem system)
        {
            if (!IsDisposed) BeginInvoke(new MethodInvoker(UpdateComputer));
        }

        private void UpdateComputer()
        {
            statusLabel.Text = computer.HostName + ": " + computer.State;
            if (computer.State != AmtSystemObjState.Ready) return;

            // The filters of the policies enabled on the wired interface are on.
            AmtCircuitBreaker cb = computer.CircuitBreaker;
            ArrayList active = new ArrayList();
            CircuitBreakerPolicyInfoType[] policies = cb.GetCircuitBreakerPolicies();
            if (policies != null) foreach (CircuitBreakerPolicyInfoType p in policies)
            {
                if (!cb.IsPolicyActive(p.PolicyCreationHandle, 0)) continue;
                if (p.Policy.PolicyName == PolicyName) policyHandle = p.PolicyCreationHandle;
                if (p.Policy.FilterCreationHandles != null) active.AddRange(p.Policy.FilterCreationHandles);
            }
            CircuitBreakerFilterInfoType[] filters = cb.GetCircuitBreakerFilters();
            if (filters == null) return;
            foreach (CircuitBreakerFilterInfoType filter in filters)
            {
                SystemDefenseFilterUserControl row = new SystemDefenseFilterUserControl(this, filter);
                filtersPanel.Controls.Add(row);
                row.State = active.Contains(filter.FilterCreationHandle);
            }
        }

        public void FilterSelect(SystemDefenseFilterUserControl row)
        {
            if (selected != null) selected.BackColor = SystemColors.Control;
            selected = row;
            row.BackColor = SystemColors.ControlDark;
        }

        /// <summary>
        /// Puts this tool's policy in place with the filters that are on after the change, enabled
        /// on the wired interface, and removes the one it replaces; none on disables the interface's policy.
        /// </summary>
        public void FilterAction(SystemDefenseFilterUserControl row, bool on)
        {
            ArrayList handles = new ArrayList();
            foreach (SystemDefenseFilterUserControl r in filtersPanel.Controls)
            {
                if ((r == row) ? on : r.State) handles.Add(r.Filter.FilterCreationHandle);
            }
            try
            {
                AmtCircuitBreaker cb = computer.CircuitBreaker;
                uint newPolicy = NoPolicy;
                if (handles.Count > 0)
                {
                    CircuitBreakerPolicyType policy = new CircuitBreakerPolicyType();
                    policy.PolicyName = PolicyName;
                    policy.FilterCreationHandles = (uint[])handles.ToArray(typeof(uint));
                    // Traffic that no filter matches passes.
                    policy.DefaultTXFilter = new CircuitBreakerDefaultFilterType();
                    policy.DefaultRXFilter = new CircuitBreakerDefaultFilterType();
                    newPolicy = cb.CircuitBreakerCreatePolicy(policy);
                    if (newPolicy == NoPolicy)
                    {
                        row.State = row.State;
                        return;
                    }
                    cb.CircuitBreakerEnablePolicy(newPolicy, 0);
                }
                else cb.CircuitBreakerDisablePolicy(0);
                if (policyHandle != NoPolicy) cb.CircuitBreakerRemovePolicy(policyHandle);
                policyHandle = newPolicy;
                row.State = on;
            }
            catch (Exception ex)
            {
                statusLabel.Text = ex.Message;
                row.State = row.State;
            }
        }
    }
}
