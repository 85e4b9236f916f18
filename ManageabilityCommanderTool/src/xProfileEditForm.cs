/*
 * Edits one 802.1X wired profile for a remote machine in a modal dialog. The profile-type combo
 * box picks one of eight shapes: none, TLS, TTLS or PEAP with MSCHAPv2, EAP-GTC, and three
 * EAP-FAST variants. The form then shows only the panels that shape uses. Each type change
 * rebuilds the client and issuer certificate lists from the machine's certificate stores and
 * reselects the last remembered handles. SetProfile fills the controls from an existing
 * XProfileType and GetProfile reads them back into a new one, and the copy and paste menu items
 * send that object through the clipboard. On OK the built profile is written through the network
 * interface when one was given; otherwise the dialog just closes with OK.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ManageabilityStack;
using System.Security.Principal;
using ManageabilityCommanderTool.Properties;
using static ManageabilityStack.AmtSecurityAdmin;

namespace ManageabilityCommanderTool
{
    public partial class xProfileEditForm : Form
    {
        /// <summary>
        /// Source of the certificate-store queries made on every profile type change. It must be
        /// assigned before the constructor selects the first type, because that selection runs the
        /// handler that queries it.
        /// </summary>
        AmtSystem computer;
        /// <summary>
        /// Interface the finished profile is written to on OK. When it is null, OK only closes the
        /// dialog, and a caller that wants the result has to call GetProfile itself.
        /// </summary>
        AmtNetworkAdminInterface inf;
        /// <summary>
        /// Last client certificate handle requested through SetClientCertificate. It is kept so
        /// that a rebuild of the certificate list on a type change can select the same certificate
        /// again.
        /// </summary>
        uint selectedClientCertificateHandle = 0;
        /// <summary>
        /// Last issuer certificate handle requested through SetIssuerCertificate. It is reapplied
        /// the same way after each rebuild of the issuer list.
        /// </summary>
        uint selectedIssuerCertificateHandle = 0;

        /// <summary>
        /// The dependencies are stored before InitializeComponent and the index assignments, since
        /// the first assignment raises SelectedIndexChanged, whose handler reads computer.
        /// </summary>
        public xProfileEditForm(AmtSystem computer, AmtNetworkAdminInterface inf)
        {
            this.computer = computer;
            this.inf = inf;
            InitializeComponent();
            // Moving from -1 to 0 fires profileTypeComboBox_SelectedIndexChanged, which fills both
            // certificate lists and hides every panel for type 0.
            profileTypeComboBox.SelectedIndex = 0;
            // Picks the Not specified entry the handler just put first in the issuer list. The
            // next line selects no name check, which also runs its handler and disables
            // serverCheckTextBox.
            issuerCertificateComboBox.SelectedIndex = 0;
            serverIdentityCheckComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Borrows the owner's icon so the dialog matches the window that opened it; with no owner
        /// the form keeps its own icon.
        /// </summary>
        private void xProfileEditForm_Load(object sender, EventArgs e)
        {
            if (this.Owner != null) { this.Icon = this.Owner.Icon; }
        }

        /// <summary>
        /// Rebuilds both certificate lists and shows the panels for the chosen type. The device is
        /// queried on every change, so each switch costs two certificate-store calls. If a call
        /// fails, its list keeps only the Not specified entry, or stays empty for types 1 and 7.
        /// </summary>
        private void profileTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            clientCertificateComboBox.Items.Clear();

            // Types 1 and 7 get no Not specified entry, so their client certificate comes straight
            // from the store list and GetProfile reads index 0 upward. For every other type index
            // 0 is Not specified, and GetProfile reads only index 1 and above.
            if ((this.profileTypeComboBox.SelectedIndex != 1) && (this.profileTypeComboBox.SelectedIndex != 7)) { clientCertificateComboBox.Items.Add(new Utils.DropDownItem(ManageabilityCommanderTool.Properties.Resources.NotSpecified, 0, null)); clientCertificateComboBox.SelectedIndex = 0; }
            AmtStoredCert[] clientCertificates;
            if (computer.SecurityAdmin.CertStoreGetCertificates(out clientCertificates) == AmtCallStatus.SUCCESS) { clientCertificateComboBox.Items.AddRange(clientCertificates); }
            // Reselects the remembered handle in the fresh list. When that handle is not found,
            // the selection from above stays: Not specified for most types, and none (-1) for
            // types 1 and 7 because Clear reset it.
            this.SetClientCertificate(selectedClientCertificateHandle, true);

            issuerCertificateComboBox.Items.Clear();
            // The issuer list always starts with Not specified, so index 0 means no issuer check
            // in both GetProfile and SetServerIdentity.
            issuerCertificateComboBox.Items.Add(new Utils.DropDownItem(ManageabilityCommanderTool.Properties.Resources.NotSpecified, 0, null));
            issuerCertificateComboBox.SelectedIndex = 0;
            AmtStoredCert[] issuerCertificates;
            if (computer.SecurityAdmin.CertStoreGetTrustedCertificates(out issuerCertificates) == AmtCallStatus.SUCCESS) { issuerCertificateComboBox.Items.AddRange(issuerCertificates); }
            this.SetIssuerCertificate(selectedIssuerCertificateHandle, true);

            // Every panel is hidden first so that type 0, which has no case below, shows none of
            // them. Each case then sets all six flags explicitly.
            roamingIdentityPanel.Visible = false;
            usernamePanel.Visible = false;
            clientIdentityPanel.Visible = false;
            serverIdentityPanel.Visible = false;
            userCredentialsPanel.Visible = false;
            pacPanel.Visible = false;
            switch (this.profileTypeComboBox.SelectedIndex)
            {
                // Shows username, client certificate and server identity and keeps credentials,
                // roaming identity and PAC hidden, matching the controls GetProfile reads for TLS.
                case 1: roamingIdentityPanel.Visible = false; usernamePanel.Visible = true; clientIdentityPanel.Visible = true; serverIdentityPanel.Visible = true; userCredentialsPanel.Visible = false; pacPanel.Visible = false; break;
                case 2: roamingIdentityPanel.Visible = true; usernamePanel.Visible = false; clientIdentityPanel.Visible = true; serverIdentityPanel.Visible = true; userCredentialsPanel.Visible = true; pacPanel.Visible = false; break;
                case 3: roamingIdentityPanel.Visible = true; usernamePanel.Visible = false; clientIdentityPanel.Visible = true; serverIdentityPanel.Visible = true; userCredentialsPanel.Visible = true; pacPanel.Visible = false; break;
                // Type 4 shows only the credentials panel, since its profile carries nothing else.
                case 4: roamingIdentityPanel.Visible = false; usernamePanel.Visible = false; clientIdentityPanel.Visible = false; serverIdentityPanel.Visible = false; userCredentialsPanel.Visible = true; pacPanel.Visible = false; break;
                // Types 5 to 7 add the PAC panel to the layout used by types 2 and 3.
                case 5: roamingIdentityPanel.Visible = true; usernamePanel.Visible = false; clientIdentityPanel.Visible = true; serverIdentityPanel.Visible = true; userCredentialsPanel.Visible = true; pacPanel.Visible = true; break;
                case 6: roamingIdentityPanel.Visible = true; usernamePanel.Visible = false; clientIdentityPanel.Visible = true; serverIdentityPanel.Visible = true; userCredentialsPanel.Visible = true; pacPanel.Visible = true; break;
                case 7: roamingIdentityPanel.Visible = true; usernamePanel.Visible = false; clientIdentityPanel.Visible = true; serverIdentityPanel.Visible = true; userCredentialsPanel.Visible = true; pacPanel.Visible = true; break;
            }
        }

        /// <summary>
        /// Builds a new profile from the current control values for the selected type; type 0
        /// yields null rather than an empty wrapper. Each case reads only the controls of its own
        /// type, so text left in hidden panels is ignored. Empty optional text becomes null or
        /// stays unset, and a chosen certificate is stored by its Handle.
        /// </summary>
        public XProfileType GetProfile()
        {
            XProfileType profile = null;
            switch (profileTypeComboBox.SelectedIndex)
            {
                case 0: break;
                case 1:
                    XProfileTLSType profileTLS = new XProfileTLSType();
                    profileTLS.Username = usernameTextBox.Text;
                    // TLS has no ClientCertificateSpecified flag and its list has no Not specified
                    // entry, so any selection, including index 0, is taken. With no selection the
                    // handle keeps its default.
                    if (clientCertificateComboBox.SelectedIndex >= 0) { AmtStoredCert cert = (AmtStoredCert)clientCertificateComboBox.SelectedItem; if (cert != null) profileTLS.ClientCertificate = cert.Handle; }
                    profileTLS.ServerIdentity = new ServerIdentityType();
                    // Starts from no issuer and overrides only when a real certificate (index
                    // above 0) is chosen. The Specified flag tells the receiver whether
                    // CertificateIssuer carries a value.
                    profileTLS.ServerIdentity.CertificateIssuer = 0;
                    profileTLS.ServerIdentity.CertificateIssuerSpecified = false;
                    if (issuerCertificateComboBox.SelectedIndex > 0) { AmtStoredCert cert = (AmtStoredCert)issuerCertificateComboBox.SelectedItem; if (cert != null) { profileTLS.ServerIdentity.CertificateIssuer = cert.Handle; profileTLS.ServerIdentity.CertificateIssuerSpecified = true; } }
                    profileTLS.ServerIdentity.ServerNameOptions = null;
                    // Index 1 maps to ExactMatch and index 2 to HostNameMatch, with the name taken
                    // from serverCheckTextBox. Index 0 leaves ServerNameOptions null, meaning no
                    // name check. For example, index 2 with a name typed in gives HostNameMatch on
                    // that text.
                    if (serverIdentityCheckComboBox.SelectedIndex > 0) { profileTLS.ServerIdentity.ServerNameOptions = new CertificateNameType(); if (serverIdentityCheckComboBox.SelectedIndex == 1) profileTLS.ServerIdentity.ServerNameOptions.Options = CertNameOptionsType.ExactMatch; if (serverIdentityCheckComboBox.SelectedIndex == 2) profileTLS.ServerIdentity.ServerNameOptions.Options = CertNameOptionsType.HostNameMatch; profileTLS.ServerIdentity.ServerNameOptions.ServerOrCertName = serverCheckTextBox.Text; }
                    profile = new XProfileType();
                    profile.Item = profileTLS;
                    break;
                case 2:
                    XProfileTTLS_MSCHAPv2Type profileTTLS_MSCHAPv2 = new XProfileTTLS_MSCHAPv2Type();
                    profileTTLS_MSCHAPv2.RoamingIdentity = null;
                    // An empty roaming identity is sent as null, not as an empty string.
                    if(roamingIdentityTextBox.Text.Length > 0) profileTTLS_MSCHAPv2.RoamingIdentity = roamingIdentityTextBox.Text;
                    // Index 0 is Not specified here, so only index 1 and above sets the handle and
                    // raises ClientCertificateSpecified.
                    if (clientCertificateComboBox.SelectedIndex > 0) { AmtStoredCert cert = (AmtStoredCert)clientCertificateComboBox.SelectedItem; if (cert != null) { profileTTLS_MSCHAPv2.ClientCertificate = cert.Handle; profileTTLS_MSCHAPv2.ClientCertificateSpecified = true; } }
                    profileTTLS_MSCHAPv2.UserCredentials = new UserCredentialsType();
                    profileTTLS_MSCHAPv2.UserCredentials.Username = ucUsernameTextBox.Text;
                    // Username and password are copied even when empty. Only the domain is
                    // optional, and it stays unset when the box is blank.
                    profileTTLS_MSCHAPv2.UserCredentials.Password = ucPasswordMaskedTextBox.Text;
                    if (ucDomainTextBox.Text.Length > 0) profileTTLS_MSCHAPv2.UserCredentials.Domain = ucDomainTextBox.Text;
                    profileTTLS_MSCHAPv2.ServerIdentity = new ServerIdentityType();
                    profileTTLS_MSCHAPv2.ServerIdentity.CertificateIssuer = 0;
                    profileTTLS_MSCHAPv2.ServerIdentity.CertificateIssuerSpecified = false;
                    if (issuerCertificateComboBox.SelectedIndex > 0) { AmtStoredCert cert = (AmtStoredCert)issuerCertificateComboBox.SelectedItem; if (cert != null) { profileTTLS_MSCHAPv2.ServerIdentity.CertificateIssuer = cert.Handle; profileTTLS_MSCHAPv2.ServerIdentity.CertificateIssuerSpecified = true; } }
                    profileTTLS_MSCHAPv2.ServerIdentity.ServerNameOptions = null;
                    if (serverIdentityCheckComboBox.SelectedIndex > 0) { profileTTLS_MSCHAPv2.ServerIdentity.ServerNameOptions = new CertificateNameType(); if (serverIdentityCheckComboBox.SelectedIndex == 1) profileTTLS_MSCHAPv2.ServerIdentity.ServerNameOptions.Options = CertNameOptionsType.ExactMatch; if (serverIdentityCheckComboBox.SelectedIndex == 2) profileTTLS_MSCHAPv2.ServerIdentity.ServerNameOptions.Options = CertNameOptionsType.HostNameMatch; profileTTLS_MSCHAPv2.ServerIdentity.ServerNameOptions.ServerOrCertName = serverCheckTextBox.Text; }
                    profile = new XProfileType();
                    profile.Item = profileTTLS_MSCHAPv2;
                    break;
                case 3:
                    // Built the same way as type 2, but with the PEAP profile class.
                    XProfilePEAP_MSCHAPv2Type profilePEAP_MSCHAPv2 = new XProfilePEAP_MSCHAPv2Type();
                    profilePEAP_MSCHAPv2.RoamingIdentity = null;
                    if (roamingIdentityTextBox.Text.Length > 0) profilePEAP_MSCHAPv2.RoamingIdentity = roamingIdentityTextBox.Text;
                    if (clientCertificateComboBox.SelectedIndex > 0) { AmtStoredCert cert = (AmtStoredCert)clientCertificateComboBox.SelectedItem; if (cert != null) { profilePEAP_MSCHAPv2.ClientCertificate = cert.Handle; profilePEAP_MSCHAPv2.ClientCertificateSpecified = true; } }
                    profilePEAP_MSCHAPv2.UserCredentials = new UserCredentialsType();
                    profilePEAP_MSCHAPv2.UserCredentials.Username = ucUsernameTextBox.Text;
                    profilePEAP_MSCHAPv2.UserCredentials.Password = ucPasswordMaskedTextBox.Text;
                    if (ucDomainTextBox.Text.Length > 0) profilePEAP_MSCHAPv2.UserCredentials.Domain = ucDomainTextBox.Text;
                    profilePEAP_MSCHAPv2.ServerIdentity = new ServerIdentityType();
                    profilePEAP_MSCHAPv2.ServerIdentity.CertificateIssuer = 0;
                    profilePEAP_MSCHAPv2.ServerIdentity.CertificateIssuerSpecified = false;
                    if (issuerCertificateComboBox.SelectedIndex > 0) { AmtStoredCert cert = (AmtStoredCert)issuerCertificateComboBox.SelectedItem; if (cert != null) { profilePEAP_MSCHAPv2.ServerIdentity.CertificateIssuer = cert.Handle; profilePEAP_MSCHAPv2.ServerIdentity.CertificateIssuerSpecified = true; } }
                    profilePEAP_MSCHAPv2.ServerIdentity.ServerNameOptions = null;
                    if (serverIdentityCheckComboBox.SelectedIndex > 0) { profilePEAP_MSCHAPv2.ServerIdentity.ServerNameOptions = new CertificateNameType(); if (serverIdentityCheckComboBox.SelectedIndex == 1) profilePEAP_MSCHAPv2.ServerIdentity.ServerNameOptions.Options = CertNameOptionsType.ExactMatch; if (serverIdentityCheckComboBox.SelectedIndex == 2) profilePEAP_MSCHAPv2.ServerIdentity.ServerNameOptions.Options = CertNameOptionsType.HostNameMatch; profilePEAP_MSCHAPv2.ServerIdentity.ServerNameOptions.ServerOrCertName = serverCheckTextBox.Text; }
                    profile = new XProfileType();
                    profile.Item = profilePEAP_MSCHAPv2;
                    break;
                case 4:
                    // EAP-GTC carries only user credentials, so the certificate, server identity
                    // and roaming identity controls are not read.
                    XProfileEAP_GTCType profileEAP_GTC = new XProfileEAP_GTCType();
                    profileEAP_GTC.UserCredentials = new UserCredentialsType();
                    profileEAP_GTC.UserCredentials.Username = ucUsernameTextBox.Text;
                    profileEAP_GTC.UserCredentials.Password = ucPasswordMaskedTextBox.Text;
                    if (ucDomainTextBox.Text.Length > 0) profileEAP_GTC.UserCredentials.Domain = ucDomainTextBox.Text;
                    profile = new XProfileType();
                    profile.Item = profileEAP_GTC;
                    break;
                case 5:
                    XProfileEAPFAST_MSCHAPv2Type profileEAPFAST_MSCHAPv2 = new XProfileEAPFAST_MSCHAPv2Type();
                    profileEAPFAST_MSCHAPv2.RoamingIdentity = null;
                    if (roamingIdentityTextBox.Text.Length > 0) profileEAPFAST_MSCHAPv2.RoamingIdentity = roamingIdentityTextBox.Text;
                    if (clientCertificateComboBox.SelectedIndex > 0) { AmtStoredCert cert = (AmtStoredCert)clientCertificateComboBox.SelectedItem; if (cert != null) { profileEAPFAST_MSCHAPv2.ClientCertificate = cert.Handle; profileEAPFAST_MSCHAPv2.ClientCertificateSpecified = true; } }
                    profileEAPFAST_MSCHAPv2.UserCredentials = new UserCredentialsType();
                    profileEAPFAST_MSCHAPv2.UserCredentials.Username = ucUsernameTextBox.Text;
                    profileEAPFAST_MSCHAPv2.UserCredentials.Password = ucPasswordMaskedTextBox.Text;
                    if (ucDomainTextBox.Text.Length > 0) profileEAPFAST_MSCHAPv2.UserCredentials.Domain = ucDomainTextBox.Text;
                    profileEAPFAST_MSCHAPv2.ServerIdentity = new ServerIdentityType();
                    profileEAPFAST_MSCHAPv2.ServerIdentity.CertificateIssuer = 0;
                    profileEAPFAST_MSCHAPv2.ServerIdentity.CertificateIssuerSpecified = false;
                    if (issuerCertificateComboBox.SelectedIndex > 0) { AmtStoredCert cert = (AmtStoredCert)issuerCertificateComboBox.SelectedItem; if (cert != null) { profileEAPFAST_MSCHAPv2.ServerIdentity.CertificateIssuer = cert.Handle; profileEAPFAST_MSCHAPv2.ServerIdentity.CertificateIssuerSpecified = true; } }
                    profileEAPFAST_MSCHAPv2.ServerIdentity.ServerNameOptions = null;
                    if (serverIdentityCheckComboBox.SelectedIndex > 0) { profileEAPFAST_MSCHAPv2.ServerIdentity.ServerNameOptions = new CertificateNameType(); if (serverIdentityCheckComboBox.SelectedIndex == 1) profileEAPFAST_MSCHAPv2.ServerIdentity.ServerNameOptions.Options = CertNameOptionsType.ExactMatch; if (serverIdentityCheckComboBox.SelectedIndex == 2) profileEAPFAST_MSCHAPv2.ServerIdentity.ServerNameOptions.Options = CertNameOptionsType.HostNameMatch; profileEAPFAST_MSCHAPv2.ServerIdentity.ServerNameOptions.ServerOrCertName = serverCheckTextBox.Text; }
                    // The PAC block is created when either PAC box has text. PACData comes from
                    // Utils.HexToBytes, so the data box holds hex text, while the password is
                    // copied as typed.
                    if ((this.pacDataTextBox.Text.Length > 0) || (this.pacMaskedTextBox.Text.Length > 0)) { profileEAPFAST_MSCHAPv2.ProtectedAccessCredentials = new ManualPACType(); profileEAPFAST_MSCHAPv2.ProtectedAccessCredentials.PACData = Utils.HexToBytes(pacDataTextBox.Text); profileEAPFAST_MSCHAPv2.ProtectedAccessCredentials.Password = pacMaskedTextBox.Text; }
                    profile = new XProfileType();
                    profile.Item = profileEAPFAST_MSCHAPv2;
                    break;
                case 6:
                    // Built the same way as type 5, but with the GTC profile class.
                    XProfileEAPFAST_GTCType profileEAPFAST_GTC = new XProfileEAPFAST_GTCType();
                    profileEAPFAST_GTC.RoamingIdentity = null;
                    if (roamingIdentityTextBox.Text.Length > 0) profileEAPFAST_GTC.RoamingIdentity = roamingIdentityTextBox.Text;
                    if (clientCertificateComboBox.SelectedIndex > 0) { AmtStoredCert cert = (AmtStoredCert)clientCertificateComboBox.SelectedItem; if (cert != null) { profileEAPFAST_GTC.ClientCertificate = cert.Handle; profileEAPFAST_GTC.ClientCertificateSpecified = true; } }
                    profileEAPFAST_GTC.UserCredentials = new UserCredentialsType();
                    profileEAPFAST_GTC.UserCredentials.Username = ucUsernameTextBox.Text;
                    profileEAPFAST_GTC.UserCredentials.Password = ucPasswordMaskedTextBox.Text;
                    if (ucDomainTextBox.Text.Length > 0) profileEAPFAST_GTC.UserCredentials.Domain = ucDomainTextBox.Text;
                    profileEAPFAST_GTC.ServerIdentity = new ServerIdentityType();
                    profileEAPFAST_GTC.ServerIdentity.CertificateIssuer = 0;
                    profileEAPFAST_GTC.ServerIdentity.CertificateIssuerSpecified = false;
                    if (issuerCertificateComboBox.SelectedIndex > 0) { AmtStoredCert cert = (AmtStoredCert)issuerCertificateComboBox.SelectedItem; if (cert != null) { profileEAPFAST_GTC.ServerIdentity.CertificateIssuer = cert.Handle; profileEAPFAST_GTC.ServerIdentity.CertificateIssuerSpecified = true; } }
                    profileEAPFAST_GTC.ServerIdentity.ServerNameOptions = null;
                    if (serverIdentityCheckComboBox.SelectedIndex > 0) { profileEAPFAST_GTC.ServerIdentity.ServerNameOptions = new CertificateNameType(); if (serverIdentityCheckComboBox.SelectedIndex == 1) profileEAPFAST_GTC.ServerIdentity.ServerNameOptions.Options = CertNameOptionsType.ExactMatch; if (serverIdentityCheckComboBox.SelectedIndex == 2) profileEAPFAST_GTC.ServerIdentity.ServerNameOptions.Options = CertNameOptionsType.HostNameMatch; profileEAPFAST_GTC.ServerIdentity.ServerNameOptions.ServerOrCertName = serverCheckTextBox.Text; }
                    if ((this.pacDataTextBox.Text.Length > 0) || (this.pacMaskedTextBox.Text.Length > 0)) { profileEAPFAST_GTC.ProtectedAccessCredentials = new ManualPACType(); profileEAPFAST_GTC.ProtectedAccessCredentials.PACData = Utils.HexToBytes(pacDataTextBox.Text); profileEAPFAST_GTC.ProtectedAccessCredentials.Password = pacMaskedTextBox.Text; }
                    profile = new XProfileType();
                    profile.Item = profileEAPFAST_GTC;
                    break;
                case 7:
                    XProfileEAPFAST_TLSType profileEAPFAST_TLS = new XProfileEAPFAST_TLSType();
                    profileEAPFAST_TLS.RoamingIdentity = null;
                    if (roamingIdentityTextBox.Text.Length > 0) profileEAPFAST_TLS.RoamingIdentity = roamingIdentityTextBox.Text;
                    // As for type 1, this list has no Not specified entry and the profile has no
                    // Specified flag, so index 0 upward is read.
                    if (clientCertificateComboBox.SelectedIndex >= 0) { AmtStoredCert cert = (AmtStoredCert)clientCertificateComboBox.SelectedItem; if (cert != null) profileEAPFAST_TLS.ClientCertificate = cert.Handle; }
                    profileEAPFAST_TLS.UserCredentials = new UserCredentialsType();
                    profileEAPFAST_TLS.UserCredentials.Username = ucUsernameTextBox.Text;
                    profileEAPFAST_TLS.UserCredentials.Password = ucPasswordMaskedTextBox.Text;
                    if (ucDomainTextBox.Text.Length > 0) profileEAPFAST_TLS.UserCredentials.Domain = ucDomainTextBox.Text;
                    profileEAPFAST_TLS.ServerIdentity = new ServerIdentityType();
                    profileEAPFAST_TLS.ServerIdentity.CertificateIssuer = 0;
                    profileEAPFAST_TLS.ServerIdentity.CertificateIssuerSpecified = false;
                    if (issuerCertificateComboBox.SelectedIndex > 0) { AmtStoredCert cert = (AmtStoredCert)issuerCertificateComboBox.SelectedItem; if (cert != null) { profileEAPFAST_TLS.ServerIdentity.CertificateIssuer = cert.Handle; profileEAPFAST_TLS.ServerIdentity.CertificateIssuerSpecified = true; } }
                    profileEAPFAST_TLS.ServerIdentity.ServerNameOptions = null;
                    if (serverIdentityCheckComboBox.SelectedIndex > 0) { profileEAPFAST_TLS.ServerIdentity.ServerNameOptions = new CertificateNameType(); if (serverIdentityCheckComboBox.SelectedIndex == 1) profileEAPFAST_TLS.ServerIdentity.ServerNameOptions.Options = CertNameOptionsType.ExactMatch; if (serverIdentityCheckComboBox.SelectedIndex == 2) profileEAPFAST_TLS.ServerIdentity.ServerNameOptions.Options = CertNameOptionsType.HostNameMatch; profileEAPFAST_TLS.ServerIdentity.ServerNameOptions.ServerOrCertName = serverCheckTextBox.Text; }
                    if ((this.pacDataTextBox.Text.Length > 0) || (this.pacMaskedTextBox.Text.Length > 0)) { profileEAPFAST_TLS.ProtectedAccessCredentials = new ManualPACType(); profileEAPFAST_TLS.ProtectedAccessCredentials.PACData = Utils.HexToBytes(pacDataTextBox.Text); profileEAPFAST_TLS.ProtectedAccessCredentials.Password = pacMaskedTextBox.Text; }
                    profile = new XProfileType();
                    profile.Item = profileEAPFAST_TLS;
                    break;
            }
            // Null for type 0. Otherwise the wrapper's Item holds the type-specific object, which
            // SetProfile and GetProfileString later recognize by its exact type.
            return profile;
        }

        /// <summary>
        /// Loads a server identity into the issuer and name-check controls; id is dereferenced
        /// directly, so callers pass a non-null value. An issuer handle missing from the list
        /// leaves the issuer selection as it was, but the handle is still remembered for the next
        /// rebuild.
        /// </summary>
        void SetServerIdentity(ServerIdentityType id)
        {
            if (!id.CertificateIssuerSpecified) { issuerCertificateComboBox.SelectedIndex = 0; } else { SetIssuerCertificate(id.CertificateIssuer, true); }
            // No name options selects no check and clears the text, and index 0 also disables the
            // text box through its handler. An option other than the two known ones leaves the
            // combo index unchanged but still copies the name.
            if (id.ServerNameOptions == null) { serverIdentityCheckComboBox.SelectedIndex = 0; serverCheckTextBox.Text = ""; }
            else { if (id.ServerNameOptions.Options == CertNameOptionsType.ExactMatch) serverIdentityCheckComboBox.SelectedIndex = 1; if (id.ServerNameOptions.Options == CertNameOptionsType.HostNameMatch) serverIdentityCheckComboBox.SelectedIndex = 2; serverCheckTextBox.Text = id.ServerNameOptions.ServerOrCertName; }
        }

        /// <summary>
        /// Selects the client certificate whose Handle equals handle, checking only entries whose
        /// exact type is AmtStoredCert so the Not specified item is skipped. If several entries
        /// match, the last one wins; if none match, the selection is unchanged. When specified is
        /// false, index 0 is selected: Not specified for the types that have it, the first stored
        /// certificate for types 1 and 7.
        /// </summary>
        void SetClientCertificate(uint handle, bool specified)
        {
            if (specified)
            {
                // Stored before the search so the type-change handler can retry it after
                // rebuilding the list, even when it is absent from the current one.
                selectedClientCertificateHandle = handle;
                for (int i = 0; i < clientCertificateComboBox.Items.Count; i++)
                {
                    if (clientCertificateComboBox.Items[i].GetType() == typeof(AmtStoredCert)) 
                    {
                        AmtStoredCert cert = (AmtStoredCert)clientCertificateComboBox.Items[i];
                        if (cert.Handle == handle) clientCertificateComboBox.SelectedIndex = i;
                    }
                }
            }
            else { if (clientCertificateComboBox.Items.Count > 0) clientCertificateComboBox.SelectedIndex = 0; }
        }

        /// <summary>
        /// Matches handles the same way as SetClientCertificate, but on the issuer list, whose
        /// index 0 is always Not specified.
        /// </summary>
        void SetIssuerCertificate(uint handle, bool specified)
        {
            if (specified)
            {
                selectedIssuerCertificateHandle = handle;
                for (int i = 0; i < issuerCertificateComboBox.Items.Count; i++)
                {
                    if (issuerCertificateComboBox.Items[i].GetType() == typeof(AmtStoredCert)) 
                    {
                        AmtStoredCert cert = (AmtStoredCert)issuerCertificateComboBox.Items[i];
                        if (cert.Handle == handle) issuerCertificateComboBox.SelectedIndex = i;
                    }
                }
            }
            else { if (issuerCertificateComboBox.Items.Count > 0) issuerCertificateComboBox.SelectedIndex = 0; }
        }

        /// <summary>
        /// Fills the three credential boxes from c, or clears them all when c is null. A null
        /// domain shows as an empty box, which GetProfile turns back into an unset domain.
        /// </summary>
        void SetUserCredentials(UserCredentialsType c)
        {
            if (c != null)
            {
                ucUsernameTextBox.Text = c.Username;
                ucPasswordMaskedTextBox.Text = c.Password;
                if (c.Domain != null) { ucDomainTextBox.Text = c.Domain; } else { ucDomainTextBox.Text = ""; }
            }
            else { ucUsernameTextBox.Text = ""; ucPasswordMaskedTextBox.Text = ""; ucDomainTextBox.Text = ""; }
        }

        /// <summary>
        /// Shows PACData as hex through Utils.BytesToHex so that GetProfile's HexToBytes can read
        /// it back. A null pa clears both boxes, which makes GetProfile leave the PAC block out.
        /// </summary>
        void SetProtectedAccess(ManualPACType pa)
        {
            if (pa != null)
            {
                pacDataTextBox.Text = Utils.BytesToHex(pa.PACData);
                pacMaskedTextBox.Text = pa.Password;
            }
            else { pacDataTextBox.Text = ""; pacMaskedTextBox.Text = ""; }
        }

        /// <summary>
        /// Returns the display name for a profile by the exact type of its Item. It uses the
        /// comma-separated list in Resources.xProfileNames, in the index order SetProfile uses for
        /// the combo box: 0 for no profile, 1 for TLS, up to 7 for EAP-FAST TLS. The list must hold
        /// at least eight names, and any other Item type falls through to Resources.Unknown.
        /// </summary>
        public static string GetProfileString(XProfileType xProfile)
        {
            string[] r = Resources.xProfileNames.Split(',');
            if ((xProfile == null) || (xProfile.Item == null)) return r[0];
            if (xProfile.Item.GetType() == typeof(XProfileTLSType)) return r[1];
            if (xProfile.Item.GetType() == typeof(XProfileTTLS_MSCHAPv2Type)) return r[2];
            if (xProfile.Item.GetType() == typeof(XProfilePEAP_MSCHAPv2Type)) return r[3];
            if (xProfile.Item.GetType() == typeof(XProfileEAP_GTCType)) return r[4];
            if (xProfile.Item.GetType() == typeof(XProfileEAPFAST_MSCHAPv2Type)) return r[5];
            if (xProfile.Item.GetType() == typeof(XProfileEAPFAST_GTCType)) return r[6];
            if (xProfile.Item.GetType() == typeof(XProfileEAPFAST_TLSType)) return r[7];
            return Resources.Unknown;
        }

        /// <summary>
        /// Loads a profile into the form. The type index is set first because its change handler
        /// rebuilds the certificate lists, so the certificate and server identity selections land
        /// in the fresh lists. If the index already had that value, no rebuild happens and the
        /// existing lists are used. Controls the chosen type does not use keep their current text.
        /// </summary>
        public void SetProfile(XProfileType xProfile)
        {
            // A null profile, or one with no Item, selects type 0, which hides every panel.
            if ((xProfile == null) || (xProfile.Item == null)) { this.profileTypeComboBox.SelectedIndex = 0; }
            else if (xProfile.Item.GetType() == typeof(XProfileTLSType))
            {
                XProfileTLSType profileTLS = (XProfileTLSType)xProfile.Item;
                this.profileTypeComboBox.SelectedIndex = 1;
                this.usernameTextBox.Text = profileTLS.Username;
                this.SetServerIdentity(profileTLS.ServerIdentity);
                // TLS has no Specified flag, so its handle is always searched for.
                this.SetClientCertificate(profileTLS.ClientCertificate, true);
            }
            else if (xProfile.Item.GetType() == typeof(XProfileTTLS_MSCHAPv2Type))
            {
                XProfileTTLS_MSCHAPv2Type profileTTLS_MSCHAPv2 = (XProfileTTLS_MSCHAPv2Type)xProfile.Item;
                this.profileTypeComboBox.SelectedIndex = 2;
                this.roamingIdentityTextBox.Text = profileTTLS_MSCHAPv2.RoamingIdentity;
                this.SetServerIdentity(profileTTLS_MSCHAPv2.ServerIdentity);
                // With ClientCertificateSpecified false, the Not specified entry is selected and
                // the stored handle is ignored.
                this.SetClientCertificate(profileTTLS_MSCHAPv2.ClientCertificate, profileTTLS_MSCHAPv2.ClientCertificateSpecified);
                this.SetUserCredentials(profileTTLS_MSCHAPv2.UserCredentials);
            }
            else if (xProfile.Item.GetType() == typeof(XProfilePEAP_MSCHAPv2Type))
            {
                XProfilePEAP_MSCHAPv2Type profilePEAP_MSCHAPv2 = (XProfilePEAP_MSCHAPv2Type)xProfile.Item;
                this.profileTypeComboBox.SelectedIndex = 3;
                this.roamingIdentityTextBox.Text = profilePEAP_MSCHAPv2.RoamingIdentity;
                this.SetServerIdentity(profilePEAP_MSCHAPv2.ServerIdentity);
                this.SetClientCertificate(profilePEAP_MSCHAPv2.ClientCertificate, profilePEAP_MSCHAPv2.ClientCertificateSpecified);
                this.SetUserCredentials(profilePEAP_MSCHAPv2.UserCredentials);
            }
            else if (xProfile.Item.GetType() == typeof(XProfileEAP_GTCType))
            {
                XProfileEAP_GTCType profileEAP_GTC = (XProfileEAP_GTCType)xProfile.Item;
                this.profileTypeComboBox.SelectedIndex = 4;
                this.SetUserCredentials(profileEAP_GTC.UserCredentials);
            }
            else if (xProfile.Item.GetType() == typeof(XProfileEAPFAST_MSCHAPv2Type))
            {
                XProfileEAPFAST_MSCHAPv2Type profileEAPFAST_MSCHAPv2 = (XProfileEAPFAST_MSCHAPv2Type)xProfile.Item;
                this.profileTypeComboBox.SelectedIndex = 5;
                this.roamingIdentityTextBox.Text = profileEAPFAST_MSCHAPv2.RoamingIdentity;
                this.SetServerIdentity(profileEAPFAST_MSCHAPv2.ServerIdentity);
                this.SetClientCertificate(profileEAPFAST_MSCHAPv2.ClientCertificate, profileEAPFAST_MSCHAPv2.ClientCertificateSpecified);
                this.SetUserCredentials(profileEAPFAST_MSCHAPv2.UserCredentials);
                // Only the EAP-FAST types carry PAC data; a null block clears the PAC boxes.
                SetProtectedAccess(profileEAPFAST_MSCHAPv2.ProtectedAccessCredentials);
            }
            else if (xProfile.Item.GetType() == typeof(XProfileEAPFAST_GTCType))
            {
                XProfileEAPFAST_GTCType profileEAPFAST_GTC = (XProfileEAPFAST_GTCType)xProfile.Item;
                this.profileTypeComboBox.SelectedIndex = 6;
                this.roamingIdentityTextBox.Text = profileEAPFAST_GTC.RoamingIdentity;
                this.SetServerIdentity(profileEAPFAST_GTC.ServerIdentity);
                this.SetClientCertificate(profileEAPFAST_GTC.ClientCertificate, profileEAPFAST_GTC.ClientCertificateSpecified);
                this.SetUserCredentials(profileEAPFAST_GTC.UserCredentials);
                SetProtectedAccess(profileEAPFAST_GTC.ProtectedAccessCredentials);
            }
            else if (xProfile.Item.GetType() == typeof(XProfileEAPFAST_TLSType))
            {
                XProfileEAPFAST_TLSType profileEAPFAST_TLS = (XProfileEAPFAST_TLSType)xProfile.Item;
                this.profileTypeComboBox.SelectedIndex = 7;
                this.roamingIdentityTextBox.Text = profileEAPFAST_TLS.RoamingIdentity;
                this.SetServerIdentity(profileEAPFAST_TLS.ServerIdentity);
                // Like TLS, EAP-FAST TLS has no Specified flag for its certificate, so the handle
                // is always searched for.
                this.SetClientCertificate(profileEAPFAST_TLS.ClientCertificate, true);
                this.SetUserCredentials(profileEAPFAST_TLS.UserCredentials);
                SetProtectedAccess(profileEAPFAST_TLS.ProtectedAccessCredentials);
            }
        }

        /// <summary>
        /// The name box is usable only while a name check (index 1 or 2) is chosen; GetProfile also
        /// ignores its text at index 0.
        /// </summary>
        private void serverIdentityCheckComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.serverCheckTextBox.Enabled = (this.serverIdentityCheckComboBox.SelectedIndex > 0);
        }

        /// <summary>
        /// OK has no DialogResult of its own in the designer, so the dialog stays open until this
        /// handler sets one. With an interface, the profile is written to the device first; for
        /// type 0 the value passed is null. A failure shows the returned status in an error box and
        /// leaves the dialog open for correction.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            if (inf != null)
            {
                AmtCallStatus status = inf.Set8021XWiredProfile(GetProfile());
                if (status != AmtCallStatus.SUCCESS)
                {
                    MessageBox.Show(this, string.Format(Resources.xProfileError, status.ToString()), Resources.xProfileTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                // Without an interface nothing is sent, and the dialog closes with OK at once.
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Serializes the current form contents as an XProfileType onto the clipboard; the form
        /// itself is not changed.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Utils.SerializeToClipboard(GetProfile(), typeof(XProfileType));
        }

        /// <summary>
        /// Reads an XProfileType back from the clipboard and loads it through SetProfile, so a null
        /// result resets the form to type 0. Pasted certificate handles are matched against this
        /// machine's lists, and handles not present leave the current selections.
        /// </summary>
        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XProfileType i = (XProfileType)Utils.UnSerializeFromClipboard(typeof(XProfileType));
            SetProfile(i);
        }
    }
}
