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
        public void ScriptStepEditorReopensASavedResetStep()
        {
            using (ScriptCommandForm form = new ScriptCommandForm())
            {
                // A Reset step as OK stores it: its unused fourth argument holds the marker.
                form.command = new ScriptingForm.ScriptCommand(ScriptingForm.ScriptCommands.Reset, "", "", 1, Int32.MinValue);
                Priv.Call(form, "ScriptCommandForm_Load", form, EventArgs.Empty);
                Assert.Equal(1, Priv.Get<ComboBox>(form, "resetComboBox").SelectedIndex);
            }
        }

        [Fact]
        public void InterceptorCaptureIsSavedAndOpenedAgainAndOtherFilesRefused()
        {
            string file = Modal.NewFile(".cap");
            try
            {
                using (SwitchBoxInterceptorForm form = new SwitchBoxInterceptorForm())
                {
                    ListView list = Priv.Get<ListView>(form, "mainListView");
                    list.Items.Add(new ListViewItem(new string[] { "10:00", "Event", "started" }, 0) { Tag = "started" });
                    Priv.Get<SaveFileDialog>(form, "saveFileDialog").FileName = file;
                    Modal.Steps(() => Modal.Accept("DialogForm"));
                    Priv.Call(form, "saveToolStripMenuItem_Click", form, EventArgs.Empty);
                    list.Items.Clear();
                    Priv.Get<OpenFileDialog>(form, "openFileDialog").FileName = file;
                    Modal.Steps(() => Modal.Accept("DialogForm"));
                    Priv.Call(form, "openToolStripMenuItem_Click", form, EventArgs.Empty);
                    Assert.Equal("started", list.Items.Cast<ListViewItem>().Single().SubItems[2].Text);

                    // A file that holds other objects is refused with a message; the list stays.
                    File.WriteAllBytes(file, Utils.SerializeBinary(new ArrayList { new Hashtable() }));
                    bool refused = false;
                    Modal.Steps(() => Modal.Accept("DialogForm"), () => refused = Modal.Accept("MessageBoxForm"));
                    Priv.Call(form, "openToolStripMenuItem_Click", form, EventArgs.Empty);
                    Assert.True(refused);
                    Assert.Single(list.Items);
                }
            }
            finally
            {
                File.Delete(file);
            }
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
