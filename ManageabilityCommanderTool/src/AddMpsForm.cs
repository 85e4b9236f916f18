using System;
using System.Windows.Forms;

namespace ManageabilityCommanderTool
{
    /// <summary>
    /// Asks for an MPS server's name and its HTTP and SOCKS proxy ports.
    /// </summary>
    public partial class AddMpsForm : Form
    {
        public AddMpsForm()
        {
            InitializeComponent();
        }

        private void AddMpsForm_Load(object sender, EventArgs e)
        {
            if (this.Owner != null) this.Icon = this.Owner.Icon;
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            // OK needs a server name.
            okButton.Enabled = nameTextBox.Text.Length > 0;
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        /// <summary>
        /// Read by the caller after the dialog returns OK.
        /// </summary>
        public string MpsName { get { return nameTextBox.Text; } set { nameTextBox.Text = value; } }
        public ushort HttpPort { get { return (ushort)httpPortNumericUpDown.Value; } set { httpPortNumericUpDown.Value = value; } }
        public ushort SocksPort { get { return (ushort)socksPortNumericUpDown.Value; } set { socksPortNumericUpDown.Value = value; } }
    }
}
