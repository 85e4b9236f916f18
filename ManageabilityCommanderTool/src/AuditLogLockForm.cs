using System;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityCommanderTool
{
    /// <summary>
    /// Locks the computer's audit log for a number of seconds; the lock ends by itself. OK means
    /// the log was locked.
    /// </summary>
    public class AuditLogLockForm : Form
    {
        private AmtSystem system;
        private Label timeoutLabel;
        private NumericUpDown timeoutNumericUpDown;
        private Button okButton;
        private Button cancelButton;

        public AuditLogLockForm(AmtSystem system)
        {
            this.system = system;
            InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            uint handle;
            AmtCallStatus status = system.AuditLog.LockAuditLog((int)timeoutNumericUpDown.Value, out handle);
            if (status != AmtCallStatus.SUCCESS) { Utils.ErrorMessageBox(this, "LockAuditLog", status); return; }
            DialogResult = DialogResult.OK;
        }

        private void AuditLogLockForm_Load(object sender, EventArgs e)
        {
            if (Owner != null) Icon = Owner.Icon;
        }

        private void InitializeComponent()
        {
            this.timeoutLabel = new Label();
            this.timeoutNumericUpDown = new NumericUpDown();
            this.okButton = new Button();
            this.cancelButton = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.timeoutNumericUpDown)).BeginInit();
            this.SuspendLayout();
            this.timeoutLabel.AutoSize = true;
            this.timeoutLabel.Location = new System.Drawing.Point(12, 16);
            this.timeoutLabel.Text = "Lock the audit log for (seconds):";
            this.timeoutNumericUpDown.Location = new System.Drawing.Point(210, 12);
            this.timeoutNumericUpDown.Size = new System.Drawing.Size(70, 20);
            this.timeoutNumericUpDown.Minimum = 1;
            this.timeoutNumericUpDown.Maximum = 3600;
            this.timeoutNumericUpDown.Value = 10;
            this.okButton.Location = new System.Drawing.Point(124, 48);
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(this.okButton_Click);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(205, 48);
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.Text = "Cancel";
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(292, 83);
            this.Controls.AddRange(new Control[] { this.timeoutLabel, this.timeoutNumericUpDown, this.okButton, this.cancelButton });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Lock Audit Log";
            this.Load += new EventHandler(this.AuditLogLockForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.timeoutNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
