using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Intel.Manageability.Cim.Typed;

using ManageabilityStack;
using ManageabilityControls;
using ManageabilityDirectorTool.Properties;

namespace ManageabilityDirectorTool
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        // Setup runs over TLS (PSK or PKI), on the device's TLS port.
        private const int AmtSetupPort = 16993;

        // Templates waiting for their computer to be connected before they are applied
        // (AmtSystem -> SecurityTemplate).
        private Hashtable pendingTemplates = new Hashtable();

        //
        // Tree and network node
        //

        private void mainTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (mainTreeView.SelectedNode == null) return;
            if (e.KeyCode == Keys.F5) mainTreeView_AfterSelect(this, null);
            if (e.KeyCode != Keys.Delete) return;
            if (mainTreeView.SelectedNode.Tag is AmtSystem) removeSystemToolStripMenuItem_Click(this, null);
            else if (mainTreeView.SelectedNode.Tag is SecurityTemplate) removeToolStripMenuItem_Click(this, null);
        }

        private void displayToolTipsToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            mainToolTip.Active = displayToolTipsToolStripMenuItem.Checked;
            Utils.GetUserAppDataRegistry().SetValue("ToolTips", mainToolTip.Active.ToString());
        }

        private void resolveNamesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // When checked, a discovered computer is added by its name rather than its address.
            resolveNamesToolStripMenuItem.Checked = !resolveNamesToolStripMenuItem.Checked;
        }

        private AmtSystem SelectedSystem()
        {
            if (mainTreeView.SelectedNode == null) return null;
            return mainTreeView.SelectedNode.Tag as AmtSystem;
        }

        private AmtSerialSystemSettings[] GetComputerList()
        {
            ArrayList list = new ArrayList();
            foreach (TreeNode node in rootNode.Nodes) list.Add(new AmtSerialSystemSettings((AmtSystem)node.Tag));
            return (AmtSerialSystemSettings[])list.ToArray(typeof(AmtSerialSystemSettings));
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mainTreeView.SelectedNode == null) return;
            // The network node copies every system, a system node only itself.
            if (mainTreeView.SelectedNode == rootNode) Utils.SerializeToClipboard(GetComputerList(), typeof(AmtSerialSystemSettings[]));
            else if (SelectedSystem() != null) Utils.SerializeToClipboard(new AmtSerialSystemSettings(SelectedSystem()), typeof(AmtSerialSystemSettings));
        }

        private void loadComputersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = Resources.XmlFileFilter;
            openFileDialog.Title = Resources.OpenComputerTitle;
            openFileDialog.FileName = Resources.ComputerDefaultFilename;
            if (openFileDialog.ShowDialog(this) == DialogResult.OK) LoadComputers(openFileDialog.FileName);
        }

        private void saveComputersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveFileDialog.Filter = Resources.XmlFileFilter;
            saveFileDialog.DefaultExt = Resources.XmlFileExtension;
            saveFileDialog.Title = Resources.SaveComputerTitle;
            saveFileDialog.FileName = Resources.ComputerDefaultFilename;
            if (saveFileDialog.ShowDialog(this) == DialogResult.OK) SaveComputers(saveFileDialog.FileName);
        }

        // The computer list file is the XML form of AmtSerialSystemSettings[], passwords included.
        private void SaveComputers(string file)
        {
            // The XML names UTF-16 as its encoding, so it is written in it.
            File.WriteAllText(file, Utils.Serialize(GetComputerList(), typeof(AmtSerialSystemSettings[])), Encoding.Unicode);
        }

        // Adds the computers of a list file to the network node.
        private void LoadComputers(string file)
        {
            try
            {
                AmtSerialSystemSettings[] list = (AmtSerialSystemSettings[])Utils.Unserialize(File.ReadAllText(file), typeof(AmtSerialSystemSettings[]));
                foreach (AmtSerialSystemSettings computer in list) AddComputer(computer.GetSystem());
            }
            catch (Exception ex)
            {
                Utils.FileErrorMessageBox(this, ex);
            }
            SaveSettings();
        }

        private void addressResolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string name = Interaction.InputBox(Resources.ParsedHostname, Resources.ParsedIpAddress, "", -1, -1).Trim();
            if (name.Length == 0) return;
            string text;
            try
            {
                IPHostEntry entry = Dns.GetHostEntry(name);
                StringBuilder sb = new StringBuilder(Resources.ResolvedHostname + entry.HostName + "\r\n");
                foreach (string alias in entry.Aliases) sb.Append(Resources.ResolvedAlias + alias + "\r\n");
                foreach (IPAddress address in entry.AddressList) sb.Append(Resources.ResolvedAddress + address + "\r\n");
                text = sb.ToString();
            }
            catch (Exception)
            {
                text = string.Format(Resources.NoHostEntriesFound, name);
            }
            MessageBox.Show(this, text, Resources.ParsedIpAddress, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void uSBSetupFileViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            openFileDialog.Filter = "Setup Files (*.bin)|*.bin|All Files (*.*)|*.*";
            openFileDialog.Title = uSBSetupFileViewerToolStripMenuItem.Text.Replace("&", "");
            openFileDialog.FileName = "";
            if (openFileDialog.ShowDialog(this) != DialogResult.OK) return;

            // The file is shown as it is, 16 bytes a line after the offset of the line: its record
            // layout is not described by this tool.
            byte[] data = File.ReadAllBytes(openFileDialog.FileName);
            StringBuilder sb = new StringBuilder(string.Format(Resources.SetupViewerFileHeader, openFileDialog.FileName, data.Length) + "\r\n");
            if (data.Length == 0) sb.Append(Resources.SetupViewerNothing);
            for (int i = 0; i < data.Length; i += 16) sb.AppendFormat("{0:X8}  {1}\r\n", i, Utils.BytesToHex(data, i, Math.Min(16, data.Length - i)));
            ShowText(openFileDialog.Title, sb.ToString());
        }

        // A window that shows text only, left open beside the main window.
        private Form ShowText(string title, string text)
        {
            Form form = new Form();
            form.Text = title;
            form.Size = new Size(560, 420);
            form.Icon = Icon;
            TextBox box = new TextBox();
            box.Multiline = true;
            box.ReadOnly = true;
            box.WordWrap = false;
            box.ScrollBars = ScrollBars.Both;
            box.Dock = DockStyle.Fill;
            box.Font = new Font(FontFamily.GenericMonospace, 9);
            box.Text = text;
            form.Controls.Add(box);
            form.Show(this);
            box.Select(0, 0);
            return form;
        }

        private void englishToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("en");
        }

        private void japaneseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("ja-JP");
        }

        private void koreanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("ko");
        }

        private void simplifiedChineseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLanguage("zh-CHS");
        }

        // The language is kept in the settings and the window closes; Program opens it again
        // when the UI culture differs from the one it was opened with.
        private void ChangeLanguage(string culture)
        {
            if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == culture.Substring(0, 2)) return;
            if (MessageBox.Show(this, Resources.ChangeLanguagePrompt, Resources.ChangeLanguageTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            Settings.Default.Culture = culture;
            Settings.Default.Save();
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            Close();
        }

        //
        // Computer node
        //

        private void webUiToggleButton_Click(object sender, EventArgs e)
        {
            AmtSystem system = SelectedSystem();
            if (system == null || system.State != AmtSystemObjState.Ready) return;
            AmtSecurityAdmin.EnabledInterfaces interfaces = system.SecurityAdmin.GetEnabledInterfaces();
            if (interfaces == null) return;
            interfaces.WebUI = !interfaces.WebUI;
            AmtCallStatus status = system.SecurityAdmin.SetEnabledInterfaces(interfaces);
            if (status != AmtCallStatus.SUCCESS) Utils.ErrorMessageBox(this, Resources.MessageBoxTitle, status);
            mainTreeView_AfterSelect(this, null);
        }

        private void fullUnprovisionButton_Click(object sender, EventArgs e)
        {
            AmtSystem system = SelectedSystem();
            if (system == null || system.State != AmtSystemObjState.Ready) return;
            if (MessageBox.Show(this, Resources.MsgBox_Commit_Change, Resources.MsgBox_Commit_Change_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) return;

            uint mode = (uint)system.SecurityAdmin.GetProvisioningMode();
            uint status = (uint)AmtCallStatus.FAILED_WEB_CALL;
            try
            {
                if (system.WsMan != null) status = new AMT_SetupAndConfigurationService(system.WsMan.Client).Unprovision(mode);
                else status = system.CreateService<SecurityAdministrationService>().Unprovision(mode);
            }
            catch (Exception ex)
            {
                AmtDebugForm.LogException(this, ex);
            }
            if (status != 0)
            {
                MessageBox.Show(this, string.Format(Resources.MsgBox_Unprov_Err, status), Resources.MsgBox_Unprov_Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The device leaves its setup and restarts, so the connection is closed.
            AddProvisioningServerLog(Resources.MsgBox_Unprov_Err_Title + ": " + system.HostName);
            system.Disconnect();
        }

        private void editComputerNameButton_Click(object sender, EventArgs e)
        {
            // The device's names are written over WS-Management, the way the stack reads them.
            AmtSystem system = SelectedSystem();
            if (system == null || system.State != AmtSystemObjState.Ready || system.WsMan == null) return;
            string name = Interaction.InputBox(mainToolTip.GetToolTip(editComputerNameButton), label64.Text, computerNameDomainLabel.Text, -1, -1).Trim();
            if (name.Length == 0 || name == computerNameDomainLabel.Text) return;
            // "host.domain" gives both names; a name without a dot changes the host name only.
            int dot = name.IndexOf('.');
            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                settings.HostName = (dot < 0) ? name : name.Substring(0, dot);
                if (dot >= 0) settings.DomainName = name.Substring(dot + 1);
                settings.Put();
            }
            catch (Exception ex)
            {
                Utils.ErrorMessageBox(this, label64.Text, ex.Message);
            }
            mainTreeView_AfterSelect(this, null);
        }

        //
        // One-touch keys
        //

        private void exportKeysButton_Click(object sender, EventArgs e)
        {
            if (provisioningKeysListView.SelectedItems.Count == 0) return;
            saveFileDialog.Filter = saveServerLogFileDialog.Filter;
            saveFileDialog.DefaultExt = saveServerLogFileDialog.DefaultExt;
            saveFileDialog.Title = exportKeysButton.Text.Replace("&", "");
            saveFileDialog.FileName = "";
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return;
            // One "PID, PPS" line a key, the pairs given to the computers to set up.
            StringBuilder sb = new StringBuilder();
            foreach (ListViewItem item in provisioningKeysListView.SelectedItems)
            {
                AmtProvisioningKey key = (AmtProvisioningKey)item.Tag;
                sb.AppendFormat("{0}, {1}\r\n", key.Pid, key.Pps);
            }
            File.WriteAllText(saveFileDialog.FileName, sb.ToString());
        }

        private void provisioningKeysListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) deleteKeysButton_Click(this, null);
            if (e.KeyCode == Keys.Enter) provisioningKeysListView_DoubleClick(this, null);
            if (e.KeyCode == Keys.A && e.Control) foreach (ListViewItem item in provisioningKeysListView.Items) item.Selected = true;
        }

        //
        // Configuration server: hello listener and log
        //

        private void provServerButton_Click(object sender, EventArgs e)
        {
            HelloServerState(helloServer == null);
            mainTreeView_AfterSelect(this, null);
        }

        private void clearServerLogButton_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(this, Resources.MsgBox_Clear_PS_Log, Resources.MsgBox_Prov_Serv, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            provisioningServerListView.Items.Clear();
            clearServerLogButton.Enabled = false;
        }

        private void provisioningServerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (provisioningServerForm == null)
            {
                provisioningServerForm = new HelloViewerForm(this);
                provisioningServerForm.Show(this);
            }
            else provisioningServerForm.Activate();
        }

        // Adds a line to the configuration server log; may be called from any thread.
        public void AddProvisioningServerLog(string message)
        {
            if (disposing) return;
            if (InvokeRequired) { Invoke(new StringHandler(AddProvisioningServerLog), new object[] { message }); return; }
            ListViewItem item = new ListViewItem(new string[] { DateTime.Now.ToString(), message });
            provisioningServerListView.Items.Add(item);
            item.EnsureVisible();
            clearServerLogButton.Enabled = true;
        }

        // Handles the queued hello messages one at a time: each is logged and kept for the hello
        // viewer, then the computer that sent it is set up by the configuration server.
        private void HelloServerSinkEx()
        {
            while (true)
            {
                AmtHelloServer.AmtHello msg;
                lock (HelloRequestPendingList)
                {
                    if (HelloRequestPendingList.Count == 0) { HelloRequestHandler = null; return; }
                    msg = (AmtHelloServer.AmtHello)HelloRequestPendingList[0];
                    HelloRequestPendingList.RemoveAt(0);
                }
                lock (HelloMsgList) { HelloMsgList.Add(msg); }
                AddProvisioningServerLog(string.Format(Resources.HelloMessageString, msg.Address, msg.Pid, msg.MajorVersion, msg.MinorVersion));
                HelloViewerForm viewer = provisioningServerForm;
                if (viewer != null) viewer.BeginInvoke(new MethodInvoker(viewer.RefreshList));
                try
                {
                    SetupComputer(msg);
                }
                catch (Exception ex)
                {
                    AmtDebugForm.LogException(this, ex);
                    AddProvisioningServerLog(ex.Message);
                }
            }
        }

        // One-touch: a hello whose PID is a stored key is answered with TLS-PSK setup using that
        // key and its template. Zero-touch: any other hello is answered with PKI setup when a
        // zero-touch profile, admin password and remote configuration certificate are set.
        // Both run the external configuration server (OneTouchPush).
        private void SetupComputer(AmtHelloServer.AmtHello msg)
        {
            IPAddress addr = IPAddress.Parse(msg.Address);
            string name = msg.Address, domain = "";
            try
            {
                string fqdn = Dns.GetHostEntry(addr).HostName;
                int dot = fqdn.IndexOf('.');
                name = (dot < 0) ? fqdn : fqdn.Substring(0, dot);
                domain = (dot < 0) ? "" : fqdn.Substring(dot + 1);
            }
            catch (Exception) { }

            int result;
            AmtProvisioningKey key = (msg.Pid == null) ? null : (AmtProvisioningKey)provisioningKeyStore.Keys[msg.Pid];
            if (key != null)
            {
                key.HelloRequests++;
                SecurityTemplate template = GetSecurityTemplates(key.SecurityTemplate);
                if (template == null)
                {
                    provisioningKeyStore.Flush();
                    AddProvisioningServerLog(string.Format(Resources.InvalidProfileForPid, key.Pid));
                    return;
                }
                result = OneTouchPush.PskPushConfig(null, key, addr, AmtSetupPort, name, domain, template, GetCertFromThumpprint(template.TLSCertificateIssuerTP));
                if (result == 0)
                {
                    key.State = AmtProvisioningKey.AmtProvisioningKeyState.Used;
                    key.CompletedRequests++;
                }
                provisioningKeyStore.Flush();
            }
            else
            {
                SecurityTemplate template = GetSecurityTemplates((string)Utils.GetUserAppDataRegistry().GetValue("ZtcSecurityProfile", ""));
                string password = (string)Utils.GetUserAppDataRegistry().GetValue("ZtcAdminPassword", "");
                X509Certificate2 cert = GetRemoteConfigCert();
                if (template == null || password.Length == 0 || cert == null)
                {
                    AddProvisioningServerLog(string.Format(Resources.Log_Unex_Hello, msg.Address, msg.Pid));
                    return;
                }
                result = OneTouchPush.PkiPushConfig(null, name, domain, addr, AmtSetupPort, password, CertificateOperations.BuildChain(cert), template, GetCertFromThumpprint(template.TLSCertificateIssuerTP));
            }

            // -1: the configuration server program is not in the ConfigServer folder beside this tool.
            if (result == 0) AddProvisioningServerLog(string.Format(Resources.Round_1_Successful, msg.Address, msg.Pid));
            else if (result == -1) AddProvisioningServerLog(string.Format(Resources.Round_1_Err_Code, Path.Combine(Application.StartupPath, "ConfigServer")));
            else AddProvisioningServerLog(string.Format(Resources.IntelAmtReject, msg.Address, result));
        }

        //
        // Certificates
        //

        public bool RemoteCertificateValidationCallbackSink(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Devices often present certificates that do not chain to a trusted root. The stack
            // reports those as connection warnings (SystemWarning), so the connection is taken.
            return true;
        }

        private bool IsTrusted(X509Certificate2 cert)
        {
            return CertificateRootStore.Certificates.Find(X509FindType.FindByThumbprint, cert.Thumbprint, false).Count > 0;
        }

        private X509Certificate2 GetCertFromThumpprint(string thumbprint)
        {
            if (thumbprint == null) return null;
            X509Certificate2Collection found = CertificateStore.Certificates.Find(X509FindType.FindByThumbprint, thumbprint, false);
            return (found.Count > 0) ? found[0] : null;
        }

        private X509Certificate2 SelectedCertificate()
        {
            if (certificatesListView.SelectedItems.Count != 1) return null;
            return (X509Certificate2)certificatesListView.SelectedItems[0].Tag;
        }

        // Shows a certificate in the system's certificate window; where there is none (Mono), its
        // text is shown in a window of its own.
        private void ShowCertificate(X509Certificate2 cert)
        {
            try
            {
                X509Certificate2UI.DisplayCertificate(cert, Handle);
            }
            catch (NotImplementedException)
            {
                ShowText(CertificateOperations.GetCertificateString(cert.Subject), cert.ToString(true));
            }
        }

        private void createCertButton_Click(object sender, EventArgs e)
        {
            CreateCertificateForm form = new CreateCertificateForm(null);
            if (form.ShowDialog(this) == DialogResult.OK) AddCertificate(form.Certificate, form.TrustedRoot());
        }

        private void createSignedCertButton_Click(object sender, EventArgs e)
        {
            X509Certificate2 root = SelectedCertificate();
            if (root == null || !root.HasPrivateKey) return;
            CreateCertificateForm form = new CreateCertificateForm(root);
            if (form.ShowDialog(this) == DialogResult.OK) AddCertificate(form.Certificate, false);
        }

        // Stores a new certificate with its key, and its public part in the trusted roots when asked.
        private void AddCertificate(X509Certificate2 cert, bool trusted)
        {
            if (cert == null) return;
            CertificateStore.Add(cert);
            if (trusted) CertificateRootStore.Add(new X509Certificate2(cert.RawData));
            mainTreeView_AfterSelect(this, null);
        }

        private void importCertButton_Click(object sender, EventArgs e)
        {
            if (importCertOpenFileDialog.ShowDialog(this) != DialogResult.OK) return;
            foreach (string file in importCertOpenFileDialog.FileNames) ImportCert(new FileInfo(file));
        }

        // Reads a .cer, .pem (its first certificate) or .pfx/.p12 file without password into the
        // user's certificate store.
        private void ImportCert(FileInfo file)
        {
            try
            {
                X509Certificate2 cert;
                if (string.Compare(file.Extension, ".pem", true) == 0)
                {
                    string pem = File.ReadAllText(file.FullName);
                    int start = pem.IndexOf("-----BEGIN CERTIFICATE-----") + 27;
                    cert = new X509Certificate2(Convert.FromBase64String(pem.Substring(start, pem.IndexOf("-----END CERTIFICATE-----", start) - start)));
                }
                else
                {
                    cert = new X509Certificate2(file.FullName, "", X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet | X509KeyStorageFlags.UserKeySet);
                }
                CertificateStore.Add(cert);
            }
            catch (Exception)
            {
                MessageBox.Show(this, string.Format(Resources.MsgBox_Import_Error, file.Name), Resources.MsgBox_Import_Cert, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            mainTreeView_AfterSelect(this, null);
        }

        private void exportCertButton_Click(object sender, EventArgs e)
        {
            X509Certificate2 cert = SelectedCertificate();
            if (cert == null) return;
            // The second choice, with the private key, is offered only for a certificate that has one.
            exportCertFileDialog.Filter = Resources.FD_Export_Cert + (cert.HasPrivateKey ? "|" + Resources.FD_Export_Cert_PK : "");
            exportCertFileDialog.Title = Resources.FD_Export_Cert_Title;
            exportCertFileDialog.FileName = CertificateOperations.GetCertificateString(cert.Subject);
            if (exportCertFileDialog.ShowDialog(this) != DialogResult.OK) return;
            File.WriteAllBytes(exportCertFileDialog.FileName, cert.Export((exportCertFileDialog.FilterIndex == 2) ? X509ContentType.Pfx : X509ContentType.Cert, ""));
        }

        private void viewCertButton_Click(object sender, EventArgs e)
        {
            X509Certificate2 cert = SelectedCertificate();
            if (cert != null) ShowCertificate(cert);
        }

        private void deleteCertButton_Click(object sender, EventArgs e)
        {
            X509Certificate2 cert = SelectedCertificate();
            if (cert == null) return;
            if (MessageBox.Show(this, Resources.MsgBox_Del_Cert_Con, Resources.MsgBox_Del_Cert, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            if (IsTrusted(cert)) CertificateRootStore.Remove(cert);
            CertificateStore.Remove(cert);
            mainTreeView_AfterSelect(this, null);
        }

        private void trustCertButton_Click(object sender, EventArgs e)
        {
            // A trusted certificate is taken out of the trusted roots; any other one is added to
            // them (its public part).
            X509Certificate2 cert = SelectedCertificate();
            if (cert == null) return;
            if (IsTrusted(cert)) CertificateRootStore.Remove(cert);
            else CertificateRootStore.Add(new X509Certificate2(cert.RawData));
            mainTreeView_AfterSelect(this, null);
        }

        private void certificatesListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            X509Certificate2 cert = SelectedCertificate();
            viewCertButton.Enabled = exportCertButton.Enabled = deleteCertButton.Enabled = trustCertButton.Enabled = (cert != null);
            createSignedCertButton.Enabled = (cert != null) && cert.HasPrivateKey;
        }

        private void certificatesListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) deleteCertButton_Click(this, null);
            if (e.KeyCode == Keys.Enter) viewCertButton_Click(this, null);
        }

        //
        // Security profile of a computer
        //

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The profile is read from the device each time its node is shown.
            mainTreeView_AfterSelect(this, null);
        }

        private void secProfileViewCertButton_Click(object sender, EventArgs e)
        {
            AmtSecuritySettings settings = mainTreeView.SelectedNode.Tag as AmtSecuritySettings;
            if (settings != null && settings.TLSCertificate != null && settings.TLSCertificate.Length > 0) ShowCertificate(settings.TLSCertificate[0]);
        }

        private void secProfileViewTrustedCertButton_Click(object sender, EventArgs e)
        {
            AmtSecuritySettings settings = mainTreeView.SelectedNode.Tag as AmtSecuritySettings;
            if (settings == null || settings.TrustedRootCertificates == null) return;
            foreach (X509Certificate2 cert in settings.TrustedRootCertificates) ShowCertificate(cert);
        }

        //
        // Security templates, kept as XML in the registry value SecurityTemplates
        //

        private void LoadTemplates()
        {
            securityTemplatesNode.Nodes.Clear();
            SecurityTemplate[] templates = null;
            try { templates = (SecurityTemplate[])Utils.Unserialize((string)Utils.GetUserAppDataRegistry().GetValue("SecurityTemplates", ""), typeof(SecurityTemplate[])); } catch (Exception) { }
            if (templates == null) return;
            foreach (SecurityTemplate template in templates) AddTemplateNode(template);
        }

        private void SaveTemplates()
        {
            ArrayList templates = Utils.GetNodeTagsofTypeRec(securityTemplatesNode, typeof(SecurityTemplate));
            Utils.GetUserAppDataRegistry().SetValue("SecurityTemplates", Utils.Serialize(templates.ToArray(typeof(SecurityTemplate)), typeof(SecurityTemplate[])));
        }

        private TreeNode AddTemplateNode(SecurityTemplate template)
        {
            TreeNode node = new TreeNode(template.Name, 12, 12);
            node.Tag = template;
            Utils.AddTreeNodeSorted(securityTemplatesNode, node);
            return node;
        }

        // Null when there is no template of that name.
        public SecurityTemplate GetSecurityTemplates(string name)
        {
            foreach (TreeNode node in securityTemplatesNode.Nodes)
            {
                SecurityTemplate template = (SecurityTemplate)node.Tag;
                if (template.Name == name) return template;
            }
            return null;
        }

        private SecurityTemplate SelectedTemplate()
        {
            if (mainTreeView.SelectedNode == null) return null;
            return mainTreeView.SelectedNode.Tag as SecurityTemplate;
        }

        // Drops a menu of choices below a button (at the mouse without one); a click on a choice
        // runs action with its index, then the templates are stored and the view is refreshed.
        private void ShowChoices(Control button, string[] texts, bool[] checks, Action<int> action)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            for (int i = 0; i < texts.Length; i++)
            {
                int index = i;
                ToolStripMenuItem item = new ToolStripMenuItem(texts[i]);
                item.Checked = checks[i];
                item.Click += delegate { action(index); SaveTemplates(); mainTreeView_AfterSelect(this, null); };
                menu.Items.Add(item);
            }
            if (button == null) menu.Show(Cursor.Position);
            else menu.Show(button, 0, button.Height);
        }

        private void addSecurityTemplateButton_Click(object sender, EventArgs e)
        {
            string name = Interaction.InputBox(Resources.AdminProfileLabel_Text_Name, addSecurityTemplateButton.Text.Replace("&", ""), "", -1, -1).Trim();
            if (name.Length == 0 || GetSecurityTemplates(name) != null) return;
            TreeNode node = AddTemplateNode(new SecurityTemplate(name));
            SaveTemplates();
            securityTemplatesNode.Expand();
            mainTreeView.SelectedNode = node;
        }

        private void renameProfileButton_Click(object sender, EventArgs e)
        {
            SecurityTemplate template = SelectedTemplate();
            if (template == null) return;
            string name = Interaction.InputBox(Resources.AdminProfileLabel_Text_Name, renameProfileButton.Text.Replace("&", ""), template.Name, -1, -1).Trim();
            if (name.Length == 0 || GetSecurityTemplates(name) != null) return;
            // The zero-touch profile and the keys name their template, so they follow it.
            if (ztcProfileLabel.Text == template.Name)
            {
                ztcProfileLabel.Text = name;
                Utils.GetUserAppDataRegistry().SetValue("ZtcSecurityProfile", name);
            }
            foreach (AmtProvisioningKey key in provisioningKeyStore.Keys.Values) if (key.SecurityTemplate == template.Name) key.SecurityTemplate = name;
            provisioningKeyStore.Flush();
            template.Name = name;
            mainTreeView.SelectedNode.Text = name;
            SaveTemplates();
            mainTreeView_AfterSelect(this, null);
        }

        private void removeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SecurityTemplate template = SelectedTemplate();
            if (template == null) return;
            if (ztcProfileLabel.Text == template.Name && MessageBox.Show(this, Resources.ProfileUsedWarning, Resources.MessageBoxTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) return;
            mainTreeView.SelectedNode.Remove();
            SaveTemplates();
        }

        private void setTemplateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The template is applied to the chosen computer once it is connected.
            SecurityTemplate template = SelectedTemplate();
            if (template == null) return;
            ArrayList systems = Utils.GetNodeTagsofTypeRec(rootNode, typeof(AmtSystem));
            string[] names = new string[systems.Count];
            for (int i = 0; i < names.Length; i++) names[i] = ((AmtSystem)systems[i]).HostName;
            ShowChoices((sender == setSecurityProfileButton) ? setSecurityProfileButton : null, names, new bool[names.Length], delegate(int i)
            {
                AmtSystem system = (AmtSystem)systems[i];
                pendingTemplates[system] = template;
                if (system.State == AmtSystemObjState.Ready) launchSetTemplate(system);
                else
                {
                    system.WsManSupport = Settings.Default.WsmanSupport;
                    system.Connect();
                }
            });
        }

        // Applies the template waiting for this computer. Of a template, the stack can set the
        // enabled interfaces of a running device; the rest is given to a computer when it is set
        // up by the configuration server (SetupComputer).
        private void launchSetTemplate(AmtSystem computer)
        {
            SecurityTemplate template = (SecurityTemplate)pendingTemplates[computer];
            if (template == null) return;
            pendingTemplates.Remove(computer);
            AmtCallStatus status = AmtCallStatus.SUCCESS;
            if (template.EnabledInterfaces != null) status = computer.SecurityAdmin.SetEnabledInterfaces(template.EnabledInterfaces);
            AddProvisioningServerLog(string.Format(Resources.Config_With_Profile, template.Name, computer.HostName, (uint)status));
        }

        private void localTlsAuthEditButton_Click(object sender, EventArgs e)
        {
            SecurityTemplate template = SelectedTemplate();
            if (template == null) return;
            TlsAthenticationType[] local = { TlsAthenticationType.None, TlsAthenticationType.Server, TlsAthenticationType.Server, TlsAthenticationType.ServerAndMutualAuth, TlsAthenticationType.ServerAndMutualAuth };
            TlsAthenticationType[] remote = { TlsAthenticationType.None, TlsAthenticationType.Server, TlsAthenticationType.ServerAndMutualAuth, TlsAthenticationType.Server, TlsAthenticationType.ServerAndMutualAuth };
            string[] texts = { Resources.PasswordSecurity, Resources.TLSSecurity, Resources.TLSSecurityConsoleAuthentication, Resources.TLSSecurityAgentAuthentication, Resources.TLSSecurityConsoleAgentAuthentication };
            bool[] checks = new bool[texts.Length];
            for (int i = 0; i < texts.Length; i++) checks[i] = (template.TlsAthenticationLocal == local[i]) && (template.TlsAthenticationRemote == remote[i]);
            ShowChoices(localTlsAuthEditButton, texts, checks, delegate(int i) { template.TlsAthenticationLocal = local[i]; template.TlsAthenticationRemote = remote[i]; });
        }

        private void enabledInterfacesEditButton_Click(object sender, EventArgs e)
        {
            SecurityTemplate template = SelectedTemplate();
            if (template == null) return;
            if (template.EnabledInterfaces == null) template.EnabledInterfaces = new AmtSecurityAdmin.EnabledInterfaces();
            AmtSecurityAdmin.EnabledInterfaces interfaces = template.EnabledInterfaces;
            ShowChoices(enabledInterfacesEditButton, new string[] { Resources.WebInterface, Resources.RedirectPort, Resources.SOL, Resources.IDER },
                new bool[] { interfaces.WebUI, template.RedirectionPort, interfaces.SerialOverLAN, interfaces.IdeRedirection }, delegate(int i)
            {
                if (i == 0) interfaces.WebUI = !interfaces.WebUI;
                if (i == 1) template.RedirectionPort = !template.RedirectionPort;
                if (i == 2) interfaces.SerialOverLAN = !interfaces.SerialOverLAN;
                if (i == 3) interfaces.IdeRedirection = !interfaces.IdeRedirection;
            });
        }

        private void trustedFqdnEditButton_Click(object sender, EventArgs e)
        {
            SecurityTemplate template = SelectedTemplate();
            if (template == null) return;
            string names = (template.TrustedFqdnCN == null) ? "" : string.Join(", ", template.TrustedFqdnCN);
            names = Interaction.InputBox(mainToolTip.GetToolTip(trustedFqdnEditButton), label79.Text, names, -1, -1);
            // A comma separated list; an empty one trusts no name.
            ArrayList list = new ArrayList();
            foreach (string name in names.Split(',')) if (name.Trim().Length > 0) list.Add(name.Trim());
            template.TrustedFqdnCN = (list.Count == 0) ? null : (string[])list.ToArray(typeof(string));
            SaveTemplates();
            mainTreeView_AfterSelect(this, null);
        }

        private void trustedRootsEditButton_Click(object sender, EventArgs e)
        {
            // Each certificate of the trusted roots toggles in or out of the template.
            SecurityTemplate template = SelectedTemplate();
            if (template == null) return;
            X509Certificate2Collection roots = CertificateRootStore.Certificates;
            ArrayList chosen = new ArrayList((template.TrustedRootCertificatesTP == null) ? new string[0] : template.TrustedRootCertificatesTP);
            string[] texts = new string[roots.Count];
            bool[] checks = new bool[roots.Count];
            for (int i = 0; i < roots.Count; i++)
            {
                texts[i] = CertificateOperations.GetCertificateString(roots[i].Subject);
                checks[i] = chosen.Contains(roots[i].Thumbprint);
            }
            ShowChoices(trustedRootsEditButton, texts, checks, delegate(int i)
            {
                if (chosen.Contains(roots[i].Thumbprint)) chosen.Remove(roots[i].Thumbprint); else chosen.Add(roots[i].Thumbprint);
                template.TrustedRootCertificatesTP = (string[])chosen.ToArray(typeof(string));
            });
        }

        private void certEditButton_Click(object sender, EventArgs e)
        {
            // The certificate that issues each computer's TLS certificate: one with a private key,
            // or none.
            SecurityTemplate template = SelectedTemplate();
            if (template == null) return;
            ArrayList certs = new ArrayList();
            ArrayList texts = new ArrayList();
            certs.Add(null);
            texts.Add(Resources.Label_NONE);
            foreach (X509Certificate2 cert in CertificateStore.Certificates)
            {
                if (!cert.HasPrivateKey) continue;
                certs.Add(cert);
                texts.Add(CertificateOperations.GetCertificateString(cert.Subject));
            }
            bool[] checks = new bool[certs.Count];
            for (int i = 0; i < certs.Count; i++) checks[i] = (certs[i] == null) ? (template.TLSCertificateIssuerTP == null) : (((X509Certificate2)certs[i]).Thumbprint == template.TLSCertificateIssuerTP);
            ShowChoices(certEditButton, (string[])texts.ToArray(typeof(string)), checks, delegate(int i)
            {
                template.TLSCertificateIssuerTP = (certs[i] == null) ? null : ((X509Certificate2)certs[i]).Thumbprint;
            });
        }

        private void adminAccessControlButton_Click(object sender, EventArgs e)
        {
            // The password given to the administrator account; empty leaves the computer's own.
            SecurityTemplate template = SelectedTemplate();
            if (template == null) return;
            string password = Interaction.InputBox(mainToolTip.GetToolTip(adminAccessControlButton), label55.Text, template.AdminAclPassword, -1, -1);
            template.AdminAclPassword = (password.Length == 0) ? null : password;
            SaveTemplates();
            mainTreeView_AfterSelect(this, null);
        }

        private void userAccessControlButton_Click(object sender, EventArgs e)
        {
            // The user accounts of the template as a comma separated list of user names.
            SecurityTemplate template = SelectedTemplate();
            if (template == null) return;
            string names = "";
            if (template.UserAclEntries != null) foreach (AmtSecurityAdmin.AmtUserAcl user in template.UserAclEntries) names += ((names.Length > 0) ? ", " : "") + user.Username;
            names = Interaction.InputBox(mainToolTip.GetToolTip(userAccessControlButton), label53.Text, names, -1, -1);
            ArrayList list = new ArrayList();
            foreach (string name in names.Split(','))
            {
                if (name.Trim().Length == 0) continue;
                AmtSecurityAdmin.AmtUserAcl user = new AmtSecurityAdmin.AmtUserAcl();
                user.Type = AmtSecurityAdmin.AmtUserAclType.UsernamePassword;
                user.Username = name.Trim();
                list.Add(user);
            }
            template.UserAclEntries = (AmtSecurityAdmin.AmtUserAcl[])list.ToArray(typeof(AmtSecurityAdmin.AmtUserAcl));
            SaveTemplates();
            mainTreeView_AfterSelect(this, null);
        }

        //
        // Zero-touch: the profile, admin password and certificate of remote configuration
        //

        private void setZtcProfileButton_Click(object sender, EventArgs e)
        {
            ArrayList templates = Utils.GetNodeTagsofTypeRec(securityTemplatesNode, typeof(SecurityTemplate));
            string[] names = new string[templates.Count];
            bool[] checks = new bool[templates.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = ((SecurityTemplate)templates[i]).Name;
                checks[i] = (names[i] == ztcProfileLabel.Text);
            }
            ShowChoices(setZtcProfileButton, names, checks, delegate(int i)
            {
                ztcProfileLabel.Text = names[i];
                Utils.GetUserAppDataRegistry().SetValue("ZtcSecurityProfile", names[i]);
            });
        }

        // The first certificate of the user's store fit for remote configuration: its key can be
        // exported and it chains to a trusted root.
        private X509Certificate2 GetRemoteConfigCert()
        {
            foreach (X509Certificate2 cert in CertificateStore.Certificates)
            {
                if (CertificateOperations.IsAmtRemoteConfig(cert) && CertificateOperations.IsKeyExportable(cert) && CertificateOperations.GetTrustedRootCert(cert) != null) return cert;
            }
            return null;
        }

        // The selected certificate of the list when it has a trusted root, or the first listed
        // one with a root when none is selected.
        private X509Certificate2 RemoteConfigExportCert()
        {
            foreach (ListViewItem item in remoteConfigCertListView.Items)
            {
                if (item.ImageIndex != 4 && (item.Selected || remoteConfigCertListView.SelectedItems.Count == 0)) return (X509Certificate2)item.Tag;
            }
            return null;
        }

        private void exportRemoteConfigButton_Click(object sender, EventArgs e)
        {
            // The certificate chain and its private key, as PEM, for a configuration server.
            X509Certificate2 cert = RemoteConfigExportCert();
            if (cert == null) return;
            saveFileDialog.Filter = "PEM Files (*.pem)|*.pem";
            saveFileDialog.DefaultExt = "pem";
            saveFileDialog.Title = exportRemoteConfigButton.Text.Replace("&", "");
            saveFileDialog.FileName = CertificateOperations.GetCertificateString(cert.Subject);
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return;
            CertificateOperations.ChainAndKeyToPemFile(CertificateOperations.BuildChain(cert), saveFileDialog.FileName);
        }

        private void zeroTouchAuthCertListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            exportRemoteConfigButton.Enabled = (adminPasswordMaskedTextBox.Text.Length > 0) && (RemoteConfigExportCert() != null);
        }

        private void adminpasswordMaskedTextBox_TextChanged(object sender, EventArgs e)
        {
            Utils.GetUserAppDataRegistry().SetValue("ZtcAdminPassword", adminPasswordMaskedTextBox.Text);
            zeroTouchAuthCertListView_SelectedIndexChanged(this, null);
        }

        private void adminHideCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            adminPasswordMaskedTextBox.PasswordChar = adminHideCheckBox.Checked ? '\u25CF' : '\0';
        }

        //
        // Zero-touch certificate hashes of a computer (SOAP security administration service)
        //

        private AmtSecurityAdmin.CertHashEntry SelectedHash()
        {
            if (ztcCertHashListView.SelectedItems.Count != 1) return null;
            return (AmtSecurityAdmin.CertHashEntry)ztcCertHashListView.SelectedItems[0].Tag;
        }

        // Refreshes the hash list after a change, or reports the failed status.
        private void HashChanged(AmtSystem system, uint status)
        {
            if (status != 0) MessageBox.Show(this, string.Format(Resources.MsgBox_ZT_Hash_Err, status), Resources.MsgBox_ZT_Hash_Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            system.SecurityAdmin.ClearCertificateHashCache();
            mainTreeView_AfterSelect(this, null);
        }

        private void ztcHashToggleButton_Click(object sender, EventArgs e)
        {
            AmtSecurityAdmin.CertHashEntry hash = SelectedHash();
            if (hash == null) return;
            AmtSystem system = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
            HashChanged(system, (uint)system.SecurityAdmin.EnableCertificateHashEntry(hash, !hash.Entry.Active));
        }

        private void addZtcHashButton_Click(object sender, EventArgs e)
        {
            // A hash entry of one of the trusted root certificates, named by its subject.
            AmtSystem system = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
            X509Certificate2Collection roots = CertificateRootStore.Certificates;
            string[] texts = new string[roots.Count];
            for (int i = 0; i < roots.Count; i++) texts[i] = CertificateOperations.GetCertificateString(roots[i].Subject);
            ShowChoices(addZtcHashButton, texts, new bool[texts.Length], delegate(int i)
            {
                uint status = (uint)system.SecurityAdmin.AddCertificateHashEntry(texts[i], roots[i].GetCertHash());
                if (status != 0) MessageBox.Show(this, string.Format(Resources.MsgBox_AddCertHash_Fail, status), Resources.MsgBox_AddCertHash_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                system.SecurityAdmin.ClearCertificateHashCache();
            });
        }

        private void removeZtcHashButton_Click(object sender, EventArgs e)
        {
            AmtSecurityAdmin.CertHashEntry hash = SelectedHash();
            if (hash == null) return;
            if (hash.Entry.Default)
            {
                MessageBox.Show(this, Resources.MsgBox_Del_Hash_Err, Resources.MsgBox_Del_Hash_Err_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (MessageBox.Show(this, Resources.MsgBox_Remove_Hash, Resources.MsgBox_Remove_Hash_Title, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK) return;
            AmtSystem system = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
            HashChanged(system, (uint)system.SecurityAdmin.DeleteCertificateHashEntry(hash));
        }

        private void ztcCertHashListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            AmtSecurityAdmin.CertHashEntry hash = SelectedHash();
            ztcHashToggleButton.Enabled = (hash != null);
            removeZtcHashButton.Enabled = (hash != null) && !hash.Entry.Default;
        }

        private void ztcCertHashListView_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete) removeZtcHashButton_Click(this, null);
        }
    }
}
