/*
 * Edits the automatic connect and disconnect options held in application settings. Load copies the
 * two flags and two timeouts into two checkboxes and two spinners, and each checkbox change
 * re-runs UpdateInfo to set whether its spinner is editable. OK writes all four values back, saves
 * them, and closes the dialog with OK. Cancel closes through its own DialogResult without writing
 * anything, so the stored settings stay as they were.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityStack.Wsman;
using static ManageabilityStack.Utils;

namespace ManageabilityConnectorTool {
    public class AutoTestingForm : Form {
        private Button cancelButton;
        private Button okButton;
        private GroupBox groupBox1;
        private NumericUpDown connectPeriodicNumericUpDown;
        private NumericUpDown disconnectPeriodicNumericUpDown;
        private Label label2;
        private CheckBox disconnectCheckBox;
        private Label label1;
        private CheckBox connectCheckBox;
        /// <summary>
        /// Disposed with the form when non-null; InitializeComponent does not assign it.
        /// </summary>
        private IContainer components = null;

        public AutoTestingForm() {
            InitializeComponent();
        }

        /// <summary>
        /// Each spinner is editable only while its checkbox is ticked, but OK saves both spinner
        /// values whatever the checkbox state.
        /// </summary>
        private void UpdateInfo() {
            connectPeriodicNumericUpDown.Enabled = connectCheckBox.Checked;
            disconnectPeriodicNumericUpDown.Enabled = disconnectCheckBox.Checked;
        }

        private void AutoTestingForm_Load(object sender, EventArgs e) {
            connectCheckBox.Checked = Properties.Settings.Default.AutoConnection;
            // Stored timeouts must lie between 1 and 100000, the range set on both spinners, or
            // assigning Value throws.
            connectPeriodicNumericUpDown.Value = Properties.Settings.Default.AutoConnectionTimeout;
            disconnectCheckBox.Checked = Properties.Settings.Default.AutoDisconnect;
            disconnectPeriodicNumericUpDown.Value = Properties.Settings.Default.AutoDisconnectTimeout;
            // Needed because CheckedChanged fires only when the state actually changes, so a
            // stored value equal to the default would leave the spinners out of sync.
            UpdateInfo();
        }

        private void okButton_Click(object sender, EventArgs e) {
            Properties.Settings.Default.AutoConnection = connectCheckBox.Checked;
            // The spinners hold whole numbers from 1 to 100000, so the cast to int loses nothing.
            Properties.Settings.Default.AutoConnectionTimeout = (int)connectPeriodicNumericUpDown.Value;
            Properties.Settings.Default.AutoDisconnect = disconnectCheckBox.Checked;
            Properties.Settings.Default.AutoDisconnectTimeout = (int)disconnectPeriodicNumericUpDown.Value;
            Properties.Settings.Default.Save();
            // On a modal form this closes the dialog and makes ShowDialog return OK; the OK button
            // has no DialogResult of its own, so the settings are saved before the close.
            this.DialogResult = DialogResult.OK;
        }

        private void connectCheckBox_CheckedChanged(object sender, EventArgs e) {
            UpdateInfo();
        }

        private void disconnectCheckBox_CheckedChanged(object sender, EventArgs e) {
            UpdateInfo();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and both spinners are placed in BeginInit until their setup is done,
        /// so setting Minimum, Maximum and Value in this order is not range-checked until EndInit.
        /// The value 120 on each spinner is only a starting value, which Load replaces with the
        /// stored timeout.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoTestingForm));
            cancelButton = new Button();
            okButton = new Button();
            groupBox1 = new GroupBox();
            disconnectPeriodicNumericUpDown = new NumericUpDown();
            label2 = new Label();
            disconnectCheckBox = new CheckBox();
            label1 = new Label();
            connectPeriodicNumericUpDown = new NumericUpDown();
            connectCheckBox = new CheckBox();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)disconnectPeriodicNumericUpDown).BeginInit();
            ((ISupportInitialize)connectPeriodicNumericUpDown).BeginInit();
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

            // groupBox1
            resources.ApplyResources(groupBox1, "groupBox1");
            groupBox1.Controls.Add(disconnectPeriodicNumericUpDown);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(disconnectCheckBox);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(connectPeriodicNumericUpDown);
            groupBox1.Controls.Add(connectCheckBox);
            groupBox1.Name = "groupBox1";
            groupBox1.TabStop = false;

            // disconnectPeriodicNumericUpDown
            resources.ApplyResources(disconnectPeriodicNumericUpDown, "disconnectPeriodicNumericUpDown");
            disconnectPeriodicNumericUpDown.Maximum = 100000;
            disconnectPeriodicNumericUpDown.Minimum = 1;
            disconnectPeriodicNumericUpDown.Name = "disconnectPeriodicNumericUpDown";
            disconnectPeriodicNumericUpDown.Value = 120;

            // label2
            resources.ApplyResources(label2, "label2");
            label2.Name = "label2";

            // disconnectCheckBox
            resources.ApplyResources(disconnectCheckBox, "disconnectCheckBox");
            disconnectCheckBox.Name = "disconnectCheckBox";
            disconnectCheckBox.UseVisualStyleBackColor = true;
            disconnectCheckBox.CheckedChanged += new EventHandler(disconnectCheckBox_CheckedChanged);

            // label1
            resources.ApplyResources(label1, "label1");
            label1.Name = "label1";

            // connectPeriodicNumericUpDown
            resources.ApplyResources(connectPeriodicNumericUpDown, "connectPeriodicNumericUpDown");
            connectPeriodicNumericUpDown.Maximum = 100000;
            connectPeriodicNumericUpDown.Minimum = 1;
            connectPeriodicNumericUpDown.Name = "connectPeriodicNumericUpDown";
            connectPeriodicNumericUpDown.Value = 120;

            // connectCheckBox
            resources.ApplyResources(connectCheckBox, "connectCheckBox");
            connectCheckBox.Name = "connectCheckBox";
            connectCheckBox.UseVisualStyleBackColor = true;
            connectCheckBox.CheckedChanged += new EventHandler(connectCheckBox_CheckedChanged);

            // AutoTestingForm
            AcceptButton = okButton;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            Controls.Add(groupBox1);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            Name = "AutoTestingForm";
            Load += new EventHandler(AutoTestingForm_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ((ISupportInitialize)disconnectPeriodicNumericUpDown).EndInit();
            ((ISupportInitialize)connectPeriodicNumericUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
