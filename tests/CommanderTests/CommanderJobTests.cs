using System;
using System.Linq;
using System.Windows.Forms;
using ManageabilityCommanderTool;
using ManageabilityStack;
using MeshInterface;
using Xunit;

namespace CommanderTests
{
    /// <summary>
    /// The console's jobs that open a modal dialog, driven through the dialog's own controls.
    /// </summary>
    public partial class CommanderTests
    {
        [Fact]
        public void ProfileEditorSavesTheWired8021XProfileAndReadsItBack()
        {
            AddAndConnect("P@ssw0rd");
            Tree.SelectedNode = Find(Root, "Networking");
            Modal.Steps(() =>
            {
                xProfileEditForm dialog = Modal.Shown<xProfileEditForm>();
                if (dialog == null) return false;
                Get<ComboBox>(dialog, "profileTypeComboBox").SelectedIndex = 1;     // EAP-TLS: the device's client certificate, its root as issuer
                Get<TextBox>(dialog, "usernameTextBox").Text = "alice";
                Get<ComboBox>(dialog, "clientCertificateComboBox").SelectedIndex = 0;
                Get<ComboBox>(dialog, "issuerCertificateComboBox").SelectedIndex = 1;
                Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
                return true;
            });
            Call(form, "mainTreeView_DoubleClick", form, EventArgs.Empty);

            string[] shown = null;
            Modal.Steps(() =>
            {
                xProfileEditForm dialog = Modal.Shown<xProfileEditForm>();
                if (dialog == null) return false;
                shown = new[] { Get<ComboBox>(dialog, "profileTypeComboBox").SelectedIndex.ToString(), Get<TextBox>(dialog, "usernameTextBox").Text,
                    Get<ComboBox>(dialog, "clientCertificateComboBox").Text, Get<ComboBox>(dialog, "issuerCertificateComboBox").Text };
                dialog.DialogResult = DialogResult.Cancel;
                return true;
            });
            Call(form, "mainTreeView_DoubleClick", form, EventArgs.Empty);
            Assert.Equal(new[] { "1", "alice", "Stand-in Client", "Stand-in Root CA" }, shown);
        }

        [Fact]
        public void OnlineServiceIsAddedOnlyWithTheRightPassword()
        {
            MeshServiceStandIn.MeshServiceStandIn standin = new MeshServiceStandIn.MeshServiceStandIn(0, "user", "pass", device.Port);
            Microsoft.Win32.RegistryKey mesh = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Open Source\Meshcentral");
            mesh.SetValue("CustomServers", MeshUtils.BytesToHex(MeshUtils.SerializeBinary(new[] { new MeshServiceInfo("Mesh stand-in", "127.0.0.1", standin.Port, null, new Uri("http://127.0.0.1/"), false, null) })));
            string error = null;
            try
            {
                AddServiceForm dialog = null;
                Modal.Steps(
                    () => (dialog = Modal.Shown<AddServiceForm>()) != null,
                    () =>
                    {
                        ComboBox services = Get<ComboBox>(dialog, "serviceComboBox");
                        services.SelectedIndex = services.Items.Count - 1;
                        dialog.Username = "user";
                        dialog.Password = "wrong";
                        Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
                        return true;
                    },
                    () =>
                    {
                        Form box = Modal.Shown<Form>("MessageBoxForm");
                        if (box == null) return false;
                        error = box.Text;
                        box.DialogResult = DialogResult.OK;
                        return true;
                    },
                    () =>
                    {
                        if (!Get<Button>(dialog, "okButton").Enabled) return false;
                        dialog.Password = "pass";
                        Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
                        return true;
                    });
                Click("addOnlineServiceToolStripMenuItem1");
                Assert.Equal("Error", error);
                MeshSwarmServer server = (MeshSwarmServer)Tree.Nodes.Cast<TreeNode>().Single(n => n.Tag is MeshSwarmServer).Tag;
                Pump(() => server.CurrentState == MeshSwarmServer.State.Connected);
                server.Disconnect();
            }
            finally
            {
                mesh.DeleteValue("CustomServers", false);
                standin.Stop();
            }
        }

        [Fact]
        public void PolicyIsActivatedOnTheWirelessInterface()
        {
            // A device with a second (wireless) system-defense port.
            device.State.Add("AMT_NetworkPortSystemDefenseCapabilities", new System.Collections.Generic.Dictionary<string, string> { { "InstanceID", "Intel(r) AMT:NetworkPortSystemDefenseCapabilities 1" } });
            AmtSystem computer = AddAndConnect("P@ssw0rd");
            CircuitBreakerPolicyType created = new CircuitBreakerPolicyType();
            created.PolicyName = "wireless";
            created.DefaultRXFilter = new CircuitBreakerDefaultFilterType();
            created.DefaultTXFilter = new CircuitBreakerDefaultFilterType();
            uint handle = computer.CircuitBreaker.CircuitBreakerCreatePolicy(created);
            Tree.SelectedNode = Find(Root, "Policies");
            Click("refreshPoliciesToolStripMenuItem");
            Tree.SelectedNode = Find(Root, "wireless");
            Call(form, "mainTreeView_ArrangeContextMenu");
            Assert.True((bool)Get<ToolStripMenuItem>(form, "wirelessNICToolStripMenuItem").Tag);
            Click("wirelessNICToolStripMenuItem");
            Assert.True(computer.CircuitBreaker.IsPolicyActive(handle, 1));
            Assert.False(computer.CircuitBreaker.IsPolicyActive(handle, 0));
        }

        [Fact]
        public void SecurityAuditLogPanelShowsTheRecords()
        {
            AddAndConnect("P@ssw0rd");
            Tree.SelectedNode = Find(Root, "Security Audit Log");
            Call(Panel, "refreshAuditLogButton_Click", Panel, EventArgs.Empty);
            ListView list = Get<ListView>(Panel, "auditLogListView");
            Pump(() => list.Items.Count == 2 && list.Items[0].Tag != null);
            // Newest first.
            Assert.Equal(new[] { "SecurityAdmin, AclEntryAdded", "RemoteControl, PerformedPowerUp" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text));
            Assert.EndsWith(" 127.0.0.1", list.Items[1].Text);
        }

        [Fact]
        public void EventLogPanelShowsTheRecords()
        {
            AddAndConnect("P@ssw0rd");
            Tree.SelectedNode = Find(Root, "Event Log");
            Click("refreshEventsToolStripMenuItem");
            ListView list = Get<ListView>(Panel, "eventLogListView");
            Pump(() => list.Items.Count == 2 && list.Items[0].Tag != null);
            Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.IsType<AmtEvent>(i.Tag));
            Assert.NotEqual(list.Items[0].SubItems[1].Text, list.Items[1].SubItems[1].Text);
        }
    }
}
