using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityControls
{
    /// <summary>
    /// The character screen of the terminal. TerminalForm writes it through WriteChar and
    /// ProcessEscapeCode (VT100/ANSI: cursor moves, erase, colors); it is painted in the control's
    /// font. Keys typed on it are raised by KeyInput for the form to send.
    /// </summary>
    public class TerminalControl : Control
    {
        /// <summary>
        /// A typed character comes encoded in data (key is Keys.None); a cursor, editing or
        /// function key comes as key with data null.
        /// </summary>
        public delegate void KeyInputHandler(TerminalControl sender, Keys key, byte[] data);
        public event KeyInputHandler KeyInput;

        // The 8 ANSI colors, then their bright forms
        private static readonly Brush[] brushes = new Brush[16];
        private static readonly StringFormat format = new StringFormat(StringFormat.GenericTypographic);

        public char[] screen;
        private byte[] attribs;       // per cell: foreground in the low nibble, background in the high one
        private object sync = new object();
        private int termWidth = 80;
        private int termHeight = 25;
        public int TermCursorX = 0;
        public int TermCursorY = 0;
        public bool UTF8TerminalEmulation = false;
        private int foreColor, backColor;
        private bool bold, reverse, lineWrap;
        private Decoder utf8 = Encoding.UTF8.GetDecoder();
        private SizeF cell = new SizeF(8, 16);

        static TerminalControl()
        {
            int[] rgb = { 0x000000, 0xAA0000, 0x00AA00, 0xAA5500, 0x0000AA, 0xAA00AA, 0x00AAAA, 0xAAAAAA, 0x555555, 0xFF5555, 0x55FF55, 0xFFFF55, 0x5555FF, 0xFF55FF, 0x55FFFF, 0xFFFFFF };
            for (int i = 0; i < 16; i++) brushes[i] = new SolidBrush(Color.FromArgb(255, Color.FromArgb(rgb[i])));
            format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
        }

        public TerminalControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.Selectable, true);
            BackColor = Color.Black;
            TabStop = true;
            ResetScreen();
            UpdateSize();
        }

        public int TermWidth { get { return termWidth; } }

        /// <summary>
        /// Changes the number of columns and rows; the screen is cleared.
        /// </summary>
        public void SetTerminalSize(int width, int height)
        {
            lock (sync) { termWidth = width; termHeight = height; }
            ResetScreen();
            UpdateSize();
        }

        /// <summary>
        /// Clears the screen, homes the cursor and restores the default colors and line wrap.
        /// </summary>
        public void ResetScreen()
        {
            lock (sync)
            {
                char[] s = new char[termWidth * termHeight];
                for (int i = 0; i < s.Length; i++) s[i] = ' ';
                attribs = new byte[s.Length];
                screen = s;
                foreColor = 7; backColor = 0; bold = false; reverse = false; lineWrap = true;
                TermCursorX = 0; TermCursorY = 0;
                Erase(0, s.Length);
            }
            InvalidateTerminal();
        }

        /// <summary>
        /// Repaints the screen; callable from any thread.
        /// </summary>
        public void InvalidateTerminal()
        {
            if (!InvokeRequired) { Invalidate(); return; }
            try { BeginInvoke(new MethodInvoker(Invalidate)); } catch (InvalidOperationException) { }
        }

        /// <summary>
        /// Writes one received character at the cursor: CR, LF, BS and TAB move the cursor; in
        /// UTF-8 emulation the bytes of a multi-byte character arrive one by one and are decoded.
        /// </summary>
        public void WriteChar(char c)
        {
            lock (sync)
            {
                switch (c)
                {
                    case '\r': TermCursorX = 0; return;
                    case '\n': LineFeed(); return;
                    case '\b': if (TermCursorX > 0) TermCursorX = Math.Min(TermCursorX, termWidth) - 1; return;
                    case '\t': TermCursorX = Math.Min(termWidth - 1, (TermCursorX / 8 + 1) * 8); return;
                }
                if (c < 32) return;
                if (UTF8TerminalEmulation && c > 127)
                {
                    char[] chars = new char[2];
                    if (utf8.GetChars(new byte[] { (byte)c }, 0, 1, chars, 0) == 0) return;
                    c = chars[0];
                }
                // A character written past the last column wraps to the next line, or overwrites
                // the last column when line wrap is off.
                if (TermCursorX >= termWidth)
                {
                    if (lineWrap) { TermCursorX = 0; LineFeed(); } else TermCursorX = termWidth - 1;
                }
                int pos = TermCursorY * termWidth + TermCursorX;
                screen[pos] = c;
                attribs[pos] = CurrentAttrib();
                TermCursorX++;
            }
        }

        /// <summary>
        /// Runs one "ESC [ args code" sequence. Row and column arguments are 1-based; a missing or
        /// zero count means 1.
        /// </summary>
        public void ProcessEscapeCode(SerialHighDriver.EscCode code, int[] args)
        {
            lock (sync)
            {
                int pos = TermCursorY * termWidth + Math.Min(TermCursorX, termWidth - 1);
                int line = TermCursorY * termWidth;
                switch ((char)code)
                {
                    case 'J':   // 0: cursor to end of screen, 1: start to cursor, 2: whole screen
                        if (Arg(args, 0, 0) == 2) Erase(0, screen.Length); else if (Arg(args, 0, 0) == 1) Erase(0, pos + 1); else Erase(pos, screen.Length);
                        break;
                    case 'K':   // the same on the cursor's line
                        if (Arg(args, 0, 0) == 2) Erase(line, line + termWidth); else if (Arg(args, 0, 0) == 1) Erase(line, pos + 1); else Erase(pos, line + termWidth);
                        break;
                    case 'H':
                        TermCursorY = Math.Min(Arg(args, 0, 1), termHeight) - 1;
                        TermCursorX = Math.Min(Arg(args, 1, 1), termWidth) - 1;
                        break;
                    case 'A': TermCursorY = Math.Max(0, TermCursorY - Arg(args, 0, 1)); break;
                    case 'B': TermCursorY = Math.Min(termHeight - 1, TermCursorY + Arg(args, 0, 1)); break;
                    case 'C': TermCursorX = Math.Min(termWidth - 1, TermCursorX + Arg(args, 0, 1)); break;
                    case 'D': TermCursorX = Math.Max(0, Math.Min(TermCursorX, termWidth - 1) - Arg(args, 0, 1)); break;
                    case 'm':
                        foreach (int a in (args ?? new int[1]))
                        {
                            if (a == 0) { foreColor = 7; backColor = 0; bold = false; reverse = false; }
                            else if (a == 1) bold = true;
                            else if (a == 7) reverse = true;
                            else if (a >= 30 && a <= 37) foreColor = a - 30;
                            else if (a >= 40 && a <= 47) backColor = a - 40;
                            else if (a == 39) foreColor = 7;
                            else if (a == 49) backColor = 0;
                        }
                        break;
                    case 'h': lineWrap = true; break;
                    case 'l': lineWrap = false; break;
                    case 'c': ResetScreen(); break;
                }
            }
        }

        private static int Arg(int[] args, int index, int def)
        {
            return ((args != null) && (args.Length > index) && (args[index] != 0)) ? args[index] : def;
        }

        private byte CurrentAttrib()
        {
            int f = foreColor | (bold ? 8 : 0), b = backColor;
            return reverse ? (byte)(b | (f << 4)) : (byte)(f | (b << 4));
        }

        private void Erase(int from, int to)
        {
            byte a = (byte)(7 | (backColor << 4));
            for (int i = from; i < to; i++) { screen[i] = ' '; attribs[i] = a; }
        }

        private void LineFeed()
        {
            if (TermCursorY < termHeight - 1) { TermCursorY++; return; }
            Array.Copy(screen, termWidth, screen, 0, screen.Length - termWidth);
            Array.Copy(attribs, termWidth, attribs, 0, attribs.Length - termWidth);
            Erase(screen.Length - termWidth, screen.Length);
        }

        // The control is as large as its character cells in the current font
        private void UpdateSize()
        {
            using (Bitmap b = new Bitmap(1, 1)) using (Graphics g = Graphics.FromImage(b)) cell = g.MeasureString(new string('W', 80), Font, PointF.Empty, format);
            cell = new SizeF(cell.Width / 80, (float)Math.Ceiling(cell.Height));
            Size = new Size((int)Math.Ceiling(cell.Width * termWidth), (int)cell.Height * termHeight);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdateSize();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            lock (sync)
            {
                // Each run of cells with the same colors is filled and drawn at once
                for (int y = 0; y < termHeight; y++)
                {
                    for (int x = 0; x < termWidth; )
                    {
                        int i = y * termWidth + x, n = 1;
                        while ((x + n < termWidth) && (attribs[i + n] == attribs[i])) n++;
                        e.Graphics.FillRectangle(brushes[attribs[i] >> 4], x * cell.Width, y * cell.Height, n * cell.Width + 1, cell.Height);
                        e.Graphics.DrawString(new string(screen, i, n), Font, brushes[attribs[i] & 15], x * cell.Width, y * cell.Height, format);
                        x += n;
                    }
                }
                if (Focused) e.Graphics.FillRectangle(brushes[7], Math.Min(TermCursorX, termWidth - 1) * cell.Width, (TermCursorY + 1) * cell.Height - 2, cell.Width, 2);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        // Arrows, tab and the like belong to the terminal; keys with Alt still reach the menus
        protected override bool IsInputKey(Keys keyData)
        {
            return ((keyData & Keys.Alt) == 0) || base.IsInputKey(keyData);
        }

        // Typed characters belong to the terminal too, not to the menus' mnemonics
        protected override bool IsInputChar(char charCode)
        {
            return true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (((e.KeyCode >= Keys.PageUp) && (e.KeyCode <= Keys.Down)) || (e.KeyCode == Keys.Insert) || (e.KeyCode == Keys.Delete) || ((e.KeyCode >= Keys.F1) && (e.KeyCode <= Keys.F12)))
            {
                if (KeyInput != null) KeyInput(this, e.KeyCode, null);
                e.Handled = true;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            byte[] data = UTF8TerminalEmulation ? Encoding.UTF8.GetBytes(e.KeyChar.ToString()) : new byte[] { (byte)e.KeyChar };
            if (KeyInput != null) KeyInput(this, Keys.None, data);
            e.Handled = true;
        }
    }
}
