using System;
using System.Windows.Forms;
using ManageabilityCommanderTool.Properties;

namespace ManageabilityCommanderTool
{
    /// <summary>
    /// Asks for a new storage block's name and size, and for an enterprise the vendor and
    /// application that will own it.
    /// </summary>
    public partial class AllocateBlockForm : Form
    {
        /// <summary>
        /// An application's vendor and name are shown, not asked; null asks for them.
        /// </summary>
        public AllocateBlockForm(string vendor, string application)
        {
            InitializeComponent();
            this.Text = Resources.AllocateBlockTitle;
            vendorLabel.Text = Resources.AppStore_VName;
            applicationLabel.Text = Resources.AppStore_AppName;
            sizeLabel.Text = Resources.Block_Size;
            vendorTextBox.Text = vendor;
            applicationTextBox.Text = application;
            vendorTextBox.ReadOnly = applicationTextBox.ReadOnly = (application != null);
            if (application != null) this.ActiveControl = nameTextBox;
        }

        private void AllocateBlockForm_Load(object sender, EventArgs e)
        {
            if (this.Owner != null) this.Icon = this.Owner.Icon;
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            // OK needs the vendor and the application.
            okButton.Enabled = (vendorTextBox.Text.Length > 0) && (applicationTextBox.Text.Length > 0);
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        /// <summary>
        /// Read by the caller after the dialog returns OK.
        /// </summary>
        public string Vendor { get { return vendorTextBox.Text; } }
        public string Application { get { return applicationTextBox.Text; } }
        public string BlockName { get { return nameTextBox.Text; } set { nameTextBox.Text = value; } }
        public uint BlockSize { get { return (uint)sizeNumericUpDown.Value; } set { sizeNumericUpDown.Value = value; } }
    }
}
