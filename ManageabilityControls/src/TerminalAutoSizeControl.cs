using System;
using System.Drawing;
using System.Windows.Forms;

namespace ManageabilityControls
{
    /// <summary>
    /// The area of the terminal window that holds the character screen: the screen takes its size
    /// from the font set here and is kept in the middle of the area.
    /// </summary>
    public class TerminalAutoSizeControl : Control
    {
        private TerminalControl terminal = new TerminalControl();

        public TerminalAutoSizeControl()
        {
            BackColor = Color.Black;
            Controls.Add(terminal);
        }

        public TerminalControl Terminal { get { return terminal; } }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            terminal.Location = new Point(Math.Max(0, (Width - terminal.Width) / 2), Math.Max(0, (Height - terminal.Height) / 2));
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            terminal.Focus();
        }
    }
}
