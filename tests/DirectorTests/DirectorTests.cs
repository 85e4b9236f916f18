using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Windows.Forms;
using AmtDevice;
using ManageabilityControls;
using ManageabilityDirectorTool;
using ManageabilityStack;
using Xunit;

// Every test drives a window on the one X11 connection of the process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DirectorTests
{
    /// <summary>
    /// The Director's main window, driven through its own handlers (the parts behind a modal
    /// dialog are called directly), with the device stand-in in-process on a free port.
    /// </summary>
    public class DirectorTests : IDisposable
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
        private DeviceServer device;
        private MainForm form;

        public DirectorTests()
        {
            device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            device.Start();
            // The hello server starts with the window unless it was off when the window last closed.
            Utils.GetUserAppDataRegistry().SetValue("ProvisioningServer", "False");
            // Each test starts with an empty computer list.
            Type settings = typeof(MainForm).Assembly.GetType("ManageabilityDirectorTool.Properties.Settings");
            settings.GetProperty("MainSettings").SetValue(settings.GetProperty("Default").GetValue(null), "");
            form = new MainForm(new string[0]);
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            device.Stop();
        }

        static T Get<T>(object o, string name) { return (T)o.GetType().GetField(name, All).GetValue(o); }
        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, All).Invoke(o, args); }
        void Click(string handler) { Call(form, handler, form, EventArgs.Empty); }

        void Select(TreeNode node)
        {
            Get<TreeView>(form, "mainTreeView").SelectedNode = node;
            Call(form, "mainTreeView_AfterSelect", form, null);
        }

        // Runs the window's messages (what other threads Invoke) until done() holds.
        static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 30000) { Application.DoEvents(); Thread.Sleep(20); }
            Assert.True(done());
        }

        // What manualAddButton_Click does once its dialog returns OK; the dialog has no port field.
        TreeNode AddSystem(string host)
        {
            AmtSystem system = new AmtSystem(host, 16992, "admin", "P@ssw0rd", true, true);
            system.Port = device.Port;
            Call(form, "AddComputer", system);
            form.SaveSettings();
            return form.rootNode.Nodes.Cast<TreeNode>().First(n => n.Tag == system);
        }

        [Fact]
        public void AddDialogRefusesAnEmptyHostName()
        {
            using (AddSystemForm dialog = new AddSystemForm(false))
            {
                dialog.Username = "admin";
                dialog.Password = "P@ssw0rd";
                dialog.Hostname = "";
                Call(dialog, "UpdateInfo");
                Assert.False(Get<Button>(dialog, "okButton").Enabled);
                dialog.Hostname = "127.0.0.1";
                Call(dialog, "UpdateInfo");
                Assert.True(Get<Button>(dialog, "okButton").Enabled);
            }
        }

        [Fact]
        public void AddedSystemConnectsAndShowsItsState()
        {
            TreeNode node = AddSystem("127.0.0.1");
            AmtSystem system = (AmtSystem)node.Tag;
            Select(node);
            Click("connectButton_Click");
            // Connected, the node gets its security profile and zero-touch children.
            Pump(() => system.State == AmtSystemObjState.Ready && node.Nodes.Count == 2);
            Select(node);
            Assert.Equal("Disconnect", Get<Button>(form, "connectButton").Text);
            Assert.Equal("9.0.30", Get<Label>(form, "iamtVersionLabel").Text);
            Assert.Equal("Post setup mode", Get<Label>(form, "provisioningStateLabel").Text);
            Assert.Equal("standin.example.local", Get<Label>(form, "computerNameDomainLabel").Text);

            Select(node.Nodes[0]);
            Assert.IsType<AmtSecuritySettings>(node.Nodes[0].Tag);
            Assert.Contains(Get<Panel>(form, "securitySettingsPanel"), Get<SplitContainer>(form, "splitContainer1").Panel2.Controls.Cast<Control>());
            device.State.Set("AMT_SetupAndConfigurationService", "ZeroTouchConfigurationEnabled", "false");
            Select(node.Nodes[1]);
            Assert.Equal("Disabled", Get<Label>(form, "zeroTouchStatusLabel").Text);
            Click("setRemoteConfigButton_Click");
            Assert.Equal("Enabled", Get<Label>(form, "zeroTouchStatusLabel").Text);
            Select(node);
            Click("connectButton_Click");
            Assert.Equal(AmtSystemObjState.NotConnected, system.State);
        }

        [Fact]
        public void CreatedCertificateIsListedAndViewed()
        {
            X509Certificate2 cert;
            using (CreateCertificateForm dialog = new CreateCertificateForm(null))
            {
                Call(dialog, "CreateCertificateForm_Load", dialog, EventArgs.Empty);
                Get<TextBox>(dialog, "commonNameTextBox").Text = "Director Test Root " + Guid.NewGuid().ToString("N");
                Call(dialog, "generateButton_Click", dialog, EventArgs.Empty);
                cert = dialog.Certificate;
            }
            try
            {
                // What createCertButton_Click does when the dialog returns OK.
                Call(form, "AddCertificate", cert, true);
                Select(form.ConfigurationServerNode().Nodes[0]);
                ListView list = Get<ListView>(form, "certificatesListView");
                ListViewItem item = list.Items.Cast<ListViewItem>().Single(i => ((X509Certificate2)i.Tag).Thumbprint == cert.Thumbprint);
                Assert.Equal("Trusted root", item.Text.Split(',')[0]);
                item.Selected = true;
                Click("certificatesListView_SelectedIndexChanged");
                Assert.True(Get<Button>(form, "viewCertButton").Enabled);
                Click("viewCertButton_Click");
                Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == CertificateOperations.GetCertificateString(cert.Subject));
            }
            finally
            {
                form.CertificateRootStore.Remove(cert);
                form.CertificateStore.Remove(cert);
            }
        }

        [Fact]
        public void OneTouchKeyIsGeneratedAndDeleted()
        {
            AmtProvisioningKey key;
            using (KeyGeneratorForm dialog = new KeyGeneratorForm(form, null))
            {
                Get<TextBox>(dialog, "passwordTextBox").Text = "N3wP@ss";
                Call(dialog, "okButton_Click", dialog, EventArgs.Empty);
                key = (AmtProvisioningKey)form.provisioningKeyStore.Keys[Get<TextBox>(dialog, "pidTextBox").Text];
            }
            Assert.Equal(39, key.Pps.Length);
            Select(form.ConfigurationServerNode().Nodes[2]);
            ListView list = Get<ListView>(form, "provisioningKeysListView");
            Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == key.Pid);

            list.Items.Cast<ListViewItem>().Single(i => i.Text == key.Pid).Selected = true;
            Modal.Steps(() =>
            {
                Form question = Modal.Shown<Form>("MessageBoxForm");
                if (question != null) question.DialogResult = DialogResult.OK;
                return question != null;
            });
            Click("deleteKeysButton_Click");
            Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.Text == key.Pid);
            Assert.False(new AmtProvisioningKeyStore(Utils.GetUserAppDataRegistry()).Keys.ContainsKey(key.Pid));
        }

        [Fact]
        public void HelloServerLogsAHelloMessage()
        {
            Select(form.ConfigurationServerNode());
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Get<NumericUpDown>(form, "provServerPortNumericUpDown").Value = port;
            Click("provServerButton_Click");
            Assert.Equal("Listening", Get<Label>(form, "provServerStateLabel").Text);

            // Version 1.0, two reserved bytes, the PID and a platform UUID.
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            {
                byte[] hello = new byte[28];
                hello[0] = 1;
                System.Text.Encoding.ASCII.GetBytes("TESTPID1").CopyTo(hello, 4);
                client.GetStream().Write(hello, 0, hello.Length);
            }
            ListView log = Get<ListView>(form, "provisioningServerListView");
            Pump(() => log.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text.Contains("TEST-PID1") && i.SubItems[1].Text.Contains("not a stored key")));
            Assert.Contains(log.Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "Hello message from 127.0.0.1, PID TEST-PID1, version 1.0");

            Click("provServerButton_Click");
            Assert.Null(form.helloServer);
            Assert.Equal("Stopped", Get<Label>(form, "provServerStateLabel").Text);
        }

        [Fact]
        public void ComputerListIsSavedAndLoadedBack()
        {
            AddSystem("host-one.test");
            AddSystem("host-two.test");
            string file = Path.GetTempFileName();
            try
            {
                Call(form, "SaveComputers", file);
                MainForm other = new MainForm(new string[0]);
                foreach (TreeNode node in other.rootNode.Nodes.Cast<TreeNode>().ToArray()) node.Remove();
                Call(other, "LoadComputers", file);
                string[] hosts = other.rootNode.Nodes.Cast<TreeNode>().Select(n => ((AmtSystem)n.Tag).HostName).ToArray();
                Assert.Contains("host-one.test", hosts);
                Assert.Contains("host-two.test", hosts);
                Assert.Equal(device.Port, ((AmtSystem)other.rootNode.Nodes[0].Tag).Port);
                other.Dispose();
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void RemovedComputerLeavesTheTreeAndTheSavedList()
        {
            TreeNode node = AddSystem("host-gone.test");
            Select(node);
            Click("removeSystemToolStripMenuItem_Click");
            Assert.DoesNotContain(node, form.rootNode.Nodes.Cast<TreeNode>());
            using (MainForm other = new MainForm(new string[0]))
                Assert.Empty(other.rootNode.Nodes);
        }

        [Fact]
        public void PasswordNotRememberedIsNotSaved()
        {
            TreeNode node = AddSystem("127.0.0.1");
            Select(node);
            Get<CheckBox>(form, "rememberPasswordCheckBox").Checked = false;
            Click("connectButton_Click");
            using (MainForm other = new MainForm(new string[0]))
            {
                AmtSystem saved = (AmtSystem)other.rootNode.Nodes[0].Tag;
                Assert.Null(saved.Password);
                Assert.False(saved.RememberPassword);
            }
        }

        [Fact]
        public void DisplayTooltipsIsAppliedAndKept()
        {
            ToolStripMenuItem item = Get<ToolStripMenuItem>(form, "displayToolTipsToolStripMenuItem");
            try
            {
                item.Checked = true;
                item.PerformClick();
                Assert.False(Get<ToolTip>(form, "mainToolTip").Active);
                Assert.Equal("False", Utils.GetUserAppDataRegistry().GetValue("ToolTips"));
            }
            finally
            {
                item.PerformClick();
            }
            Assert.True(Get<ToolTip>(form, "mainToolTip").Active);
            Assert.Equal("True", Utils.GetUserAppDataRegistry().GetValue("ToolTips"));
        }
        [Fact]
        public void ZeroTouchHashIsAddedAndListedWithItsHash()
        {
            X509Certificate2 root = CertificateOperations.CreateSelfSignedCert("Director Hash Root " + Guid.NewGuid().ToString("N"), "Test", "US", 1024, CertificateOperations.SignatureAlgorithm.SHA256);
            form.CertificateRootStore.Add(root);
            try
            {
                TreeNode node = AddSystem("127.0.0.1");
                AmtSystem system = (AmtSystem)node.Tag;
                Select(node);
                Click("connectButton_Click");
                Pump(() => system.State == AmtSystemObjState.Ready && node.Nodes.Count == 2);
                Select(node.Nodes[1]);
                // The add button offers the trusted roots in a menu; pick the new one.
                Click("addZtcHashButton_Click");
                string name = CertificateOperations.GetCertificateString(root.Subject);
                List<WeakReference> strips = (List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", All).GetValue(null);
                strips.Select(w => w.Target as ContextMenuStrip).Where(m => m != null && m.Visible).SelectMany(m => m.Items.Cast<ToolStripItem>()).Last(i => i.Text == name).PerformClick();
                ListView list = Get<ListView>(form, "ztcCertHashListView");
                Assert.Contains(list.Items.Cast<ListViewItem>(), i => i.Text == name && i.SubItems[2].Text == Utils.BytesToHex(root.GetCertHash()));
            }
            finally
            {
                form.CertificateRootStore.Remove(root);
            }
        }
    }

    static class FormExtensions
    {
        // The Configuration Server node, first of the tree; its children are certificates,
        // templates, one-touch keys and zero-touch.
        public static TreeNode ConfigurationServerNode(this MainForm form)
        {
            return ((TreeView)typeof(MainForm).GetField("mainTreeView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Nodes[0];
        }
    }
}
