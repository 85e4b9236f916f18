/*
 * Fills the right-hand side of the main form from whichever tree node is selected. Each branch
 * compares the selected node with a known node field, or tests its Tag's exact type, and then
 * calls RightView to show the matching panel. It fills that panel from state the form holds
 * (discovery, provisioningKeyStore, helloServer, CertificateStore) or from the object in the
 * node's Tag. Child nodes of an AMT system (the zero-touch hash list and the security settings)
 * find their device through Parent.Tag. The security settings node reads the profile from the
 * device again on every selection. The panels' controls are shared across selections, so each
 * branch sets both the normal and the highlighted state of every control it touches.
 */
using System;
using System.Web;
using System.Linq;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Cryptography.X509Certificates;

using MeshCommon;
using ManageabilityStack;
using ManageabilityControls;
using System.Resources;
using System.Configuration;
using System.Web.Script.Serialization;

namespace ManageabilityDirectorTool
{
   public partial class MainForm : Form
    {
        /// <summary>
        /// Reads only mainTreeView.SelectedNode and ignores sender and e, so calling it again
        /// refreshes the panel for the current node. Only the root and provisioning-keys branches
        /// return early. Every other branch falls through and the later Tag checks still run, so a
        /// node is handled by every check it happens to satisfy.
        /// </summary>
        public void mainTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Root Node
            if ((mainTreeView.SelectedNode == null) || (mainTreeView.SelectedNode == rootNode))
            {
                // A null selection is treated like the root. Because this branch returns, every
                // later SelectedNode dereference runs only on a non-null node.
                RightView(ListViewPanels.Discovery);
                // The same button starts and stops discovery, so its caption is set from the
                // current discovery state each time the panel is shown.
                if (discovery.IsRunning)
                {
                    startDiscoveryButton.Text = Properties.Resources.Discovery_Stop;
                }
                else
                {
                    startDiscoveryButton.Text = Properties.Resources.Discovery_Start;
                }
                return;
            }

            // Provisioning Keys node
            if (mainTreeView.SelectedNode == provisioningKeysNode)
            {
                RightView(ListViewPanels.OneTouch);
                // The list is rebuilt from the key store on every selection; BeginUpdate and
                // EndUpdate must stay paired so the list repaints once after all items are added.
                provisioningKeysListView.BeginUpdate();
                provisioningKeysListView.Items.Clear();
                // When keys are hidden, the third column shows the key's security template instead
                // of the stored Pps value, and the column header is renamed to match.
                if (hideKeysCheckBox.Checked)
                {
                    provisioningKeysListView.Columns[2].Text = Properties.Resources.ListViewTitleSecurityProfile;
                    foreach (AmtProvisioningKey key in provisioningKeyStore.Keys.Values)
                    {
                        string state = key.State.ToString();
                        // The completed-request count is appended only when it is above one. For
                        // example, 3 completed requests show the state followed by " (3)", while 1
                        // shows the state alone.
                        if (key.CompletedRequests > 1) state += string.Format(" ({0})", key.CompletedRequests.ToString());
                        ListViewItem l = new ListViewItem(new string[] { key.Pid.ToString(), state, key.SecurityTemplate });
                        // The key object travels in the item's Tag so other handlers can get the
                        // key back from a selected row.
                        l.Tag = key;
                        provisioningKeysListView.Items.Add(l);
                    }
                }
                else
                {
                    provisioningKeysListView.Columns[2].Text = Properties.Resources.ListViewTitleStoredKey;
                    foreach (AmtProvisioningKey key in provisioningKeyStore.Keys.Values)
                    {
                        string state = key.State.ToString();
                        if (key.CompletedRequests > 1) state += string.Format(" ({0})", key.CompletedRequests.ToString());
                        ListViewItem l = new ListViewItem(new string[] { key.Pid.ToString(), state, key.Pps.ToString() });
                        l.Tag = key;
                        provisioningKeysListView.Items.Add(l);
                    }
                }
                provisioningKeysListView.EndUpdate();
                // The items were just recreated unselected, so both buttons come out disabled here
                // until the user selects rows.
                deleteKeysButton.Enabled = (provisioningKeysListView.SelectedItems.Count > 0);
                openKeyButton.Enabled = (provisioningKeysListView.SelectedItems.Count == 1);
                return;
            }

            // Provisioning server node
            if (mainTreeView.SelectedNode == provisioningServerNode)
            {
                RightView(ListViewPanels.ProvisioningServer);
                // A null server (never created) and a server that is not listening are shown the
                // same way; the port can only be edited while the server is stopped.
                if ((helloServer == null) || (helloServer.IsListening == false))
                {
                    provServerPortNumericUpDown.Enabled = true;
                    provServerStateLabel.Text = Properties.Resources.provServer_Disabled;
                    provServerButton.Text = Properties.Resources.provServer_Start_Server;
                }
                else
                {
                    provServerPortNumericUpDown.Enabled = false;
                    provServerStateLabel.Text = Properties.Resources.provServer_Active;
                    provServerButton.Text = Properties.Resources.provServer_Stop_Server;
                }
                // Unlike the branches above, this one does not return, so the Tag-based checks
                // below are still evaluated for this node.
                clearServerLogButton.Enabled = (provisioningServerListView.Items.Count > 0);
            }

