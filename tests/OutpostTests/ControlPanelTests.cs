using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AmtDevice;
using ManageabilityControls;
using ManageabilityStack;
using ManageabilityOutpostTool;
using MainForm = ManageabilityOutpostServiceControlPanelTool.MainForm;
using Xunit;
using Permissions = ManageabilityOutpostTool.SerialAgentPermissionCtl.Permissions;

namespace OutpostTests
{
    /// <summary>
    /// The firmware stand-in where the Outpost service looks for the local firmware (port 16992),
    /// unless a stand-in with its default account already listens there.
    /// </summary>
    public class LocalDevice : IDisposable
    {
        private DeviceServer device = new DeviceServer(16992, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
        public LocalDevice() { try { device.Start(); } catch (System.Net.Sockets.SocketException) { device = null; } }
        public void Dispose() { if (device != null) device.Stop(); }
    }

    /// <summary>
    /// The service control panel (010) driven through its handlers and controls; no SCM here, so
    /// the service runs in-process in debug mode (its credentials, disabled without a service, are
    /// written where the panel keeps them).
    /// </summary>
    [Collection("Outpost registry")]
    public class ControlPanelTests : IClassFixture<LocalDevice>, IDisposable
    {
        private MainForm form;

        public ControlPanelTests()
        {
            OutpostRegistry.Clear();
        }

        public void Dispose()
        {
            if (form != null) { form.Close(); form.Dispose(); }
            OutpostRegistry.Clear();
        }

        private MainForm Open()
        {
            form = new MainForm();
            form.Show();        // runs MainForm_Load
            return form;
        }

        private void Click(string handler)
        {
            Priv.Call(form, handler, null, EventArgs.Empty);
        }

        // Starts the debug service and connects it to the local firmware stand-in
        private object StartConnectedService()
        {
            CryptProtectClass cp = new CryptProtectClass(CryptProtectClass.cpStore.CPMach);
            RegistryCtlClass.OutpostDataRegistry.SetValue("Username", "admin");
            RegistryCtlClass.OutpostDataRegistry.SetValue("PasswordBin", cp.Encrypt(cp.StrToByteArray("P@ssw0rd"), null), Microsoft.Win32.RegistryValueKind.Binary);
            Click("startDebugOutpostButton_Click");
            form.SendServiceCommand(ServiceCtlClass.CC_AMTLOCAL_CONNECT);
            Assert.True(RegistryCtlClass.WaitForStringValue("Connected", "True", 60000));
            return Priv.Get<object>(form, "debugService");
        }

        [Fact]
        public void ShowsTheServiceState()
        {
            Open();
            // Mono has no service control manager: the service reads as not installed
            Assert.Equal(ServiceCtlClass.ServiceCtlStatus.Invalid, ServiceCtlClass.GetServiceStatus());
            Assert.Equal("Not installed", Priv.Get<Label>(form, "installStateLabel").Text);
            Assert.True(Priv.Get<Button>(form, "installServiceButton").Enabled);
            Assert.False(Priv.Get<GroupBox>(form, "ServiceStategroupBox").Enabled);
        }

        [Fact]
        public void SavesTheCredentials()
        {
            Type program = typeof(MainForm).Assembly.GetType("ManageabilityOutpostServiceControlPanelTool.Program");
            program.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[] { "-u:operator", "-p:s3cret", "-saveonly" } });
            Assert.NotEqual("s3cret", System.Text.Encoding.UTF8.GetString((byte[])RegistryCtlClass.OutpostDataRegistry.GetValue("PasswordBin")));

            // The panel reads back what was stored
            Open();
            Assert.Equal("operator", Priv.Get<TextBox>(form, "amtUsernameTextBox").Text);
            Assert.Equal("s3cret", Priv.Get<Control>(form, "passwordControl").Text);
        }

        [Fact]
        public void ChangesAPermission()
        {
            Open();
            Priv.Get<TabControl>(form, "mainTabControl").SelectedIndex = 3;     // the serial agent tab
            ListView list = Priv.Get<ListView>(form, "serialAgentPermissionsListView");
            Assert.Equal(8, list.Items.Count);
            list.Items[(int)Permissions.RemoteDeviceDriverManagement].Selected = true;
            Click("allowButton_Click");
            Assert.Equal(1, SerialAgentPermissionCtl.GetPermission(Permissions.RemoteDeviceDriverManagement));
            Assert.Equal("Allow", list.Items[(int)Permissions.RemoteDeviceDriverManagement].SubItems[1].Text);

            list.Items[(int)Permissions.RemoteDeviceDriverManagement].Selected = true;
            Click("denyButton_Click");
            Assert.Equal(0, SerialAgentPermissionCtl.GetPermission(Permissions.RemoteDeviceDriverManagement));
        }

        [Fact]
        public void RunsTheServiceInProcess()
        {
            Open();
            Button debugButton = Priv.Get<Button>(form, "startDebugOutpostButton");
            Assert.NotNull(StartConnectedService());
            Assert.Equal("Stop Debug Outpost", debugButton.Text);

            Click("startDebugOutpostButton_Click");
            Assert.Null(Priv.Get<object>(form, "debugService"));
            Assert.Equal("Start Debug Outpost", debugButton.Text);
            Assert.Equal("False", RegistryCtlClass.OutpostDataRegistry.GetValue("Connected"));
        }

        // Fills the watchdog dialog the next click opens, then clicks its OK
        private static void Answer(Action<AddWatchdogForm> fill)
        {
            Modal.Steps(() =>
            {
                AddWatchdogForm dialog = Modal.Shown<AddWatchdogForm>();
                if (dialog != null) { fill(dialog); Priv.Get<Button>(dialog, "okButton").PerformClick(); }
                return dialog != null;
            });
        }

        [Fact]
        public void AddsEditsAndRemovesAWatchdog()
        {
            Open();
            AmtWatchdogLocal running = Priv.Get<AmtWatchdogLocal>(StartConnectedService(), "watchdogs");
            Priv.Get<TabControl>(form, "mainTabControl").SelectedTab = Priv.Get<TabPage>(form, "watchdogsTabPage");
            ListView list = Priv.Get<ListView>(form, "watchdogListView");

            Answer(d => { Priv.Get<TextBox>(d, "nameTextBox").Text = "Backup"; Priv.Get<TextBox>(d, "conditionTextBox").Text = "backup"; });
            Priv.Get<Button>(form, "addWatchdogButton").PerformClick();
            Guid id = new Guid(list.Items[0].SubItems[1].Text);
            Assert.Equal("backup", running.GetWatchdog(id).processCondition);

            list.Items[0].Selected = true;
            Answer(d => Priv.Get<TextBox>(d, "nameTextBox").Text = "Nightly backup");
            Priv.Get<Button>(form, "editWatchdogButton").PerformClick();
            Assert.Equal("Nightly backup", running.GetWatchdog(id).name);

            // Removed once the message box is answered Yes
            Modal.Steps(() =>
            {
                Form box = Modal.Shown<Form>("MessageBoxForm");
                if (box != null) box.DialogResult = DialogResult.Yes;
                return box != null;
            });
            Priv.Get<Button>(form, "removeWatchdogButton").PerformClick();
            Assert.Null(running.GetWatchdog(id));
            Assert.Empty(list.Items);
        }
    }
}
