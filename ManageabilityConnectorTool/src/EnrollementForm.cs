/*
 * Collects an enrollment: a provider profile chosen from the array given to the constructor, an
 * account number and a password. Load fills the drop-down list with one item per profile and
 * selects the first. Typing in either field re-checks whether OK may be enabled. OK turns the
 * choices into connection settings, saves them, and closes with OK, after which callers can read
 * the choices through the three getters.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityStack.Wsman;
using static ManageabilityStack.Utils;
using ManageabilityControls;

namespace ManageabilityConnectorTool
{
    public class EnrollementForm : Form
    {
        /// <summary>
        /// Kept only so that Load can fill the provider list from it.
        /// </summary>
        private MspProfile[] profiles;
        private Button cancelButton;
        private Button okButton;
        private Label label1;
        private GroupBox groupBox1;
        private Label label3;
        private TextBox accountNumberTextBox;
        private Label label2;
        private ComboBox providerComboBox;
        private Label label4;
        private PasswordControl passwordControl;
        private IContainer components = null;

        public EnrollementForm(MspProfile[] profiles) {
            this.profiles = profiles;
            InitializeComponent();
        }

        private void EnrollementForm_Load(object sender, EventArgs e) {
            // The icon is inherited only when the dialog is shown with an owner.
            if (Owner != null) Icon = Owner.Icon;
            // Needs a non-null profile array.
            foreach (MspProfile profile in profiles) providerComboBox.Items.Add(new DropDownItem(profile.FriendlyName, 0, profile));
            // Throws if the profile array is empty, so callers must pass at least one profile.
            providerComboBox.SelectedIndex = 0;
            // Sets OK's starting state, because no text-change event may have fired yet.
            UpdateInfo();
        }

        /// <summary>
        /// Callers can read these after ShowDialog returns, since a modal form is hidden, not
        /// disposed, on close.
        /// </summary>
        public MspProfile GetSelectedProfile() {
            // The casts assume that every list item is the DropDownItem built in Load, carrying
            // its profile as Tag. The DropDownList style keeps the selection on one of those
            // items.
            return (MspProfile)((DropDownItem)providerComboBox.SelectedItem).Tag;
        }

        public string GetUsername() {
            return accountNumberTextBox.Text;
        }

        public string GetPassword() {
            return passwordControl.Text;
        }

        /// <summary>
        /// The password control's PasswordChanged is wired to this same handler, so edits to either
        /// field run UpdateInfo.
        /// </summary>
        private void accountNumberTextBox_TextChanged(object sender, EventArgs e) { UpdateInfo(); }
        /// <summary>
        /// Also runs on password changes, so OK is enabled only while both the account and the
        /// password are non-empty.
        /// </summary>
        private void UpdateInfo() {
            okButton.Enabled = (accountNumberTextBox.Text.Length > 0) && (passwordControl.Text.Length > 0);
        }

        private void SaveSoftSettings(MspProfile profile) {
            // The account text goes in verbatim; for example, "1234" gives
            // "aid-1234.provider.example".
            Properties.Settings.Default.LocalhostName = "aid-" + accountNumberTextBox.Text + ".provider.example";
            // The gateway host and port come from the chosen profile, while the account and
            // password are stored exactly as typed.
            Properties.Settings.Default.ManagementServer = profile.GatewayFqdn;
            Properties.Settings.Default.ManagementServerPort = profile.Port;
            Properties.Settings.Default.ManagementAccount = accountNumberTextBox.Text;
            Properties.Settings.Default.ManagementPassword = passwordControl.Text;
            Properties.Settings.Default.MeName = "3PDSAF";
            Properties.Settings.Default.MePassword = "<ME_PASSWORD>";
            // Marks management as enabled whenever an enrollment is confirmed.
            Properties.Settings.Default.ManagementEnabled = true;
            Properties.Settings.Default.Save();
        }

        private void okButton_Click(object sender, EventArgs e) {
            // Settings are written only here, so Cancel leaves the previous connection settings
            // untouched.
            SaveSoftSettings(GetSelectedProfile());
            this.DialogResult = DialogResult.OK;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The password starts masked, both input fields share one change handler, and the provider
        /// list accepts only its listed items.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(EnrollementForm));
            cancelButton = new Button();
            okButton = new Button();
            label1 = new Label();
            groupBox1 = new GroupBox();
            passwordControl = new PasswordControl();
            label4 = new Label();
            label3 = new Label();
            accountNumberTextBox = new TextBox();
            label2 = new Label();
            providerComboBox = new ComboBox();
            groupBox1.SuspendLayout();
            SuspendLayout();

            // cancelButton
            resources.ApplyResources(cancelButton, "cancelButton");
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Name = "cancelButton";
            cancelButton.UseVisualStyleBackColor = true;

            // okButton
            resources.ApplyResources(okButton, "okButton");
            okButton.Name = "okButton";
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += new EventHandler(okButton_Click);

            // label1
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";

            // groupBox1
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(passwordControl);
            groupBox1.Controls.Add(label4);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(accountNumberTextBox);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(providerComboBox);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;

            // passwordControl
            resources.ApplyResources(passwordControl, "passwordControl");
            passwordControl.Hidden = true;
            passwordControl.HideText = "Hide";
            passwordControl.Name = "passwordControl";
            passwordControl.PasswordChar = '●';
            passwordControl.PasswordChanged += new EventHandler(accountNumberTextBox_TextChanged);

            // label4
            resources.ApplyResources(label4, "label4");
            label4.Name = "label4";

            // label3
            resources.ApplyResources(label3, "label3");
            label3.Name = "label3";

            // accountNumberTextBox
            resources.ApplyResources(accountNumberTextBox, "accountNumberTextBox");
            accountNumberTextBox.Name = "accountNumberTextBox";
            accountNumberTextBox.TextChanged += new EventHandler(accountNumberTextBox_TextChanged);

            // label2
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";

            // providerComboBox
            resources.ApplyResources(providerComboBox, "providerComboBox");
            providerComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            providerComboBox.FormattingEnabled = true;
            providerComboBox.Name = "providerComboBox";

            // EnrollementForm
            AcceptButton = okButton;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            Controls.Add(groupBox1);
            Controls.Add(label1);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "EnrollementForm";
            Load += new EventHandler(EnrollementForm_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
