using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityControls
{
    /// <summary>
    /// Creates a self-signed certificate with its private key for a named use (a switchbox's TLS
    /// certificate, the audit log's signing certificate). Certificate is set when the dialog
    /// returns OK.
    /// </summary>
    public partial class NewCertificateForm : Form
    {
        public X509Certificate2 Certificate = null;
        public bool ShowHashSelection = false;

        public NewCertificateForm()
        {
            InitializeComponent();
            keySizeComboBox.SelectedIndex = 2;
            digestComboBox.SelectedIndex = 1;
        }

        public string CertificateName { get { return commonNameTextBox.Text; } set { commonNameTextBox.Text = value; } }

        /// <summary>
        /// Fixes the key size to one of the listed sizes.
        /// </summary>
        public void LockKeySize(int keySize)
        {
            keySizeComboBox.SelectedItem = keySize.ToString();
            keySizeComboBox.Enabled = false;
        }

        private void NewCertificateForm_Load(object sender, EventArgs e)
        {
            if (Owner != null) Icon = Owner.Icon;
            label3.Visible = digestComboBox.Visible = ShowHashSelection;
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            createButton.Enabled = (commonNameTextBox.Text.Length > 0);
        }

        private void commonNameTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        private void createButton_Click(object sender, EventArgs e)
        {
            createButton.Text = Properties.Resources.Generating;
            createButton.Enabled = false;
            cancelButton.Enabled = false;

            CertificateOperations.SignatureAlgorithm digest = CertificateOperations.SignatureAlgorithm.SHA256;
            // The item texts are SignatureAlgorithm member names.
            if (ShowHashSelection == true) digest = (CertificateOperations.SignatureAlgorithm)Enum.Parse(typeof(CertificateOperations.SignatureAlgorithm), digestComboBox.SelectedItem.ToString());
            Certificate = CertificateOperations.CreateSelfSignedCert(commonNameTextBox.Text, "", "", int.Parse(keySizeComboBox.SelectedItem.ToString()), digest);
            this.DialogResult = DialogResult.OK;
        }
    }
}
