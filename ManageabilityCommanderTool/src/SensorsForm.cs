using System;
using System.Collections;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityCommanderTool
{
    /// <summary>
    /// The sensors of a computer as its event log names them: one row per sensor, with its type,
    /// entity and the time and severity of its last event.
    /// </summary>
    public class SensorsForm : Form
    {
        private ListView sensorsListView;
        private Button closeButton;

        public SensorsForm(AmtSystem computer)
        {
            InitializeComponent();
            Hashtable seen = new Hashtable();
            AmtEvent[] events = computer.Events.GetEventLog();
            if (events == null) return;
            foreach (AmtEvent e in events)
            {
                // The log is read newest first, so the first record of a sensor is its last event.
                string key = e.SensorDevice + "/" + e.EventSensorType;
                if (seen.ContainsKey(key)) continue;
                seen[key] = e;
                sensorsListView.Items.Add(new ListViewItem(new string[] { Properties.Resources.Sensor_Label + e.SensorDevice, e.EventSensorTypeStr, e.EntityTypeStr, e.TimeStamp.ToString(), e.EventSeverityStr }));
            }
        }

        private void SensorsForm_Load(object sender, EventArgs e)
        {
            if (Owner != null) Icon = Owner.Icon;
        }

        private void InitializeComponent()
        {
            this.sensorsListView = new ListView();
            this.closeButton = new Button();
            this.SuspendLayout();
            this.sensorsListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.sensorsListView.Columns.Add("Sensor", 90);
            this.sensorsListView.Columns.Add("Type", 110);
            this.sensorsListView.Columns.Add("Entity", 110);
            this.sensorsListView.Columns.Add("Last event", 130);
            this.sensorsListView.Columns.Add("Severity", 90);
            this.sensorsListView.FullRowSelect = true;
            this.sensorsListView.Location = new System.Drawing.Point(12, 12);
            this.sensorsListView.Size = new System.Drawing.Size(560, 250);
            this.sensorsListView.View = View.Details;
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.closeButton.DialogResult = DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(497, 272);
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.Text = "Close";
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(584, 307);
            this.Controls.AddRange(new Control[] { this.sensorsListView, this.closeButton });
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Sensors";
            this.Load += new EventHandler(this.SensorsForm_Load);
            this.ResumeLayout(false);
        }
    }
}
