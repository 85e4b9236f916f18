using System;
using System.Windows.Forms;

namespace ManageabilityControls
{
    /// <summary>
    /// Asks for the host name and the account of a computer to add. The caller reads the values
    /// after the dialog returns OK and creates the AmtSystem itself.
    /// </summary>
    public partial class AddSystemForm : Form
    {
        public AddSystemForm(bool rememberPassword)
        {
            InitializeComponent();
            rememberPasswordCheckBox.Checked = rememberPassword;
        }

        /// <summary>
        /// Starts with the host name filled in, for example a computer found by discovery.
        /// </summary>
        public AddSystemForm(string hostname) : this(false)
        {
            hostnameTextBox.Text = hostname;
        }

        public string Hostname { get { return hostnameTextBox.Text.Trim(); } set { hostnameTextBox.Text = value; } }
        public string Username { get { return usernameTextBox.Text; } set { usernameTextBox.Text = value; } }
        public string Password { get { return passwordControl.Text; } set { passwordControl.Text = value; } }
        public bool RememberPassword { get { return rememberPasswordCheckBox.Checked; } set { rememberPasswordCheckBox.Checked = value; } }

        private void AddSystemForm_Load(object sender, EventArgs e)
        {
            if (Owner != null) Icon = Owner.Icon;
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            // OK needs a host name, a user name and a password.
            okButton.Enabled = (Hostname.Length > 0) && (usernameTextBox.Text.Length > 0) && (passwordControl.Text.Length > 0);
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            UpdateInfo();
        }
    }
}
