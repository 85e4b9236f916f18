/*
 * A Windows Forms terminal window for a remote machine's serial console. Bytes arriving from a
 * serial driver, a network stream or a local source go through a small state machine that splits
 * plain characters from "ESC [" sequences. Each character or sequence is then sent to an optional
 * capture file, an optional analyser, every relay TCP client and finally the terminal control.
 * Named data blocks from the serial driver drive file download and upload, an agent feature query
 * and a packet-mode switch. Static helpers keep one form per AmtSystem in its ControlForm slot,
 * and DisposeTerminal tears down the form's connections in a fixed order.
 */
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Collections;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Intel.Manageability.Cim.Typed;
using ManageabilityStack;
using Intel.Manageability.Cim.Core;

namespace ManageabilityControls
{
    public partial class TerminalForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Serial driver used to send named data blocks back to the agent. Only the
        /// redirector-wrapper constructor and the constructor that takes a SerialHighDriver set it
        /// here.
        /// </summary>
        SerialHighDriver serial = null;
        TcpRedirector tcpRedirect = null;
        public TerminalAnalyzer analyser = null;
        public AmtRemoteControl.AmtPowerStates CurrentPowerState;
        uint old_data_sent = 0;
        uint old_data_received = 0;

        /// <summary>
        /// Designer controls. The constructors and the data-block handler below show or hide
        /// several of them, such as the SOL menu items, the power label, the bottom panel and the
        /// TCP panel.
        /// </summary>
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.Panel idePanel;
        private System.Windows.Forms.PictureBox harddiskPictureBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel serialPanel;
        private System.Windows.Forms.Label solLabel;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem normalBootToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remoteBIOSSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remoteBootToRedirectFloppyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remoteBootToRedirectCDToolStripMenuItem;
        private System.Windows.Forms.Label powerStateLabel;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem customCommandToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog imageFileDialog;
        private System.Windows.Forms.Label floppyPathLabel;
        private System.Windows.Forms.Label cdromPathLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem redirectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redirectActiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem changeTargetFloppyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem changeTargetCDROMToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem redirectToImageFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem redirectToImageFileToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem redirectStateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem immediatelyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gracefullyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onResetToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem showRedirectionStatsToolStripMenuItem;
        private System.Windows.Forms.Label redirectStatusLabel;
        private System.Windows.Forms.ImageList hardDiskImageList;
        private System.Windows.Forms.PictureBox hdPictureBox1;
        private System.Windows.Forms.PictureBox hdPictureBox2;
        private System.Windows.Forms.PictureBox hdPictureBox3;
        private System.Windows.Forms.PictureBox hdPictureBox4;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripMenuItem serialPacketsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem packetCodesActiveToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem tCPPortRedirectorToolStripMenuItem;
        private System.Windows.Forms.ToolStripProgressBar toolStripFileProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripFileStatusLabel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label tcpLabel2;
        private System.Windows.Forms.Label tcpLabel1;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripProgressBar toolStripFileProgressBar2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripFileStatusLabel2;
        private System.Windows.Forms.ToolStripMenuItem processMonitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powerUpToolStripMenuItem;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Panel tcprPanel;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ToolStripMenuItem powerDownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectSOLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectSOLToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem terminalEmulationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vT100UTF8ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aNSIExtendedASCIIToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specialKeyTranslationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vT100IntelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem alternateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deviceManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem debugFeaturesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetTerminalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem terminalAnalyzerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendKeyCodeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showDebugInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remotedBootToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem launchPuttyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem launchDefaultTelnetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem launchIAmtTermToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem watchdogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vT100F1ESCOPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scriptingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem runScriptToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openScriptFileDialog;
        private System.Windows.Forms.SaveFileDialog captureFileDialog;
        private System.Windows.Forms.PictureBox padlockPictureBox;
        private System.Windows.Forms.ToolStripMenuItem agentCommandsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sleepToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shutdownToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logoffToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem agentCommandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem restartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureTerminalDataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem binaryCaptureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem replayFileToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog replayFileDialog;
        private System.Windows.Forms.ToolStripMenuItem consoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshConsoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitConsoleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsManagementToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem advancedPropertiesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sendSpecialKeysToolStripMenuItem;
        /// <summary>
        /// Hosts the terminal control; the terminalControl and screen properties both reach through
        /// it.
        /// </summary>
        private TerminalAutoSizeControl terminalAutoSizeControl;
        private System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.ToolStripMenuItem setFontToolStripMenuItem;
        private System.Windows.Forms.Label exitLabel;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showDebugInformationToolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem viewBootCapabilitiesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem remoteRebootToPXEToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remoteRebootToDiagnosticToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem softRemoteCommandsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powerDownToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem sleepToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem hibernateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem userConsentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remoteRebootToRedirectSecureCDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem terminalSizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x25ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem x25ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem remoteSecureEraseToolStripMenuItem;

