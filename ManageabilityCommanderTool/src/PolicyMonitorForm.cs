using System;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityCommanderTool.Properties;

namespace ManageabilityCommanderTool
{
    /// <summary>
    /// The statistics of the policy active on each interface of the computer, one group per
    /// interface: the policy, then each of its filters with its count.
    /// </summary>
    public partial class PolicyMonitorForm : Form
    {
        private AmtSystem computer;

        public PolicyMonitorForm(AmtSystem computer)
        {
            InitializeComponent();
            this.computer = computer;
            UpdateStatistics();
        }

        public void UpdateStatistics()
        {
            string[] interfaces = { Resources.PolicyMonitor_Wired_NIC, Resources.PolicyMonitor_Wireless_NIC };
            string[] policies = { Resources.PolicyMonitorForm_Wired, Resources.PolicyMonitorForm_Wireless };
            uint maxPolicies, maxFilters, handle, activationTime, lastResetTime;
            CircuitBreakerCapabilitiesType[] capabilities = computer.CircuitBreaker.GetCircuitBreakerCapabilities(out maxPolicies, out maxFilters);
            statisticsListView.BeginUpdate();
            statisticsListView.Items.Clear();
            statisticsListView.Groups.Clear();
            for (uint i = 0; capabilities != null && i < capabilities.Length && i < interfaces.Length; i++)
            {
                ListViewGroup group = statisticsListView.Groups.Add(interfaces[i], interfaces[i]);
                CircuitBreakerFilterStatisticsType[] statistics = computer.CircuitBreaker.CircuitBreakerGetActiveStatistics(i, false, out handle, out activationTime, out lastResetTime);
                CircuitBreakerPolicyInfoType policy = computer.CircuitBreaker.IsPolicyActive(handle, i) ? computer.CircuitBreaker.GetCircuitBreakerPolicy(handle) : null;
                statisticsListView.Items.Add(new ListViewItem(new string[] { policies[i], (policy == null) ? Resources.Policy_Not_Active : policy.Policy.PolicyName }, group));
                if (policy != null && statistics != null) foreach (CircuitBreakerFilterStatisticsType filter in statistics)
                {
                    statisticsListView.Items.Add(new ListViewItem(new string[] { computer.CircuitBreaker.GetFilterName(filter.FilterCreationHandle), filter.ReadCount.ToString() }, group));
                }
            }
            statisticsListView.EndUpdate();
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            // The active policies may have changed since the stack cached them.
            computer.CircuitBreaker.ClearPoliciesCache();
            UpdateStatistics();
        }
    }
}
