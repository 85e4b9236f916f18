using System;
using System.Drawing;
using System.Windows.Forms;
using ManageabilityDirectorTool.Properties;

namespace ManageabilityDirectorTool
{
    /// <summary>
    /// The tool's advanced settings: whether computers are reached over WS-Management when they
    /// support it (Settings.WsmanSupport, read at each connection).
    /// </summary>
    public class AdvancedPropertiesForm : Form
    {
        private CheckBox wsmanCheckBox = new CheckBox();
        private Button okButton = new Button();
        private Button cancelButton = new Button();

        public AdvancedPropertiesForm()
        {
            Text = "Advanced Properties";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 85);
            wsmanCheckBox.Text = "Use WS-Management with computers that support it";
            wsmanCheckBox.SetBounds(12, 12, 336, 24);
            wsmanCheckBox.Checked = Settings.Default.WsmanSupport;
            okButton.Text = "OK";
            okButton.SetBounds(192, 50, 75, 25);
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.Text = Resources.Discovery_Stop;
            cancelButton.SetBounds(273, 50, 75, 25);
            cancelButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { wsmanCheckBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Settings.Default.WsmanSupport = wsmanCheckBox.Checked;
            Settings.Default.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