        // Returns the screen buffer
        public char[] screen { get { return terminalControl.screen; } }
        /// <summary>
        /// Every decoded character and escape code ends up here, and ProcessChar repaints it once
        /// per batch.
        /// </summary>
        public TerminalControl terminalControl { get { return terminalAutoSizeControl.Terminal; } }

        /// <summary>
        /// The signature passes the form itself and a single byte, so listeners receive input one
        /// byte at a time.
        /// </summary>
        public delegate void TerminalInputHandler(TerminalForm sender, byte b);
        public event TerminalInputHandler UserInputEvent;
        /// <summary>
        /// True only when the network-stream constructor was given a non-null stream; every other
        /// constructor leaves NetStream null.
        /// </summary>
        public bool TcpMode { get { return (NetStream != null); } }

        /// <summary>
        /// Returns the form cached in system.ControlForm, shown and activated, or creates one with
        /// no title when none is cached. The new form always gets a null title.
        /// </summary>
        public static TerminalForm ShowRemotingForm(AmtSystem system, System.Windows.Forms.IWin32Window owner, bool simplified)
        {
            // A freshly created form is shown and returned straight away, without the Activate
            // call below.
            if (system.ControlForm == null) { system.ControlForm = new TerminalForm(system, null, simplified); ((Form)system.ControlForm).Show(); return (TerminalForm)system.ControlForm; }
            // Calling Show on a form that has been disposed throws ObjectDisposedException; in
            // that case a new form replaces the stale one in the cache and is shown.
            try { ((Form)system.ControlForm).Show(); } catch (ObjectDisposedException) { system.ControlForm = new TerminalForm(system, null, simplified); ((Form)system.ControlForm).Show(); }
            ((Form)system.ControlForm).Activate();
            return (TerminalForm)system.ControlForm;
        }

        /// <summary>
        /// Same cache as ShowRemotingForm, but the form is neither shown nor activated, and a
        /// cached form is returned even if it has been disposed.
        /// </summary>
        public static TerminalForm GetRemotingForm(AmtSystem system, System.Windows.Forms.IWin32Window owner, bool simplified)
        {
            if (system.ControlForm == null) system.ControlForm = new TerminalForm(system, null, simplified);
            return (TerminalForm)system.ControlForm;
        }

        /// <summary>
        /// Closes and disposes the cached form, then empties the cache so the next Show or Get call
        /// builds a new form.
        /// </summary>
        public static void DisposeRemotingForm(AmtSystem system)
        {
            if (system.ControlForm != null)
            {
                ((Form)system.ControlForm).Close();
                ((TerminalForm)system.ControlForm).DisposeTerminal();
                // DisposeTerminal already clears ControlForm on its own computer; this line also
                // clears it when that computer is a different object or null.
                system.ControlForm = null;
            }
        }

        public AmtSystem computer = null;
        /// <summary>
        /// Set only by the host/port constructor, which creates its own AmtSystem. DisposeTerminal
        /// disconnects and disposes the computer only when this is true.
        /// </summary>
        bool computerOwner = false;
        public bool Simplified = false;
        public string AutoStartScript = null;

        string floppyImagePath = null;
        string cdromImagePath = null;

        /// <summary>
        /// Background poller; DisposeTerminal stops it through StopPowerPolling before it stops the
        /// serial link.
        /// </summary>
        System.Threading.Thread powerPollThread = null;
        bool powerPollThreadExit = false;
        public bool powerPollState = true;
        public bool g_BatteryPower = false;
        public bool g_OsLockup = false;

        AmtRedirectorWrapper.AmtIdeStats RedirectorStats = null;

