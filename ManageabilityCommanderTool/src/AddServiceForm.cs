/*
 * Dialog that lets the user pick a known mesh service, enter credentials and confirm them by
 * connecting before it closes with OK. Load fills the service list, and UpdateInfo enables OK only
 * while both username and password are non-empty, rerunning on every edit or selection change.
 * Clicking OK locks the inputs and starts a MeshSwarmServer connection whose events may arrive off
 * the UI thread and are marshalled back with Invoke. The swarmserver field holds that connection
 * from the OK click until its outcome is handled or the form closes, and the caller reads the
 * public properties after the dialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using MeshInterface;
using ManageabilityControls;

namespace ManageabilityCommanderTool
{
    public partial class AddServiceForm : Form
    {
        /// <summary>
        /// Original OK button caption, captured at load so it can be restored after a failed
        /// connection has replaced it with "Wait...".
        /// </summary>
        private string okstr;
        /// <summary>
        /// Connection in progress; non-null only between the OK click and the handling of its final
        /// state, or until the form closes.
        /// </summary>
        private MeshSwarmServer swarmserver = null;

        public AddServiceForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Cleans up a connection still pending when the dialog closes, for example when the user
        /// cancels while waiting, unhooking both handlers first so no late event reaches a closed
        /// form.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            if (swarmserver != null)
            {
                swarmserver.OnConnectionStateChanged -= new MeshSwarmServer.OnServerChangedHandler(swarmserver_OnConnectionStateChanged);
                swarmserver.OnError -= new MeshSwarmServer.OnErrorCodeHandler(swarmserver_OnError);
                swarmserver.Disconnect();
                swarmserver = null;
            }
        }

        private void AddServiceForm_Load(object sender, EventArgs e)
        {
            // Load resources
            okstr = okButton.Text;

            // Set the form icon to be the same as the parents if possible.
            if (this.Owner != null) this.Icon = this.Owner.Icon;

            // Initialze the list of know services.
            foreach (MeshServiceInfo msi in MeshServiceInfo.KnownServices) { serviceComboBox.Items.Add(msi); }
            // Requires KnownServices to supply at least one entry, since selecting index 0 of an
            // empty list throws.
            serviceComboBox.SelectedIndex = 0;

            // Updaet the user interface
            UpdateInfo();
        }

        /// <summary>
        /// These read straight from the controls, so their values stay available to the caller
        /// after ShowDialog returns.
        /// </summary>
        public MeshServiceInfo MeshService { get { return (MeshServiceInfo)serviceComboBox.SelectedItem; } }
        public string Username { get { return usernameTextBox.Text; } set { usernameTextBox.Text = value; } }
        public string Password { get { return passwordControl.Text; } set { passwordControl.Text = value; } }
        public bool RememberPassword { get { return rememberPasswordCheckBox.Checked; } set { rememberPasswordCheckBox.Checked = value; } }

        /// <summary>
        /// Disables every input so the values handed to the connection cannot change while it is in
        /// flight; the form then waits for swarmserver_OnConnectionStateChanged to either close it
        /// or unlock it.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            serviceComboBox.Enabled = false;
            usernameTextBox.Enabled = false;
            passwordControl.Enabled = false;
            rememberPasswordCheckBox.Enabled = false;
            okButton.Enabled = false;
            okButton.Text = "Wait...";

            // Start the connection to the service
            MeshServiceInfo msi = (MeshServiceInfo)serviceComboBox.SelectedItem;
            swarmserver = new MeshSwarmServer(msi, usernameTextBox.Text, passwordControl.Text);
            swarmserver.OnConnectionStateChanged += new MeshSwarmServer.OnServerChangedHandler(swarmserver_OnConnectionStateChanged);
            swarmserver.OnError += new MeshSwarmServer.OnErrorCodeHandler(swarmserver_OnError);
            swarmserver.Connect();
        }

        /// <summary>
        /// Shows the translated error but does not unlock the form; unlocking happens only in the
        /// state-change handler.
        /// </summary>
        void swarmserver_OnError(MeshSwarmServer sender, MeshErrorCodes code, int extra)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MeshSwarmServer.OnErrorCodeHandler(swarmserver_OnError), new object[] { sender, code, extra });
                return;
            }
            MessageBox.Show(this, MeshUtils.TraslateErrorCode(code), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        void swarmserver_OnConnectionStateChanged(MeshSwarmServer sender)
        {
            // Checked before marshalling so the intermediate Connecting state never reaches the
            // UI; the form stays locked until success or failure.
            if (sender.CurrentState == MeshSwarmServer.State.Connecting) return;

            // The handler re-invokes itself synchronously on the UI thread, and the background
            // call returns without touching any control.
            if (this.InvokeRequired)
            {
                this.Invoke(new MeshSwarmServer.OnServerChangedHandler(swarmserver_OnConnectionStateChanged), new object[] { sender });
                return;
            }

            // Setting DialogResult ends the modal dialog with OK; any other final state restores
            // the caption and inputs and re-evaluates the OK button.
            if (swarmserver.CurrentState == MeshSwarmServer.State.Connected)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                okButton.Text = okstr;
                okButton.Enabled = true;
                serviceComboBox.Enabled = true;
                usernameTextBox.Enabled = true;
                passwordControl.Enabled = true;
                rememberPasswordCheckBox.Enabled = true;
                UpdateInfo();
            }
            // The connection is torn down in both outcomes, so the dialog hands no live connection
            // to its caller; clearing the field also stops OnFormClosed from disconnecting it
            // again.
            swarmserver.OnConnectionStateChanged -= new MeshSwarmServer.OnServerChangedHandler(swarmserver_OnConnectionStateChanged);
            swarmserver.Disconnect();
            swarmserver = null;
        }

        void UpdateInfo()
        {
            // The label switches to a Domain\User prompt for services flagged DomainAuth, and back
            // to Username otherwise.
            if (serviceComboBox.SelectedItem != null && ((MeshServiceInfo)serviceComboBox.SelectedItem).DomainAuth == true) { label2.Text = "Domain\\User"; } else { label2.Text = "Username"; }
            bool enable = true;
            // Example: username "bob" with an empty password leaves OK disabled until a password
            // is typed.
            if (usernameTextBox.Text.Length == 0) { enable = false; }
            if (passwordControl.Text.Length == 0) { enable = false; }
            okButton.Enabled = enable;
        }

        private void passwordControl_PasswordChanged(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        private void usernameTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        private void accountLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the selected service's Url with the system's default handler; a Win32Exception
            // from Process.Start is swallowed.
            MeshServiceInfo msi = (MeshServiceInfo)serviceComboBox.SelectedItem;
            try
            {
                Process.Start(msi.Url.ToString());
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Ignore. Giving up.
            }
        }

        private void serviceComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateInfo();
        }
    }
}
