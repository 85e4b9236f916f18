using System;
using System.Windows.Forms;

namespace ManageabilityMonitorTool
{
    /// <summary>
    /// Picks the colours of the timeline bars. OK hands them to the main window, which saves them
    /// and redraws; Cancel leaves the main window's preferences as they were.
    /// </summary>
    public partial class PreferencesForm : Form
    {
        private MainForm mainForm;

        public PreferencesForm(MainForm mainForm)
        {
            this.mainForm = mainForm;
            InitializeComponent();
        }

        /// <summary>
        /// The colours shown on the buttons. Reading builds a new object, so the one that was set
        /// is never changed here.
        /// </summary>
        public MainForm.MonitorPreferences Preferences
        {
            get
            {
                MainForm.MonitorPreferences p = new MainForm.MonitorPreferences();
                p.UnknownColor = unknownButton.BackColor;
                p.DisconnectedColor = disconnectedButton.BackColor;
                p.FullPowerColor = fullPowerButton.BackColor;
                p.PartialSleepColor = partialSleepButton.BackColor;
                p.FullSleepColor = fullSleepButton.BackColor;
                p.SoftOffColor = softOffButton.BackColor;
                return p;
            }
            set
            {
                unknownButton.BackColor = value.UnknownColor;
                disconnectedButton.BackColor = value.DisconnectedColor;
                fullPowerButton.BackColor = value.FullPowerColor;
                partialSleepButton.BackColor = value.PartialSleepColor;
                fullSleepButton.BackColor = value.FullSleepColor;
                softOffButton.BackColor = value.SoftOffColor;
            }
        }

        // Every colour button opens the colour dialog on its own colour.
        private void colorButton_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            colorDialog.Color = button.BackColor;
            if (colorDialog.ShowDialog(this) == DialogResult.OK) button.BackColor = colorDialog.Color;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            mainForm.ApplyPreferences(Preferences);
            Close();
        }
    }
}