            // Certificates node
            if (mainTreeView.SelectedNode == certificatesNode)
            {
                RightView(ListViewPanels.Certificates);
                certificatesListView.BeginUpdate();
                certificatesListView.Items.Clear();
                // The type text is built in order: the default label, replaced by Root when
                // subject equals issuer, replaced by Trusted when IsTrusted holds, then suffixed
                // for a private key and again for a non-exportable key. A self-signed trusted
                // certificate with a non-exportable key ends up as Trusted plus both suffixes.
                foreach (X509Certificate2 cert in CertificateStore.Certificates)
                {
                    string certTypeText = Properties.Resources.CertType_Cer;
                    // CompareTo returns 0 only when subject and issuer strings compare equal,
                    // which is how self-signed certificates are detected here and in the issuer
                    // column below.
                    if (cert.Subject.CompareTo(cert.Issuer) == 0) certTypeText = Properties.Resources.CertType_Root;
                    if (IsTrusted(cert)) certTypeText = Properties.Resources.CertType_Trusted;
                    if (cert.HasPrivateKey) certTypeText += Properties.Resources.CertType_Sign;
                    if ((cert.HasPrivateKey) && (ManageabilityStack.CertificateOperations.IsKeyExportable(cert) == false)) certTypeText += Properties.Resources.CertType_NoExport;
                    // Image index defaults to 1, becomes 0 when the chain check reports NoError,
                    // and becomes 2 for a non-exportable private key, which overrides the chain
                    // result.
                    int img = 1;
                    if (ManageabilityStack.CertificateOperations.CheckCertificate(cert) == X509ChainStatusFlags.NoError) img = 0;
                    if ((cert.HasPrivateKey) && (ManageabilityStack.CertificateOperations.IsKeyExportable(cert) == false)) img = 2;
                    string issuerText = ManageabilityStack.CertificateOperations.GetCertificateString(cert.Issuer);
                    // Self-signed certificates show a fixed text in the issuer column instead of
                    // repeating their own name.
                    if (cert.Subject.CompareTo(cert.Issuer) == 0) issuerText = Properties.Resources.CertType_SelfSign;
                    ListViewItem l = new ListViewItem(new string[] { certTypeText, ManageabilityStack.CertificateOperations.GetCertificateString(cert.Subject), issuerText }, img);
                    l.Tag = cert;
                    certificatesListView.Items.Add(l);
                }
                certificatesListView.EndUpdate();
            }

            // Security node
            if (mainTreeView.SelectedNode == securityTemplatesNode)
            {
                RightView(ListViewPanels.SecurityProfiles);
            }
            
            // Remote Configuration Certificates
            if (mainTreeView.SelectedNode == zeroTouchNode)
            {
                RightView(ListViewPanels.RemoteConfiguration);
                remoteConfigCertListView.BeginUpdate();
                remoteConfigCertListView.Items.Clear();
                // Counts only the listed certificates for which a trusted root was found; only
                // those make export possible.
                int count = 0;
                foreach (X509Certificate2 cert in CertificateStore.Certificates)
                {
                    // Only certificates that qualify for AMT remote configuration and whose
                    // private key can be exported are listed.
                    if (ManageabilityStack.CertificateOperations.IsAmtRemoteConfig(cert) && (ManageabilityStack.CertificateOperations.IsKeyExportable(cert)))
                    {
                        // Image 4 marks a certificate with no trusted root. With a root it becomes
                        // 1, or 0 when the certificate's subject string equals the local FQDN.
                        int img = 4;
                        X509Certificate2 rootCert = ManageabilityStack.CertificateOperations.GetTrustedRootCert(cert);
                        // Stays empty when no trusted root is found, leaving the thumbprint column
                        // blank for that row.
                        string rootThumbprint = "";
                        if (rootCert != null) {
                            count++;
                            rootThumbprint = ManageabilityStack.CertificateOperations.GetCertThumbprint(rootCert);
                            img = 1;
                            if (ManageabilityStack.CertificateOperations.GetCertificateString(cert.Subject) == ManageabilityStack.Utils.GetLocalFqdn()) img = 0;
                        }
                        ListViewItem l = new ListViewItem(new string[] { ManageabilityStack.CertificateOperations.GetCertificateString(cert.Subject), rootThumbprint }, img);
                        l.Tag = cert;
                        remoteConfigCertListView.Items.Add(l);
                    }
                }
                // Export needs at least one certificate with a trusted root and a non-empty admin
                // password. This is evaluated from the password box's content at the moment the
                // node is selected.
                exportRemoteConfigButton.Enabled = (count > 0) && (adminPasswordMaskedTextBox.Text.Length > 0);
                remoteConfigCertListView.EndUpdate();
                // The profile button turns LightCoral when ztcProfileLabel equals
                // RemoteConfigNoProfileLabel or GetSecurityTemplates returns null for the label's
                // text. Otherwise it takes the export button's color, clearing a highlight left by
                // an earlier selection.
                if ((ztcProfileLabel.Equals(RemoteConfigNoProfileLabel)) || (GetSecurityTemplates(ztcProfileLabel.Text) == null)) {
                    setZtcProfileButton.BackColor = Color.LightCoral;
                } else {
                    setZtcProfileButton.BackColor = exportRemoteConfigButton.BackColor;
                }
            }


