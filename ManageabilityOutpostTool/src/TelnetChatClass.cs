/*
 * Drives two full-screen text screens on a serial terminal: a process monitor that pages through
 * the local process list, and a chat screen that exchanges lines with the local chat window. Each
 * class writes through SerialHighDriver with cursor moves and style escapes, and receives keys
 * from the serial side through ProcessCharHandler and ProcessEscapeHandler. The process monitor
 * also redraws from a background thread every five seconds, while the chat screen redraws only on
 * input or when told the local user's typing state changed. Exit in either class clears the
 * agent's reference to it and has the agent send its intro again.
 */
using System;
using System.Threading;

using ManageabilityStack;

namespace ManageabilityOutpostTool
{
    public class TextTopClass
    {
        // Terminal escape codes and colors
        private const byte EscStyle = 109;
        private const byte EscEraseEol = 75;
        private const int ColorReset = 0;
        private const int ColorWhite = 37;
        private const int ColorBlueBackground = 44;

        private SerialHighDriver serial;
        private AmtSerialAgent agent;

        /// <summary>
        /// Background redraw thread. Exit sets it to null, and the loop checks for that after each
        /// sleep to stop.
        /// </summary>
        private Thread timer;

        /// <summary>
        /// Zero-based page of 21 processes. Invalidate clamps it to the last page, so pressing Down
        /// past the end stays on the last page.
        /// </summary>
        private int page = 0;
        /// <summary>
        /// Serializes Invalidate between the timer thread and the thread delivering keys, so two
        /// screens are never written interleaved.
        /// </summary>
        private object mainlock = new object();
        /// <summary>
        /// Set by every redraw and cleared by the timer, so a timer tick right after a key-driven
        /// redraw does not draw again.
        /// </summary>
        private bool skip = false;

        public TextTopClass(AmtSerialAgent agent, SerialHighDriver serial)
        {
            this.agent = agent;
            this.serial = serial;

            this.Invalidate();

            this.timer = new Thread(new ThreadStart(TimerLoop));
            this.timer.Start();
        }

        private void TimerLoop()
        {
            try
            {
                while (this.timer != null && this.serial != null)
                {
                    // Interrupt from Exit wakes this Sleep with a ThreadInterruptedException,
                    // which the catch below absorbs to end the thread. The null checks cover a
                    // stop that happens between sleeps.
                    Thread.Sleep(5000);
                    if (this.timer == null || this.serial == null)
                        return;
                    if (!this.skip)
                        this.Invalidate();
                    this.skip = false;
                }
            }
            catch (Exception)
            {
            }
        }
        public void ProcessCharHandler(byte c)
        {
            switch (c)
            {
                case 96: // Refresh on ` 
                    Invalidate();
                    break;

                case 3: // Exit on ^C
                    this.Exit();
                    break;

                case 97: // Up on a
                    // The page never goes below 0. Increments have no bound here and are clamped
                    // in Invalidate.
                    if (this.page > 0)
                    {
                        this.page--;
                        Invalidate();
                    }
                    break;

                case 122: // Down on z
                    this.page++;
                    Invalidate();
                    break;
            }
        }
        public void ProcessEscapeHandler(SerialHighDriver.EscCode code, int[] args)
        {
            switch (code)
            {
                case SerialHighDriver.EscCode.KeyUp:
                    if (this.page > 0)
                    {
                        this.page--;
                        Invalidate();
                    }
                    break;

                case SerialHighDriver.EscCode.KeyDown:
                    this.page++;
                    Invalidate();
                    break;
            }
        }

