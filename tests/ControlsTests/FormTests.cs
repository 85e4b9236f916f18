using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ManageabilityControls;
using ManageabilityStack;
using Xunit;

namespace ControlsTests
{
    public class FormTests
    {
        [Fact]
        public void EveryFormIsBuiltFromItsResources()
        {
            Control[] forms =
            {
                new AboutForm("Product", "Sub"), new AddFilterForm(null), new AddSystemForm(false), new AddWatchdogForm(),
                new CreateCertificateForm(null), new DeviceManagerForm(null, null), new DiagnosticViewerForm(), new MeInfoForm(null),
                new NewCertificateForm(), new PasswordControl(), new StorageViewerForm(null, null), new SwitchBoxInterceptorForm(),
                new WatchdogMonitorForm(null, null), new WsManBrowserForm((WsManCore)null), new TerminalAnalyzer(), new ScriptCommandForm()
            };
            foreach (Control form in forms)
            {
                Assert.False(form.Size.IsEmpty, form.GetType().Name);
                form.Dispose();
            }
            SerialHighDriver serial = new SerialHighDriver((System.Net.Sockets.NetworkStream)null);
            using (TerminalForm terminal = new TerminalForm("Terminal"))
            {
                Control[] terminalForms = { new ScriptingForm(terminal), new sendKeyCodeForm(terminal), new ProcessMonitorForm(serial, null) };
                foreach (Control form in terminalForms)
                {
                    Assert.False(form.Size.IsEmpty, form.GetType().Name);
                    form.Dispose();
                }
            }
            serial.Dispose();
        }