            // Security template node
            if ((mainTreeView.SelectedNode.Tag != null) && (mainTreeView.SelectedNode.Tag.GetType() == typeof(SecurityTemplate)))
            {
                // Reached only when the Tag's runtime type is exactly SecurityTemplate, because
                // GetType() is compared, not tested with "is".
                RightView(ListViewPanels.SecurityProfile);
                SecurityTemplate template = (SecurityTemplate)mainTreeView.SelectedNode.Tag;
                securityTemplateNameLabel.Text = template.Name;
                string  str = "";
                if ((template.TrustedFqdnCN != null) && (template.TrustedFqdnCN.Length > 0))
                {
                    // Joins the names with a leading ", " on each entry and drops the first two
                    // characters. For example, ["a", "b"] becomes ", a, b" and then "a, b".
                    foreach (string fqdn in template.TrustedFqdnCN) str += ", " + fqdn;
                    if (str.Length > 2) str = str.Substring(2);
                    trustedFqdnTemplateLabel.Text = str;
                    // Copying the normal button color undoes a LightCoral highlight left when a
                    // previous template had no FQDNs.
                    trustedFqdnEditButton.BackColor = enabledInterfacesEditButton.BackColor;
                }
                else
                {
                    trustedFqdnTemplateLabel.Text = Properties.Resources.Label_NONE;
                    trustedFqdnEditButton.BackColor = Color.LightCoral;
                }

                // Shows NONE when none of WebUI, SOL or IDER is enabled, even if RedirectionPort
                // is set. In the other branch at least one of those three adds an entry, so
                // Substring(2) always has text to cut.
                if ((template.EnabledInterfaces == null) || ((template.EnabledInterfaces.IdeRedirection == false) && (template.EnabledInterfaces.SerialOverLAN == false) && (template.EnabledInterfaces.WebUI == false)))
                {
                    enabledInterfacesTemplateLabel.Text = Properties.Resources.Label_NONE;
                }
                else
                {
                    string st = "";
                    if (template.EnabledInterfaces.WebUI) st += ", " + Properties.Resources.WebInterface;
                    if (template.RedirectionPort) st += ", " + Properties.Resources.RedirectPort;
                    if (template.EnabledInterfaces.SerialOverLAN) st += ", " + Properties.Resources.SOL;
                    if (template.EnabledInterfaces.IdeRedirection) st += ", " + Properties.Resources.IDER;
                    enabledInterfacesTemplateLabel.Text = st.Substring(2);
                }

                // tlsLevel is 0 for password security, 1 when both local and remote use server
                // TLS, and 2 when either side uses mutual authentication. Any combination not
                // matched below leaves the label text unchanged and the level at 0.
                int tlsLevel = 0;
                if (template.TlsAthenticationLocal == TlsAthenticationType.None)
                {
                    tlsAuthTemplateLabel.Text = Properties.Resources.PasswordSecurity;
                }
                if ((template.TlsAthenticationLocal == TlsAthenticationType.Server) && (template.TlsAthenticationRemote == TlsAthenticationType.Server))
                {
                    tlsAuthTemplateLabel.Text = Properties.Resources.TLSSecurity;
                    tlsLevel = 1;
                }
                if ((template.TlsAthenticationLocal == TlsAthenticationType.Server) && (template.TlsAthenticationRemote == TlsAthenticationType.ServerAndMutualAuth))
                {
                    tlsAuthTemplateLabel.Text = Properties.Resources.TLSSecurityConsoleAuthentication;
                    tlsLevel = 2;
                }
                if ((template.TlsAthenticationLocal == TlsAthenticationType.ServerAndMutualAuth) && (template.TlsAthenticationRemote == TlsAthenticationType.Server))
                {
                    tlsAuthTemplateLabel.Text = Properties.Resources.TLSSecurityAgentAuthentication;
                    tlsLevel = 2;
                }
                if ((template.TlsAthenticationLocal == TlsAthenticationType.ServerAndMutualAuth) && (template.TlsAthenticationRemote == TlsAthenticationType.ServerAndMutualAuth))
                {
                    tlsAuthTemplateLabel.Text = Properties.Resources.TLSSecurityConsoleAgentAuthentication;
                    tlsLevel = 2;
                }

                // hsplit is the height of one row, measured as the distance between two stacked
                // labels. The group box shrinks by three rows at level 0 and two at level 1. For
                // example, with hsplit 25 and a full height of 300, level 0 gives 225 and level 1
                // gives 250.
                int hsplit = trustedFqdnTemplateLabel.Top - trustedCertTemplateLabel.Top;

                if (tlsLevel == 0)
                {
                    securityProfileGroupBox.Height = securityProfileGroupBoxHeight - (hsplit * 3);
                    label59.Visible = false;
                    certTemplateLabel.Visible = false;
                    certEditButton.Visible = false;
                }
                else if (tlsLevel == 1)
                {
                    securityProfileGroupBox.Height = securityProfileGroupBoxHeight - (hsplit * 2);
                    label59.Visible = true;
                    certTemplateLabel.Visible = true;
                    certEditButton.Visible = true;
                    label57.Visible = false;
                    trustedCertTemplateLabel.Visible = false;
                    trustedRootsEditButton.Visible = false;
                }
                else if (tlsLevel == 2)
                {
                    securityProfileGroupBox.Height = securityProfileGroupBoxHeight;
                    label59.Visible = true;
                    certTemplateLabel.Visible = true;
                    certEditButton.Visible = true;
                    label57.Visible = true;
                    trustedCertTemplateLabel.Visible = true;
                    trustedRootsEditButton.Visible = true;
                }

                // Check if security profile tls cert is valid
                if (template.TLSCertificateIssuerTP == null)
                {
                    // A null issuer thumbprint means no certificate is issued. A thumbprint that
                    // GetCertFromThumpprint cannot resolve is shown as invalid. Both cases
                    // highlight the edit button.
                    certTemplateLabel.Text = Properties.Resources.No_Cert_Issued;
                    certEditButton.BackColor = Color.LightCoral;
                }
                else
                {
                    X509Certificate2 tlsCert = GetCertFromThumpprint(template.TLSCertificateIssuerTP);
                    if (tlsCert == null)
                    {
                        certTemplateLabel.Text = Properties.Resources.Temp_Invalid;
                        certEditButton.BackColor = Color.LightCoral;
                    }
                    else
                    {
                        // The label names the issuing root by its formatted subject string, and
                        // the button color is restored to normal.
                        certTemplateLabel.Text = string.Format(Properties.Resources.IssueCertificateUsingRoot, ManageabilityStack.CertificateOperations.GetCertificateString(tlsCert.Subject));
                        certEditButton.BackColor = enabledInterfacesEditButton.BackColor;
                    }
                }
                
                // Check if trusted roots are present
                if ((template.TrustedRootCertificatesTP == null) || (template.TrustedRootCertificatesTP.Length == 0))
                {
                    trustedCertTemplateLabel.Text = Properties.Resources.Label_NONE;
                    trustedRootsEditButton.BackColor = Color.LightCoral;
                }
                else
                {
                    // Only the number of trusted root thumbprints is shown, followed by a fixed
                    // suffix.
                    trustedCertTemplateLabel.Text = template.TrustedRootCertificatesTP.Length.ToString() + Properties.Resources.Trust_Cer_Count;
                    trustedRootsEditButton.BackColor = enabledInterfacesEditButton.BackColor;
                }
                
                // Set admin account name
                if (template.AdminAclPassword == null)
                {
                    // A null admin password is shown as the admin account being left unchanged.
                    // Otherwise the label shows the AdminAclEntry name.
                    adminNameProfileLabel.Text = Properties.Resources.AdminProfileLabel_Text_Unch;
                }
                else
                {
                    adminNameProfileLabel.Text = Properties.Resources.AdminProfileLabel_Text_Name + template.AdminAclEntry;
                }

                // Set accounts
                string stx = "";
                // Chooses among three texts: none for a null or empty array, a fixed text for
                // exactly one entry, and the count plus a suffix for two or more.
                if ((template.UserAclEntries == null) || (template.UserAclEntries.Length == 0)) stx = Properties.Resources.Account_None;
                else if (template.UserAclEntries.Length == 1) stx = Properties.Resources.Account_One;
                else stx = template.UserAclEntries.Length.ToString() + Properties.Resources.Account_Multiple;
                userAccountsProfileLabel.Text = stx;
            }

