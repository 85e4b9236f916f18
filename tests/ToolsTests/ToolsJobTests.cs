using System;
using System.Linq;
using System.Windows.Forms;
using ManageabilityStack;
using Xunit;

namespace ToolsTests
{
    /// <summary>
    /// Stopping 002's batch and switching 009's filters off, with the device stand-in in-process.
    /// </summary>
    public partial class ToolsTests
    {
        [Fact]
        public void StopDuringABatchLetsTheRunningFinishAndStartsNoMore()
        {
            using (ManageabilityAutomationTool.MainForm form = new ManageabilityAutomationTool.MainForm(new string[0]))
            {
                form.Show();
                ManageabilityAutomationTool.ComputerState.logfile = null;
                for (int i = 0; i < 6; i++) form.AddComputer(new AmtSystem("127.0.0.1", device.Port, "admin", "P@ssw0rd", false, false));
                Priv.Call(form, "startButton_Click", form, EventArgs.Empty);
                Priv.Call(form, "stopButton_Click", form, EventArgs.Empty);
                Priv.Pump(() => !Priv.Get<Button>(form, "stopButton").Enabled);
                // Four run at once: those finish, the other two are never started.
                Assert.Equal(4, form.AutomationCount);
                Assert.True(Priv.Get<Button>(form, "startButton").Enabled);
                Assert.Equal(4, Priv.Get<ListView>(form, "computerListView").Items.Cast<ListViewItem>().Count(i => ((ManageabilityAutomationTool.ComputerState)((AmtSystem)i.Tag).Tag).operationcompleted));
            }
        }

        [Fact]
        public void FilterSwitchedOffAgainLeavesThePolicyWithTheRest()
        {
            using (ManageabilityNetworkDefenseTool.MainForm form = new ManageabilityNetworkDefenseTool.MainForm())
            {
                ManageabilityNetworkDefenseTool.SystemDefenseFilterUserControl[] rows = ShowFilters(form, new[] { "1", "F1", "0", "1" }, new[] { "2", "F2", "0", "1" });
                foreach (var row in new[] { rows[0], rows[1], rows[0] }) Priv.Call(row, "actionButton_Click", row, EventArgs.Empty);

                Assert.False(rows[0].State);
                Assert.True(rows[1].State);
                AmtCircuitBreaker cb = Priv.Get<AmtSystem>(form, "computer").CircuitBreaker;
                CircuitBreakerPolicyInfoType policy = cb.GetCircuitBreakerPolicies().Single();
                Assert.Equal(new uint[] { 2 }, policy.Policy.FilterCreationHandles);
                Assert.True(cb.IsPolicyActive(policy.PolicyCreationHandle, 0));
            }
        }
    }
}
