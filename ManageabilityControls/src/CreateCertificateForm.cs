/*
 * Collects subject fields, a key size and optionally a digest, then creates a certificate into
 * Certificate and closes with OK. With no RootCertificate it makes a self-signed root; otherwise
 * it issues a certificate of the chosen type signed by that root. Load trims the type list to
 * match that choice, and UpdateInfo keeps the key-size track bar and its label in step with the
 * selected type. Callers set ShowHashSelection before showing the form and read Certificate and
 * TrustedRoot() after it closes.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using ManageabilityStack;

namespace ManageabilityControls
{
    public partial class CreateCertificateForm : Form
    {
        /// <summary>
        /// UpdateInfo overwrites this from the track bar during Load, so generation never uses 512.
        /// </summary>
        int keysize = 512;
        public X509Certificate2 RootCertificate = null;
        public X509Certificate2 Certificate = null;
        /// <summary>
        /// Read only in Load and generateButton_Click, so it must be set before the form is shown.
        /// </summary>
        public bool ShowHashSelection = false;

        public CreateCertificateForm(X509Certificate2 RootCertificate)
        {
            InitializeComponent();
            this.RootCertificate = RootCertificate;
        }

        /// <summary>
        /// The checkbox is hidden when a root certificate was supplied, so the result only matters
        /// when a root is being created.
        /// </summary>
        public bool TrustedRoot()
        {
            return trustedCertCheckBox.Checked;
        }

        private void CreateCertificateForm_Load(object sender, EventArgs e)
        {
            if (Owner != null) Icon = Owner.Icon;
            // This first call runs while no type is selected; the call at the end of Load applies
            // the real selection.
            UpdateInfo();
            if (ShowHashSelection == true)
            {
                countryCodeTextBox.Width = 83;
                label6.Visible = true;
                digestComboBox.Visible = true;
                digestComboBox.SelectedIndex = 0;
            }
            else
            {
                countryCodeTextBox.Width = 230;
                label6.Visible = false;
                digestComboBox.Visible = false;
            }

            // Setting SelectedIndex raises certTypeComboBox_SelectedIndexChanged, which writes the
            // sub-CA sample name; the line after it must come later so the root sample name wins.
            if (RootCertificate == null)
            {
                while (certTypeComboBox.Items.Count > 1) certTypeComboBox.Items.RemoveAt(1);
                certTypeComboBox.Enabled = false;
                certTypeComboBox.SelectedIndex = 0;
                commonNameTextBox.Text = Properties.Resources.SampleRootCertificate;
            }
            else
            {
                // Removing the first item shifts every index down by one, so index 0 becomes the
                // sub-CA entry that generateButton_Click maps to TlsSubCa.
                certTypeComboBox.Items.RemoveAt(0);
                certTypeComboBox.SelectedIndex = 0;
                commonNameTextBox.Text = Properties.Resources.SampleSubCaCertificate;
                trustedCertCheckBox.Visible = false;
                this.Height = this.Height - certTypeComboBox.Height;
            }
            UpdateInfo();
        }

        private void keySizeActiveTrackBar_Scroll(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            // After the Load trimming, indices 0, 3 and 4 are sub-CA, TLS server and AMT server;
            // these and root creation are locked to 2048 bits, leaving only indices 1, 2 and 5
            // adjustable.
            if (RootCertificate == null || certTypeComboBox.SelectedIndex == 0 || certTypeComboBox.SelectedIndex == 3 || certTypeComboBox.SelectedIndex == 4)
            {
                keySizeActiveTrackBar.Value = 2;
                keySizeActiveTrackBar.Enabled = false;
                keySizeLabel.Enabled = false;
            }
            else
            {
                keySizeActiveTrackBar.Enabled = true;
                keySizeLabel.Enabled = true;
            }
            // The track bar's Maximum is 2, so these three cases cover every value; for example,
            // value 1 gives 1536 and a label of "1536" followed by the resource suffix.
            switch (keySizeActiveTrackBar.Value)
            {
                case 0: keysize = 1024; break;
                case 1: keysize = 1536; break;
                case 2: keysize = 2048; break;
            }
            keySizeLabel.Text = keysize.ToString() + Properties.Resources.CertEdit_Key_Size;
        }

        private void generateButton_Click(object sender, EventArgs e)
        {
            // Generation runs synchronously on this click, and the inputs are disabled so the
            // values being read stay put.
            generateButton.Text = Properties.Resources.Generating;
            generateButton.Enabled = false;
            closeButton.Enabled = false;
            certTypeComboBox.Enabled = false;
            commonNameTextBox.Enabled = false;
            orgNameTextBox.Enabled = false;
            countryCodeTextBox.Enabled = false;
            keySizeActiveTrackBar.Enabled = false;

            CertificateOperations.SignatureAlgorithm digest = CertificateOperations.SignatureAlgorithm.SHA256;
            // The selected item's text is parsed as a SignatureAlgorithm name, so the resource
            // strings must match enum names exactly or Enum.Parse throws.
            if (ShowHashSelection == true) digest = (CertificateOperations.SignatureAlgorithm)Enum.Parse(typeof(CertificateOperations.SignatureAlgorithm), digestComboBox.SelectedItem.ToString());

            if (RootCertificate == null)
            {
                Certificate = CertificateOperations.CreateSelfSignedCert(commonNameTextBox.Text, orgNameTextBox.Text, countryCodeTextBox.Text, keysize, digest);
            }
            else
            {
                // Six items remain after Load removes one of seven, so indices 0 to 5 cover every
                // choice.
                if (certTypeComboBox.SelectedIndex == 0)
                {
                    Certificate = CertificateOperations.IssueSignedCert(RootCertificate, commonNameTextBox.Text, orgNameTextBox.Text, countryCodeTextBox.Text, keysize, CertificateOperations.IssueCertType.TlsSubCa, digest);
                }
                else if (certTypeComboBox.SelectedIndex == 1)
                {
                    Certificate = CertificateOperations.IssueSignedCert(RootCertificate, commonNameTextBox.Text, orgNameTextBox.Text, countryCodeTextBox.Text, keysize, CertificateOperations.IssueCertType.User, digest);
                }
                else if (certTypeComboBox.SelectedIndex == 2)
                {
                    Certificate = CertificateOperations.IssueSignedCert(RootCertificate, commonNameTextBox.Text, orgNameTextBox.Text, countryCodeTextBox.Text, keysize, CertificateOperations.IssueCertType.TlsClient, digest);
                }
                else if (certTypeComboBox.SelectedIndex == 3)
                {
                    Certificate = CertificateOperations.IssueSignedCert(RootCertificate, commonNameTextBox.Text, orgNameTextBox.Text, countryCodeTextBox.Text, keysize, CertificateOperations.IssueCertType.TlsServer, digest);
                }
                else if (certTypeComboBox.SelectedIndex == 4)
                {
                    Certificate = CertificateOperations.IssueSignedCert(RootCertificate, commonNameTextBox.Text, orgNameTextBox.Text, countryCodeTextBox.Text, keysize, CertificateOperations.IssueCertType.AmtServer, digest);
                }
                else if (certTypeComboBox.SelectedIndex == 5)
                {
                    Certificate = CertificateOperations.IssueSignedCert(RootCertificate, commonNameTextBox.Text, orgNameTextBox.Text, countryCodeTextBox.Text, keysize, CertificateOperations.IssueCertType.Code, digest);
                }
            }

            // Setting DialogResult on a modal form closes it and returns OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void certTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is the sub-CA entry; the other types default to the local FQDN, or to a
            // sample computer name when none is found.
            if (certTypeComboBox.SelectedIndex == 0)
            {
                commonNameTextBox.Text = Properties.Resources.SampleSubCaCertificate;
            }
            else
            {
                if (Utils.GetLocalFqdn() != null)
                {
                    commonNameTextBox.Text = Utils.GetLocalFqdn();
                }
                else
                {
                    commonNameTextBox.Text = Properties.Resources.SampleComputerName;
                }
            }
            UpdateInfo();
        }
    }
}