            // AMT system node
            if ((mainTreeView.SelectedNode.Tag != null) && (mainTreeView.SelectedNode.Tag.GetType() == typeof(AmtSystem)))
            {
                // The AmtSystem object in the Tag supplies the stored host, credentials and live
                // connection used for all queries below.
                AmtSystem amtSystem = (AmtSystem)mainTreeView.SelectedNode.Tag;
                // The connection fields are filled from the stored object on every selection, so
                // switching nodes never keeps another system's values.
                RightView(ListViewPanels.Connection);
                hostnameTextBox.Text = amtSystem.HostName;
                usernameTextBox.Text = amtSystem.Username;
                passwordTextBox.Text = amtSystem.Password;
                rememberPasswordCheckBox.Checked = amtSystem.RememberPassword;
                webLinkLabel.Text = amtSystem.WebURL;
                string stateEnabled = Properties.Resources.Node_AMTSys_Enabled;
                string stateDisabled = Properties.Resources.Node_AMTSys_Disabled;

                // Only the Ready state queries the device. Every other state resets the panel to
                // placeholder values in the else branch.
                if (amtSystem.State == AmtSystemObjState.Ready)
                {
                    if (amtSystem.UseTls)
                    {
                        padlockPictureBox.Visible = true;
                        // With TLS the text boxes end 34 pixels before the connect button to make
                        // room for the padlock, and otherwise 3 pixels. For example, with the
                        // button at 400 and the box at 100, the width is 266 with TLS and 297
                        // without.
                        hostnameTextBox.Width = connectButton.Left - hostnameTextBox.Left - 34;
                        usernameTextBox.Width = connectButton.Left - usernameTextBox.Left - 34;
                    }
                    else
                    {
                        padlockPictureBox.Visible = false;
                        hostnameTextBox.Width = connectButton.Left - hostnameTextBox.Left - 3;
                        usernameTextBox.Width = connectButton.Left - usernameTextBox.Left - 3;
                    }
                    connectButton.Text = Properties.Resources.ConnBtn_Disconn;
                    // Credentials are locked while connected, because they belong to the session
                    // already established.
                    passwordTextBox.Enabled = false;
                    rememberPasswordCheckBox.Enabled = false;
                    webUiToggleButton.Enabled = true;
                    unProvisionButton.Enabled = true;
                    editComputerNameButton.Enabled = true;

                    // Query Provisioning Mode
                    AmtGeneralInfo.ProvisioningMode mode = amtSystem.Info.GetProvisioningMode();
                    // Any mode other than Enterprise is shown as small business.
                    string s = Properties.Resources.ProvisionSmallBuisness;
                    if (mode == AmtGeneralInfo.ProvisioningMode.Enterprise) s = Properties.Resources.ProvisionEnterprise;
                    provisioningModeLabel.Text = s;

                    // Query Provisioning State
                    ProvisioningStateType provState = amtSystem.Info.GetProvisioningState();
                    // Warnings is a bit set. The group box appears when any bit is set, and the
                    // text is rebuilt from empty with one CRLF-terminated line per set flag so old
                    // warnings never remain.
                    connectionWarningGroupBox.Visible = (amtSystem.Warnings != 0);
                    connectionWarningTextBox.Text = "";
                    // A name mismatch gets a different message depending on whether the connection
                    // uses TLS; only one of the two lines can apply.
                    if (((amtSystem.Warnings & ManageabilityStack.SystemWarning.TargetNameMismatch) != 0) && (amtSystem.UseTls)) { connectionWarningTextBox.Text = connectionWarningTextBox.Text + Properties.Resources.NameMismatchTls + "\r\n"; }
                    if (((amtSystem.Warnings & ManageabilityStack.SystemWarning.TargetNameMismatch) != 0) && (amtSystem.UseTls == false)) { connectionWarningTextBox.Text = connectionWarningTextBox.Text + Properties.Resources.NameMismatch + "\r\n"; }
                    if ((amtSystem.Warnings & ManageabilityStack.SystemWarning.CertificateExpired) != 0) { connectionWarningTextBox.Text = connectionWarningTextBox.Text + Properties.Resources.CertificateExpired + "\r\n"; }
                    if ((amtSystem.Warnings & ManageabilityStack.SystemWarning.CertificateError) != 0) { connectionWarningTextBox.Text = connectionWarningTextBox.Text + string.Format(Properties.Resources.CertificateInvalid, amtSystem.CertificateError.ToString()) + "\r\n"; }
                    if ((amtSystem.Warnings & ManageabilityStack.SystemWarning.RootNotTrusted) != 0) { connectionWarningTextBox.Text = connectionWarningTextBox.Text + Properties.Resources.CertificateUntrusted + "\r\n"; }
                    if ((amtSystem.Warnings & ManageabilityStack.SystemWarning.MutualAuthKeyNoExport) != 0) { connectionWarningTextBox.Text = connectionWarningTextBox.Text + Properties.Resources.AuthCertificatePrivateKeyNoExport + "\r\n"; }
                    if ((amtSystem.Warnings & ManageabilityStack.SystemWarning.MissingZeroTouchCaps) != 0) { connectionWarningTextBox.Text = connectionWarningTextBox.Text + Properties.Resources.OpenSslNotAvailable + "\r\n"; }

                    // Only the In, Post and Pre states get text; any other value leaves the label
                    // empty.
                    s = "";
                    if (provState == ProvisioningStateType.ProvisioningStateIn) s = Properties.Resources.ProvMode_In_Setup;
                    if (provState == ProvisioningStateType.ProvisioningStatePost) s = Properties.Resources.ProvMode_Post_Setup;
                    if (provState == ProvisioningStateType.ProvisioningStatePre) s = Properties.Resources.ProvMode_Pre_Setup;
                    provisioningStateLabel.Text = s;

                    // Get the actual provisioning mode. This can be different
                    // from the value reported by the first getProvisioningmode call.
                    AmtSecurityAdmin.ProvisioningMode provisioningMode = amtSystem.SecurityAdmin.GetProvisioningMode();
                    s = Properties.Resources.ProvMode_Unknown;
                    if (provisioningMode == AmtSecurityAdmin.ProvisioningMode.Enterprise) s = Properties.Resources.ProvisionEnterprise;
                    if (provisioningMode == AmtSecurityAdmin.ProvisioningMode.SmallBuisness) s = Properties.Resources.ProvisionSmallBuisness;
                    if (provisioningMode == AmtSecurityAdmin.ProvisioningMode.NotProvisioned) s = Properties.Resources.ProvMode_Current;

                    // Get network settings
                    if (amtSystem.Network != null)
                    {
                        // The name is shown as host, or host.domain when a domain is returned. A
                        // null Network object shows Unknown instead of failing.
                        computerNameDomainLabel.Text = amtSystem.Network.GetHostName();
                        if (amtSystem.Network.GetDomainName() != null)
                        {
                            computerNameDomainLabel.Text += "." + amtSystem.Network.GetDomainName();
                        }
                    }
                    else
                    {
                        computerNameDomainLabel.Text = Properties.Resources.Unknown;
                    }
                    // The rename button is highlighted only when the TargetNameMismatch warning is
                    // set. Otherwise it copies the unprovision button's color to return to normal.
                    if ((amtSystem.Warnings & ManageabilityStack.SystemWarning.TargetNameMismatch) == 0)
                    {
                        editComputerNameButton.BackColor = unProvisionButton.BackColor;
                    }
                    else
                    {
                        editComputerNameButton.BackColor = Color.LightCoral;
                    }

                    // Get core version
                    iamtVersionLabel.Text = amtSystem.SecurityAdmin.GetCoreVersion();
                    
                    // Get BIOS version
                    AmtHardwareBios bios = amtSystem.Assets.GetBios();
                    // A null BIOS record from the asset query is shown as an unknown version.
                    if (bios != null)
                    {
                        biosVersionLabel.Text = bios.Version;
                    }
                    else
                    {
                        biosVersionLabel.Text = Properties.Resources.BIOSVer_Label_Unknown;
                    }

                    // The Web UI label reflects the device's current setting as reported by
                    // SecurityAdmin at selection time.
                    if (amtSystem.SecurityAdmin.WebUiEnabled)
                    {
                        webUiEnabledLabel.Text = stateEnabled;
                    }
                    else
                    {
                        webUiEnabledLabel.Text = stateDisabled;
                    }
                }
                else
                {
                    // A system that is not Ready never shows the padlock and uses the non-TLS
                    // width, so the layout matches the disconnected state.
                    padlockPictureBox.Visible = false;
                    hostnameTextBox.Width = connectButton.Left - hostnameTextBox.Left - 3;
                    usernameTextBox.Width = connectButton.Left - usernameTextBox.Left - 3;


                    string unknown = Properties.Resources.Label_NA;
                    // While initializing, the connect button aborts the attempt; in any other
                    // non-Ready state it starts a connection.
                    if (amtSystem.State == AmtSystemObjState.Initializing)
                    {
                        connectButton.Text = Properties.Resources.ConnBtn_AbortConn;
                    }
                    else
                    {
                        connectButton.Text = Properties.Resources.ConnBtn_Conn;
                    }
                    // Credentials become editable again, and every device-derived label is reset
                    // to the not-available text so values from a previous connection do not
                    // remain.
                    passwordTextBox.Enabled = true;
                    rememberPasswordCheckBox.Enabled = true;
                    webUiEnabledLabel.Text = unknown;
                    webUiEnabledLabel.Enabled = true;
                    webUiToggleButton.Enabled = false;
                    connectionWarningGroupBox.Visible = false;
                    connectionWarningTextBox.Text = "";
                    unProvisionButton.Enabled = false;
                    editComputerNameButton.Enabled = false;
                    computerNameDomainLabel.Text = unknown;
                    iamtVersionLabel.Text = unknown;
                    biosVersionLabel.Text = unknown;
                    provisioningModeLabel.Text = unknown;
                    provisioningStateLabel.Text = unknown;
                }
            }
            else
            {
                // Zero-touch certificate hash list
                if ((mainTreeView.SelectedNode.Tag == null) && (mainTreeView.SelectedNode.Text == Properties.Resources.Zero_Touch_Setting))
                {
                    // This child node is recognized by a null Tag and its display text. Its parent
                    // must be an AMT system node, since Parent.Tag is cast to AmtSystem directly.
                    AmtSystem amtSystem = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
                    RightView(ListViewPanels.RemoteConfigurationSettings);
                    // Set state
                    if (amtSystem.SecurityAdmin.GetZeroTouchConfigurationMode())
                    {
                        zeroTouchStatusLabel.Text = Properties.Resources.ZT_Status_Enabled;
                    }
                    else
                    {
                        zeroTouchStatusLabel.Text = Properties.Resources.ZT_Status_Disabled;
                    }
                    // A null or empty result leaves the list cleared, with no rows.
                    AmtSecurityAdmin.CertHashEntry[] hashes = amtSystem.SecurityAdmin.GetCertificateHashEntries();
                    ztcCertHashListView.BeginUpdate();
                    ztcCertHashListView.Items.Clear();
                    if ((hashes != null) && (hashes.Length > 0))
                    {
                        foreach (AmtSecurityAdmin.CertHashEntry hashEntry in hashes)
                        {
                            string Status = Properties.Resources.ZT_Cert_Disabled;
                            if (hashEntry.Entry.Active) Status = Properties.Resources.ZT_Cert_Active;
                            string defaultMarker = "";
                            // Default entries get a "*" prefix. For example, a default entry named
                            // X is listed as "*X".
                            if (hashEntry.Entry.Default) defaultMarker += "*";
                            // The raw hash bytes are shown as hex, and the entry object is kept in
                            // the Tag for later actions on the selected row.
                            ListViewItem l = new ListViewItem(new string[] { defaultMarker + hashEntry.Entry.FriendlyName, Status, ManageabilityStack.Utils.BytesToHex(hashEntry.Entry.Hash) });
                            l.Tag = hashEntry;
                            ztcCertHashListView.Items.Add(l);
                        }
                    }
                    ztcCertHashListView.EndUpdate();
                }

                // Security Profile
                if ((mainTreeView.SelectedNode.Tag != null) && (mainTreeView.SelectedNode.Tag.GetType() == typeof(AmtSecuritySettings)))
                {
                    // The profile is read from the device on every selection and written back into
                    // the node's Tag. The Tag therefore always holds the latest settings object,
                    // and the type check above keeps matching on the next selection.
                    AmtSystem amtSystem = (AmtSystem)mainTreeView.SelectedNode.Parent.Tag;
                    AmtSecuritySettings template = amtSystem.SecurityAdmin.GetSecurityProfile();
                    mainTreeView.SelectedNode.Tag = template;
                    RightView(ListViewPanels.SecuritySettings);

                    // Update remote configuration setting panel
                    if ((template.TrustedFqdnCN == null) || (template.TrustedFqdnCN.Length == 0))
                    {
                        trustedFqdnLabel.Text = Properties.Resources.Label_NONE;
                    }
                    else
                    {
                        // Set trusted FQDNs
                        string str = "";
                        foreach (string fqdn in template.TrustedFqdnCN)
                        {
                            str += ", " + fqdn;
                        }
                        // The array is known to be non-empty here, so str holds at least ", " and
                        // Substring(2) is valid.
                        trustedFqdnLabel.Text = str.Substring(2);
                    }

                    // Set enabled interfaces
                    string st = "";
                    // Unlike the template panel, RedirectionPort alone is enough to list an entry
                    // here. The length check covers the case where nothing is enabled.
                    if (template.EnabledInterfaces.WebUI) st += ", " + Properties.Resources.WebInterface;
                    if (template.RedirectionPort) st += ", " + Properties.Resources.RedirectPort;
                    if (template.EnabledInterfaces.SerialOverLAN) st += ", " + Properties.Resources.SOL;
                    if (template.EnabledInterfaces.IdeRedirection) st += ", " + Properties.Resources.IDER;
                    if (st.Length > 0)
                        spEnabledInterfacesLabel.Text = st.Substring(2);
                    else
                        spEnabledInterfacesLabel.Text = Properties.Resources.Label_NONE;

                    // Uses the same local/remote mapping as the template panel: 0 for password, 1
                    // for server TLS on both sides, 2 when mutual authentication is on either
                    // side.
                    int tlsLevel = 0;
                    if (template.TlsAthenticationLocal == TlsAthenticationType.None)
                    {
                        spTlsAuthLabel.Text = Properties.Resources.PasswordSecurity;
                    }
                    if ((template.TlsAthenticationLocal == TlsAthenticationType.Server) && (template.TlsAthenticationRemote == TlsAthenticationType.Server))
                    {
                        spTlsAuthLabel.Text = Properties.Resources.TLSSecurity;
                        tlsLevel = 1;
                    }
                    if ((template.TlsAthenticationLocal == TlsAthenticationType.Server) && (template.TlsAthenticationRemote == TlsAthenticationType.ServerAndMutualAuth))
                    {
                        spTlsAuthLabel.Text = Properties.Resources.TLSSecurityConsoleAuthentication;
                        tlsLevel = 2;
                    }
                    if ((template.TlsAthenticationLocal == TlsAthenticationType.ServerAndMutualAuth) && (template.TlsAthenticationRemote == TlsAthenticationType.Server))
                    {
                        spTlsAuthLabel.Text = Properties.Resources.TLSSecurityAgentAuthentication;
                        tlsLevel = 2;
                    }
                    if ((template.TlsAthenticationLocal == TlsAthenticationType.ServerAndMutualAuth) && (template.TlsAthenticationRemote == TlsAthenticationType.ServerAndMutualAuth))
                    {
                        spTlsAuthLabel.Text = Properties.Resources.TLSSecurityConsoleAgentAuthentication;
                        tlsLevel = 2;
                    }

                    // Same row-height measure as the template panel, used here to shrink the
                    // settings group box by the rows hidden at lower TLS levels.
                    int hsplit = trustedFqdnLabel.Top - spTrustedCertLabel.Top;

                    if (tlsLevel == 0)
                    {
                        // No TLS mode
                        securitySettingsGroupBox.Height = securitySettingsGroupBoxHeight - (hsplit * 3);
                        label36.Visible = false;
                        spTlsCertLabel.Visible = false;
                        secProfileViewCertButton.Visible = false;
                    }
                    else if (tlsLevel == 1)
                    {
                        // TLS mode with password authentication
                        securitySettingsGroupBox.Height = securitySettingsGroupBoxHeight - (hsplit * 2);
                        label36.Visible = true;
                        spTlsCertLabel.Visible = true;
                        secProfileViewCertButton.Visible = true;
                        label29.Visible = false;
                        spTrustedCertLabel.Visible = false;
                        secProfileViewTrustedCertButton.Visible = false;
                    }
                    else if (tlsLevel == 2)
                    {
                        // TLS mode with certificate authentication
                        securitySettingsGroupBox.Height = securitySettingsGroupBoxHeight;
                        label36.Visible = true;
                        spTlsCertLabel.Visible = true;
                        secProfileViewCertButton.Visible = true;
                        label29.Visible = true;
                        spTrustedCertLabel.Visible = true;
                        secProfileViewTrustedCertButton.Visible = true;
                    }

                    // Set advanced PKI settings
                    st = "";
                    // Capability values are shown with unit suffixes from resources. For example,
                    // key lengths [1024, 2048] become "1024, 2048" followed by the bytes suffix.
                    string bytesSuffix = Properties.Resources.Label_bytes;
                    string instancesSuffix = Properties.Resources.Label_instances;
                    if (template.PkiCapabilities != null)
                    {
                        foreach (uint u in template.PkiCapabilities.SupportedKeyLengths)
                        {
                            st += ", " + u.ToString();
                        }
                        if (st.Length > 2) st = st.Substring(2);
                        spSupportedKeyLengthsLabel.Text = st + bytesSuffix;
                        spCertChainMaxSizeLabel.Text = template.PkiCapabilities.CertChainMaxSize.ToString() + bytesSuffix;
                        // Combines the instance count and the per-instance size into one label:
                        // count, instances suffix, size, bytes suffix. The FQDN suffix label below
                        // follows the same pattern.
                        spRootCertMaxLabel.Text = template.PkiCapabilities.RootCertMaxInstances.ToString() + instancesSuffix + template.PkiCapabilities.RootCertMaxSize + bytesSuffix;
                        spFqdnSuffixMaxLabel.Text = template.PkiCapabilities.FqdnSuffixMaxEntries.ToString() + instancesSuffix + template.PkiCapabilities.FqdnSuffixMaxEntryLength + bytesSuffix;
                        spCrlStoreSizeLabel.Text = template.PkiCapabilities.CrlStoreSize.ToString() + bytesSuffix;
                    }
                    else
                    {
                        // Without PKI capabilities, every capability label shows the unsupported
                        // text rather than keeping stale values.
                        string u = Properties.Resources.Label_Unsupport;
                        spSupportedKeyLengthsLabel.Text = u;
                        spCertChainMaxSizeLabel.Text = u;
                        spRootCertMaxLabel.Text = u;
                        spFqdnSuffixMaxLabel.Text = u;
                        spCrlStoreSizeLabel.Text = u;
                    }

                    // Check if security profile tls cert is valid
                    if ((template.TLSCertificate == null) || (template.TLSCertificate.Length == 0))
                    {
                        // With no TLS certificate the view button is disabled. Otherwise the
                        // subject of the first certificate in the array is shown.
                        secProfileViewCertButton.Enabled = false;
                        spTlsCertLabel.Text = Properties.Resources.Label_NONE;
                    }
                    else
                    {
                        secProfileViewCertButton.Enabled = true;
                        spTlsCertLabel.Text = ManageabilityStack.CertificateOperations.GetCertificateString(template.TLSCertificate[0].Subject);
                    }

                    // Check if trusted roots are present
                    if ((template.TrustedRootCertificates == null) || (template.TrustedRootCertificates.Length == 0))
                    {
                        // The view button is enabled only when there is at least one trusted root.
                        // Unlike the template panel, only the bare count is shown here.
                        secProfileViewTrustedCertButton.Enabled = false;
                        spTrustedCertLabel.Text = Properties.Resources.Label_NONE;
                    }
                    else
                    {
                        secProfileViewTrustedCertButton.Enabled = true;
                        spTrustedCertLabel.Text = template.TrustedRootCertificates.Length.ToString();
                    }

                    // Set the profile user accounts
                    spAdminAclLabel.Text = template.AdminAclEntry;

                    if ((template.UserAclEntries == null) || (template.UserAclEntries.Length == 0))
                    {
                        spUsersAclLabel.Text = Properties.Resources.Label_NONE;
                    }
                    else
                    {
                        string userList = "";
                        foreach (AmtSecurityAdmin.AmtUserAcl u in template.UserAclEntries)
                        {
                            // Password accounts are listed by username, and Kerberos accounts by a
                            // prefix plus the SID in hex. Entries of any other type add nothing to
                            // the list.
                            if (u.Type == AmtSecurityAdmin.AmtUserAclType.UsernamePassword) userList += ", " + u.Username;
                            if (u.Type == AmtSecurityAdmin.AmtUserAclType.KerberosIdentity) userList += ", " + Properties.Resources.KerberosSid + ManageabilityStack.Utils.BytesToHex(u.KerberosSid);
                        }
                        spUsersAclLabel.Text = userList.Substring(2);
                    }
                    // Power package settings
                    if (template.CoreVersionDec.CompareTo(1.9f) > 0 && template.CoreVersionDec.CompareTo(2.5f) < 0)
                    {
                        // The S-state labels apply only to core versions strictly between 1.9 and
                        // 2.5; 2.5 and above use the power-package display below. For example, 2.0
                        // takes this branch, 2.5 takes the next, and 1.9 takes neither.
                        spActiveStateAcLabel.Text = "S" + template.ActiveStateAC;
                        // -1 marks a value as not specified, and it is shown with the
                        // not-specified text instead of a state name.
                        if (template.WakeOnNetAccessThresholdAC == -1) {
                            spWonAccessThresholdlabel.Text = Properties.Resources.Label_Not_Spec;
                        }
                        else
                        {
                            spWonAccessThresholdlabel.Text = "S" + template.WakeOnNetAccessThresholdAC;
                        }
                        
                        if (template.WakeOnNetAccessSleepTimer == -1)
                        {
                            spWonSleepTimerLabel.Text = Properties.Resources.Label_Not_Spec;
                        }
                        else
                        {
                            spWonSleepTimerLabel.Text = template.WakeOnNetAccessSleepTimer.ToString();
                        }

                        powerSavingGroupBox2.Visible = false;
                        powerSavingGroupBox3.Visible = false;
                    }

                    if (template.CoreVersionDec.CompareTo(2.5f) >= 0)
                    {
                        // For version 2.5 and above, the active power package is shown by its own
                        // string form, and the sleep timer follows the same -1 rule as above.
                        spActivePowerPackLabel.Text = template.ActivePowerPackage.ToString();
                        if (template.WakeOnNetAccessSleepTimer == -1)
                        {
                            spWonSleepTimerLabel2.Text = Properties.Resources.Label_Not_Spec;
                        }
                        else
                        {
                            spWonSleepTimerLabel2.Text = template.WakeOnNetAccessSleepTimer.ToString();
                        }
                        powerSavingGroupBox2.Visible = false;
                        powerSavingGroupBox3.Visible = false;
                    }

                }
            }
        }
    }
}
