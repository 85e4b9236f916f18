using System;
using System.Drawing;
using System.Windows.Forms;

namespace ManageabilityControls
{
    /// <summary>
    /// Lists what the terminal received as it arrives: each entry is the chain of escape codes and
    /// the text that followed them, with the cursor position where the entry began. Entries with a
    /// flag (such as a cursor move to row or column zero) are highlighted.
    /// </summary>
    public partial class TerminalAnalyzer : Form
    {
        public TerminalAnalyzer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds one entry; callable from the serial thread.
        /// </summary>
        public void AddSequence(string pos, string text, int flag)
        {
            if (InvokeRequired) { BeginInvoke(new Action<string, string, int>(AddSequence), pos, text, flag); return; }
            ListViewItem item = new ListViewItem(new string[] { pos, text });
            if (flag != 0) item.BackColor = Color.LightSalmon;
            sequenceListView.Items.Add(item).EnsureVisible();
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            sequenceListView.Items.Clear();
        }
    }
}
