using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AmtDevice;
using ManageabilityStack;
using Xunit;

namespace ToolsTests
{
    /// <summary>
    /// Stopping 002's batch and switching 009's filters off, with the device stand-in in-process.
    /// </summary>
    public class ToolsJobTests : IDisposable
    {
        private DeviceServer device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));

        public ToolsJobTests() { device.Start(); }
        public void Dispose() { device.Stop(); }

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
            const string ns = "http://schemas.intel.com/platform/client/CircuitBreaker/2004/01";
            foreach (string handle in new[] { "1", "2" })
                device.State.Add("Soap:CircuitBreakerService/Filter", new Dictionary<string, string> { { "Handle", handle }, { "Xml", "<Filter xmlns=\"" + ns + "\"><FilterName>F" + handle + "</FilterName><FilterDirection>0</FilterDirection><FilterProfile>1</FilterProfile><ActionEventOnMatch>false</ActionEventOnMatch></Filter>" } });

            using (ManageabilityNetworkDefenseTool.MainForm form = new ManageabilityNetworkDefenseTool.MainForm())
            {
                form.Show();
                form.Connect(new AmtSystem("127.0.0.1", device.Port, "admin", "P@ssw0rd", false, false));
                FlowLayoutPanel panel = Priv.Get<FlowLayoutPanel>(form, "filtersPanel");
                Priv.Pump(() => panel.Controls.Count == 2);
                ManageabilityNetworkDefenseTool.SystemDefenseFilterUserControl[] rows = panel.Controls.Cast<ManageabilityNetworkDefenseTool.SystemDefenseFilterUserControl>().ToArray();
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
