/*
 * Shows one switch box's host, user, password, web address, TLS padlock, connection warnings,
 * version and certificate on a two-tab WinForms panel, and offers connect or disconnect,
 * certificate replacement, an interceptor window, the box's web page and viewing or saving its TLS
 * certificate. The host calls Setup first with the main form and the box, then UpdatePanel
 * whenever the box may have changed; Cleanup drops the box. UpdatePanel splits on the box state:
 * the connected branch enables the certificate and interceptor buttons and builds the warning
 * text, and every other state disables them and shows the not-available text. The certificate
 * viewer and saver accept either an AmtSystem or an AmtSwitchBox node and act on the first
 * certificate returned.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography.X509Certificates;
using ManageabilityStack;
using ManageabilityControls;
using ManageabilityCommanderTool.Properties;

namespace ManageabilityCommanderTool.Panels
{
    /// <summary>
    /// Panel for one switch box in the console's tree. It reads its state from the box object given
    /// to Setup and repaints only when UpdatePanel is called. The event handlers look up the box
    /// again from the tree nodes instead of using the stored field.
    /// </summary>
    public class ManageabilitySwitchboxControllerTool : UserControl, PanelInterface {
        /// <summary>
        /// Set by Setup and cleared by Cleanup. Only UpdatePanel reads this field; the handlers
        /// declare their own local of the same name.
        /// </summary>
        private ManageabilityStack.AmtSwitchBox switchbox = null;
        /// <summary>
        /// Used only by the connect handler, for the displayed node and the tree redraw.
        /// </summary>
        private MainForm mainform;
        /// <summary>
        /// Taken from the main form in Setup. Every handler except the connect button reads its
        /// SelectedNode, so Setup must run before any click.
        /// </summary>
        private TreeView mainTreeView;
        private Panel sbpanel;
        private TabControl switchboxTabControl;
        private TabPage tabPage2;
        private GroupBox sbConnectionWarningGroupBox;
        private Label label99;
        private TextBox sbConnectionWarningTextBox;
        private PictureBox pictureBox18;
        private GroupBox groupBox22;
        private LinkLabel sbWebLinkLabel;
        private Label label73;
        private GroupBox groupBox26;
        private TextBox sbHostnameTextBox;
        private Button sbConnectButton;
        private TextBox sbUsernameTextBox;
        private TextBox sbPasswordTextBox;
        private PictureBox padlockPictureBox2;
        private Label label78;
        private Label label80;
        private CheckBox sbRememberPasswordCheckBox;
        private Label label79;
        private TabPage tabPage1;
        private Button sbInterceptorButton;
        private GroupBox groupBox25;
        private Label switchboxVersionLabel;
        private Label label112;
        private Label switchboxCertificateLabel;
        private Label label103;
        private Button switchboxCertSetButton;
        private Label label91;
        private Label label92;
        private PictureBox pictureBox14;
        /// <summary>
        /// One dialog is reused for every save; its extension, filter and title are set again
        /// before each use.
        /// </summary>
        private SaveFileDialog saveFileDialog;
        private ContextMenuStrip padlockContextMenuStrip;
        private ToolStripMenuItem showCertificateToolStripMenuItem;
        private ToolStripMenuItem saveCertificateToolStripMenuItem;
        /// <summary>
        /// Owns the padlock context menu, which is created with this container and disposed with it
        /// in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ManageabilitySwitchboxControllerTool() {
            // Must run first, because pictureBox14 is created here and would still be null for the
            // rebranding call below.
            InitializeComponent();
            AboutForm.RebrandImage(pictureBox14, "Image-Lab.jpg");
        }

        /// <summary>
        /// obj2 is not used. Setup can be called again for another box, which replaces the stored
        /// objects.
        /// </summary>
        public void Setup(MainForm mainform, object obj1, object obj2) {
            this.mainform = mainform;
            // Cached once per Setup. A later change of the main form's tree is not picked up until
            // Setup runs again.
            mainTreeView = mainform.GetTreeView();
            // The cast throws if obj1 is not an AmtSwitchBox.
            switchbox = (ManageabilityStack.AmtSwitchBox)obj1;
            // Layout is adjusted once per setup, based on the primary screen at that time.
            NetbookTransform();
        }

        /// <summary>
        /// After Cleanup, UpdatePanel returns without touching the controls.
        /// </summary>
        public void Cleanup() { switchbox = null; }

        /// <summary>
        /// No commands are handled; any command and arguments are ignored.
        /// </summary>
        public void PerformAction(String command, Object[] args) {
        }

        /// <summary>
        /// Rewrites every field from the box on each call, so text typed into the password box
        /// while disconnected is replaced by the box's stored password.
        /// </summary>
        public void UpdatePanel() {
            if (switchbox == null) return;

            sbHostnameTextBox.Text = switchbox.HostName;
            sbUsernameTextBox.Text = switchbox.Username;
            sbPasswordTextBox.Text = switchbox.Password;
            sbRememberPasswordCheckBox.Checked = switchbox.RememberPassword;
            sbWebLinkLabel.Text = switchbox.WebURL;

            // Any state other than Connected takes the else branch, including Connecting.
            if (switchbox.state == AmtSwitchBox.AmtSwitchBoxObjState.Connected) { // Connected
                // padlock
                if (switchbox.UseTls) {
                    padlockPictureBox2.Visible = true;
                    // The 34-pixel gap leaves room for the padlock icon between the fields and the
                    // connect button. For example, with the button Left at 300 and the field Left
                    // at 100, the width is 166 with TLS and 197 without.
                    sbHostnameTextBox.Width = (sbConnectButton.Left - sbHostnameTextBox.Left) - 34;
                    sbUsernameTextBox.Width = (sbConnectButton.Left - sbUsernameTextBox.Left) - 34;
                }
                else {
                    padlockPictureBox2.Visible = false;
                    sbHostnameTextBox.Width = (sbConnectButton.Left - sbHostnameTextBox.Left) - 3;
                    sbUsernameTextBox.Width = (sbConnectButton.Left - sbUsernameTextBox.Left) - 3;
                }
                // The click handler decides between connect and disconnect from the box state, not
                // from this button text.
                sbConnectButton.Text = Resources.Node_AMTSys_Discon;
                // While connected, the password and remember-password controls are locked. They
                // are unlocked again in the non-connected branch.
                sbPasswordTextBox.Enabled = false;
                sbRememberPasswordCheckBox.Enabled = false;
                // The version string goes through Utils.FilterStr before it is shown.
                switchboxVersionLabel.Text = Utils.FilterStr(switchbox.VersionString);
                // The interceptor is offered only when the box reports a nonzero telnet port.
                sbInterceptorButton.Enabled = switchbox.TelnetPort != 0 ? true : false;
                // certificates
                switchboxCertSetButton.Enabled = true;
                // The chain is read again on every update, so a certificate set through the button
                // appears after the next UpdatePanel call.
                X509Certificate2[] tlscerts = switchbox.GetTlsCertificates();
                // With no certificate, the label shows the no-certificate text and the warning
                // area is not rebuilt.
                if (tlscerts == null || tlscerts.Length == 0)
                    switchboxCertificateLabel.Text = Resources.NoCertificate2;
                else {
                    // Only the subject of the first certificate is shown.
                    switchboxCertificateLabel.Text = CertificateOperations.GetCertificateString(tlscerts[0].Subject);
                    // connection warnings (mismatch, expire, not valid, cert auth)
                    sbConnectionWarningGroupBox.Visible = (switchbox.Warnings != AmtSwitchBox.AmtConnectWarnings.None);
                    // Clearing is needed because the lines below append with +=; without it,
                    // warnings from earlier updates would pile up.
                    sbConnectionWarningTextBox.Clear();
                    // Each flag is tested on its own, so several lines can appear. For example,
                    // CertificateExpired together with CertificateNotTrusted gives two lines, each
                    // ended by CRLF.
                    if (switchbox.Warnings != AmtSwitchBox.AmtConnectWarnings.None) {
                        sbConnectionWarningGroupBox.Visible = true;
                        // A DNS name mismatch gets different text depending on TLS: over TLS it is
                        // reported as a certificate name mismatch, otherwise as a plain DNS
                        // mismatch.
                        if ((((int)switchbox.Warnings & (int)AmtSwitchBox.AmtConnectWarnings.DNSNameMismatch) != 0) && switchbox.UseTls)
                            sbConnectionWarningTextBox.Text += Resources.ConnectionNameDnsnameCertificateMismatch + "\r\n";
                        if ((((int)switchbox.Warnings & (int)AmtSwitchBox.AmtConnectWarnings.DNSNameMismatch) != 0) && !switchbox.UseTls)
                            sbConnectionWarningTextBox.Text += Resources.ConnectionNameDnsMismatch + "\r\n";
                        if (((int)switchbox.Warnings & (int)AmtSwitchBox.AmtConnectWarnings.CertificateExpired) != 0)
                            sbConnectionWarningTextBox.Text += Resources.ComputerCertificateExpired + "\r\n";
                        if (((int)switchbox.Warnings & (int)AmtSwitchBox.AmtConnectWarnings.CertificateNotValid) != 0)
                            sbConnectionWarningTextBox.Text += String.Format(Resources.ComputerCertificateInvalid + "\r\n", switchbox.CertificateError.ToString());
                        if (((int)switchbox.Warnings & (int)AmtSwitchBox.AmtConnectWarnings.CertificateNotTrusted) != 0)
                            sbConnectionWarningTextBox.Text += Resources.ComputerCertificateUntrusted + "\r\n";
                        if (((int)switchbox.Warnings & (int)AmtSwitchBox.AmtConnectWarnings.BadRedirectionPort) != 0)
                            sbConnectionWarningTextBox.Text += Resources.BadRedirectionPort + "\r\n";
                    }
                }
            }
            else {
                // Hiding the warning group and padlock here keeps stale warnings from a previous
                // connection off screen, and the 3-pixel gap returns the fields to full width.
                sbConnectionWarningGroupBox.Visible = false;
                padlockPictureBox2.Visible = false;
                sbHostnameTextBox.Width = (sbConnectButton.Left - sbHostnameTextBox.Left) - 3;
                sbUsernameTextBox.Width = (sbConnectButton.Left - sbUsernameTextBox.Left) - 3;

                // States other than Disconnected and Connecting leave the button text as it was.
                if (switchbox.state == AmtSwitchBox.AmtSwitchBoxObjState.Disconnected) sbConnectButton.Text = Resources.Node_AMTSys_Conn;
                else if (switchbox.state == AmtSwitchBox.AmtSwitchBoxObjState.Connecting) sbConnectButton.Text = Resources.Node_AMTSys_AbortConn;

                // Credentials can be edited again only while the box is not connected.
                sbPasswordTextBox.Enabled = true;
                sbRememberPasswordCheckBox.Enabled = true;
                switchboxVersionLabel.Text = Resources.Node_AMTSys_NA;
                switchboxCertSetButton.Enabled = false;
                switchboxCertificateLabel.Text = Resources.Node_AMTSys_NA;
                sbInterceptorButton.Enabled = false;
            }
        }

        public void ForceUpdatePanel() {
        }

        #region Event Handlers

        /// <summary>
        /// The exact-type test with GetType excludes subclasses of AmtSwitchBox, so such a node
        /// does nothing here; the other handlers test the same way.
        /// </summary>
        private void sbWebLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (mainTreeView.SelectedNode == null) return;

            if ((mainTreeView.SelectedNode.Tag != null) && (mainTreeView.SelectedNode.Tag.GetType() == typeof(ManageabilityStack.AmtSwitchBox))) {
                ManageabilityStack.AmtSwitchBox switchbox = (ManageabilityStack.AmtSwitchBox)mainTreeView.SelectedNode.Tag;
                // The web address is handed to the shell, which opens it with the default handler.
                System.Diagnostics.Process.Start(switchbox.WebURL);
            }
        }

        /// <summary>
        /// The dialog starts with the box's host name as the certificate name.
        /// </summary>
        private void switchboxCertSetButton_Click(object sender, EventArgs e) {
            if ((mainTreeView.SelectedNode.Tag == null) || (mainTreeView.SelectedNode.Tag.GetType() != typeof(ManageabilityStack.AmtSwitchBox))) return;
            ManageabilityStack.AmtSwitchBox switchbox = (ManageabilityStack.AmtSwitchBox)mainTreeView.SelectedNode.Tag;
            NewCertificateForm newCertificateForm = new NewCertificateForm();
            newCertificateForm.CertificateName = switchbox.HostName;
            // If the dialog is cancelled, the box keeps its current certificate.
            if (newCertificateForm.ShowDialog(this) != DialogResult.OK) return;
            // The certificate from the dialog replaces the box's one; this handler does not
            // repaint the panel.
            switchbox.SetCertificate(newCertificateForm.Certificate);
        }

        private void sbInterceptorButton_Click(object sender, EventArgs e) {
            if ((mainTreeView.SelectedNode.Tag == null) || (mainTreeView.SelectedNode.Tag.GetType() != typeof(ManageabilityStack.AmtSwitchBox))) return;
            ManageabilityStack.AmtSwitchBox switchbox = (ManageabilityStack.AmtSwitchBox)mainTreeView.SelectedNode.Tag;
            // The interceptor window opens only for a connected box. Clicks in any other state are
            // ignored.
            if (switchbox.state == AmtSwitchBox.AmtSwitchBoxObjState.Connected) {
                // Opened modeless with this panel as owner, so each click while connected opens
                // another window.
                SwitchBoxInterceptorForm switchBoxInterceptorForm = new SwitchBoxInterceptorForm(switchbox);
                switchBoxInterceptorForm.Show(this);
            }
        }

        /// <summary>
        /// Connect or Disconnect is chosen from the box state at click time.
        /// </summary>
        private void sbConnectButton_Click(object sender, EventArgs e) {
            // Connect and disconnect act on the node this panel displays, not on the tree
            // selection. The tree is redrawn only when both are the same node.
            TreeNode displayedNode = mainform.DisplayedNode;
            if ((displayedNode.Tag != null) && (displayedNode.Tag.GetType() == typeof(ManageabilityStack.AmtSwitchBox))) {
                TreeNode selectedNode = mainTreeView.SelectedNode;
                ManageabilityStack.AmtSwitchBox switchbox = (ManageabilityStack.AmtSwitchBox)displayedNode.Tag;
                // A box that is still connecting counts as connected here, so the same button
                // aborts a connection attempt.
                if ((switchbox.state == AmtSwitchBox.AmtSwitchBoxObjState.Connected) || (switchbox.state == AmtSwitchBox.AmtSwitchBoxObjState.Connecting)) {
                    switchbox.Disconnect();
                } else {
                    switchbox.Connect();
                }
                // When another node is selected, the tree is left as is and only the box's own
                // state changes.
                if (displayedNode == selectedNode) mainform.UpdateTreeView();
            }
        }

        /// <summary>
        /// Shared by the padlock double-click and the context menu's show item, so the sender is
        /// not used.
        /// </summary>
        private void padlockPictureBox2_DoubleClick(object sender, EventArgs e) {
            X509Certificate2[] certs = null;

            if (mainTreeView.SelectedNode == null) return;
            // This handler also serves the "show certificate" menu item and accepts either node
            // type. If neither type matches, certs stays null and nothing is shown.
            if ((mainTreeView.SelectedNode.Tag != null) && (mainTreeView.SelectedNode.Tag.GetType() == typeof(ManageabilityStack.AmtSystem))) {
                ManageabilityStack.AmtSystem system = (ManageabilityStack.AmtSystem)mainTreeView.SelectedNode.Tag;
                certs = system.GetTlsCertificates();
            }
            if ((mainTreeView.SelectedNode.Tag != null) && (mainTreeView.SelectedNode.Tag.GetType() == typeof(ManageabilityStack.AmtSwitchBox))) {
                ManageabilityStack.AmtSwitchBox switchbox = (ManageabilityStack.AmtSwitchBox)mainTreeView.SelectedNode.Tag;
                certs = switchbox.GetTlsCertificates();
            }
            // Only the first certificate of the chain is displayed.
            if (certs != null && certs.Length > 0)
                X509Certificate2UI.DisplayCertificate(certs[0], this.Handle);  
        }

        /// <summary>
        /// Finds the certificate the same way as the viewer above, then exports the first one to a
        /// file chosen by the user.
        /// </summary>
        private void saveCertificateToolStripMenuItem_Click(object sender, EventArgs e) {
            if (mainTreeView.SelectedNode == null) return;
            X509Certificate2[] certs = null;

            if ((mainTreeView.SelectedNode.Tag != null) && (mainTreeView.SelectedNode.Tag.GetType() == typeof(ManageabilityStack.AmtSystem))) {
                ManageabilityStack.AmtSystem system = (ManageabilityStack.AmtSystem)mainTreeView.SelectedNode.Tag;
                certs = system.GetTlsCertificates();
            }
            if ((mainTreeView.SelectedNode.Tag != null) && (mainTreeView.SelectedNode.Tag.GetType() == typeof(ManageabilityStack.AmtSwitchBox))) {
                ManageabilityStack.AmtSwitchBox switchbox = (ManageabilityStack.AmtSwitchBox)mainTreeView.SelectedNode.Tag;
                certs = switchbox.GetTlsCertificates();
            }

            // Without a certificate the save dialog is never shown.
            if (certs != null && certs.Length > 0) {
                // These three values come from resources and are set before every show, so the
                // dialog always uses the certificate filter.
                saveFileDialog.DefaultExt = Resources.CertificateExtension;
                saveFileDialog.Filter = Resources.CertificateFileFilter;
                saveFileDialog.Title = Resources.SaveCertificateTitle;
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK) {
                    // X509ContentType.Cert exports only the public certificate, with no private
                    // key. FileMode.Create overwrites an existing file of the same name.
                    byte[] buf = certs[0].Export(X509ContentType.Cert);
                    // The file is written in one call with the whole exported buffer and then
                    // closed.
                    FileStream f = new FileStream(saveFileDialog.FileName, FileMode.Create);
                    f.Write(buf, 0, buf.Length);
                    f.Close();
                }
            }
        }

        #endregion

        /// <summary>
        /// Called from Setup. After the first shrink the tab control already sits 6 pixels below
        /// label92, so a repeated call computes delta 0 and moves nothing.
        /// </summary>
        private void NetbookTransform() {
            // Working areas 600 pixels tall or more keep the full layout. Smaller screens hide the
            // banner picture and its label, and the tab control gets the freed height.
            if (Screen.PrimaryScreen.WorkingArea.Height >= 600) return;

            // Only the banner picture and its label are hidden; label92 stays and serves as the
            // new top anchor.
            label91.Visible = false;
            pictureBox14.Visible = false;

            // The tab control moves up to 6 pixels below label92 and grows by the same amount, so
            // its bottom edge stays put. For example, Top 120 and label92.Bottom 80 give delta 34,
            // so Top becomes 86 and Height grows by 34.
            int delta = (switchboxTabControl.Top) - (label92.Bottom + 6);
            switchboxTabControl.Top -= delta;
            switchboxTabControl.Height += delta;
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Disposing the container also disposes the context menu strip created with it;
            // base.Dispose then handles the child controls.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with positions and texts from the resource file, and wires the
        /// handlers: the link, the connect, interceptor and certificate buttons, the padlock
        /// double-click, and both context menu items, where the show item reuses the padlock
        /// handler. The hostname and username boxes are read-only, while the password box stays
        /// editable.
        /// </summary>
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ManageabilitySwitchboxControllerTool));
			this.sbpanel = new System.Windows.Forms.Panel();
			this.switchboxTabControl = new System.Windows.Forms.TabControl();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.sbConnectionWarningGroupBox = new System.Windows.Forms.GroupBox();
			this.label99 = new System.Windows.Forms.Label();
			this.sbConnectionWarningTextBox = new System.Windows.Forms.TextBox();
			this.pictureBox18 = new System.Windows.Forms.PictureBox();
			this.groupBox22 = new System.Windows.Forms.GroupBox();
			this.sbWebLinkLabel = new System.Windows.Forms.LinkLabel();
			this.label73 = new System.Windows.Forms.Label();
			this.groupBox26 = new System.Windows.Forms.GroupBox();
			this.sbHostnameTextBox = new System.Windows.Forms.TextBox();
			this.sbConnectButton = new System.Windows.Forms.Button();
			this.sbUsernameTextBox = new System.Windows.Forms.TextBox();
			this.sbPasswordTextBox = new System.Windows.Forms.TextBox();
			this.padlockPictureBox2 = new System.Windows.Forms.PictureBox();
			this.padlockContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.showCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.label78 = new System.Windows.Forms.Label();
			this.label80 = new System.Windows.Forms.Label();
			this.sbRememberPasswordCheckBox = new System.Windows.Forms.CheckBox();
			this.label79 = new System.Windows.Forms.Label();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.sbInterceptorButton = new System.Windows.Forms.Button();
			this.groupBox25 = new System.Windows.Forms.GroupBox();
			this.switchboxVersionLabel = new System.Windows.Forms.Label();
			this.label112 = new System.Windows.Forms.Label();
			this.switchboxCertificateLabel = new System.Windows.Forms.Label();
			this.label103 = new System.Windows.Forms.Label();
			this.switchboxCertSetButton = new System.Windows.Forms.Button();
			this.label91 = new System.Windows.Forms.Label();
			this.label92 = new System.Windows.Forms.Label();
			this.pictureBox14 = new System.Windows.Forms.PictureBox();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.sbpanel.SuspendLayout();
			this.switchboxTabControl.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.sbConnectionWarningGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).BeginInit();
			this.groupBox22.SuspendLayout();
			this.groupBox26.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.padlockPictureBox2)).BeginInit();
			this.padlockContextMenuStrip.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox25.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).BeginInit();
			this.SuspendLayout();
			// 
			// sbpanel
			// 
			resources.ApplyResources(this.sbpanel, "sbpanel");
			this.sbpanel.Controls.Add(this.switchboxTabControl);
			this.sbpanel.Controls.Add(this.label91);
			this.sbpanel.Controls.Add(this.label92);
			this.sbpanel.Controls.Add(this.pictureBox14);
			this.sbpanel.Name = "sbpanel";
			// 
			// switchboxTabControl
			// 
			resources.ApplyResources(this.switchboxTabControl, "switchboxTabControl");
			this.switchboxTabControl.Controls.Add(this.tabPage2);
			this.switchboxTabControl.Controls.Add(this.tabPage1);
			this.switchboxTabControl.Name = "switchboxTabControl";
			this.switchboxTabControl.SelectedIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.sbConnectionWarningGroupBox);
			this.tabPage2.Controls.Add(this.groupBox22);
			this.tabPage2.Controls.Add(this.groupBox26);
			resources.ApplyResources(this.tabPage2, "tabPage2");
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// sbConnectionWarningGroupBox
			// 
			this.sbConnectionWarningGroupBox.Controls.Add(this.label99);
			this.sbConnectionWarningGroupBox.Controls.Add(this.sbConnectionWarningTextBox);
			this.sbConnectionWarningGroupBox.Controls.Add(this.pictureBox18);
			resources.ApplyResources(this.sbConnectionWarningGroupBox, "sbConnectionWarningGroupBox");
			this.sbConnectionWarningGroupBox.Name = "sbConnectionWarningGroupBox";
			this.sbConnectionWarningGroupBox.TabStop = false;
			// 
			// label99
			// 
			resources.ApplyResources(this.label99, "label99");
			this.label99.Name = "label99";
			// 
			// sbConnectionWarningTextBox
			// 
			resources.ApplyResources(this.sbConnectionWarningTextBox, "sbConnectionWarningTextBox");
			this.sbConnectionWarningTextBox.Name = "sbConnectionWarningTextBox";
			this.sbConnectionWarningTextBox.ReadOnly = true;
			// 
			// pictureBox18
			// 
			this.pictureBox18.Image = global::ManageabilityCommanderTool.Properties.Resources.WarningIcon;
			resources.ApplyResources(this.pictureBox18, "pictureBox18");
			this.pictureBox18.Name = "pictureBox18";
			this.pictureBox18.TabStop = false;
			// 
			// groupBox22
			// 
			this.groupBox22.Controls.Add(this.sbWebLinkLabel);
			this.groupBox22.Controls.Add(this.label73);
			resources.ApplyResources(this.groupBox22, "groupBox22");
			this.groupBox22.Name = "groupBox22";
			this.groupBox22.TabStop = false;
			// 
			// sbWebLinkLabel
			// 
			resources.ApplyResources(this.sbWebLinkLabel, "sbWebLinkLabel");
			this.sbWebLinkLabel.Name = "sbWebLinkLabel";
			this.sbWebLinkLabel.TabStop = true;
			this.sbWebLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.sbWebLinkLabel_LinkClicked);
			// 
			// label73
			// 
			resources.ApplyResources(this.label73, "label73");
			this.label73.Name = "label73";
			// 
			// groupBox26
			// 
			this.groupBox26.Controls.Add(this.sbHostnameTextBox);
			this.groupBox26.Controls.Add(this.sbConnectButton);
			this.groupBox26.Controls.Add(this.sbUsernameTextBox);
			this.groupBox26.Controls.Add(this.sbPasswordTextBox);
			this.groupBox26.Controls.Add(this.padlockPictureBox2);
			this.groupBox26.Controls.Add(this.label78);
			this.groupBox26.Controls.Add(this.label80);
			this.groupBox26.Controls.Add(this.sbRememberPasswordCheckBox);
			this.groupBox26.Controls.Add(this.label79);
			resources.ApplyResources(this.groupBox26, "groupBox26");
			this.groupBox26.Name = "groupBox26";
			this.groupBox26.TabStop = false;
			// 
			// sbHostnameTextBox
			// 
			resources.ApplyResources(this.sbHostnameTextBox, "sbHostnameTextBox");
			this.sbHostnameTextBox.Name = "sbHostnameTextBox";
			this.sbHostnameTextBox.ReadOnly = true;
			// 
			// sbConnectButton
			// 
			resources.ApplyResources(this.sbConnectButton, "sbConnectButton");
			this.sbConnectButton.Name = "sbConnectButton";
			this.sbConnectButton.UseVisualStyleBackColor = true;
			this.sbConnectButton.Click += new System.EventHandler(this.sbConnectButton_Click);
			// 
			// sbUsernameTextBox
			// 
			resources.ApplyResources(this.sbUsernameTextBox, "sbUsernameTextBox");
			this.sbUsernameTextBox.Name = "sbUsernameTextBox";
			this.sbUsernameTextBox.ReadOnly = true;
			// 
			// sbPasswordTextBox
			// 
			resources.ApplyResources(this.sbPasswordTextBox, "sbPasswordTextBox");
			this.sbPasswordTextBox.Name = "sbPasswordTextBox";
			// 
			// padlockPictureBox2
			// 
			resources.ApplyResources(this.padlockPictureBox2, "padlockPictureBox2");
			this.padlockPictureBox2.ContextMenuStrip = this.padlockContextMenuStrip;
			this.padlockPictureBox2.Image = global::ManageabilityCommanderTool.Properties.Resources.Padlock2;
			this.padlockPictureBox2.Name = "padlockPictureBox2";
			this.padlockPictureBox2.TabStop = false;
			this.padlockPictureBox2.DoubleClick += new System.EventHandler(this.padlockPictureBox2_DoubleClick);
			// 
			// padlockContextMenuStrip
			// 
			this.padlockContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showCertificateToolStripMenuItem,
            this.saveCertificateToolStripMenuItem});
			this.padlockContextMenuStrip.Name = "padlockContextMenuStrip";
			resources.ApplyResources(this.padlockContextMenuStrip, "padlockContextMenuStrip");
			// 
			// showCertificateToolStripMenuItem
			// 
			resources.ApplyResources(this.showCertificateToolStripMenuItem, "showCertificateToolStripMenuItem");
			this.showCertificateToolStripMenuItem.Name = "showCertificateToolStripMenuItem";
			this.showCertificateToolStripMenuItem.Click += new System.EventHandler(this.padlockPictureBox2_DoubleClick);
			// 
			// saveCertificateToolStripMenuItem
			// 
			this.saveCertificateToolStripMenuItem.Name = "saveCertificateToolStripMenuItem";
			resources.ApplyResources(this.saveCertificateToolStripMenuItem, "saveCertificateToolStripMenuItem");
			this.saveCertificateToolStripMenuItem.Click += new System.EventHandler(this.saveCertificateToolStripMenuItem_Click);
			// 
			// label78
			// 
			resources.ApplyResources(this.label78, "label78");
			this.label78.Name = "label78";
			// 
			// label80
			// 
			resources.ApplyResources(this.label80, "label80");
			this.label80.Name = "label80";
			// 
			// sbRememberPasswordCheckBox
			// 
			resources.ApplyResources(this.sbRememberPasswordCheckBox, "sbRememberPasswordCheckBox");
			this.sbRememberPasswordCheckBox.Name = "sbRememberPasswordCheckBox";
			this.sbRememberPasswordCheckBox.UseVisualStyleBackColor = true;
			// 
			// label79
			// 
			resources.ApplyResources(this.label79, "label79");
			this.label79.Name = "label79";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.sbInterceptorButton);
			this.tabPage1.Controls.Add(this.groupBox25);
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// sbInterceptorButton
			// 
			resources.ApplyResources(this.sbInterceptorButton, "sbInterceptorButton");
			this.sbInterceptorButton.Name = "sbInterceptorButton";
			this.sbInterceptorButton.UseVisualStyleBackColor = true;
			this.sbInterceptorButton.Click += new System.EventHandler(this.sbInterceptorButton_Click);
			// 
			// groupBox25
			// 
			resources.ApplyResources(this.groupBox25, "groupBox25");
			this.groupBox25.Controls.Add(this.switchboxVersionLabel);
			this.groupBox25.Controls.Add(this.label112);
			this.groupBox25.Controls.Add(this.switchboxCertificateLabel);
			this.groupBox25.Controls.Add(this.label103);
			this.groupBox25.Controls.Add(this.switchboxCertSetButton);
			this.groupBox25.Name = "groupBox25";
			this.groupBox25.TabStop = false;
			// 
			// switchboxVersionLabel
			// 
			resources.ApplyResources(this.switchboxVersionLabel, "switchboxVersionLabel");
			this.switchboxVersionLabel.Name = "switchboxVersionLabel";
			// 
			// label112
			// 
			resources.ApplyResources(this.label112, "label112");
			this.label112.Name = "label112";
			// 
			// switchboxCertificateLabel
			// 
			resources.ApplyResources(this.switchboxCertificateLabel, "switchboxCertificateLabel");
			this.switchboxCertificateLabel.Name = "switchboxCertificateLabel";
			// 
			// label103
			// 
			resources.ApplyResources(this.label103, "label103");
			this.label103.Name = "label103";
			// 
			// switchboxCertSetButton
			// 
			resources.ApplyResources(this.switchboxCertSetButton, "switchboxCertSetButton");
			this.switchboxCertSetButton.Name = "switchboxCertSetButton";
			this.switchboxCertSetButton.UseVisualStyleBackColor = true;
			this.switchboxCertSetButton.Click += new System.EventHandler(this.switchboxCertSetButton_Click);
			// 
			// label91
			// 
			resources.ApplyResources(this.label91, "label91");
			this.label91.BackColor = System.Drawing.Color.Transparent;
			this.label91.Name = "label91";
			// 
			// label92
			// 
			this.label92.AllowDrop = true;
			resources.ApplyResources(this.label92, "label92");
			this.label92.BackColor = System.Drawing.Color.Transparent;
			this.label92.Name = "label92";
			// 
			// pictureBox14
			// 
			resources.ApplyResources(this.pictureBox14, "pictureBox14");
			this.pictureBox14.Image = global::ManageabilityCommanderTool.Properties.Resources.ImageLab;
			this.pictureBox14.Name = "pictureBox14";
			this.pictureBox14.TabStop = false;
			// 
			// ManageabilitySwitchboxControllerTool
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.sbpanel);
			this.Name = "ManageabilitySwitchboxControllerTool";
			this.sbpanel.ResumeLayout(false);
			this.switchboxTabControl.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.sbConnectionWarningGroupBox.ResumeLayout(false);
			this.sbConnectionWarningGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
			this.groupBox22.ResumeLayout(false);
			this.groupBox22.PerformLayout();
			this.groupBox26.ResumeLayout(false);
			this.groupBox26.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.padlockPictureBox2)).EndInit();
			this.padlockContextMenuStrip.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox25.ResumeLayout(false);
			this.groupBox25.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
    }
}
