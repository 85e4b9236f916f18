using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace ManageabilityControls
{
    /// <summary>
    /// Sends raw key codes to the terminal's remote computer: byte values written in decimal or as
    /// 0x hex, separated by spaces or commas.
    /// </summary>
    public partial class sendKeyCodeForm : Form
    {
        private TerminalForm terminal;

        public sendKeyCodeForm(TerminalForm terminal)
        {
            this.terminal = terminal;
            InitializeComponent();
            Text = Properties.Resources.SendKeyCodes;
        }

        private void sendButton_Click(object sender, EventArgs e)
        {
            List<byte> codes = new List<byte>();
            foreach (string x in codesTextBox.Text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                byte b;
                bool ok = x.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? byte.TryParse(x.Substring(2), NumberStyles.HexNumber, null, out b) : byte.TryParse(x, out b);
                if (!ok) { MessageBox.Show(this, Properties.Resources.InvalidInputString, Text, MessageBoxButtons.OK, MessageBoxIcon.Error); return; }
                codes.Add(b);
            }
            terminal.SendInput(codes.ToArray());
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