        [Fact]
        public void CertificateDialogCreatesARootAndIssuesFromIt()
        {
            X509Certificate2 root;
            using (CreateCertificateForm form = new CreateCertificateForm(null))
            {
                Priv.Call(form, "CreateCertificateForm_Load", form, EventArgs.Empty);
                Priv.Get<TextBox>(form, "commonNameTextBox").Text = "Test Root";
                Priv.Call(form, "generateButton_Click", form, EventArgs.Empty);
                root = form.Certificate;
            }
            Assert.Equal("CN=Test Root", root.Subject);
            Assert.Equal(root.Subject, root.Issuer);
            Assert.True(root.HasPrivateKey);

            using (CreateCertificateForm form = new CreateCertificateForm(root))
            {
                Priv.Call(form, "CreateCertificateForm_Load", form, EventArgs.Empty);
                // 3 is a TLS server once the root entry is dropped from the list.
                Priv.Get<ComboBox>(form, "certTypeComboBox").SelectedIndex = 3;
                Priv.Get<TextBox>(form, "commonNameTextBox").Text = "server.test";
                Priv.Call(form, "generateButton_Click", form, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                X509Certificate2 server = form.Certificate;
                Assert.Equal("CN=server.test", server.Subject);
                Assert.Equal(root.Subject, server.Issuer);
                Assert.True(server.HasPrivateKey);
                Assert.Equal(2048, server.PublicKey.Key.KeySize);
            }
        }

        [Fact]
        public void NewCertificateUsesTheLockedKeySizeAndChosenHash()
        {
            using (NewCertificateForm form = new NewCertificateForm())
            {
                form.CertificateName = "Audit Log";
                form.LockKeySize(1024);
                form.ShowHashSelection = true;
                Priv.Call(form, "NewCertificateForm_Load", form, EventArgs.Empty);
                Priv.Get<ComboBox>(form, "digestComboBox").SelectedItem = "SHA384";
                Priv.Call(form, "createButton_Click", form, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.Equal("CN=Audit Log", form.Certificate.Subject);
                Assert.True(form.Certificate.HasPrivateKey);
                Assert.Equal(1024, form.Certificate.PublicKey.Key.KeySize);
                Assert.Contains("sha384", form.Certificate.SignatureAlgorithm.FriendlyName);
            }
        }

        [Fact]
        public void DiagnosticViewerShowsTheQueriesAndTheirValues()
        {
            Hashtable bios = new Hashtable();
            bios["Manufacturer"] = "Stand-in";
            bios["Version"] = "1.0";
            byte[] data = ManagementData.ToBinary(new ManagementData[] { new ManagementData("WMI|\\root\\cimv2|Select * from Win32_BIOS", DateTime.Now, new Hashtable[] { bios }) });
            using (DiagnosticViewerForm form = new DiagnosticViewerForm(data))
            {
                TreeView tree = Priv.Get<TreeView>(form, "mainTreeView");
                Assert.StartsWith("Select * from Win32_BIOS", tree.Nodes.Cast<TreeNode>().Single().Text);
                TreeNode row = tree.Nodes[0].Nodes.Cast<TreeNode>().Single();
                Priv.Call(form, "mainTreeView_AfterSelect", tree, new TreeViewEventArgs(row));
                ListView values = Priv.Get<ListView>(form, "valueListView");
                Assert.Equal(new[] { "Manufacturer=Stand-in", "Version=1.0" }, values.Items.Cast<ListViewItem>().Select(i => i.Text + "=" + i.SubItems[1].Text));
            }
            using (DiagnosticViewerForm form = new DiagnosticViewerForm(new byte[] { 1, 2, 3 }))
            {
                Assert.Equal(1, Priv.Get<TreeView>(form, "mainTreeView").Nodes.Count);
            }
        }

        [Fact]
        public void MeInformationWindowReadsTheManagementEngine()
        {
            using (MeInfoForm form = new MeInfoForm())
            {
                Priv.Call(form, "MeInfoForm_Load", form, EventArgs.Empty);
                ListViewItem[] rows = Priv.Get<ListView>(form, "mainListView").Items.Cast<ListViewItem>().ToArray();
                Assert.Contains(rows, r => r.Text == "AMT" && r.SubItems[1].Text == "9.5.10");
                Assert.Contains(rows, r => r.SubItems[1].Text == "POST_PROVISIONING");
                Assert.Contains(rows, r => r.SubItems[1].Text == "Stand-in Root C");
                Priv.Call(form, "MeInfoForm_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
            }
        }

        [Fact]
        public void WatchdogDialogEditsALocalWatchdog()
        {
            AmtWatchdogLocal.AmtWatchdog watchdog = new AmtWatchdogLocal.AmtWatchdog("Backup", Guid.NewGuid());
            watchdog.processCondition = "backup.exe";
            using (AddWatchdogForm form = new AddWatchdogForm(watchdog))
            {
                Assert.Equal(watchdog.agentID, form.AgentID);
                Assert.Equal("backup.exe", form.AgentProcessCondition);
                Priv.Get<TextBox>(form, "conditionTextBox").Text = "";
                Assert.Null(form.AgentProcessCondition);
                Priv.Get<TextBox>(form, "idTextBox").Text = "not a guid";
                Assert.False(Priv.Get<Button>(form, "okButton").Enabled);
                Priv.Call(form, "newIdButton_Click", form, EventArgs.Empty);
                Assert.True(Priv.Get<Button>(form, "okButton").Enabled);
                AmtWatchdogAgent agent = form.GetAgent();
                Assert.Equal(form.AgentID, agent.AgentId);
                Assert.Equal("Backup", agent.Description);
                Assert.Equal(10, agent.HeartbeatTime);
            }
        }

        [Fact]
        public void PasswordControlMasksOnlyWhileHidden()
        {
            using (PasswordControl control = new PasswordControl())
            {
                int changes = 0;
                control.PasswordChanged += delegate { changes++; };
                control.PasswordChar = '#';
                control.Text = "secret";
                TextBox box = Priv.Get<TextBox>(control, "passwordTextBox");
                Assert.Equal('\0', box.PasswordChar);
                control.Hidden = true;
                Assert.Equal('#', box.PasswordChar);
                Assert.Equal("secret", control.Text);
                Assert.Equal(1, changes);
            }
        }

        [Fact]
        public void ColumnSorterOrdersByTheChosenColumn()
        {
            ListViewColumnSorter sorter = new ListViewColumnSorter();
            ListViewItem a = new ListViewItem(new[] { "b", "x" }), b = new ListViewItem(new[] { "A", "y" });
            sorter.SortColumn = 0;
            sorter.Order = SortOrder.Ascending;
            Assert.True(sorter.Compare(a, b) > 0);
            sorter.Order = SortOrder.Descending;
            Assert.True(sorter.Compare(a, b) < 0);
            sorter.SortColumn = 1;
            Assert.True(sorter.Compare(a, b) > 0);
            sorter.Order = SortOrder.None;
            Assert.Equal(0, sorter.Compare(a, b));
        }

        [Fact]
        public void CrashReportGoesToTheConfiguredServerOnly()
        {
            object settings = typeof(AboutForm).Assembly.GetType("ManageabilityControls.Properties.Settings").GetProperty("Default").GetValue(null);
            System.Reflection.PropertyInfo server = settings.GetType().GetProperty("CrashReportServer");
            HttpListener listener = new HttpListener();
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            try
            {
                string body = null;
                IAsyncResult pending = listener.BeginGetContext(null, null);
                server.SetValue(settings, "");
                AutoUpdate.ReportCrash("Tool", "nothing sent");
                Assert.False(pending.AsyncWaitHandle.WaitOne(500));

                server.SetValue(settings, "http://127.0.0.1:" + port + "/crash");
                Thread reporter = new Thread(() => AutoUpdate.ReportCrash("Tool", "It failed"));
                reporter.Start();
                Assert.True(pending.AsyncWaitHandle.WaitOne(10000));
                HttpListenerContext context = listener.EndGetContext(pending);
                using (StreamReader reader = new StreamReader(context.Request.InputStream)) body = reader.ReadToEnd();
                context.Response.Close();
                reporter.Join(10000);
                Assert.Equal("/crash", context.Request.Url.AbsolutePath);
                Assert.Contains("product=Tool", body);
                Assert.Contains("report=It+failed", body);
            }
            finally
            {
                server.SetValue(settings, "");
                listener.Close();
            }
        }
    }
}