        /// <summary>
        /// DisposeTerminal sets this first, so progress callbacks that arrive during or after
        /// teardown return early instead of calling Invoke on a form being disposed.
        /// </summary>
        public bool TerminalDisposed = false;

        System.Net.Sockets.NetworkStream NetStream = null;
        System.Net.Sockets.TcpListener relayListener = null;
        /// <summary>
        /// Keys are the connected relay TcpClients. Every character and every rebuilt escape
        /// sequence is written to each key while this table is locked, so adding or removing
        /// clients must take the same lock.
        /// </summary>
        System.Collections.Hashtable relayClientsBuffers = new System.Collections.Hashtable();
        ScriptingForm scriptingForm = null;
        /// <summary>
        /// Set only by the title-only constructor, which connects to no computer, serial driver or
        /// stream.
        /// </summary>
        bool LocalTerminalMode = false;
        /// <summary>
        /// When non-null, raw character bytes and a bracketed text form of each escape code are
        /// appended in arrival order.
        /// </summary>
        FileStream CaptureStream = null;
        /// <summary>
        /// UTF-8 text from the agent's INFO block. DisposeTerminal resets it to empty.
        /// </summary>
        string SerialAgentSupportedFeatures = "";
        public bool Silent = false;
        public string HashCheck = null;
        public bool OpenRedirect = false;

        // Escape sequence parser state
        int termstate = 0;
        /// <summary>
        /// Holds up to 32 semicolon-separated parameters. The index stops at 31, so extra
        /// separators keep adding digits to the last slot.
        /// </summary>
        int[] escNumber = new int[32];
        int escNumberPtr = 0;
        /// <summary>
        /// Sized from the second parameter of an "ESC [ ... @" sequence. It is non-null only while
        /// termstate is 3.
        /// </summary>
        byte[] packetAccumulator = null;
        int packetAccumulatorPtr = 0;

        // Terminal Analysis
        string analyserEntryPosition = "";
        string analyserEscapeChain = "";
        StringBuilder analyserText = new StringBuilder();
        int analyserFlag = 0;
        int analyserChainFlag = 0;

        /// <summary>
        /// Seventeen localized power-state names, held at indexes 0 through 16.
        /// </summary>
        private string[] PowerStates = new string[17] {
            ManageabilityControls.Properties.Resources.Term_PwrState_0,
            ManageabilityControls.Properties.Resources.Term_PwrState_1,
            ManageabilityControls.Properties.Resources.Term_PwrState_2,
            ManageabilityControls.Properties.Resources.Term_PwrState_3,
            ManageabilityControls.Properties.Resources.Term_PwrState_4,
            ManageabilityControls.Properties.Resources.Term_PwrState_5,
            ManageabilityControls.Properties.Resources.Term_PwrState_6,
            ManageabilityControls.Properties.Resources.Term_PwrState_7,
            ManageabilityControls.Properties.Resources.Term_PwrState_8,
            ManageabilityControls.Properties.Resources.Term_PwrState_9,
            ManageabilityControls.Properties.Resources.Term_PwrState_10,
            ManageabilityControls.Properties.Resources.Term_PwrState_11,
            ManageabilityControls.Properties.Resources.Term_PwrState_12,
            ManageabilityControls.Properties.Resources.Term_PwrState_13,
            ManageabilityControls.Properties.Resources.Term_PwrState_14,
            ManageabilityControls.Properties.Resources.Term_PwrState_15,
            ManageabilityControls.Properties.Resources.Term_PwrState_16
        };

        private bool enableOutpostFeatures = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Start a terminal connection in emulation mode.
        /// </summary>
        /// <param name="title"></param>
        public TerminalForm(string title) {
            InitializeComponent();
            // Every constructor puts the version string into the status bar.
            toolStripStatusLabel.Text = string.Format(ManageabilityControls.Properties.Resources.AddVToVersion, AboutForm.VersionString);
            // Local emulation only: no computer, serial driver or network stream is attached.
            LocalTerminalMode = true;

            // A null title keeps the designer's caption. Any other title is passed through
            // Utils.FilterStr first.
            if (title != null) this.Text = Utils.FilterStr(title);
        }

