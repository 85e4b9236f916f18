using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using ManageabilitySwitchbox.Properties;
using MeshInterface;

namespace ManageabilitySwitchbox
{
    /// <summary>
    /// The switchbox window: runs a SwitchboxServer and lists its events. Arguments, kept in the
    /// settings for the next start: -port:N, -cert:file.pfx, -certpass:P ("-cert:" for none),
    /// -digest:user:password (adds an account, "-digest:" removes all), -mesh:name or host:port
    /// of a service in the service list, -meshuser:U, -meshpass:P.
    /// </summary>
    public class MainForm : Form
    {
        private SwitchboxServer server = null;
        private Button startButton;
        private Label infoLabel;
        private ListBox eventsListBox;

        public MainForm(string[] args)
        {
            InitializeComponent();
            this.Icon = Resources.Switchbox;
            Settings s = Settings.Default;
            foreach (string arg in args)
            {
                int i = arg.IndexOf(':');
                if (!arg.StartsWith("-") || i < 0) continue;
                string name = arg.Substring(1, i - 1).ToLower(), value = arg.Substring(i + 1);
                if (name == "port") s.HttpPort = int.Parse(value);
                else if (name == "cert") s.CertificateFile = value;
                else if (name == "certpass") s.CertificatePassword = value;
                else if (name == "mesh") s.MeshService = value;
                else if (name == "meshuser") s.MeshUser = value;
                else if (name == "meshpass") s.MeshPassword = value;
                else if (name == "digest")
                {
                    // Accounts are kept as "user:hash;" with the digest hash of the password.
                    int j = value.IndexOf(':');
                    if (j < 0) { s.DigestAccounts = ""; continue; }
                    string user = value.Substring(0, j).ToLower();
                    s.DigestAccounts += user + ":" + MicroWebServerSession.Md5(user + ":MicroWebServer:" + value.Substring(j + 1)) + ";";
                }
            }
            s.Save();
            StartServer();
        }

        private void StartServer()
        {
            Settings s = Settings.Default;
            server = new SwitchboxServer();
            server.HttpPort = s.HttpPort;
            server.OnDebugMessage += new SwitchboxServer.DebugHandler(server_OnDebugMessage);
            server.OnMeshListChanged += new SwitchboxServer.ChangeHandler(server_OnListChanged);
            server.OnNodeListChanged += new SwitchboxServer.ChangeHandler(server_OnListChanged);
            string mesh = Resources.None;
            try
            {
                SwitchboxServer.WebServerCertificate = (s.CertificateFile.Length == 0) ? null : new X509Certificate2(s.CertificateFile, s.CertificatePassword);
                if (s.DigestAccounts.Length > 0)
                {
                    server.HttpDigestAccounts = new Hashtable();
                    foreach (string account in s.DigestAccounts.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string[] a = account.Split(':');
                        server.HttpDigestAccounts[a[0]] = a[1];
                    }
                }
                foreach (MeshServiceInfo service in MeshServiceInfo.KnownServices)
                {
                    if (s.MeshService.Length > 0 && (s.MeshService == service.Name || s.MeshService == service.Host + ":" + service.Port))
                    {
                        server.SwarmServerService = service;
                        server.SwarmServerUser = s.MeshUser;
                        server.SwarmServerPass = s.MeshPassword;
                        mesh = service.Name;
                    }
                }
                server.Start();
            }
            catch (Exception ex)
            {
                server_OnDebugMessage(server, SwitchboxServer.EventSeverity.Error, ex.Message);
                StopServer();
                return;
            }
            infoLabel.Text = string.Format(Resources.ServerInfo, s.HttpPort, (SwitchboxServer.WebServerCertificate != null) ? SwitchboxServer.WebServerCertificate.Subject : Resources.None, (server.HttpDigestAccounts != null) ? server.HttpDigestAccounts.Count : 0, mesh);
            startButton.Text = Resources.StopServer;
        }

        private void StopServer()
        {
            if (server != null) server.Stop();
            server = null;
            startButton.Text = Resources.StartServer;
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            if (server == null) StartServer(); else StopServer();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopServer();
        }

        void server_OnDebugMessage(SwitchboxServer sender, SwitchboxServer.EventSeverity level, string message)
        {
            if (this.InvokeRequired) { this.BeginInvoke(new SwitchboxServer.DebugHandler(server_OnDebugMessage), new object[] { sender, level, message }); return; }
            eventsListBox.Items.Add(DateTime.Now.ToLongTimeString() + " " + level.ToString() + ": " + message);
            eventsListBox.TopIndex = eventsListBox.Items.Count - 1;
        }

        void server_OnListChanged(SwitchboxServer sender)
        {
            server_OnDebugMessage(sender, SwitchboxServer.EventSeverity.Information, "Meshes: " + sender.GetMeshes().Length + ", nodes: " + sender.GetNodes().Length);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
            this.startButton = new Button();
            this.infoLabel = new Label();
            this.eventsListBox = new ListBox();
            this.SuspendLayout();
            // 
            // startButton
            // 
            resources.ApplyResources(this.startButton, "startButton");
            this.startButton.Name = "startButton";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new EventHandler(this.startButton_Click);
            // 
            // infoLabel
            // 
            resources.ApplyResources(this.infoLabel, "infoLabel");
            this.infoLabel.Name = "infoLabel";
            // 
            // eventsListBox
            // 
            resources.ApplyResources(this.eventsListBox, "eventsListBox");
            this.eventsListBox.Name = "eventsListBox";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.eventsListBox);
            this.Controls.Add(this.infoLabel);
            this.Controls.Add(this.startButton);
            this.Name = "MainForm";
            this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
