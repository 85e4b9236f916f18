namespace ManageabilityControls
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Windows.Forms;
    using ManageabilityStack;
    using static ManageabilityStack.AmtRemoteControl;

    /// <summary>
    /// The keyboard path of the terminal and the commands of its menus.
    /// </summary>
    public partial class TerminalForm : Form
    {
        // The remote control codes of AmtRemoteControl.SendRemoteControl
        private const byte PowerUpCmd = 17, PowerDownCmd = 18, ResetCmd = 16;
        private const byte SoftOffCmd = 241, SoftResetCmd = 242, SleepCmd = 243, HibernateCmd = 244;
        private const byte PxeBoot = 1, DiagnosticBoot = 4, OemCommand = 193;
        private const ushort IderFloppy = 0x01, BiosSetup = 0x08, IderCD = 0x0101, IderCDSecure = 0x0103;
        private const ushort UseSol = 1, SecureErase = 2;
        private const uint IntelIana = 343;

        void ProcessSpecialEventSink(SerialHighDriver sender, SerialHighDriver.SpecialCommand command)
        {
            // The driver asks for a repaint after each received block; a disconnect from the
            // device side stops the session on the window's thread.
            if (command == SerialHighDriver.SpecialCommand.REPAINT) { terminalControl.InvalidateTerminal(); return; }
            // BeginInvoke throws once the window's handle is gone; the session is then stopped by
            // FormClosed.
            if (TerminalDisposed == false) { try { BeginInvoke(new MethodInvoker(StopSerial)); } catch (InvalidOperationException) { } }
        }

        private void terminalControl_KeyInput(TerminalControl sender, Keys key, byte[] data)
        {
            SendInput((data != null) ? data : TranslateKey(key));
        }

        /// <summary>
        /// Sends typed bytes to the remote computer and to the UserInputEvent listeners.
        /// </summary>
        internal void SendInput(byte[] data)
        {
            if (data == null) return;
            if (UserInputEvent != null) foreach (byte b in data) UserInputEvent(this, b);
            if (serial != null) serial.Write(data);
        }

        /// <summary>
        /// The escape sequence of a cursor, editing or function key in the selected PF key mode:
        /// Intel uses the serial driver's codes, Alternate ESC 1 to ESC 0, ESC ! and ESC @, and
        /// VT100+ ESC O P onwards.
        /// </summary>
        internal byte[] TranslateKey(Keys key)
        {
            string seq = null;
            switch (key)
            {
                case Keys.Up: seq = "[A"; break;
                case Keys.Down: seq = "[B"; break;
                case Keys.Right: seq = "[C"; break;
                case Keys.Left: seq = "[D"; break;
                case Keys.Home: seq = "[H"; break;
                case Keys.End: seq = "[K"; break;
                case Keys.Insert: seq = "[@"; break;
                case Keys.Delete: seq = "[P"; break;
                case Keys.PageUp: seq = "[?"; break;
                case Keys.PageDown: seq = "[/"; break;
            }
            int f = key - Keys.F1;
            if ((f >= 0) && (f < 12))
            {
                if (alternateToolStripMenuItem.Checked) seq = "1234567890!@".Substring(f, 1);
                else if (vT100F1ESCOPToolStripMenuItem.Checked) seq = "O" + "PQRSTUVWXYZ["[f];
                else if (f < 10) seq = "[O" + "PQwxtuqrpM"[f];
            }
            return (seq == null) ? null : Encoding.ASCII.GetBytes("\x1b" + seq);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void scriptingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((scriptingForm == null) || scriptingForm.IsDisposed) scriptingForm = new ScriptingForm(this);
            // A silent run keeps the script window hidden; its timer still runs the script.
            if (Silent == false) { scriptingForm.Show(this); scriptingForm.Activate(); }
        }

        private void runScriptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (openScriptFileDialog.ShowDialog(this) != DialogResult.OK) return;
            scriptingToolStripMenuItem_Click(this, null);
            scriptingForm.RunScript(openScriptFileDialog.FileName);
        }

        #region Capture and replay
        private void captureTerminalDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CaptureStream = ToggleCapture(CaptureStream, captureTerminalDataToolStripMenuItem, Properties.Resources.TextCaptureFilter, Properties.Resources.TextCaptureFilename, Properties.Resources.CaptureTextStarted, Properties.Resources.CaptureTextStopped);
        }

        private void binaryCaptureToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The raw capture records the bytes as received, before the driver parses them.
            if (serial == null) return;
            serial.RawCaptureStream = ToggleCapture(serial.RawCaptureStream, binaryCaptureToolStripMenuItem, Properties.Resources.BinaryCaptureFilter, Properties.Resources.BinaryCaptureFilename, Properties.Resources.CaptureBinaryStarted, Properties.Resources.CaptureBinaryStopped);
        }

        /// <summary>
        /// Ends a running capture (null is returned), or asks for a file and returns the stream of
        /// a new capture into it (null when none was started).
        /// </summary>
        private FileStream ToggleCapture(FileStream stream, ToolStripMenuItem item, string filter, string fileName, string started, string stopped)
        {
            if (stream != null)
            {
                item.Checked = false;
                toolStripStatusLabel.Text = stopped;
                stream.Close();
                return null;
            }
            captureFileDialog.Filter = filter;
            captureFileDialog.FileName = fileName;
            if (captureFileDialog.ShowDialog(this) != DialogResult.OK) return null;
            try { stream = new FileStream(captureFileDialog.FileName, FileMode.Create); }
            catch (Exception ex) { Utils.FileErrorMessageBox(this, ex); return null; }
            item.Checked = true;
            toolStripStatusLabel.Text = started;
            return stream;
        }

        private void replayFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (replayFileDialog.ShowDialog(this) != DialogResult.OK) return;
            FileStream f;
            try { f = new FileStream(replayFileDialog.FileName, FileMode.Open, FileAccess.Read); }
            catch (Exception ex) { Utils.FileErrorMessageBox(this, ex); return; }
            // A binary capture is played through the serial driver when there is one, else through
            // this window's own parser.
            if (serial != null) serial.ReplayStream(f);
            else { byte[] buf = new byte[f.Length]; f.Read(buf, 0, buf.Length); ProcessChar(buf, 0, buf.Length); }
            f.Close();
        }
        #endregion

        #region Relay to a local Telnet client
        private void launchDefaultTelnetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The terminal stream is relayed to clients of a local port, and the system's Telnet
            // client is opened on it.
            if (relayListener == null)
            {
                relayListener = new TcpListener(IPAddress.Loopback, 0);
                relayListener.Start();
                relayListener.BeginAcceptTcpClient(ListenerAsyncCallback, null);
            }
            try { System.Diagnostics.Process.Start("telnet://127.0.0.1:" + ((IPEndPoint)relayListener.LocalEndpoint).Port); }
            catch (Exception) { MessageBox.Show(this, Properties.Resources.ErrorLaunchingTelnet, Properties.Resources.Terminal, MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }
        #endregion

        #region Edit
        private void copyScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            char[] s = screen;
            int w = terminalControl.TermWidth;
            StringBuilder text = new StringBuilder();
            for (int y = 0; y < s.Length / w; y++) text.Append(new string(s, y * w, w).TrimEnd() + "\r\n");
            Clipboard.SetDataObject(text.ToString().TrimEnd(), true);
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string text = Clipboard.GetText();
            if (text.Length == 0) return;
            if ((text.Length > 4096) && (MessageBox.Show(this, Properties.Resources.TerminalPasteLarge, Properties.Resources.Terminal, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)) return;
            SendInput(Encoding.UTF8.GetBytes(text.Replace("\r\n", "\r")));
        }

        private void alternateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            vT100IntelToolStripMenuItem.Checked = false;
            alternateToolStripMenuItem.Checked = true;
            vT100F1ESCOPToolStripMenuItem.Checked = false;
            Properties.Settings.Default.KeyTranslation = "Alternate";
        }

        private void vT100F1ESCOPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            vT100IntelToolStripMenuItem.Checked = false;
            alternateToolStripMenuItem.Checked = false;
            vT100F1ESCOPToolStripMenuItem.Checked = true;
            Properties.Settings.Default.KeyTranslation = "VT100+";
        }

        private void x25ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // 80 x 25 and 100 x 25 share this handler
            bool wide = (sender == x25ToolStripMenuItem1);
            x25ToolStripMenuItem.Checked = !wide;
            x25ToolStripMenuItem1.Checked = wide;
            terminalControl.SetTerminalSize(wide ? 100 : 80, 25);
        }

        private void setFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fontDialog.Font = terminalAutoSizeControl.Font;
            if (fontDialog.ShowDialog(this) != DialogResult.OK) return;
            terminalAutoSizeControl.Font = fontDialog.Font;
            Properties.Settings.Default.TerminalFont = fontDialog.Font;
        }

        private void resetTerminalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            terminalControl.ResetScreen();
        }
        #endregion

        #region Remote commands
        /// <summary>
        /// Asks (when a question is given), sends the remote control command and reports a failure.
        /// </summary>
        private void SendRemoteCommand(string question, string title, string error, byte command, byte special, ushort parameter, ushort oem)
        {
            if ((computer == null) || (computer.Remote == null)) return;
            if ((question != null) && (MessageBox.Show(this, question, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)) return;
            if (computer.Remote.SendRemoteControl(command, IntelIana, special, parameter, 0, oem) != AmtCallStatus.SUCCESS)
            {
                MessageBox.Show(this, (error != null) ? error : Properties.Resources.Term_MsgBox_RCMDRet, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // A boot option is applied by a reset of a running computer, or by powering it up
        private byte BootCommand()
        {
            return (CurrentPowerState == AmtPowerStates.S0_POWERED) ? ResetCmd : PowerUpCmd;
        }

        /// <summary>
        /// The reset step of a script; index is the place in the step's list: power up, power down,
        /// reset, BIOS setup, IDE-R floppy, IDE-R CD-ROM.
        /// </summary>
        internal void ScriptReset(int index)
        {
            byte[] commands = { PowerUpCmd, PowerDownCmd, ResetCmd, BootCommand(), BootCommand(), BootCommand() };
            ushort[] parameters = { 0, 0, 0, BiosSetup, IderFloppy, IderCD };
            if ((index < 0) || (index >= commands.Length)) return;
            SendRemoteCommand(null, Properties.Resources.Script, null, commands[index], (index > 2) ? OemCommand : (byte)0, parameters[index], (index > 2) ? UseSol : (ushort)0);
        }

        private void powerUpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteCommand(Properties.Resources.Term_MsgBox_PwrUp_0, Properties.Resources.Term_MsgBox_PwrUp_1, Properties.Resources.Term_MsgBox_PwrUp_2, PowerUpCmd, 0, 0, 0);
        }

        private void powerDownToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteCommand(Properties.Resources.Term_MsgBox_PwrDown_0, Properties.Resources.Term_MsgBox_PwrDown_1, Properties.Resources.Term_MsgBox_PwrDown_2, PowerDownCmd, 0, 0, 0);
        }

        private void normalBootToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteCommand(Properties.Resources.Term_MsgBox_NormReb_0, Properties.Resources.Term_MsgBox_NormReb_1, Properties.Resources.Term_MsgBox_NormReb_2, ResetCmd, 0, 0, 0);
        }

        private void remoteBIOSSetupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteCommand(Properties.Resources.Term_MsgBox_BIOSReb_0, Properties.Resources.Term_MsgBox_BIOSReb_1, Properties.Resources.Term_MsgBox_BIOSReb_2, BootCommand(), OemCommand, BiosSetup, UseSol);
        }

        private void remoteBootToRedirectFloppyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteCommand(Properties.Resources.Term_MsgBox_FlopReb_0, Properties.Resources.Term_MsgBox_FlopReb_1, Properties.Resources.Term_MsgBox_FlopReb_2, BootCommand(), OemCommand, IderFloppy, UseSol);
        }

        private void remoteBootToRedirectCDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteCommand(Properties.Resources.Term_MsgBox_CDReb_0, Properties.Resources.Term_MsgBox_CDReb_1, Properties.Resources.Term_MsgBox_CDReb_2, BootCommand(), OemCommand, IderCD, UseSol);
        }

        private void remoteRebootToRedirectSecureCDToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteCommand(Properties.Resources.Term_MsgBox_CDReb_0, Properties.Resources.Term_MsgBox_CDReb_1, Properties.Resources.Term_MsgBox_CDReb_2, BootCommand(), OemCommand, IderCDSecure, UseSol);
        }

        private void remoteRebootToPXEToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteCommand(Properties.Resources.Term_MsgBox_PXE_0, Properties.Resources.Term_MsgBox_PXE_1, null, BootCommand(), PxeBoot, 0, 0);
        }

        private void remoteRebootToDiagnosticToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteCommand(Properties.Resources.Term_MsgBox_Diag_0, Properties.Resources.Term_MsgBox_Diag_1, null, BootCommand(), DiagnosticBoot, 0, 0);
        }

        private void remoteSecureEraseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendRemoteCommand(Properties.Resources.Term_MsgBox_SecureErase_0, Properties.Resources.SecureErase, null, BootCommand(), 0, 0, SecureErase);
        }

        private void softRemoteCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Power down, sleep, hibernate and reset through the operating system share this handler
            byte command = SoftResetCmd;
            if (sender == powerDownToolStripMenuItem1) command = SoftOffCmd;
            if (sender == sleepToolStripMenuItem1) command = SleepCmd;
            if (sender == hibernateToolStripMenuItem) command = HibernateCmd;
            SendRemoteCommand(null, ((ToolStripItem)sender).Text.Replace("&", ""), null, command, 0, 0, 0);
        }

        private void viewBootCapabilitiesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if ((computer == null) || (computer.Remote == null)) return;
            Intel.Manageability.Cim.Typed.AMT_BootCapabilities boot = computer.Remote.GetBootCapabilities();
            if (boot == null) return;
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string> p in boot.Properties) text.Append(p.Key + ": " + p.Value + "\r\n");
            MessageBox.Show(this, text.ToString(), viewBootCapabilitiesToolStripMenuItem1.Text.Replace("&", "").Replace("...", ""));
        }
        #endregion

        #region Redirection
        private void redirectToImageFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The floppy and the CD-ROM image items share this handler
            bool cd = (sender == redirectToImageFileToolStripMenuItem1);
            imageFileDialog.Filter = cd ? Properties.Resources.Term_FD_CDImg : Properties.Resources.Term_FD_DImg;
            if (imageFileDialog.ShowDialog(this) != DialogResult.OK) return;
            foreach (Object k in (cd ? changeTargetCDROMToolStripMenuItem : changeTargetFloppyToolStripMenuItem).DropDownItems)
            {
                if (k.GetType() == typeof(ToolStripMenuItem)) ((ToolStripMenuItem)k).Checked = (k == sender);
            }
            if (cd)
            {
                cdromImagePath = imageFileDialog.FileName;
                cdromPathLabel.Text = new FileInfo(cdromImagePath).Name;
                Properties.Settings.Default.CdromRedirect = cdromImagePath;
            }
            else
            {
                floppyImagePath = imageFileDialog.FileName;
                floppyPathLabel.Text = new FileInfo(floppyImagePath).Name;
                Properties.Settings.Default.FloppyRedirect = floppyImagePath;
            }
            Properties.Settings.Default.Save();
        }

        private void redirectStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Immediately, gracefully and on reset share this handler: 1, 2 and 3 as Load reads them
            immediatelyToolStripMenuItem.Checked = (sender == immediatelyToolStripMenuItem);
            gracefullyToolStripMenuItem.Checked = (sender == gracefullyToolStripMenuItem);
            onResetToolStripMenuItem.Checked = (sender == onResetToolStripMenuItem);
            Properties.Settings.Default.RedirectStart = immediatelyToolStripMenuItem.Checked ? 1 : (gracefullyToolStripMenuItem.Checked ? 2 : 3);
        }

        private void showRedirectionStatsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (computer == null) return;
            AmtRedirectorWrapper.AmtIdeStats stats = computer.RedirectorWrapper.GetRedirectorStats();
            string text = (stats == null) ? Properties.Resources.Term_SetPwrState_IDER_Dis : string.Format(Properties.Resources.Term_SetPwrState_IDER_Act_Format, stats.data_sent, stats.data_received);
            MessageBox.Show(this, text, Properties.Resources.Term_MsgBox_RAct_Redirect);
        }
        #endregion

        #region Serial agent
        private void deviceManagerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serial != null)
            {
                DeviceManagerForm f = new DeviceManagerForm(serial, computer);
                f.Show(this);
            }
        }

        private void watchdogsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serial != null)
            {
                WatchdogMonitorForm f = new WatchdogMonitorForm(serial, computer);
                f.Show(this);
            }
        }

        // The agent's text consoles refresh on ` and end on Ctrl-C
        private void refreshConsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendInput(new byte[] { 96 });
        }

        private void exitConsoleToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SendInput(new byte[] { 3 });
        }
        #endregion

        #region Debug
        private void showDebugInformationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AmtDebugForm.ShowForm();
        }

        private void terminalAnalyzerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (analyser == null)
            {
                analyser = new TerminalAnalyzer();
                analyser.FormClosed += delegate { analyser = null; };
            }
            analyser.Show(this);
            analyser.Activate();
        }
        #endregion
    }
}