        /// <summary>
        /// Start a terminal connection over a network stream.
        /// </summary>
        /// <param name="netStream"></param>
        public TerminalForm(System.Net.Sockets.NetworkStream netStream, string title) {
            InitializeComponent();
            toolStripStatusLabel.Text = string.Format(ManageabilityControls.Properties.Resources.AddVToVersion, AboutForm.VersionString);
            if (title != null) this.Text = Utils.FilterStr(title);
            // Storing a non-null stream here is what makes TcpMode true.
            NetStream = netStream;
        }

        /// <summary>
        /// Start SOL connection to a remote host
        /// </summary>
        /// <param name="hostname">Remote host name</param>
        /// <param name="port">Port number 16992 or 16993</param>
        /// <param name="username">Username</param>
        /// <param name="password">Password</param>
        public TerminalForm(string hostname, ushort port, string username, string password, string title) {
            InitializeComponent();
            toolStripStatusLabel.Text = string.Format(ManageabilityControls.Properties.Resources.AddVToVersion, AboutForm.VersionString);

            // This form creates and owns its own AmtSystem, so DisposeTerminal later disconnects
            // and disposes it.
            computer = new AmtSystem(hostname, port, username, password, false, false);
            computer.AutoFetchCache = false;

            // Port 16993 turns on TLS. Any other port, such as 16992, leaves UseTls as the
            // AmtSystem constructor set it.
            if (port == 16993) computer.UseTls = true;
            computerOwner = true;

            // The network name is always appended. A supplied title is filtered here, whereas the
            // AmtSystem constructors below use a supplied title as given.
            if (title == null || title.Length == 0) this.Text = this.Text + " - " + computer.NetworkName;
            else this.Text = Utils.FilterStr(title) + " - " + computer.NetworkName;
        }

