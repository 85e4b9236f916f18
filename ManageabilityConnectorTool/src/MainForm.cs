using System;
using System.Windows.Forms;
using ManageabilityStack.Wsman;
using ManageabilityConnectorTool.Properties;

namespace ManageabilityConnectorTool
{
    // Shows this computer's enrollment and auto-testing settings and opens the dialogs that change them.
    public partial class MainForm : Form
    {
        // The providers offered for enrollment: the placeholder provider whose domain the enrollment names.
        private MspProfile[] profiles = new MspProfile[] { new MspProfile("Provider (provider.example)", "gateway.provider.example", 4433) };

        public MainForm()
        {
            InitializeComponent();
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            Settings s = Settings.Default;
            systemValueLabel.Text = Environment.MachineName + (s.ManagementEnabled ? " (" + s.LocalhostName + ")" : "");
            enrollmentValueLabel.Text = s.ManagementEnabled ? s.ManagementAccount + " @ " + s.ManagementServer + ":" + s.ManagementServerPort : "-";
            autoTestingValueLabel.Text = (s.AutoConnection ? s.AutoConnectionTimeout.ToString() : "-") + " / " + (s.AutoDisconnect ? s.AutoDisconnectTimeout.ToString() : "-");
        }

        private void enrollButton_Click(object sender, EventArgs e)
        {
            if (new EnrollementForm(profiles).ShowDialog(this) == DialogResult.OK) UpdateInfo();
        }

        private void autoTestingButton_Click(object sender, EventArgs e)
        {
            if (new AutoTestingForm().ShowDialog(this) == DialogResult.OK) UpdateInfo();
        }
    }
}
