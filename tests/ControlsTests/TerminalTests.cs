using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using AmtDevice;
using ManageabilityControls;
using Xunit;

namespace ControlsTests
{
    /// <summary>
    /// The terminal window: its screen fed through its own parser, a script run against it, and a
    /// serial-over-LAN session with the device stand-in's console.
    /// </summary>
    public class TerminalTests
    {
        private static string Row(TerminalForm form, int y)
        {
            int w = form.terminalControl.TermWidth;
            return new string(form.screen, y * w, w).TrimEnd();
        }

        private static void Feed(TerminalForm form, string text)
        {
            byte[] data = Encoding.UTF8.GetBytes(text);
            form.ProcessChar(data, 0, data.Length);
        }

        [DllImport("libX11")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [DllImport("libX11")] private static extern byte XKeysymToKeycode(IntPtr display, IntPtr keysym);
        [DllImport("libX11")] private static extern IntPtr XStringToKeysym(string name);
        [DllImport("libX11")] private static extern int XCloseDisplay(IntPtr display);
        [DllImport("libXtst.so.6")] private static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool press, IntPtr delay);

        // Presses and releases the keys of the text on the X display's keyboard, the window having
        // the keyboard focus as a click would give it (there is no window manager)
        private static void Type(TerminalForm form, string text)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XSetInputFocus(display, form.Handle, 1, IntPtr.Zero);
            foreach (char c in text)
            {
                uint key = XKeysymToKeycode(display, XStringToKeysym((c == '\r') ? "Return" : c.ToString()));
                XTestFakeKeyEvent(display, key, true, IntPtr.Zero);
                XTestFakeKeyEvent(display, key, false, IntPtr.Zero);
            }
            XCloseDisplay(display);
        }

        // Runs the message loop as the programs do (Application.Run) until done() holds
        private static void Run(Func<bool> done)
        {
            ApplicationContext loop = new ApplicationContext();
            System.Diagnostics.Stopwatch watch = System.Diagnostics.Stopwatch.StartNew();
            using (Timer check = new Timer())
            {
                check.Tick += delegate { if (done() || watch.ElapsedMilliseconds > 15000) loop.ExitThread(); };
                check.Start();
                Application.Run(loop);
            }
            Assert.True(done());
        }

        private static string WriteScript(params string[] steps)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, steps);
            return file;
        }

        [Fact]
        public void EscapeCodesMoveTheCursorEraseAndColor()
        {
            using (TerminalForm form = new TerminalForm("Local"))
            {
                // Clear, write a line and erase it from column 4; a binary packet (ESC [ 1 ; 3 @ and
                // 3 bytes) is skipped, not shown.
                Feed(form, "old\x1b[2J\x1b[1;1Habcdefghij\x1b[1;4H\x1b[K\x1b[3;5HHello\x1b[2D\x1b[1;31mX\x1b[0m\r\n\x1b[1;3@xyzTail\x1b[A\x1b[3C");
                Assert.Equal("abc", Row(form, 0));
                Assert.Equal("    HelXo", Row(form, 2));
                Assert.Equal("Tail", Row(form, 3));
                Assert.Equal(new[] { 7, 2 }, new[] { form.terminalControl.TermCursorX, form.terminalControl.TermCursorY });

                // Bold red on black for the X only
                byte[] attribs = Priv.Get<byte[]>(form.terminalControl, "attribs");
                int w = form.terminalControl.TermWidth;
                Assert.Equal(9, attribs[2 * w + 7]);
                Assert.Equal(7, attribs[2 * w + 8]);

                // Past the last row the screen scrolls up
                Feed(form, "\x1b[25;1Hbottom\r\nnext");
                Assert.Equal("bottom", Row(form, 23));
                Assert.Equal("next", Row(form, 24));
            }
        }

        [Fact]
        public void ScriptWaitsForScreenTextAndSends()
        {
            using (TerminalForm form = new TerminalForm("Local"))
            {
                List<byte> typed = new List<byte>();
                form.UserInputEvent += delegate (TerminalForm sender, byte b) { typed.Add(b); };
                string file = WriteScript("WaitFor\tlogin:\t\t-2147483648\t-2147483648", "Send\troot\\r\t\t-2147483648\t-2147483648",
                    "WaitFor\t$\t\t-2147483648\t-2147483648", "Send\tls\\q\\r\t\t-2147483648\t-2147483648");
                Priv.Call(form, "scriptingToolStripMenuItem_Click", form, EventArgs.Empty);
                ScriptingForm script = Priv.Get<ScriptingForm>(form, "scriptingForm");
                script.RunScript(file);

                Priv.Pump(() => Priv.Get<Timer>(script, "scriptTimer").Enabled);
                Assert.Empty(typed);
                Feed(form, "server login: ");
                Priv.Pump(() => Encoding.ASCII.GetString(typed.ToArray()) == "root\r");
                Feed(form, "\r\n$ ");
                // \q is the left key, in the Intel key mode ESC [ D
                Priv.Pump(() => Encoding.ASCII.GetString(typed.ToArray()) == "root\rls\x1b[D\r");
                Priv.Pump(() => !Priv.Get<Timer>(script, "scriptTimer").Enabled);
                File.Delete(file);
            }
        }

        [Fact]
        public void ScriptJumpRepeatsItsCountThenGoesOn()
        {
            using (TerminalForm form = new TerminalForm("Local"))
            {
                StringBuilder typed = new StringBuilder();
                form.UserInputEvent += delegate (TerminalForm sender, byte b) { typed.Append((char)b); };
                string file = WriteScript("Label\ttop\t\t-2147483648\t-2147483648", "Send\tx\t\t-2147483648\t-2147483648",
                    "Jump\ttop\t\t2\t-2147483648", "IfOnScreen\tready\tend\t-2147483648\t-2147483648", "Send\tnot shown\t\t-2147483648\t-2147483648",
                    "Label\tend\t\t-2147483648\t-2147483648", "Send\tdone\t\t-2147483648\t-2147483648");
                Feed(form, "ready");
                Priv.Call(form, "scriptingToolStripMenuItem_Click", form, EventArgs.Empty);
                ScriptingForm script = Priv.Get<ScriptingForm>(form, "scriptingForm");
                script.RunScript(file);
                Priv.Pump(() => !Priv.Get<Timer>(script, "scriptTimer").Enabled);
                Assert.Equal("xxxdone", typed.ToString());
                File.Delete(file);
            }
        }

        [Fact]
        public void SerialOverLanShowsWhatTheConsoleAnswers()
        {
            DeviceServer device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            device.Start();
            try
            {
                using (TerminalForm form = new TerminalForm("127.0.0.1", (ushort)device.Port, "admin", "P@ssw0rd", "Test"))
                {
                    form.Show();
                    Priv.Pump(() => Row(form, 0).StartsWith("Stand-in device serial console"));
                    Assert.Equal("> ", new string(form.screen, form.terminalControl.TermWidth, 2));

                    // Keys typed on the terminal control go to the session, letters of menu mnemonics too
                    Type(form, "ver\r");
                    Run(() => Row(form, 2) == "Stand-in OS version 1.0");
                    Assert.Equal("> ver", Row(form, 1));

                    // The console's exit ends the session from the device side: the window stops its
                    // serial driver.
                    Type(form, "exit\r");
                    Run(() => Priv.Get<ManageabilityStack.SerialHighDriver>(form, "serial") == null);
                    form.Close();
                }
            }
            finally
            {
                device.Stop();
            }
        }
    }
}