        public void Invalidate()
        {
            lock (mainlock)
            {
                System.Diagnostics.Process[] procs = System.Diagnostics.Process.GetProcesses();
                // Integer division gives the last page index. For example, 45 processes give
                // maxpage 2, shown as "Page 3 of 3".
                int maxpage = procs.Length / 21;

                // Adjust page to overflow
                this.page = Math.Min(maxpage, this.page);

                // Go to the top
                this.serial.WriteCursorMove(1, 1);

                // Draw header
                this.serial.WriteEsc(EscStyle, ColorWhite, ColorBlueBackground);
                this.serial.WriteEsc(EscEraseEol);
                this.serial.Write(" Remote Process Monitor, " + procs.Length + " Processes, Page " + (this.page + 1) + " of " + (maxpage + 1) + "\r\n");

                // Draw interim header
                this.serial.WriteEsc(EscEraseEol);
                this.serial.Write(" | ID  | Thrd | Ram    | Name\r\n");

                // Display rows
                this.serial.WriteEsc(EscStyle, ColorReset);
                // A page starts at index page*21 and writes 22 lines. Indexes past the list get
                // only an erased line, so text left from a fuller earlier screen is cleared. With
                // 45 processes on page index 2, indexes 42 to 44 are printed and the rest are
                // blank.
                for (int c = this.page * 21; c < this.page * 21 + 22; c++)
                {
                    System.Diagnostics.Process proc = null;
                    if (procs.Length > c)
                    {
                        try
                        {
                            // Reading Threads or WorkingSet64 can throw for a process that has
                            // exited or cannot be opened; that row is then left blank or partly
                            // written, but the line is still erased and ended.
                            proc = procs[c];
                            // The working set is shown in kilobytes, so 5242880 bytes prints as
                            // 5120k.
                            this.serial.Write(String.Format("{0, 7} {1, 6} {2, 7}k {3, -30}", proc.Id, proc.Threads.Count, (proc.WorkingSet64 / 1024).ToString(), proc.ProcessName));
                        }
                        catch (System.Exception) { } // Must be terminated before we got to it?
                    }

                    // Overwrite anything else on the rest of the line 
                    this.serial.WriteEsc(EscEraseEol);

                    this.serial.Write("\r\n");
                }


                // Draw footer
                this.serial.WriteEsc(EscStyle, ColorWhite, ColorBlueBackground);
                this.serial.WriteEsc(EscEraseEol);
                this.serial.Write("                                                        [^C] Exit   [`] Refresh");

                // Skip the next timer loop interval, in case we hit it
                this.skip = true;
            }
        }
        public void Exit()
        {
            // Stop the timer
            this.timer.Interrupt();
            // Clearing timer after Interrupt also ends the loop through its null checks if the
            // thread was between sleeps.
            this.timer = null;

            // Clear remote reference
            this.agent.processMonitor = null;

            // Clean screen and re-start detection
            this.agent.SendIntro();
        }
    }
    public class TextChatClass
    {
        // Terminal escape codes and colors
        private const byte EscStyle = 109;
        private const byte EscEraseEol = 75;
        private const int ColorReset = 0;
        private const int ColorYellow = 33;
        private const int ColorWhite = 37;
        private const int ColorBlueBackground = 44;

        private SerialHighDriver serial;
        private AmtSerialAgent agent;

        /// <summary>
        /// Line the serial user is typing, at most 76 characters. It is echoed as typed and redrawn
        /// on the prompt line.
        /// </summary>
        private string accumulator = "";
        /// <summary>
        /// Whether the local user is typing, as set through UserTyping and shown in the status
        /// line.
        /// </summary>
        private bool typing = false;

        public TextChatClass(AmtSerialAgent agent, SerialHighDriver serial)
        {
            this.agent = agent;
            this.serial = serial;

            this.Invalidate();
        }

        public void ProcessCharHandler(byte c)
        {
            switch (c)
            {
                // Removes the last character and echoes byte 8 so the terminal moves its cursor
                // back. Emptying the line turns the remote typing indicator off.
                case 8: // Backspace
                    if (this.accumulator.Length > 0)
                    {
                        this.accumulator = this.accumulator.Substring(0, this.accumulator.Length - 1);

                        if(this.accumulator.Length == 0)
                            this.agent.SetRemoteTyping(false);

                        this.serial.Write(c);
                    }
                    break;

                // Enter on an empty line does nothing. Otherwise the line joins the chat history
                // with the "R> " prefix that Invalidate highlights, and the screen is redrawn to
                // show it.
                case 13: // New line
                    if (this.accumulator.Length > 0)
                    {
                        this.agent.AddChatString("R> " + this.accumulator);
                        this.accumulator = "";
                        this.agent.SetRemoteTyping(false);

                        Invalidate();
                    }
                    break;

                case 96: // Refresh
                    Invalidate();
                    break;

                case 2: // Toggle chat visibility, on the window's own thread
                    if (agent.chatForm != null)
                        agent.chatForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(ToggleChat));
                    break;

                case 3: // Exit
                    this.Exit();
                    break;

                case 4: // Clear
                    this.agent.ClearChatStrings();
                    this.agent.SetRemoteTyping(false);
                    this.Invalidate();
                    break;

                default: // Any other char
                    // Control bytes below 32 not handled above are ignored, and input stops at 76
                    // characters. The first accepted character turns the typing indicator on.
                    if (c >= 32 && this.accumulator.Length < 76)
                    {
                        this.serial.Write(c);

                        if (this.accumulator.Length == 0)
                            this.agent.SetRemoteTyping(true);

                        this.accumulator += ((char)c).ToString();
                    }
                    break;
            }
        }
        /// <summary>
        /// Escape codes such as arrow keys have no effect on the chat screen.
        /// </summary>
        public void ProcessEscapeHandler(SerialHighDriver.EscCode code, int[] args)
        {
        }

