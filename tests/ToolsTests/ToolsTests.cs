using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AmtDevice;
using ManageabilityControls;
using ManageabilityStack;
using ManageabilityStack.Wsman;
using Xunit;

namespace ToolsTests
{
    /// <summary>
    /// The jobs of the Automation (002), Connector (004) and Network Defense (009) programs, with
    /// the device stand-in started in-process on a free port where a computer is needed.
    /// </summary>
    public partial class ToolsTests : IDisposable
    {
        private DeviceServer device;

        public ToolsTests()
        {
            device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            device.Start();
        }

        public void Dispose()
        {
            device.Stop();
        }

        [Fact]
        public void AutomationBatchLogsEachComputersState()
        {
            using (ManageabilityAutomationTool.MainForm form = new ManageabilityAutomationTool.MainForm(new string[0]))
            {
                form.Show();
                string log = Path.GetTempFileName();
                ManageabilityAutomationTool.ComputerState.logfile = new FileInfo(log);
                form.AddComputer(new AmtSystem("127.0.0.1", device.Port, "admin", "P@ssw0rd", false, false));
                form.AddComputer(new AmtSystem("localhost", device.Port, "admin", "wrong", false, false));

                Priv.Call(form, "startButton_Click", form, EventArgs.Empty);
                Button stop = Priv.Get<Button>(form, "stopButton");
                Priv.Pump(() => !stop.Enabled);

                ListView list = Priv.Get<ListView>(form, "computerListView");
                // Each row ends on the closing state; the log file keeps every state.
                Assert.Equal("NotConnected", list.Items[0].SubItems[1].Text);
                Assert.Equal("NotConnected", list.Items[1].SubItems[1].Text);
                Assert.Equal(2, form.AutomationCount);
                string text = File.ReadAllText(log);
                Assert.Contains("127.0.0.1 - Ready (9.0)", text);
                Assert.Contains("localhost - AmtSystemFailed", text);
                Assert.Contains("localhost - NotConnected", text);
                File.Delete(log);
            }
        }

        [Fact]
        public void ConnectorEnrollsAndSetsAutoTesting()
        {
            using (ManageabilityConnectorTool.MainForm main = new ManageabilityConnectorTool.MainForm())
            {
                main.Show();
                // The dialogs as the main window opens them, run through their own handlers.
                using (ManageabilityConnectorTool.EnrollementForm form = new ManageabilityConnectorTool.EnrollementForm(Priv.Get<MspProfile[]>(main, "profiles")))
                {
                    form.Show(main);
                    Priv.Get<TextBox>(form, "accountNumberTextBox").Text = "1234";
                    Priv.Get<PasswordControl>(form, "passwordControl").Text = "secret";
                    Assert.True(Priv.Get<Button>(form, "okButton").Enabled);
                    Priv.Call(form, "okButton_Click", form, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }
                using (ManageabilityConnectorTool.AutoTestingForm form = new ManageabilityConnectorTool.AutoTestingForm())
                {
                    form.Show(main);
                    Priv.Get<CheckBox>(form, "connectCheckBox").Checked = true;
                    Priv.Get<NumericUpDown>(form, "connectPeriodicNumericUpDown").Value = 300;
                    Priv.Get<CheckBox>(form, "disconnectCheckBox").Checked = false;
                    Priv.Call(form, "okButton_Click", form, EventArgs.Empty);
                    Assert.Equal(DialogResult.OK, form.DialogResult);
                }

                Priv.Call(main, "UpdateInfo");
                Assert.EndsWith("(aid-1234.provider.example)", Priv.Get<Label>(main, "systemValueLabel").Text);
                Assert.Equal("1234 @ gateway.provider.example:4433", Priv.Get<Label>(main, "enrollmentValueLabel").Text);
                Assert.Equal("300 / -", Priv.Get<Label>(main, "autoTestingValueLabel").Text);
            }
        }

        // Puts the filters (handle, name, direction, profile) in the stand-in and shows 009's window
        // connected to it, one row per filter.
        ManageabilityNetworkDefenseTool.SystemDefenseFilterUserControl[] ShowFilters(ManageabilityNetworkDefenseTool.MainForm form, params string[][] filters)
        {
            const string ns = "http://schemas.intel.com/platform/client/CircuitBreaker/2004/01";
            foreach (string[] f in filters)
                device.State.Add("Soap:CircuitBreakerService/Filter", new Dictionary<string, string> { { "Handle", f[0] }, { "Xml", "<Filter xmlns=\"" + ns + "\"><FilterName>" + f[1] + "</FilterName><FilterDirection>" + f[2] + "</FilterDirection><FilterProfile>" + f[3] + "</FilterProfile><ActionEventOnMatch>false</ActionEventOnMatch></Filter>" } });
            form.Show();
            form.Connect(new AmtSystem("127.0.0.1", device.Port, "admin", "P@ssw0rd", false, false));
            FlowLayoutPanel panel = Priv.Get<FlowLayoutPanel>(form, "filtersPanel");
            Priv.Pump(() => panel.Controls.Count == filters.Length);
            return panel.Controls.Cast<ManageabilityNetworkDefenseTool.SystemDefenseFilterUserControl>().ToArray();
        }

        [Fact]
        public void NetworkDefenseListsFiltersAndSwitchesTheSelectedOneOn()
        {
            using (ManageabilityNetworkDefenseTool.MainForm form = new ManageabilityNetworkDefenseTool.MainForm())
            {
                ManageabilityNetworkDefenseTool.SystemDefenseFilterUserControl[] rows = ShowFilters(form, new[] { "1", "Block Telnet", "1", "1" }, new[] { "2", "Count Web", "0", "3" });
                Assert.Equal("In: Block Telnet", Priv.Get<Label>(rows[0], "nameLabel").Text);
                Assert.Equal("Out: Count Web", Priv.Get<Label>(rows[1], "nameLabel").Text);
                Assert.False(rows[0].State);

                Priv.Call(rows[0], "nameLabel_Click", rows[0], EventArgs.Empty);
                Assert.Same(rows[0], Priv.Get<object>(form, "selected"));
                Priv.Call(rows[0], "actionButton_Click", rows[0], EventArgs.Empty);

                Assert.True(rows[0].State);
                Assert.Equal("Active", Priv.Get<Button>(rows[0], "actionButton").Text);
                AmtCircuitBreaker cb = Priv.Get<AmtSystem>(form, "computer").CircuitBreaker;
                CircuitBreakerPolicyInfoType policy = cb.GetCircuitBreakerPolicies().Single();
                Assert.Equal(new uint[] { 1 }, policy.Policy.FilterCreationHandles);
                Assert.True(cb.IsPolicyActive(policy.PolicyCreationHandle, 0));

                // The second filter is gone from the device: the policy with it is refused, the working one stays.
                device.State.Remove("Soap:CircuitBreakerService/Filter", device.State.Find("Soap:CircuitBreakerService/Filter")[1]);
                Priv.Call(rows[1], "actionButton_Click", rows[1], EventArgs.Empty);
                Assert.False(rows[1].State);
                Assert.True(cb.IsPolicyActive(policy.PolicyCreationHandle, 0));
            }
        }
    }
}
