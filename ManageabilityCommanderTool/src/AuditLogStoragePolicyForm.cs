using System;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityCommanderTool
{
    /// <summary>
    /// Edits the audit log's storage policy; Threshold is the number of days to keep records,
    /// used only by the restricted roll-over.
    /// </summary>
    public class AuditLogStoragePolicyForm : Form
    {
        private Label policyLabel;
        private ComboBox policyComboBox;
        private Label thresholdLabel;
        private NumericUpDown thresholdNumericUpDown;
        private Button okButton;
        private Button cancelButton;

        public AuditLogStoragePolicyForm()
        {
            InitializeComponent();
            policyComboBox.Items.AddRange(Enum.GetNames(typeof(AmtAuditLog.AmtStoragePolicyType)));
            policyComboBox.SelectedIndex = 0;
        }

        public AmtAuditLog.AmtStoragePolicyType StoragePolicy
        {
            get { return (AmtAuditLog.AmtStoragePolicyType)policyComboBox.SelectedIndex; }
            set { policyComboBox.SelectedIndex = (int)value; }
        }

        public uint Threshold
        {
            get { return (uint)thresholdNumericUpDown.Value; }
            set { thresholdNumericUpDown.Value = Math.Min(Math.Max(value, thresholdNumericUpDown.Minimum), thresholdNumericUpDown.Maximum); }
        }

        private void policyComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            thresholdNumericUpDown.Enabled = (StoragePolicy == AmtAuditLog.AmtStoragePolicyType.RestrictedRollOver);
        }

        private void InitializeComponent()
        {
            this.policyLabel = new Label();
            this.policyComboBox = new ComboBox();
            this.thresholdLabel = new Label();
            this.thresholdNumericUpDown = new NumericUpDown();
            this.okButton = new Button();
            this.cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.thresholdNumericUpDown)).BeginInit();
            this.SuspendLayout();
            this.policyLabel.AutoSize = true;
            this.policyLabel.Location = new System.Drawing.Point(12, 15);
            this.policyLabel.Text = "Storage policy:";
            this.policyComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.policyComboBox.Location = new System.Drawing.Point(130, 12);
            this.policyComboBox.Size = new System.Drawing.Size(150, 21);
            this.policyComboBox.SelectedIndexChanged += new EventHandler(this.policyComboBox_SelectedIndexChanged);
            this.thresholdLabel.AutoSize = true;
            this.thresholdLabel.Location = new System.Drawing.Point(12, 45);
            this.thresholdLabel.Text = "Days to keep:";
            this.thresholdNumericUpDown.Location = new System.Drawing.Point(130, 42);
            this.thresholdNumericUpDown.Size = new System.Drawing.Size(70, 20);
            this.thresholdNumericUpDown.Minimum = 0;
            this.thresholdNumericUpDown.Maximum = 365;
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(124, 78);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(205, 78);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(292, 113);
            this.Controls.AddRange(new Control[] { this.policyLabel, this.policyComboBox, this.thresholdLabel, this.thresholdNumericUpDown, this.okButton, this.cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Audit Log Storage Policy";
            ((System.ComponentModel.ISupportInitialize)(this.thresholdNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