        private void ToggleChat()
        {
            // Runs on the form's thread through BeginInvoke; redrawing afterward updates the
            // visibility shown in the status line.
            if (agent.chatForm.Visible)
                agent.chatForm.Hide();
            else
                agent.chatForm.Show();
            Invalidate();
        }

        public void Invalidate()
        {
            // Asks the agent for 21 lines of history. CRLF is collapsed to CR before splitting so
            // each line yields one entry, e.g. "a\r\nb" becomes "a" and "b".
            string[] lines = this.agent.GetChatText(21).Replace("\r\n", "\r").Split(new char[]{'\r'});
            int num = lines.Length;

            this.serial.WriteCursorMove(1, 1);
            this.serial.WriteEsc(EscStyle, ColorWhite, ColorBlueBackground);
            this.serial.WriteEsc(EscEraseEol);
            this.serial.Write(" Remote Chat            [^B] Toggle Chat   [^C] Exit   [^D] Clear   [`] Refresh\r\n");
            this.serial.WriteEsc(EscStyle, ColorReset);

            // Tracks the current color so escapes are sent only when a run of "R> " lines starts
            // or ends, not on every line.
            bool hilight = false;
            for (int c = 0; c < num; c++)
            {
                if (lines[c].StartsWith("R> ") && !hilight)
                {
                    this.serial.WriteEsc(EscStyle, ColorYellow);
                    hilight = true;
                }
                if (!lines[c].StartsWith("R> ") && hilight)
                {
                    this.serial.WriteEsc(EscStyle, ColorReset);
                    hilight = false;
                }
                this.serial.Write(lines[c]);
                this.serial.WriteEsc(EscEraseEol);
                this.serial.Write("\r\n");
            }
            // Pads with erased lines up to 22 rows below the header, so a shorter history clears
            // older text.
            for (int c = num; c < 22; c++)
            {
                this.serial.WriteEsc(EscEraseEol);
                this.serial.Write("\r\n");
            }

            this.serial.WriteEsc(EscStyle, ColorWhite, ColorBlueBackground);
            this.serial.WriteEsc(EscEraseEol);
            // The status line shows the local window's visibility and the typing flag.
            if (!this.agent.chatForm.Visible) this.serial.Write(" User chat hidden");
            else this.serial.Write(" User chat visible");
            if (this.typing) this.serial.Write(", User is typing...");
            this.serial.Write("\r\n");

            this.serial.WriteEsc(EscStyle, ColorReset);
            // The prompt is written last, leaving the terminal cursor just after the typed text.
            this.serial.Write("> " + this.accumulator);
            this.serial.WriteEsc(EscEraseEol);
        }
        /// <summary>
        /// Unlike the process monitor, there is no thread to stop here.
        /// </summary>
        public void Exit()
        {
            // Clear remote reference
            this.agent.chatTextApplication = null;

            // Clean screen and re-start detection
            this.agent.SendIntro();
        }

        /// <summary>
        /// Redraws only when the flag changes, so repeated calls with the same value send nothing
        /// to the terminal.
        /// </summary>
        public void UserTyping(bool typing)
        {
            if (this.typing != typing)
            {
                this.typing = typing;
                this.Invalidate();
            }
        }
    }
}