        /// <summary>
        /// Build a form that can work with Redirector
        /// </summary>
        public TerminalForm(AmtRedirectorWrapper wrapper, string title)
        {
            // The wrapper supplies the serial link, so the SOL connect and disconnect items, the
            // power label, the redirection menu and the bottom panel are hidden.
            InitializeComponent();

            // Setup window
            connectSOLToolStripMenuItem.Visible = false;
            disconnectSOLToolStripMenuItem.Visible = false;
            toolStripMenuItem9.Visible = false;
            powerStateLabel.Visible = false;
            redirectionToolStripMenuItem.Visible = false;
            bottomPanel.Visible = false;
            toolStripStatusLabel.Text = string.Format(ManageabilityControls.Properties.Resources.AddVToVersion, AboutForm.VersionString);

            if (title != null) this.Text = Utils.FilterStr(title);

            // Setup serial over LAN redirection
            try { serial = new SerialHighDriver(wrapper); }
            catch (Exception) { serial = null; MessageBox.Show(null, ManageabilityControls.Properties.Resources.Term_MsgBox_StartSerial_0, ManageabilityControls.Properties.Resources.Term_MsgBox_StartSerial_1, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            StartSuppliedSerial();
        }

        /// <summary>
        /// Start SOL connection to a remote host, reusing an existing AmtSystem
        /// </summary>
        /// <param name="computer">Remote host AmtSystem</param>
        public TerminalForm(AmtSystem computer, string title, bool simplified)
        {
            InitializeComponent();
            toolStripStatusLabel.Text = string.Format(ManageabilityControls.Properties.Resources.AddVToVersion, AboutForm.VersionString);

            this.computer = computer;
            computerOwner = false; // this form does not own the computer.
            Simplified = simplified;
            SystemStateChangedHandlerEx(computer); // update the power state

            if (title == null || title.Length == 0)
            {
                if (computer.FrendlyName == null)
                {
                    this.Text = this.Text + " - " + computer.HostName;
                }
                else
                {
                    // When the friendly name contains " / " and MeshId is set, only the part
                    // before the separator is used; for example "Desk / Lab" becomes "Desk".
                    int index = computer.FrendlyName.IndexOf(" / ");
                    if ((index != -1) && (computer.MeshId != null))
                    {
                        this.Text = this.Text + " - " + computer.FrendlyName.Substring(0, index);
                    }
                    else
                    {
                        this.Text = this.Text + " - " + computer.FrendlyName;
                    }
                }
            }
            else
            {
                this.Text = title;
            }

            // Soft remote commands appear only when AmtRev is above 8. Otherwise the item keeps
            // its designer visibility.
            if (computer.AmtRev > 8) softRemoteCommandsToolStripMenuItem.Visible = true;

            if (computer.Remote != null)
            {
                // Each boot item is shown only when its capability both exists and is enabled.
                // Both items are hidden when Remote is null or no capabilities come back.
                AMT_BootCapabilities boot = computer.Remote.GetBootCapabilities();
                remoteRebootToDiagnosticToolStripMenuItem.Visible = ((boot != null) && (boot.ForceDiagnosticBootExist == true) && (boot.ForceDiagnosticBoot == true));
                remoteSecureEraseToolStripMenuItem.Visible = ((boot != null) && (boot.SecureEraseExist == true) && (boot.SecureErase == true));
            }
            else
            {
                remoteRebootToDiagnosticToolStripMenuItem.Visible = false;
                remoteSecureEraseToolStripMenuItem.Visible = false;
            }
        }

        /// <summary>
        /// Prepare a terminal permanently connect to a specific host
        /// </summary>
        /// <param name="computer"></param>
        /// <param name="title"></param>
        /// <param name="serial"></param>
        public TerminalForm(AmtSystem computer, string title, SerialHighDriver serial)
        {
            InitializeComponent();
            toolStripStatusLabel.Text = string.Format(ManageabilityControls.Properties.Resources.AddVToVersion, ManageabilityControls.AboutForm.VersionString);

            this.computer = computer;
            this.serial = serial;
            computerOwner = false; // this form does not own the computer.
            Simplified = false;
            SystemStateChangedHandlerEx(computer); // update the power state

            if (title == null || title.Length == 0)
            {
                // Unlike the other AmtSystem constructor, this one does not shorten a friendly
                // name that contains " / ".
                if (computer.FrendlyName == null)
                    this.Text = this.Text + " - " + computer.HostName;
                else
                    this.Text = this.Text + " - " + computer.FrendlyName;
            }
            else
                this.Text = title;

            if (computer.AmtRev > 8) softRemoteCommandsToolStripMenuItem.Visible = true;

            // Unlike the other AmtSystem constructor, this one sets only the diagnostic boot item.
            AMT_BootCapabilities boot = (computer.Remote != null) ? computer.Remote.GetBootCapabilities() : null;
            remoteRebootToDiagnosticToolStripMenuItem.Visible = ((boot != null) && (boot.ForceDiagnosticBootExist == true) && (boot.ForceDiagnosticBoot == true));
        }

        /// <summary>
        /// Teardown order is: mark disposed, close, stop polling and serial, dispose the TCP
        /// redirector, clear the back-reference, release an owned computer, reset the agent
        /// features, then dispose the base form.
        /// </summary>
        public void DisposeTerminal()
        {
            TerminalDisposed = true;
            Close();
            StopPowerPolling();
            StopSerial();

            if (tcpRedirect != null)
            {
                tcpRedirect.Dispose();
                tcpRedirect = null;
            }

            // This breaks the cache link, so ShowRemotingForm and GetRemotingForm build a new form
            // for this computer next time.
            if (computer != null) computer.ControlForm = null;

            // Only the constructor that builds its own AmtSystem sets computerOwner. A shared
            // computer is left connected for its other users. Close() above has already released
            // an owned computer in FormClosed when the form was open.
            if (computerOwner && (computer != null))
            {
                // We own "computer", release it now.
                computer.Disconnect();
                computer.Dispose();
                computer = null;
            }

            SerialAgentSupportedFeatures = "";
            base.Dispose();
        }

        /// <summary>
        /// Process printable/control characters
        /// </summary>
        /// <param name="buf"></param>
        public void ProcessChar(byte[] buf, int offset, int length)
        {
            int i = offset;
            while (i < offset + length)
            {
                ProcessCharEx(buf[i++]);
            }
            terminalControl.InvalidateTerminal();
        }

        /// <summary>
        /// Invalidate the terminal control visual
        /// </summary>
        public void InvalidateTerminal()
        {
            terminalControl.InvalidateTerminal();
        }

        /// <summary>
        /// Shows or hides the exit label directly.
        /// </summary>
        public bool IsExitShown { get { return exitLabel.Visible; } set { exitLabel.Visible = value; } }

        /// <summary>
        /// Process printable/control characters
        /// </summary>
        /// <param name="b"></param>
        void ProcessCharEx(byte b) {
            // Check if the next char is an extended character
            switch (termstate) {
                case 0:         // Printable/Control characters
                    byte c = b;
                    // ESC (27) is consumed to start a sequence and is never passed on as a
                    // character.
                    if (c == 27) { termstate = 1; } else { ProcessCharHandler(null, b); }
                    break;
                case 1:         // Extended sequence that starts with ESC, expecting [ or a key
                    byte state1key = b;
                    // Only "[" (91) after ESC begins a parameter sequence, with all parameters
                    // cleared. Any other byte is dropped together with the ESC.
                    if (state1key == 91) { escNumberPtr = 0; Array.Clear(escNumber, 0, 32); termstate = 2; } else { termstate = 0; }
                    break;
                case 2:         // Extended sequence that version ESC [, expecting numbers or [@ or a end character
                    if (b >= 48 && b <= 57) {
                        int digit = b - 48;
                        // Adding a digit saturates instead of overflowing. For example, 214748364
                        // followed by 8 exceeds (2147483647-8)/10 and becomes int.MaxValue, while
                        // the same value followed by 7 fits exactly.
                        if (escNumber[escNumberPtr] <= (int.MaxValue - digit) / 10) {
                            escNumber[escNumberPtr] *= 10;
                            escNumber[escNumberPtr] += digit;
                        } else {
                            escNumber[escNumberPtr] = int.MaxValue;
                        }
                    } else if (b == 59) {
                        // ";" (59) moves to the next parameter slot, but never past slot 31.
                        if (escNumberPtr < escNumber.Length - 1) escNumberPtr++;
                    } else if (b == 64) {
                        // "@" (64) starts a binary packet whose length is the second parameter;
                        // "ESC [ 5 ; 3 @" collects the next 3 bytes. A zero or negative length, or
                        // an allocation that throws OutOfMemoryException, returns to plain text.
                        if (escNumber[1] <= 0) { termstate = 0; } else {
                            packetAccumulatorPtr = 0;
                            try { packetAccumulator = new byte[escNumber[1]]; termstate = 3; }
                            catch (OutOfMemoryException) { packetAccumulator = null; termstate = 0; }
                        }
                    } else {
                        // Any other byte ends the sequence and becomes the code, and only the
                        // slots in use are copied. "ESC [ 2 ; 5 H" gives code 'H' with args {2,5},
                        // and "ESC [ K" gives {0}, so args always has at least one element.
                        int[] args = new int[escNumberPtr + 1];
                        Array.Copy(escNumber, args, escNumberPtr + 1);
                        ProcessEscapeHandler(null, (SerialHighDriver.EscCode)b, args);
                        termstate = 0;
                    }
                    break;
                case 3:         // Accumulate a binary packet
                    // Packet bytes are stored until the buffer is full. The finished buffer is
                    // then dropped without being read, and plain-text parsing resumes.
                    packetAccumulator[packetAccumulatorPtr] = b;
                    if (packetAccumulatorPtr == (packetAccumulator.Length - 1)) {
                        // Packet done, discard it
                        packetAccumulator = null;
                        termstate = 0;
                    } else {
                        packetAccumulatorPtr++;
                    }
                    break;
            }
        }

        /// <summary>
        /// Each character goes first to capture, then to the analyser, then to the relay clients,
        /// and last to the terminal control.
        /// </summary>
        void ProcessCharHandler(SerialHighDriver sender, byte c) {
            if (CaptureStream != null) CaptureStream.WriteByte(c);

            if (analyser != null) {
                // For analyser output, spaces become "~" and a backslash becomes two. CR and LF
                // are stored raw and escaped later, when the group is flushed.
                if (c == 13) { analyserText.Append("\r"); } else if (c == 10) { analyserText.Append("\n"); } else if (c == ' ') { analyserText.Append("~"); } else if (c == 92) { analyserText.Append("\\\\"); } else { analyserText.Append(System.Text.Encoding.UTF8.GetString(new byte[] { c })); }
            }

            lock (relayClientsBuffers) {
                foreach (TcpClient client in relayClientsBuffers.Keys) {
                    // A write error on one relay client is ignored so the remaining clients still
                    // receive the byte.
                    try { client.GetStream().WriteByte(c); } catch (Exception) { }
                }
            }
            // The cast maps byte values 0-255 to the same char code points.
            terminalControl.WriteChar((char)c);
        }

        void ProcessEscapeHandler(SerialHighDriver sender, SerialHighDriver.EscCode code, int[] args) {
            // If capture is enabled, store this esc code to file
            if (CaptureStream != null) {
                // Captured as "[ESC: " plus the code's enum text, each argument preceded by ", ",
                // then "]".
                string str = "[ESC: " + code.ToString();
                if (args != null) foreach (int arg in args) str += ", " + arg.ToString();
                str += "]";
                byte[] x = System.Text.Encoding.UTF8.GetBytes(str);
                CaptureStream.Write(x, 0, x.Length);
            }
            if (analyser != null) {
                string str = "";
                // Arguments are joined with ";" and the trailing separator is removed, so {2,5}
                // becomes "2;5".
                if (args != null) foreach (int arg in args) str += arg + ";";
                if (str.Length > 1) str = str.Substring(0, str.Length - 1);
                // If no text has arrived since the last code, this code joins the current chain
                // and the flag keeps its largest value.
                if (analyserText.Length == 0) {
                    analyserEscapeChain += " + " + code.ToString() + "(" + str + ")";
                    analyserChainFlag = Math.Max(analyserFlag, analyserChainFlag);
                } else {
                    analyserText = analyserText.Replace("\r", "\\r").Replace("\n", "\\n");
                    // Otherwise the previous group is sent as one entry: its position, its chain,
                    // and its text in quotes with CR and LF shown as \r and \n. A new chain then
                    // starts with this code at the current 1-based cursor position, recorded
                    // before the terminal applies the code.
                    analyser.AddSequence(analyserEntryPosition, analyserEscapeChain + " + \"" + analyserText.ToString() + "\"", Math.Max(analyserFlag, analyserChainFlag));
                    analyserEntryPosition = "(" + (terminalControl.TermCursorX + 1) + "," + (terminalControl.TermCursorY + 1) + ")";
                    analyserEscapeChain = code.ToString() + "(" + str + ")";
                    analyserText = new StringBuilder();
                    analyserFlag = 0;
                    analyserChainFlag = 0;
                }
            }

            // Broadcast escape codes to relay clients
            lock (relayClientsBuffers) {
                foreach (TcpClient client in relayClientsBuffers.Keys) {
                    NetworkStream stream;
                    try { stream = client.GetStream(); } catch (Exception) { continue; }
                    try {
                        // Each relay client gets the sequence rebuilt as ESC, "[", the arguments
                        // joined by ";", then the code byte, which is the same form as received. A
                        // parameter that saturated is sent as int.MaxValue.
                        stream.WriteByte(0x1B);
                        stream.WriteByte(0x5B);
                        if (args != null) {
                            bool first = true;
                            foreach (int arg in args) {
                                if (!first) stream.WriteByte(0x3B);
                                byte[] x = System.Text.Encoding.UTF8.GetBytes(arg.ToString());
                                stream.Write(x, 0, x.Length);
                                first = false;
                            }
                        }
                        stream.WriteByte((byte)code);
                    } catch (Exception) { }
                }
            }
            switch (code) {
                case (SerialHighDriver.EscCode)'H': // Cursor Home
                    // A two-argument cursor-home sequence with a zero row or column sets analyser
                    // flag 2, which carries into the next flushed entry through Math.Max.
                    if (args.Length == 2 && (args[0] == 0 || args[1] == 0)) analyserFlag = 2;
                    break;
            }

            // The terminal control applies the code only after capture, analysis and relaying are
            // done.
            terminalControl.ProcessEscapeCode(code, args);
        }

        /// <summary>
        /// Invoke runs the update on the form's UI thread. Calls are skipped once DisposeTerminal
        /// has started.
        /// </summary>
        void ProcessDataBlockProgressHandler(SerialHighDriver sender, bool inbound, string name, int total, int current) {
            if (TerminalDisposed == true) return;
            this.Invoke(new SerialHighDriver.ProcessDataBlockProgressHandler(ProcessDataBlockProgressHandlerEx), new object[] { sender, inbound, name, total, current });
        }

        void ProcessDataBlockProgressHandlerEx(SerialHighDriver sender, bool inbound, string name, int total, int current) {
            // Only block names longer than 6 characters that begin with "FILE" update the bars.
            // Inbound blocks use the download bar and outbound blocks use the upload bar, and each
            // bar hides once current equals total, for example 1000 of 1000.
            if ((name.Length > 6) && (name.Substring(0, 4).CompareTo("FILE") == 0)) {
                if (inbound == true) {
                    toolStripFileStatusLabel1.Visible = (total != current);
                    toolStripFileProgressBar1.Visible = (total != current);
                    toolStripFileStatusLabel1.Text = ManageabilityControls.Properties.Resources.Term_Download;
                    toolStripFileProgressBar1.Maximum = total;
                    toolStripFileProgressBar1.Value = current;
                } else {
                    toolStripFileStatusLabel2.Visible = (total != current);
                    toolStripFileProgressBar2.Visible = (total != current);
                    toolStripFileStatusLabel2.Text = ManageabilityControls.Properties.Resources.Term_Upload;
                    toolStripFileProgressBar2.Maximum = total;
                    toolStripFileProgressBar2.Value = current;
                }
            }
        }

        void ProcessDataBlockHandler(SerialHighDriver sender, string name, byte[] data) {
            // Blocks that arrive while the form is hidden are dropped. Visible ones are handled on
            // the UI thread.
            if (this.Visible == false) return;
            this.Invoke(new SerialHighDriver.ProcessDataBlockHandler(ProcessDataBlockHandlerEx), new object[] { sender, name, data });
        }
        
        void ProcessDataBlockHandlerEx(SerialHighDriver sender, string name, byte[] data)
        {
            // Unless packet mode is active, request the agent information
            if (packetCodesActiveToolStripMenuItem.Checked == false) serial.WriteDataBlock("INFO", null);

            // A block data received
            if (name.Length < 4) return;
            // An INFO block with data replaces the stored feature text, decoded as UTF-8.
            if (name.Equals("INFO") && data.Length != 0)
            {
                SerialAgentSupportedFeatures = Encoding.UTF8.GetString(data);
            }

            // Indicates that a file is arriving
            if (name.Substring(0, 4).CompareTo("FILE") == 0)
            {
                // The suggested file name is whatever follows the fifth character;
                // "FILE|report.txt" suggests "report.txt", which is the same form this form uses
                // when it uploads.
                saveFileDialog.FileName = name.Substring(5);
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    FileStream f;
                    try { f = new System.IO.FileStream(saveFileDialog.FileName, FileMode.Create); }
                    catch (Exception ex) { Utils.FileErrorMessageBox(this, ex); return; }
                    f.Write(data, 0, data.Length);
                    f.Close();
                }
            }

            // Request to send a file
            if (name.Substring(0, 4).CompareTo("UPLD") == 0)
            {
                if (openFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    FileStream f;
                    try { f = new System.IO.FileStream(openFileDialog.FileName, FileMode.Open); }
                    catch (Exception ex) { Utils.FileErrorMessageBox(this, ex); return; }
                    // The whole file is read into memory and sent as a single block named "FILE|"
                    // followed by the full local path.
                    byte[] buf = new byte[f.Length];
                    f.Read(buf, 0, (int)f.Length);
                    f.Close();
                    serial.WriteDataBlock("FILE|" + openFileDialog.FileName, buf);
                }
            }

            // Disable packet format mode
            if (name.Substring(0, 4).CompareTo("EXIT") == 0)
            {
                // With packet mode unchecked again, the next received block triggers a new INFO
                // request.
                packetCodesActiveToolStripMenuItem.Checked = false;
            }

            // Ping request, enable packet mode
            if (name.Substring(0, 4).CompareTo("PING") == 0)
            {
                // PING and PONG have the same effect: they turn on packet mode and reveal the
                // serial-packet menu and the TCP redirector panel.
                packetCodesActiveToolStripMenuItem.Checked = true;
                serialPacketsToolStripMenuItem.Visible = true;
                tcprPanel.Visible = true;
            }

            // Pong response, enable packet mode
            if (name.Substring(0, 4).CompareTo("PONG") == 0)
            {
                packetCodesActiveToolStripMenuItem.Checked = true;
                serialPacketsToolStripMenuItem.Visible = true;
                tcprPanel.Visible = true;
            }

            if (name.Substring(0, 4).CompareTo("QUIT") == 0)
            {
                // QUIT closes the form first and then stops the serial link.
                Close();
                StopSerial();
            }
        }
    }
}
