/*
 * Builds and runs the remote terminal window. On load it restores menu check marks from saved
 * settings, lists local floppy and CD drives as redirection targets, hides menu groups for the
 * silent, simplified, local-only or stream-only modes, and starts the connection. A background
 * thread polls the remote system's power state and redirection counters every five seconds and
 * hands the results to the UI thread, which refreshes the status labels and drive icon. State
 * changes from the system object drive StartSerial and StopSerial, which own the serial driver and
 * the TCP redirector built on it. On close, TerminalDisposed is set first so late callbacks and
 * StopSerial leave the controls alone, and the settings are saved.
 */
namespace ManageabilityControls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Security;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Threading;
    using System.Web;
    using System.Windows.Forms;
    using ManageabilityStack;
    using static ManageabilityStack.AmtRemoteControl;
    public partial class TerminalForm : Form
    {
        /// <summary>
        /// Runs once when the form first loads. Every step reads state that must already be set:
        /// settings, image paths and mode flags. A mode flag assigned after this point does not
        /// change which menus are hidden.
        /// </summary>
        private void TerminalForm_Load(object sender, EventArgs e)
        {
            if (Silent)
            {
                // In silent mode the window is moved 20000 pixels to the right and left out of the
                // taskbar. It stays unseen but remains a live form that can Invoke and receive
                // events.
                Left = 20000;
                ShowInTaskbar = false;
            }

            // Keeps an 80 pixel margin below the form on the primary monitor. For example, on a
            // 768 pixel high screen any height of 688 or more is cut to 688.
            if (this.Height + 80 >= SystemInformation.PrimaryMonitorSize.Height) this.Height = SystemInformation.PrimaryMonitorSize.Height - 80;

            #region Setup Terminal Key Mapping
            // An empty or missing KeyTranslation falls back to ANSI. Only the exact value "VT100"
            // turns on UTF-8 emulation, so any other stored value selects the ANSI item.
            string keyTrans = Properties.Settings.Default.KeyTranslation;
            if ((keyTrans == null) || (keyTrans.Length == 0)) keyTrans = "ANSI";
            bool vt100utf8 = (keyTrans.CompareTo("VT100") == 0);
            aNSIExtendedASCIIToolStripMenuItem.Checked = !vt100utf8;
            vT100UTF8ToolStripMenuItem.Checked = vt100utf8;
            terminalControl.UTF8TerminalEmulation = vT100UTF8ToolStripMenuItem.Checked;
            #endregion

            #region Setup VT100 PF Key codes
            // The same KeyTranslation setting is read again for the PF key menu, now with "Intel"
            // as the fallback. A stored "VT100" or "ANSI" matches none of the three items and
            // leaves all of them unchecked.
            keyTrans = Properties.Settings.Default.KeyTranslation;
            if ((keyTrans == null) || (keyTrans.Length == 0)) keyTrans = "Intel";
            vT100IntelToolStripMenuItem.Checked = (keyTrans.Equals("Intel"));
            alternateToolStripMenuItem.Checked = (keyTrans.Equals("Alternate"));
            vT100F1ESCOPToolStripMenuItem.Checked = (keyTrans.Equals("VT100+"));
            #endregion

            #region Setup BootToIDER menu
            // RedirectStart picks one of three exclusive boot-redirection timings. Any other value
            // leaves the check marks as the designer set them.
            switch (Properties.Settings.Default.RedirectStart)
            {
                case 1: // Immediately
                    immediatelyToolStripMenuItem.Checked = true;
                    gracefullyToolStripMenuItem.Checked = false;
                    onResetToolStripMenuItem.Checked = false;
                    break;
                case 2: // Gracefully
                    immediatelyToolStripMenuItem.Checked = false;
                    gracefullyToolStripMenuItem.Checked = true;
                    onResetToolStripMenuItem.Checked = false;
                    break;
                case 3: // On Reset
                    immediatelyToolStripMenuItem.Checked = false;
                    gracefullyToolStripMenuItem.Checked = false;
                    onResetToolStripMenuItem.Checked = true;
                    break;
            }
            


            // A path longer than two characters is taken as an image file, and the label shows
            // only its file name. A path of one or two characters, such as "A:", names a drive and
            // is shown as is.
            if ((floppyImagePath != null) && (floppyImagePath.Length > 0))
            {
                if (floppyImagePath.Length > 2)
                {
                    // If FileInfo rejects the path, the path is cleared so the drive scan below
                    // can replace it with the first matching drive.
                    try { floppyPathLabel.Text = new FileInfo(floppyImagePath).Name; }
                    catch (Exception) { floppyImagePath = null; }
                }
                else
                {
                    floppyPathLabel.Text = floppyImagePath;
                }
                // The image-file item is checked only when a file path survived. Drive letters are
                // checked on their own items in the loop below.
                redirectToImageFileToolStripMenuItem.Checked = ((floppyImagePath != null) && (floppyImagePath.Length > 2));
            }
            if ((cdromImagePath != null) && (cdromImagePath.Length > 0))
            {
                if (cdromImagePath.Length > 2)
                {
                    try { cdromPathLabel.Text = new FileInfo(cdromImagePath).Name; }
                    catch (Exception) { cdromImagePath = null; }
                }
                else
                {
                    cdromPathLabel.Text = cdromImagePath;
                }
                redirectToImageFileToolStripMenuItem1.Checked = ((cdromImagePath != null) && (cdromImagePath.Length > 2));
            }
            // These separators stay hidden unless the scan adds at least one drive item.
            toolStripMenuItem4.Visible = false;
            toolStripMenuItem5.Visible = false;
            for (char drive = 'A'; drive <= 'Z'; drive++)
            {
                // Where the system has no drive letters (Mono on Linux), DriveInfo rejects them.
                DriveInfo di;
                try { di = new DriveInfo(drive.ToString()); } catch (ArgumentException) { continue; }
                // Only removable drives at A: or B: are offered as floppy targets. Removable
                // drives at other letters are skipped.
                if ((di.DriveType == DriveType.Removable) && ((drive == 'A') || (drive == 'B')))
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem(string.Format(Properties.Resources.Term_Tool_Redirect, drive + ":"));
                    mnuItem.Tag = drive.ToString();
                    mnuItem.Click += new EventHandler(floppyDriveMenuItem_Click);
                    // Inserting at index 0 puts each later letter above the earlier ones, so
                    // drives A: and B: appear as B: then A:.
                    changeTargetFloppyToolStripMenuItem.DropDownItems.Insert(0, mnuItem);
                    toolStripMenuItem4.Visible = true;
                    // With no saved path, the first drive found becomes the target and is checked.
                    // With CD drives D: and E:, for example, D: becomes the target and E: stays
                    // unchecked, since it does not match "D:".
                    if (floppyImagePath == null)
                    {
                        floppyImagePath = drive + ":";
                        floppyPathLabel.Text = floppyImagePath;
                        mnuItem.Checked = true;
                    }
                    else
                    {
                        // A saved two-character path such as "B:" checks the item whose letter is
                        // its first character. An image-file path checks none of the drive items.
                        if ((floppyImagePath != null) && (floppyImagePath.Length == 2) && (floppyImagePath[0] == drive)) mnuItem.Checked = true;
                    }
                }
                // Every CD-ROM drive letter is listed, with the same default and check rules as
                // the floppy branch above.
                if (di.DriveType == DriveType.CDRom)
                {
                    ToolStripMenuItem mnuItem = new ToolStripMenuItem(string.Format(Properties.Resources.Term_Tool_Redirect, drive + ":"));
                    mnuItem.Tag = drive.ToString();
                    mnuItem.Click += new EventHandler(cdromDriveMenuItem_Click);
                    changeTargetCDROMToolStripMenuItem.DropDownItems.Insert(0, mnuItem);
                    toolStripMenuItem5.Visible = true;
                    if (cdromImagePath == null)
                    {
                        cdromImagePath = drive + ":";
                        cdromPathLabel.Text = cdromImagePath;
                        mnuItem.Checked = true;
                    }
                    else
                    {
                        if ((cdromImagePath != null) && (cdromImagePath.Length == 2) && (cdromImagePath[0] == drive)) mnuItem.Checked = true;
                    }
                }
            }
            #endregion

            // Power polling starts whenever a system object was supplied, whether or not this form
            // owns it.
            if (computer != null)
            {
                // When the form owns the system object, it subscribes to state changes and replays
                // the current state at once so the labels match it. It then connects if the object
                // is not yet Ready; reaching Ready later starts serial through the state handler.
                if (computerOwner)
                {
                    computer.OnStateChanged += new ManageabilityStack.AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
                    SystemStateChangedHandler(computer);
                    if (computer.State != AmtSystemObjState.Ready) computer.Connect();
                }
                StartPowerPolling();
            }
            else
            {
                // If no "computer" object define, then this instance can only be use for Serial-over-LAN with a NetworkStream
                if (NetStream != null)
                {
                    runScriptToolStripMenuItem.Visible = false;
                    scriptingToolStripMenuItem.Visible = false;
                    captureToolStripMenuItem.Visible = false;
                    serialPacketsToolStripMenuItem.Visible = false;
                    redirectionToolStripMenuItem.Visible = false;
                    resetToolStripMenuItem.Visible = false;
                    connectSOLToolStripMenuItem.Visible = false;
                    disconnectSOLToolStripMenuItem.Visible = false;
                    toolStripMenuItem9.Visible = false;
                    debugFeaturesToolStripMenuItem.Visible = false;
                    serialPanel.Visible = false;
                    bottomPanel.Visible = false;
                    toolStripMenuItem11.Visible = false;
                    advancedPropertiesToolStripMenuItem.Visible = false;
                    // With only a network stream there is no system object, so StartSerial builds
                    // the serial driver on that stream straight away.
                    StartSerial();
                }
            }

            // Simplified mode hides the debug, scripting, custom command and TCP panel items and
            // the immediate IDE-R start option. These checks run after the connection setup above
            // and only ever hide items.
            if (Simplified)
            {
                serialPacketsToolStripMenuItem.Visible = false;
                debugFeaturesToolStripMenuItem.Visible = false;
                tcprPanel.Visible = false;
                toolStripMenuItem2.Visible = false;
                customCommandToolStripMenuItem.Visible = false;
                toolStripMenuItem7.Visible = false;
                showRedirectionStatsToolStripMenuItem.Visible = false;
                immediatelyToolStripMenuItem.Visible = false;
                scriptingToolStripMenuItem.Visible = false;
                runScriptToolStripMenuItem.Visible = false;
                toolStripMenuItem11.Visible = false;
                advancedPropertiesToolStripMenuItem.Visible = false;
            }

            // Hide redirection info and other functions to turn on/off local display only.
            if (LocalTerminalMode)
            {
                serialPacketsToolStripMenuItem.Visible = false;
                redirectionToolStripMenuItem.Visible = false;
                resetToolStripMenuItem.Visible = false;
                debugFeaturesToolStripMenuItem.Visible = false;
                bottomPanel.Visible = false;
                serialPanel.Visible = false;
                statusStrip.Visible = false;
                connectSOLToolStripMenuItem.Visible = false;
                disconnectSOLToolStripMenuItem.Visible = false;
                toolStripMenuItem9.Visible = false;
                scriptingToolStripMenuItem.Visible = false;
                runScriptToolStripMenuItem.Visible = false;
                toolStripMenuItem11.Visible = false;
                advancedPropertiesToolStripMenuItem.Visible = false;
            }

            terminalAutoSizeControl.Font = Properties.Settings.Default.TerminalFont;
        }

        /// <summary>
        /// Only one polling thread is created. A call made while a thread reference is held does
        /// nothing.
        /// </summary>
        public void StartPowerPolling()
        {
            if (powerPollThread == null)
            {
                powerPollThread = new Thread(PowerStatePollingLoop);
                powerPollThread.Start();
            }
        }

        /// <summary>
        /// Signals the loop through powerPollThreadExit, waits 100 ms and drops the reference
        /// without joining. A thread in its five-second sleep finishes only after it wakes and sees
        /// the flag.
        /// </summary>
        public void StopPowerPolling()
        {
            if (powerPollThread != null)
            {
                powerPollThreadExit = true;
                Thread.Sleep(100);
                powerPollThread = null;
            }
        }

        /// <summary>
        /// Completes one pending accept and gives the new client its own 256-byte receive buffer,
        /// keyed by the TcpClient in relayClientsBuffers. It then starts reading from the client
        /// and re-arms the accept for the next one. Exceptions are ignored.
        /// </summary>
        public void ListenerAsyncCallback(IAsyncResult ar)
        {
            // relayListener is set to null when the form closes, so a callback completing after
            // that returns without touching it.
            if (relayListener == null) return;
            try
            {
                TcpClient client = relayListener.EndAcceptTcpClient(ar); // Accept new client
                NetworkStream str = client.GetStream();

                byte[] relayBuffer = new byte[256];
                relayClientsBuffers[client] = relayBuffer;
                // The client itself is passed as the async state so ReceiveAsyncCallback can find
                // its stream and buffer.
                str.BeginRead(relayBuffer, 0, 256, ReceiveAsyncCallback, client);
                relayListener.BeginAcceptTcpClient(ListenerAsyncCallback, null);
            }
            catch (Exception) { }
        }

        // Read more data from the transport layer to send over Relay socket
        public void ReceiveAsyncCallback(IAsyncResult ar)
        {
            // Each completed read is forwarded and followed by a new read on the same buffer, so a
            // client has exactly one read outstanding at a time.
            TcpClient client = (TcpClient)ar.AsyncState;
            try
            {
                NetworkStream str = client.GetStream();
                byte[] relayBuffer = (byte[])relayClientsBuffers[client];
                int readLen = str.EndRead(ar);
                // A zero-length read means the client closed its side. Its entry is dropped and no
                // further read is started.
                if (readLen == 0)
                {
                    relayClientsBuffers.Remove(client);
                    return;
                }
                // Only the bytes actually read are copied out, and the copy lets the buffer be
                // reused by the next read. For example, a 10-byte read sends a 10-byte array and
                // ignores the other 246 bytes.
                byte[] outSend = new byte[readLen];
                Array.Copy(relayBuffer, outSend, readLen);

                // Send the data
                serial.Write(outSend);

                // Prepare to read more
                str.BeginRead(relayBuffer, 0, 256, ReceiveAsyncCallback, client);
            }
            catch (Exception) { relayClientsBuffers.Remove(client); }
        }

        /// <summary>
        /// Runs on the polling thread, every five seconds; while the system object is not Ready it
        /// only sleeps. The exit flag is checked around each remote call, so a close request is
        /// seen between the slow steps rather than after the whole cycle.
        /// </summary>
        private void PowerStatePollingLoop()
        {
            while (!powerPollThreadExit)
            {
                if (computer.State == AmtSystemObjState.Ready)
                {
                    if (powerPollThreadExit) return;
                    if ((powerPollState == true) && (computer.Remote != null))
                    {
                        AmtCallStatus status = computer.Remote.GetSystemPowerStateEx(out CurrentPowerState, out g_BatteryPower, out g_OsLockup);
                        // If the call fails, the state is set to ERROR_GETTING_STATE so that the label
                        // shows no stale state. The battery and lockup flags may still hold the values
                        // from the last successful call, but SetPowerStateLabel ignores them in that
                        // state.
                        if (status != AmtCallStatus.SUCCESS) CurrentPowerState = AmtPowerStates.ERROR_GETTING_STATE;
                    }
                    if (powerPollThreadExit) return;
                    // The redirector counters are also fetched on this thread. All results reach
                    // the UI thread through the shared fields CurrentPowerState, g_BatteryPower,
                    // g_OsLockup and RedirectorStats.
                    RedirectorStats = computer.RedirectorWrapper.GetRedirectorStats();
                    if (powerPollThreadExit) return;

                    // Invoke waits for SetPowerStateLabel to finish on the UI thread. If the form
                    // is disposed or its handle is gone, the resulting exception ends the loop.
                    try { Invoke(new ThreadStart(SetPowerStateLabel)); }
                    catch (ObjectDisposedException) { return; } catch (InvalidOperationException) { return; }
                }
                if (powerPollThreadExit) return;

                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke and reads the fields the polling loop last filled.
        /// It keeps old_data_sent and old_data_received between calls to tell which way disk data
        /// moved.
        /// </summary>
        private void SetPowerStateLabel()
        {
            if (powerPollState == true)
            {
                // CurrentPowerState is used as an index into PowerStates (0 to 16); the states
                // above it (UNKNOWN, DISCONNECTED) show as the unknown state, entry 15.
                string ps = PowerStates[((int)CurrentPowerState < PowerStates.Length) ? (int)CurrentPowerState : (int)AmtPowerStates.UNKNOWN15];
                // When the state could not be read, only the error text is shown, without battery
                // or lockup suffixes.
                if (CurrentPowerState != AmtPowerStates.ERROR_GETTING_STATE)
                {
                    // Mobile systems get a battery or plugged-in suffix, and a reported OS lockup
                    // adds its own suffix after that.
                    if (computer.IsMobile)
                    {
                        if (g_BatteryPower)
                        {
                            ps += Properties.Resources.Term_BatteryPower;
                        }
                        else
                        {
                            ps += Properties.Resources.Term_PluggedIn;
                        }
                    }
                    if (g_OsLockup) ps += Properties.Resources.Term_OsLockup;
                }
                powerStateLabel.Text = ps;
                // Power-up is offered in every state except S0, including the error and unknown
                // states.
                powerUpToolStripMenuItem.Enabled = (CurrentPowerState != AmtPowerStates.S0_POWERED);
            }
            else
            {
                powerStateLabel.Text = Properties.Resources.Term_PowerIndicatorDisabled;
                powerUpToolStripMenuItem.Enabled = true;
            }

            // tcpRedirect exists only while serial is running, so after serial stops the TCP
            // labels keep their last text.
            if (tcpRedirect != null)
            {
                int mappingsCount, connectionsCount, transferBytes;
                tcpRedirect.GetStats(out mappingsCount, out connectionsCount, out transferBytes);
                // Any active mapping colors both labels green. With none, the text depends on
                // whether redirectorList is empty.
                if (mappingsCount != 0)
                {
                    tcpLabel1.Text = mappingsCount.ToString() + Properties.Resources.Term_TCP;
                    tcpLabel1.BackColor = System.Drawing.Color.LightGreen;
                    tcpLabel2.BackColor = System.Drawing.Color.LightGreen;
                }
                else
                {
                    tcpLabel1.BackColor = System.Drawing.Color.Transparent;
                    tcpLabel2.BackColor = System.Drawing.Color.Transparent;
                    if (tcpRedirect.redirectorList.Count == 0)
                    {
                        tcpLabel1.Text = Properties.Resources.Term_SetPwrState_NoMapping;
                    }
                    else
                    {
                        tcpLabel1.Text = Properties.Resources.Term_SetPwrState_NoTCP;
                    }
                }
                // Both counts are integer-divided by 1024; for example, 5000 transferred bytes
                // show as 4.
                tcpLabel2.Text = string.Format(Properties.Resources.Term_TcpRedirectTransfer, (connectionsCount / 1024).ToString(), (transferBytes / 1024).ToString());
            }

            // With no redirector statistics, the IDE-R disabled text and the hdPictureBox1 icon
            // are shown.
            if (RedirectorStats == null)
            {
                redirectStatusLabel.Text = Properties.Resources.Term_SetPwrState_IDER_Dis;
                // The image is assigned only when it differs, so an unchanged icon is not set
                // again on every poll.
                if (harddiskPictureBox.Image != hdPictureBox1.Image) harddiskPictureBox.Image = hdPictureBox1.Image;
            }
            else
            {
                string hdText = "";
                // Activity is shown when a transfer is flagged or the sent counter is non-zero.
                if (RedirectorStats.data_transfer || (RedirectorStats.data_sent != 0))
                {
                    hdText += string.Format(Properties.Resources.Term_SetPwrState_IDER_Act_Format, RedirectorStats.data_sent.ToString(), RedirectorStats.data_received.ToString());
                    // The icon shows the direction of change since the last poll. Growth in
                    // received data wins over growth in sent data, and no growth shows
                    // hdPictureBox2. For example, received going from 100 to 150 picks
                    // hdPictureBox4 even if sent also grew.
                    if (old_data_received < RedirectorStats.data_received)
                    {
                        if (harddiskPictureBox.Image != hdPictureBox4.Image) harddiskPictureBox.Image = hdPictureBox4.Image;
                    }
                    else if (old_data_sent < RedirectorStats.data_sent)
                    {
                        if (harddiskPictureBox.Image != hdPictureBox3.Image) harddiskPictureBox.Image = hdPictureBox3.Image;
                    }
                    else
                    {
                        if (harddiskPictureBox.Image != hdPictureBox2.Image) harddiskPictureBox.Image = hdPictureBox2.Image;
                    }
                }
                else
                {
                    hdText += Properties.Resources.Term_SetPwrState_IDER_DT_Dis;
                    if (harddiskPictureBox.Image != hdPictureBox1.Image) harddiskPictureBox.Image = hdPictureBox1.Image;
                }
                redirectStatusLabel.Text = hdText;
                // The counters are remembered here as the baseline for the next poll's comparison.
                old_data_sent = RedirectorStats.data_sent;
                old_data_received = RedirectorStats.data_received;
            }
        }


        /// <summary>
        /// Tag holds the bare drive letter, so the new target is that letter plus a colon, such as
        /// "A:". The target is saved to settings at once.
        /// </summary>
        private void floppyDriveMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            floppyPathLabel.Text = ((string)item.Tag) + ":";
            floppyImagePath = floppyPathLabel.Text;
            ManageabilityControls.Properties.Settings.Default.FloppyRedirect = floppyImagePath;
            ManageabilityControls.Properties.Settings.Default.Save();
            // Radio-style selection keeps only the clicked entry checked. The exact type test
            // skips separators and any entry that is not a plain ToolStripMenuItem.
            foreach (Object k in changeTargetFloppyToolStripMenuItem.DropDownItems)
            {
                if (k.GetType() == typeof(ToolStripMenuItem))
                {
                    ToolStripMenuItem mnuItem = (ToolStripMenuItem)k;
                    mnuItem.Checked = (item == mnuItem);
                }
            }
        }

        /// <summary>
        /// Works the same as the floppy handler, for the CD target and the CdromRedirect setting.
        /// </summary>
        private void cdromDriveMenuItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            cdromPathLabel.Text = ((string)item.Tag) + ":";
            cdromImagePath = cdromPathLabel.Text;
            ManageabilityControls.Properties.Settings.Default.CdromRedirect = cdromImagePath;
            ManageabilityControls.Properties.Settings.Default.Save();
            foreach (Object k in changeTargetCDROMToolStripMenuItem.DropDownItems)
            {
                if (k.GetType() == typeof(ToolStripMenuItem))
                {
                    ToolStripMenuItem mnuItem = (ToolStripMenuItem)k;
                    mnuItem.Checked = (item == mnuItem);
                }
            }
        }

        /// <summary>
        /// Opens the key code form without blocking, owned by this form so it stays above it.
        /// </summary>
        private void sendKeyCodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            sendKeyCodeForm f = new sendKeyCodeForm(this);
            f.Show(this);
        }

        /// <summary>
        /// When the item is unchecked, it is not checked here; the handler only calls Ping and
        /// writes an INFO data block over serial. When it is checked, it is unchecked and
        /// SerialAgentSupportedFeatures is cleared.
        /// </summary>
        private void packetCodesActiveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (packetCodesActiveToolStripMenuItem.Checked == false)
            {
                serial.Ping();
                serial.WriteDataBlock("INFO", null);
            }
            else
            {
                packetCodesActiveToolStripMenuItem.Checked = false;
                SerialAgentSupportedFeatures = "";
            }
        }

        /// <summary>
        /// The form opens only while serial runs, because tcpRedirect is created together with the
        /// serial driver.
        /// </summary>
        private void tCPPortRedirectorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serial != null)
            {
                TcpRedirectForm tform = new TcpRedirectForm(tcpRedirect, computer);
                tform.Show(this);
            }
        }

        /// <summary>
        /// Needs an active serial driver. Unlike the TCP redirector form, this form is shown
        /// without an owner.
        /// </summary>
        private void processMonitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (serial != null)
            {
                ProcessMonitorForm f = new ProcessMonitorForm(serial, computer);
                f.Show();
            }
        }

        /// <summary>
        /// Sets TerminalDisposed first so that state callbacks and StopSerial skip control updates
        /// during teardown.
        /// </summary>
        private void TerminalForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            TerminalDisposed = true;
            if (CaptureStream != null)
            {
                CaptureStream.Close();
                CaptureStream = null;
                captureTerminalDataToolStripMenuItem.Checked = false;
            }

            // Close any outstanding clients
            foreach (TcpClient k in relayClientsBuffers.Keys)
            {
                k.Close();
            }
            relayClientsBuffers.Clear();
            if (relayListener != null) relayListener.Stop();
            relayListener = null;

            // Save TCP Port mappings
            if (tcpRedirect != null)
            {
                // The mapping string must be read before tcpRedirect is disposed below. Here it is
                // only stored in memory; the Save at the end writes it.
                string mappingString = tcpRedirect.GetMappingString();
                ManageabilityControls.Properties.Settings.Default.TcpMappings = mappingString;
            }

            // Stop power polling
            if (powerPollThread != null)
            {
                // Uses the same stop sequence as StopPowerPolling.
                powerPollThreadExit = true;
                Thread.Sleep(100);
                powerPollThread = null;
            }

            // Because TerminalDisposed is already true, StopSerial releases the serial driver but
            // leaves tcpRedirect alone, which is why tcpRedirect is disposed explicitly next.
            StopSerial();
            if (tcpRedirect != null)
            {
                tcpRedirect.Dispose();
                tcpRedirect = null;
            }
            // The system object is disconnected and disposed only when this form owns it.
            if (computerOwner)
            {
                computer.Disconnect();
                computer.Dispose();
                computer = null;
            }
            if (NetStream != null)
            {
                NetStream.Close();
                NetStream = null;
            }

            // This single Save persists the TCP mappings and any KeyTranslation change made from
            // the menus, which do not save on their own.
            ManageabilityControls.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Recomputed each time the menu opens, from the latest polled power state.
        /// </summary>
        private void resetToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Without a Ready system object and a remote interface, every reset action is
            // disabled.
            if ((computer == null) || (computer.State != AmtSystemObjState.Ready) || (computer.Remote == null))
            {
                foreach (ToolStripItem k in resetToolStripMenuItem.DropDownItems) k.Enabled = false;
            }
            else
            {
                remoteBootToRedirectCDToolStripMenuItem.Enabled = remoteBootToRedirectFloppyToolStripMenuItem.Enabled = ((RedirectorStats != null) && (CurrentPowerState != AmtPowerStates.S3_SLEEPING_WITH_MEMORY_CONTEXT_ONLY) && (CurrentPowerState != AmtPowerStates.S4_SUSPENDED_TO_DISK));
                foreach (ToolStripItem k in resetToolStripMenuItem.DropDownItems) k.Enabled = true;
                // Power-up stays disabled in S0, and BIOS setup is disabled in S5, S3 and
                // mechanical off. The secure CD boot item is shown only for core version 8.1 or
                // later.
                powerUpToolStripMenuItem.Enabled = (CurrentPowerState != AmtPowerStates.S0_POWERED);
                remoteBIOSSetupToolStripMenuItem.Enabled = ((CurrentPowerState != AmtPowerStates.S5_SOFT_OFF) && (CurrentPowerState != AmtPowerStates.S3_SLEEPING_WITH_MEMORY_CONTEXT_ONLY) && (CurrentPowerState != AmtPowerStates.MECHANICAL_OFF));
                remoteRebootToRedirectSecureCDToolStripMenuItem.Visible = (computer.CoreVersion >= 8.1);
            }
            // Agent commands depend only on a Watchdog interface, in both branches.
            agentCommandsToolStripMenuItem.Enabled = ((computer != null) && (computer.Watchdog != null));
        }

        /// <summary>
        /// State changes can arrive on another thread, so the work is marshalled to the UI thread
        /// with Invoke, which blocks until it is done.
        /// </summary>
        private void SystemStateChangedHandler(AmtSystem system)
        {
            if (TerminalDisposed == true) return;
            if (system != null) this.Invoke(new ManageabilityStack.AmtSystem.ObjectStateHandler(SystemStateChangedHandlerEx), new object[] { system });
        }

        /// <summary>
        /// The parameter shadows the computer field, so the switch acts on the object that raised
        /// the event.
        /// </summary>
        private void SystemStateChangedHandlerEx(AmtSystem computer)
        {
            if (TerminalDisposed == true) return;

            switch (computer.State)
            {
                case AmtSystemObjState.Ready:

                    // Check hash if needed
                    if (HashCheck != null)
                    {
                        // When a hash is required, the connection is accepted only over TLS, with
                        // a first certificate whose thumbprint matches HashCheck ignoring case.
                        // Otherwise the system is disconnected and the rest of the Ready setup is
                        // skipped.
                        X509Certificate2[] certificates = computer.GetTlsCertificates();
                        if ((computer.UseTls == false) || (certificates == null) || (certificates.Length == 0) || (certificates[0].Thumbprint.ToLower().CompareTo(HashCheck.ToLower()) != 0))
                        {
                            // Hashes don't match. Do not connect.
                            computer.Disconnect();
                            MessageBox.Show(this, "Invalid certificate hash. Connection Failed.", "Terminal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            break;
                        }
                    }

                    // Enable SOL and IDE-R
                    if (OpenRedirect)
                    {
                        // OpenRedirect turns on the redirection listener and enables both the SOL
                        // and IDE-R interfaces before serial is started below.
                        computer.Redirection.SetRedirectionListenerState(true);
                        AmtSecurityAdmin.EnabledInterfaces ei = computer.SecurityAdmin.GetEnabledInterfaces();
                        ei.SerialOverLAN = true;
                        ei.IdeRedirection = true;
                        computer.SecurityAdmin.SetEnabledInterfaces(ei);
                    }

                    WriteSilentStatus("Connected");
                    padlockPictureBox.Visible = computer.UseTls;
                    string preAppend = "";
                    if (computer.UseTls) preAppend = Properties.Resources.Term_StateChgH_TLS;
                    solLabel.Text = preAppend + Properties.Resources.Term_MsgBox_StartSerial_1;
                    // For AmtRev 1, serial is not started here.
                    if (computer.AmtRev != 1) StartSerial();
                    if (serial != null)
                    {
                        solLabel.Text = preAppend + Properties.Resources.Term_SOL_Conn;
                    }
                    else
                    {
                        solLabel.Text = preAppend + Properties.Resources.Term_SOL_Disconn;
                    }

                    // An auto-start script opens the scripting form through its menu handler, then
                    // runs the script once the connection is ready.
                    if (AutoStartScript != null)
                    {
                        scriptingToolStripMenuItem_Click(this, null);
                        scriptingForm.RunScript(AutoStartScript);
                    }


                    if (computer.AmtRev > 8) softRemoteCommandsToolStripMenuItem.Visible = true;
                    if (computer.Remote != null)
                    {
                        Intel.Manageability.Cim.Typed.AMT_BootCapabilities bc = computer.Remote.GetBootCapabilities();
                        // The diagnostic boot item appears only when the boot capabilities report
                        // both ForceDiagnosticBootExist and ForceDiagnosticBoot as true.
                        remoteRebootToDiagnosticToolStripMenuItem.Visible = ((bc != null) && (bc.ForceDiagnosticBootExist == true) && (bc.ForceDiagnosticBoot == true));
                    }
                    else
                    {
                        remoteRebootToDiagnosticToolStripMenuItem.Visible = false;
                    }
                    break;
                case AmtSystemObjState.Initializing:
                    WriteSilentStatus("Connecting...");
                    solLabel.Text = Properties.Resources.Term_Web_Conn;
                    // Serial is stopped on each of the non-Ready states handled here, so the
                    // driver does not outlive its connection.
                    StopSerial();
                    break;
                case AmtSystemObjState.NotConnected:
                    solLabel.Text = Properties.Resources.Term_Web_Disconn;
                    StopSerial();
                    // In silent mode, a lost connection calls DisposeTerminal.
                    if (Silent == true) DisposeTerminal();
                    break;
                case AmtSystemObjState.AmtSystemFailed:
                    solLabel.Text = Properties.Resources.Term_Web_Err;
                    StopSerial();
                    break;
            }
        }

        /// <summary>
        /// If this is a silent console run, write status to a log file.
        /// </summary>
        public void WriteSilentStatus(string status)
        {
            // Only silent runs log. Each call appends one UTF-8 line, such as "<time> - <host>:
            // Connected.", to script.log, resolved against the current working directory.
            // FileShare.ReadWrite lets other processes keep the file open while it is written.
            if (Silent == false) return;
            string log = string.Format("{0} - {1}: {2}.\r\n", DateTime.Now.ToString(), computer.HostName, status);
            FileStream f = new FileStream("script.log", FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            byte[] b = Encoding.UTF8.GetBytes(log);
            f.Write(b, 0, b.Length);
            f.Close();
        }

        /// <summary>
        /// The setter stores the flag and shows or hides the serial packet menu and the TCP
        /// redirection panel together.
        /// </summary>
        public bool EnableOutpostFeatures {
            get { return enableOutpostFeatures; }
            set
            {
                enableOutpostFeatures = value;
                serialPacketsToolStripMenuItem.Visible = value;
                tcprPanel.Visible = value;
            }
        }

        /// <summary>
        /// If a system object exists but is not Ready, only Connect is called, and serial starts
        /// later when the state handler sees Ready. Otherwise serial starts now, over the stream or
        /// the already Ready system.
        /// </summary>
        private void connectSOLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((computer != null) && (computer.State != AmtSystemObjState.Ready))
            {
                computer.Connect();
            }
            else
            {
                StartSerial();
            }
        }

        private void disconnectSOLToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StopSerial();
        }

        /// <summary>
        /// Connect and disconnect are enabled depending on whether a serial driver exists. User
        /// consent is shown for AmtRev 6 or later, and is enabled only once OptInRequired has a
        /// value.
        /// </summary>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            connectSOLToolStripMenuItem.Enabled = (serial == null);
            disconnectSOLToolStripMenuItem.Enabled = (serial != null);
            userConsentToolStripMenuItem.Visible = ((computer != null) && (computer.AmtRev >= 6));
            userConsentToolStripMenuItem.Enabled = ((computer != null) && (computer.AmtRev >= 6) && ((computer.UserConsent != null) && (computer.UserConsent.OptInRequired.HasValue)));
        }

        /// <summary>
        /// Does nothing while a driver exists. When a network stream is present, it takes priority
        /// over the system's redirector.
        /// </summary>
        private void StartSerial()
        {
            if (serial == null)
            {
                try
                {
                    if (NetStream != null)
                    {
                        serial = new SerialHighDriver(NetStream);
                    }
                    else
                    {
                        serial = new SerialHighDriver(computer.RedirectorWrapper);
                    }
                }
                catch (Exception) { serial = null; MessageBox.Show(this, Properties.Resources.Term_MsgBox_StartSerial_0, Properties.Resources.Term_MsgBox_StartSerial_1, MessageBoxButtons.OK, MessageBoxIcon.Error); }
                // Handlers are attached before Start is called. A failed Start goes through
                // StopSerial, which detaches them and disposes the driver.
                if (serial != null)
                {
                    serial.ProcessCharEvent += new SerialHighDriver.ProcessCharHandler(ProcessCharHandler);
                    serial.ProcessDataBlockEvent += new SerialHighDriver.ProcessDataBlockHandler(ProcessDataBlockHandler);
                    serial.ProcessDataBlockProgressEvent += new SerialHighDriver.ProcessDataBlockProgressHandler(ProcessDataBlockProgressHandler);
                    serial.ProcessEscapeEvent += new SerialHighDriver.ProcessEscapeHandler(ProcessEscapeHandler);
                    serial.ProcessSpecialEvent += new SerialHighDriver.ProcessSpecialHandler(ProcessSpecialEventSink);

                    if (TerminalDisposed == false)
                    {
                        // The TCP redirector is built once from the saved mappings, with an empty
                        // string passed as null.
                        if (tcpRedirect == null)
                        {
                            string mappings = Properties.Settings.Default.TcpMappings;
                            if ((mappings == null) || (mappings.Length == 0)) mappings = null;
                            tcpRedirect = new TcpRedirector(serial, mappings);
                        }
                        terminalControl.ResetScreen();
                    }

                    // This call may be blocking while waiting for the TCP connection to turn on.
                    AmtRedirectorWrapper.IMRResult result = serial.Start();

                    // If there is an error, display it and disconnect
                    if (result != AmtRedirectorWrapper.IMRResult.SUCCESS)
                    {
                        MessageBox.Show(this, string.Format("Unable to connect to serial-over-lan port ({0}). Check that the redirection port is enabled and serial-over-lan feature is turned on.", result.ToString()), "Serial-over-LAN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        StopSerial();
                    }
                    else
                    {
                        solLabel.Text = Properties.Resources.Term_SOL_Conn;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same start sequence as StartSerial, but for a serial driver that is already
        /// assigned. Nothing is built, and a null driver does nothing.
        /// </summary>
        private void StartSuppliedSerial()
        {
            if (serial != null)
            {
                serial.ProcessCharEvent += new SerialHighDriver.ProcessCharHandler(ProcessCharHandler);
                serial.ProcessDataBlockEvent += new SerialHighDriver.ProcessDataBlockHandler(ProcessDataBlockHandler);
                serial.ProcessDataBlockProgressEvent += new SerialHighDriver.ProcessDataBlockProgressHandler(ProcessDataBlockProgressHandler);
                serial.ProcessEscapeEvent += new SerialHighDriver.ProcessEscapeHandler(ProcessEscapeHandler);
                serial.ProcessSpecialEvent += new SerialHighDriver.ProcessSpecialHandler(ProcessSpecialEventSink);

                if (TerminalDisposed == false)
                {
                    if (tcpRedirect == null)
                    {
                        string mappings = Properties.Settings.Default.TcpMappings;
                        if ((mappings == null) || (mappings.Length == 0)) mappings = null;
                        tcpRedirect = new TcpRedirector(serial, mappings);
                    }
                    terminalControl.ResetScreen();
                }

                // This call may be blocking while waiting for the TCP connection to turn on.
                AmtRedirectorWrapper.IMRResult result = serial.Start();

                // If there is an error, display it and disconnect
                if (result != AmtRedirectorWrapper.IMRResult.SUCCESS)
                {
                    MessageBox.Show(this, string.Format("Serial-over-LAN error: {0}", result.ToString()), "Serial-over-LAN", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    StopSerial();
                }
                else
                {
                    solLabel.Text = Properties.Resources.Term_SOL_Conn;
                }
            }
        }

        /// <summary>
        /// Removing with new delegate instances works because delegates compare equal by target and
        /// method. The TCP redirector is disposed and the screen reset only while the form is
        /// alive; during close, TerminalForm_FormClosed does that cleanup.
        /// </summary>
        public void StopSerial()
        {
            if (serial != null)
            {
                serial.ProcessCharEvent -= new SerialHighDriver.ProcessCharHandler(ProcessCharHandler);
                serial.ProcessDataBlockEvent -= new SerialHighDriver.ProcessDataBlockHandler(ProcessDataBlockHandler);
                serial.ProcessDataBlockProgressEvent -= new SerialHighDriver.ProcessDataBlockProgressHandler(ProcessDataBlockProgressHandler);
                serial.ProcessEscapeEvent -= new SerialHighDriver.ProcessEscapeHandler(ProcessEscapeHandler);
                serial.ProcessSpecialEvent -= new SerialHighDriver.ProcessSpecialHandler(ProcessSpecialEventSink);
                serial.Dispose();
                serial = null;
                if (TerminalDisposed == false)
                {
                    if (tcpRedirect != null)
                    {
                        tcpRedirect.Dispose();
                        tcpRedirect = null;
                    }
                    terminalControl.ResetScreen();
                    solLabel.Text = Properties.Resources.Term_SOL_Disconn;
                }
            }
        }

        /// <summary>
        /// Changes KeyTranslation in memory only; the Save in TerminalForm_FormClosed writes it to
        /// disk.
        /// </summary>
        private void vT100UTF8ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            vT100UTF8ToolStripMenuItem.Checked = true;
            aNSIExtendedASCIIToolStripMenuItem.Checked = false;
            Properties.Settings.Default.KeyTranslation = "VT100";
            terminalControl.UTF8TerminalEmulation = true;
        }

        private void aNSIExtendedASCIIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            vT100UTF8ToolStripMenuItem.Checked = false;
            aNSIExtendedASCIIToolStripMenuItem.Checked = true;
            Properties.Settings.Default.KeyTranslation = "ANSI";
            terminalControl.UTF8TerminalEmulation = false;
        }

        /// <summary>
        /// Writes "Intel" into the same KeyTranslation setting that the character mapping reads.
        /// Because that value is not "VT100", the next load selects the ANSI mapping.
        /// </summary>
        private void vT100IntelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            vT100IntelToolStripMenuItem.Checked = true;
            alternateToolStripMenuItem.Checked = false;
            vT100F1ESCOPToolStripMenuItem.Checked = false;
            Properties.Settings.Default.KeyTranslation = "Intel";
        }

    }
}
