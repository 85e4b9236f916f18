namespace ManageabilityControls
{
    partial class TerminalForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalForm));
            this.terminalAutoSizeControl = new ManageabilityControls.TerminalAutoSizeControl();
            this.exitLabel = new System.Windows.Forms.Label();
            this.serialPanel = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.padlockPictureBox = new System.Windows.Forms.PictureBox();
            this.solLabel = new System.Windows.Forms.Label();
            this.powerStateLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.idePanel = new System.Windows.Forms.Panel();
            this.harddiskPictureBox = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.redirectStatusLabel = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.floppyPathLabel = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cdromPathLabel = new System.Windows.Forms.Label();
            this.hdPictureBox1 = new System.Windows.Forms.PictureBox();
            this.hdPictureBox2 = new System.Windows.Forms.PictureBox();
            this.hdPictureBox3 = new System.Windows.Forms.PictureBox();
            this.hdPictureBox4 = new System.Windows.Forms.PictureBox();
            this.tcprPanel = new System.Windows.Forms.Panel();
            this.tcpLabel1 = new System.Windows.Forms.Label();
            this.tcpLabel2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripFileStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripFileProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripFileStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripFileProgressBar2 = new System.Windows.Forms.ToolStripProgressBar();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectSOLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectSOLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripSeparator();
            this.captureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureTerminalDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.binaryCaptureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.replayFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scriptingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.runScriptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.userConsentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.launchPuttyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.launchDefaultTelnetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.launchIAmtTermToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendSpecialKeysToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.terminalEmulationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vT100UTF8ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aNSIExtendedASCIIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.specialKeyTranslationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vT100IntelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.alternateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vT100F1ESCOPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.terminalSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x25ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.x25ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.setFontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetTerminalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.advancedPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.normalBootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteBIOSSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteBootToRedirectFloppyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteBootToRedirectCDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remotedBootToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteRebootToRedirectSecureCDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteRebootToPXEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteRebootToDiagnosticToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteSecureEraseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.softRemoteCommandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerDownToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.sleepToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.hibernateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.agentCommandsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sleepToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shutdownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logoffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.agentCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.customCommandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redirectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redirectActiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.changeTargetFloppyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.redirectToImageFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.changeTargetCDROMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.redirectToImageFileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.redirectStateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.immediatelyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gracefullyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onResetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.showRedirectionStatsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serialPacketsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.packetCodesActiveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.tCPPortRedirectorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.processMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deviceManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.watchdogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.consoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitConsoleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsManagementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.debugFeaturesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDebugInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.terminalAnalyzerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sendKeyCodeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDebugInformationToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.viewBootCapabilitiesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.hardDiskImageList = new System.Windows.Forms.ImageList(this.components);
            this.imageFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.openScriptFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.captureFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.replayFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.serialPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.padlockPictureBox)).BeginInit();
            this.bottomPanel.SuspendLayout();
            this.idePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.harddiskPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdPictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdPictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdPictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdPictureBox4)).BeginInit();
            this.tcprPanel.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // terminalAutoSizeControl
            // 
            resources.ApplyResources(this.terminalAutoSizeControl, "terminalAutoSizeControl");
            this.terminalAutoSizeControl.Name = "terminalAutoSizeControl";
            this.terminalAutoSizeControl.Terminal.KeyInput += new ManageabilityControls.TerminalControl.KeyInputHandler(this.terminalControl_KeyInput);
            // 
            // exitLabel
            // 
            resources.ApplyResources(this.exitLabel, "exitLabel");
            this.exitLabel.BackColor = System.Drawing.SystemColors.Info;
            this.exitLabel.Name = "exitLabel";
            // 
            // serialPanel
            // 
            this.serialPanel.Controls.Add(this.label1);
            this.serialPanel.Controls.Add(this.padlockPictureBox);
            this.serialPanel.Controls.Add(this.solLabel);
            this.serialPanel.Controls.Add(this.powerStateLabel);
            resources.ApplyResources(this.serialPanel, "serialPanel");
            this.serialPanel.Name = "serialPanel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // padlockPictureBox
            // 
            resources.ApplyResources(this.padlockPictureBox, "padlockPictureBox");
            this.padlockPictureBox.Image = global::ManageabilityControls.Properties.Resources.Padlock2;
            this.padlockPictureBox.TabStop = false;
            this.padlockPictureBox.Name = "padlockPictureBox";
            // 
            // solLabel
            // 
            resources.ApplyResources(this.solLabel, "solLabel");
            this.solLabel.Name = "solLabel";
            // 
            // powerStateLabel
            // 
            resources.ApplyResources(this.powerStateLabel, "powerStateLabel");
            this.powerStateLabel.Name = "powerStateLabel";
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.idePanel);
            this.bottomPanel.Controls.Add(this.tcprPanel);
            this.bottomPanel.Controls.Add(this.panel1);
            resources.ApplyResources(this.bottomPanel, "bottomPanel");
            this.bottomPanel.Name = "bottomPanel";
            // 
            // idePanel
            // 
            this.idePanel.Controls.Add(this.harddiskPictureBox);
            this.idePanel.Controls.Add(this.label2);
            this.idePanel.Controls.Add(this.redirectStatusLabel);
            this.idePanel.Controls.Add(this.label3);
            this.idePanel.Controls.Add(this.floppyPathLabel);
            this.idePanel.Controls.Add(this.label4);
            this.idePanel.Controls.Add(this.cdromPathLabel);
            this.idePanel.Controls.Add(this.hdPictureBox1);
            this.idePanel.Controls.Add(this.hdPictureBox2);
            this.idePanel.Controls.Add(this.hdPictureBox3);
            this.idePanel.Controls.Add(this.hdPictureBox4);
            resources.ApplyResources(this.idePanel, "idePanel");
            this.idePanel.Name = "idePanel";
            // 
            // harddiskPictureBox
            // 
            resources.ApplyResources(this.harddiskPictureBox, "harddiskPictureBox");
            this.harddiskPictureBox.Image = global::ManageabilityControls.Properties.Resources.Harddisk1;
            this.harddiskPictureBox.TabStop = false;
            this.harddiskPictureBox.Name = "harddiskPictureBox";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // redirectStatusLabel
            // 
            resources.ApplyResources(this.redirectStatusLabel, "redirectStatusLabel");
            this.redirectStatusLabel.Name = "redirectStatusLabel";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // floppyPathLabel
            // 
            resources.ApplyResources(this.floppyPathLabel, "floppyPathLabel");
            this.floppyPathLabel.Name = "floppyPathLabel";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // cdromPathLabel
            // 
            resources.ApplyResources(this.cdromPathLabel, "cdromPathLabel");
            this.cdromPathLabel.Name = "cdromPathLabel";
            // 
            // hdPictureBox1
            // 
            resources.ApplyResources(this.hdPictureBox1, "hdPictureBox1");
            this.hdPictureBox1.Image = global::ManageabilityControls.Properties.Resources.Harddisk1;
            this.hdPictureBox1.TabStop = false;
            this.hdPictureBox1.Name = "hdPictureBox1";
            // 
            // hdPictureBox2
            // 
            resources.ApplyResources(this.hdPictureBox2, "hdPictureBox2");
            this.hdPictureBox2.Image = global::ManageabilityControls.Properties.Resources.Harddisk2;
            this.hdPictureBox2.TabStop = false;
            this.hdPictureBox2.Name = "hdPictureBox2";
            // 
            // hdPictureBox3
            // 
            resources.ApplyResources(this.hdPictureBox3, "hdPictureBox3");
            this.hdPictureBox3.Image = global::ManageabilityControls.Properties.Resources.Harddisk3;
            this.hdPictureBox3.TabStop = false;
            this.hdPictureBox3.Name = "hdPictureBox3";
            // 
            // hdPictureBox4
            // 
            resources.ApplyResources(this.hdPictureBox4, "hdPictureBox4");
            this.hdPictureBox4.Image = global::ManageabilityControls.Properties.Resources.Harddisk4;
            this.hdPictureBox4.TabStop = false;
            this.hdPictureBox4.Name = "hdPictureBox4";
            // 
            // tcprPanel
            // 
            this.tcprPanel.Controls.Add(this.tcpLabel1);
            this.tcprPanel.Controls.Add(this.tcpLabel2);
            this.tcprPanel.Controls.Add(this.panel2);
            resources.ApplyResources(this.tcprPanel, "tcprPanel");
            this.tcprPanel.Name = "tcprPanel";
            // 
            // tcpLabel1
            // 
            resources.ApplyResources(this.tcpLabel1, "tcpLabel1");
            this.tcpLabel1.Name = "tcpLabel1";
            // 
            // tcpLabel2
            // 
            resources.ApplyResources(this.tcpLabel2, "tcpLabel2");
            this.tcpLabel2.Name = "tcpLabel2";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel2.Name = "panel2";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Name = "panel1";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel,
            this.toolStripFileStatusLabel1,
            this.toolStripFileProgressBar1,
            this.toolStripFileStatusLabel2,
            this.toolStripFileProgressBar2});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.Spring = true;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            resources.ApplyResources(this.toolStripStatusLabel, "toolStripStatusLabel");
            // 
            // toolStripFileStatusLabel1
            // 
            this.toolStripFileStatusLabel1.Visible = false;
            this.toolStripFileStatusLabel1.Name = "toolStripFileStatusLabel1";
            resources.ApplyResources(this.toolStripFileStatusLabel1, "toolStripFileStatusLabel1");
            // 
            // toolStripFileProgressBar1
            // 
            this.toolStripFileProgressBar1.Visible = false;
            this.toolStripFileProgressBar1.Name = "toolStripFileProgressBar1";
            resources.ApplyResources(this.toolStripFileProgressBar1, "toolStripFileProgressBar1");
            // 
            // toolStripFileStatusLabel2
            // 
            this.toolStripFileStatusLabel2.Visible = false;
            this.toolStripFileStatusLabel2.Name = "toolStripFileStatusLabel2";
            resources.ApplyResources(this.toolStripFileStatusLabel2, "toolStripFileStatusLabel2");
            // 
            // toolStripFileProgressBar2
            // 
            this.toolStripFileProgressBar2.Visible = false;
            this.toolStripFileProgressBar2.Name = "toolStripFileProgressBar2";
            resources.ApplyResources(this.toolStripFileProgressBar2, "toolStripFileProgressBar2");
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.resetToolStripMenuItem,
            this.redirectionToolStripMenuItem,
            this.serialPacketsToolStripMenuItem,
            this.debugFeaturesToolStripMenuItem,
            this.helpToolStripMenuItem});
            resources.ApplyResources(this.mainMenuStrip, "mainMenuStrip");
            this.mainMenuStrip.Name = "mainMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectSOLToolStripMenuItem,
            this.disconnectSOLToolStripMenuItem,
            this.toolStripMenuItem9,
            this.captureToolStripMenuItem,
            this.scriptingToolStripMenuItem,
            this.runScriptToolStripMenuItem,
            this.userConsentToolStripMenuItem,
            this.launchPuttyToolStripMenuItem,
            this.launchDefaultTelnetToolStripMenuItem,
            this.launchIAmtTermToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileToolStripMenuItem_DropDownOpening);
            // 
            // connectSOLToolStripMenuItem
            // 
            this.connectSOLToolStripMenuItem.Name = "connectSOLToolStripMenuItem";
            resources.ApplyResources(this.connectSOLToolStripMenuItem, "connectSOLToolStripMenuItem");
            this.connectSOLToolStripMenuItem.Click += new System.EventHandler(this.connectSOLToolStripMenuItem_Click);
            // 
            // disconnectSOLToolStripMenuItem
            // 
            this.disconnectSOLToolStripMenuItem.Name = "disconnectSOLToolStripMenuItem";
            resources.ApplyResources(this.disconnectSOLToolStripMenuItem, "disconnectSOLToolStripMenuItem");
            this.disconnectSOLToolStripMenuItem.Click += new System.EventHandler(this.disconnectSOLToolStripMenuItem_Click);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            resources.ApplyResources(this.toolStripMenuItem9, "toolStripMenuItem9");
            // 
            // captureToolStripMenuItem
            // 
            this.captureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.captureTerminalDataToolStripMenuItem,
            this.binaryCaptureToolStripMenuItem,
            this.replayFileToolStripMenuItem});
            this.captureToolStripMenuItem.Name = "captureToolStripMenuItem";
            resources.ApplyResources(this.captureToolStripMenuItem, "captureToolStripMenuItem");
            // 
            // captureTerminalDataToolStripMenuItem
            // 
            this.captureTerminalDataToolStripMenuItem.Name = "captureTerminalDataToolStripMenuItem";
            this.captureTerminalDataToolStripMenuItem.Click += new System.EventHandler(this.captureTerminalDataToolStripMenuItem_Click);
            resources.ApplyResources(this.captureTerminalDataToolStripMenuItem, "captureTerminalDataToolStripMenuItem");
            // 
            // binaryCaptureToolStripMenuItem
            // 
            this.binaryCaptureToolStripMenuItem.Name = "binaryCaptureToolStripMenuItem";
            this.binaryCaptureToolStripMenuItem.Click += new System.EventHandler(this.binaryCaptureToolStripMenuItem_Click);
            resources.ApplyResources(this.binaryCaptureToolStripMenuItem, "binaryCaptureToolStripMenuItem");
            // 
            // replayFileToolStripMenuItem
            // 
            this.replayFileToolStripMenuItem.Name = "replayFileToolStripMenuItem";
            this.replayFileToolStripMenuItem.Click += new System.EventHandler(this.replayFileToolStripMenuItem_Click);
            resources.ApplyResources(this.replayFileToolStripMenuItem, "replayFileToolStripMenuItem");
            // 
            // scriptingToolStripMenuItem
            // 
            this.scriptingToolStripMenuItem.Name = "scriptingToolStripMenuItem";
            resources.ApplyResources(this.scriptingToolStripMenuItem, "scriptingToolStripMenuItem");
            this.scriptingToolStripMenuItem.Click += new System.EventHandler(this.scriptingToolStripMenuItem_Click);
            // 
            // runScriptToolStripMenuItem
            // 
            this.runScriptToolStripMenuItem.Name = "runScriptToolStripMenuItem";
            this.runScriptToolStripMenuItem.Click += new System.EventHandler(this.runScriptToolStripMenuItem_Click);
            resources.ApplyResources(this.runScriptToolStripMenuItem, "runScriptToolStripMenuItem");
            // 
            // userConsentToolStripMenuItem
            // 
            this.userConsentToolStripMenuItem.Name = "userConsentToolStripMenuItem";
            resources.ApplyResources(this.userConsentToolStripMenuItem, "userConsentToolStripMenuItem");
            // 
            // launchPuttyToolStripMenuItem
            // 
            this.launchPuttyToolStripMenuItem.Name = "launchPuttyToolStripMenuItem";
            resources.ApplyResources(this.launchPuttyToolStripMenuItem, "launchPuttyToolStripMenuItem");
            // 
            // launchDefaultTelnetToolStripMenuItem
            // 
            this.launchDefaultTelnetToolStripMenuItem.Name = "launchDefaultTelnetToolStripMenuItem";
            this.launchDefaultTelnetToolStripMenuItem.Click += new System.EventHandler(this.launchDefaultTelnetToolStripMenuItem_Click);
            resources.ApplyResources(this.launchDefaultTelnetToolStripMenuItem, "launchDefaultTelnetToolStripMenuItem");
            // 
            // launchIAmtTermToolStripMenuItem
            // 
            this.launchIAmtTermToolStripMenuItem.Name = "launchIAmtTermToolStripMenuItem";
            resources.ApplyResources(this.launchIAmtTermToolStripMenuItem, "launchIAmtTermToolStripMenuItem");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyScreenToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.sendSpecialKeysToolStripMenuItem,
            this.terminalEmulationToolStripMenuItem,
            this.specialKeyTranslationToolStripMenuItem,
            this.terminalSizeToolStripMenuItem,
            this.setFontToolStripMenuItem,
            this.resetTerminalToolStripMenuItem,
            this.toolStripMenuItem11,
            this.advancedPropertiesToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            // 
            // copyScreenToolStripMenuItem
            // 
            this.copyScreenToolStripMenuItem.Name = "copyScreenToolStripMenuItem";
            this.copyScreenToolStripMenuItem.Click += new System.EventHandler(this.copyScreenToolStripMenuItem_Click);
            resources.ApplyResources(this.copyScreenToolStripMenuItem, "copyScreenToolStripMenuItem");
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            // 
            // sendSpecialKeysToolStripMenuItem
            // 
            this.sendSpecialKeysToolStripMenuItem.Name = "sendSpecialKeysToolStripMenuItem";
            resources.ApplyResources(this.sendSpecialKeysToolStripMenuItem, "sendSpecialKeysToolStripMenuItem");
            // 
            // terminalEmulationToolStripMenuItem
            // 
            this.terminalEmulationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vT100UTF8ToolStripMenuItem,
            this.aNSIExtendedASCIIToolStripMenuItem});
            this.terminalEmulationToolStripMenuItem.Name = "terminalEmulationToolStripMenuItem";
            resources.ApplyResources(this.terminalEmulationToolStripMenuItem, "terminalEmulationToolStripMenuItem");
            // 
            // vT100UTF8ToolStripMenuItem
            // 
            this.vT100UTF8ToolStripMenuItem.Name = "vT100UTF8ToolStripMenuItem";
            resources.ApplyResources(this.vT100UTF8ToolStripMenuItem, "vT100UTF8ToolStripMenuItem");
            this.vT100UTF8ToolStripMenuItem.Click += new System.EventHandler(this.vT100UTF8ToolStripMenuItem_Click);
            // 
            // aNSIExtendedASCIIToolStripMenuItem
            // 
            this.aNSIExtendedASCIIToolStripMenuItem.Checked = true;
            this.aNSIExtendedASCIIToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.aNSIExtendedASCIIToolStripMenuItem.Name = "aNSIExtendedASCIIToolStripMenuItem";
            resources.ApplyResources(this.aNSIExtendedASCIIToolStripMenuItem, "aNSIExtendedASCIIToolStripMenuItem");
            this.aNSIExtendedASCIIToolStripMenuItem.Click += new System.EventHandler(this.aNSIExtendedASCIIToolStripMenuItem_Click);
            // 
            // specialKeyTranslationToolStripMenuItem
            // 
            this.specialKeyTranslationToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vT100IntelToolStripMenuItem,
            this.alternateToolStripMenuItem,
            this.vT100F1ESCOPToolStripMenuItem});
            this.specialKeyTranslationToolStripMenuItem.Name = "specialKeyTranslationToolStripMenuItem";
            resources.ApplyResources(this.specialKeyTranslationToolStripMenuItem, "specialKeyTranslationToolStripMenuItem");
            // 
            // vT100IntelToolStripMenuItem
            // 
            this.vT100IntelToolStripMenuItem.Checked = true;
            this.vT100IntelToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.vT100IntelToolStripMenuItem.Name = "vT100IntelToolStripMenuItem";
            resources.ApplyResources(this.vT100IntelToolStripMenuItem, "vT100IntelToolStripMenuItem");
            this.vT100IntelToolStripMenuItem.Click += new System.EventHandler(this.vT100IntelToolStripMenuItem_Click);
            // 
            // alternateToolStripMenuItem
            // 
            this.alternateToolStripMenuItem.Name = "alternateToolStripMenuItem";
            this.alternateToolStripMenuItem.Click += new System.EventHandler(this.alternateToolStripMenuItem_Click);
            resources.ApplyResources(this.alternateToolStripMenuItem, "alternateToolStripMenuItem");
            // 
            // vT100F1ESCOPToolStripMenuItem
            // 
            this.vT100F1ESCOPToolStripMenuItem.Name = "vT100F1ESCOPToolStripMenuItem";
            this.vT100F1ESCOPToolStripMenuItem.Click += new System.EventHandler(this.vT100F1ESCOPToolStripMenuItem_Click);
            resources.ApplyResources(this.vT100F1ESCOPToolStripMenuItem, "vT100F1ESCOPToolStripMenuItem");
            // 
            // terminalSizeToolStripMenuItem
            // 
            this.terminalSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.x25ToolStripMenuItem,
            this.x25ToolStripMenuItem1});
            this.terminalSizeToolStripMenuItem.Name = "terminalSizeToolStripMenuItem";
            resources.ApplyResources(this.terminalSizeToolStripMenuItem, "terminalSizeToolStripMenuItem");
            // 
            // x25ToolStripMenuItem
            // 
            this.x25ToolStripMenuItem.Checked = true;
            this.x25ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.x25ToolStripMenuItem.Name = "x25ToolStripMenuItem";
            this.x25ToolStripMenuItem.Click += new System.EventHandler(this.x25ToolStripMenuItem_Click);
            resources.ApplyResources(this.x25ToolStripMenuItem, "x25ToolStripMenuItem");
            // 
            // x25ToolStripMenuItem1
            // 
            this.x25ToolStripMenuItem1.Name = "x25ToolStripMenuItem1";
            this.x25ToolStripMenuItem1.Click += new System.EventHandler(this.x25ToolStripMenuItem_Click);
            resources.ApplyResources(this.x25ToolStripMenuItem1, "x25ToolStripMenuItem1");
            // 
            // setFontToolStripMenuItem
            // 
            this.setFontToolStripMenuItem.Name = "setFontToolStripMenuItem";
            this.setFontToolStripMenuItem.Click += new System.EventHandler(this.setFontToolStripMenuItem_Click);
            resources.ApplyResources(this.setFontToolStripMenuItem, "setFontToolStripMenuItem");
            // 
            // resetTerminalToolStripMenuItem
            // 
            this.resetTerminalToolStripMenuItem.Name = "resetTerminalToolStripMenuItem";
            this.resetTerminalToolStripMenuItem.Click += new System.EventHandler(this.resetTerminalToolStripMenuItem_Click);
            resources.ApplyResources(this.resetTerminalToolStripMenuItem, "resetTerminalToolStripMenuItem");
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            resources.ApplyResources(this.toolStripMenuItem11, "toolStripMenuItem11");
            // 
            // advancedPropertiesToolStripMenuItem
            // 
            this.advancedPropertiesToolStripMenuItem.Name = "advancedPropertiesToolStripMenuItem";
            resources.ApplyResources(this.advancedPropertiesToolStripMenuItem, "advancedPropertiesToolStripMenuItem");
            // 
            // resetToolStripMenuItem
            // 
            this.resetToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.powerUpToolStripMenuItem,
            this.powerDownToolStripMenuItem,
            this.normalBootToolStripMenuItem,
            this.remoteBIOSSetupToolStripMenuItem,
            this.remoteBootToRedirectFloppyToolStripMenuItem,
            this.remoteBootToRedirectCDToolStripMenuItem,
            this.remotedBootToolStripMenuItem,
            this.softRemoteCommandsToolStripMenuItem,
            this.agentCommandsToolStripMenuItem,
            this.toolStripMenuItem2,
            this.customCommandToolStripMenuItem});
            this.resetToolStripMenuItem.Name = "resetToolStripMenuItem";
            resources.ApplyResources(this.resetToolStripMenuItem, "resetToolStripMenuItem");
            this.resetToolStripMenuItem.DropDownOpening += new System.EventHandler(this.resetToolStripMenuItem_DropDownOpening);
            // 
            // powerUpToolStripMenuItem
            // 
            this.powerUpToolStripMenuItem.Name = "powerUpToolStripMenuItem";
            this.powerUpToolStripMenuItem.Click += new System.EventHandler(this.powerUpToolStripMenuItem_Click);
            resources.ApplyResources(this.powerUpToolStripMenuItem, "powerUpToolStripMenuItem");
            // 
            // powerDownToolStripMenuItem
            // 
            this.powerDownToolStripMenuItem.Name = "powerDownToolStripMenuItem";
            this.powerDownToolStripMenuItem.Click += new System.EventHandler(this.powerDownToolStripMenuItem_Click);
            resources.ApplyResources(this.powerDownToolStripMenuItem, "powerDownToolStripMenuItem");
            // 
            // normalBootToolStripMenuItem
            // 
            this.normalBootToolStripMenuItem.Name = "normalBootToolStripMenuItem";
            this.normalBootToolStripMenuItem.Click += new System.EventHandler(this.normalBootToolStripMenuItem_Click);
            resources.ApplyResources(this.normalBootToolStripMenuItem, "normalBootToolStripMenuItem");
            // 
            // remoteBIOSSetupToolStripMenuItem
            // 
            this.remoteBIOSSetupToolStripMenuItem.Name = "remoteBIOSSetupToolStripMenuItem";
            this.remoteBIOSSetupToolStripMenuItem.Click += new System.EventHandler(this.remoteBIOSSetupToolStripMenuItem_Click);
            resources.ApplyResources(this.remoteBIOSSetupToolStripMenuItem, "remoteBIOSSetupToolStripMenuItem");
            // 
            // remoteBootToRedirectFloppyToolStripMenuItem
            // 
            this.remoteBootToRedirectFloppyToolStripMenuItem.Name = "remoteBootToRedirectFloppyToolStripMenuItem";
            this.remoteBootToRedirectFloppyToolStripMenuItem.Click += new System.EventHandler(this.remoteBootToRedirectFloppyToolStripMenuItem_Click);
            resources.ApplyResources(this.remoteBootToRedirectFloppyToolStripMenuItem, "remoteBootToRedirectFloppyToolStripMenuItem");
            // 
            // remoteBootToRedirectCDToolStripMenuItem
            // 
            this.remoteBootToRedirectCDToolStripMenuItem.Name = "remoteBootToRedirectCDToolStripMenuItem";
            this.remoteBootToRedirectCDToolStripMenuItem.Click += new System.EventHandler(this.remoteBootToRedirectCDToolStripMenuItem_Click);
            resources.ApplyResources(this.remoteBootToRedirectCDToolStripMenuItem, "remoteBootToRedirectCDToolStripMenuItem");
            // 
            // remotedBootToolStripMenuItem
            // 
            this.remotedBootToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.remoteRebootToRedirectSecureCDToolStripMenuItem,
            this.remoteRebootToPXEToolStripMenuItem,
            this.remoteRebootToDiagnosticToolStripMenuItem,
            this.remoteSecureEraseToolStripMenuItem});
            this.remotedBootToolStripMenuItem.Name = "remotedBootToolStripMenuItem";
            resources.ApplyResources(this.remotedBootToolStripMenuItem, "remotedBootToolStripMenuItem");
            // 
            // remoteRebootToRedirectSecureCDToolStripMenuItem
            // 
            this.remoteRebootToRedirectSecureCDToolStripMenuItem.Name = "remoteRebootToRedirectSecureCDToolStripMenuItem";
            this.remoteRebootToRedirectSecureCDToolStripMenuItem.Click += new System.EventHandler(this.remoteRebootToRedirectSecureCDToolStripMenuItem_Click);
            resources.ApplyResources(this.remoteRebootToRedirectSecureCDToolStripMenuItem, "remoteRebootToRedirectSecureCDToolStripMenuItem");
            // 
            // remoteRebootToPXEToolStripMenuItem
            // 
            this.remoteRebootToPXEToolStripMenuItem.Name = "remoteRebootToPXEToolStripMenuItem";
            this.remoteRebootToPXEToolStripMenuItem.Click += new System.EventHandler(this.remoteRebootToPXEToolStripMenuItem_Click);
            resources.ApplyResources(this.remoteRebootToPXEToolStripMenuItem, "remoteRebootToPXEToolStripMenuItem");
            // 
            // remoteRebootToDiagnosticToolStripMenuItem
            // 
            this.remoteRebootToDiagnosticToolStripMenuItem.Name = "remoteRebootToDiagnosticToolStripMenuItem";
            this.remoteRebootToDiagnosticToolStripMenuItem.Click += new System.EventHandler(this.remoteRebootToDiagnosticToolStripMenuItem_Click);
            resources.ApplyResources(this.remoteRebootToDiagnosticToolStripMenuItem, "remoteRebootToDiagnosticToolStripMenuItem");
            // 
            // remoteSecureEraseToolStripMenuItem
            // 
            this.remoteSecureEraseToolStripMenuItem.Name = "remoteSecureEraseToolStripMenuItem";
            this.remoteSecureEraseToolStripMenuItem.Click += new System.EventHandler(this.remoteSecureEraseToolStripMenuItem_Click);
            resources.ApplyResources(this.remoteSecureEraseToolStripMenuItem, "remoteSecureEraseToolStripMenuItem");
            // 
            // softRemoteCommandsToolStripMenuItem
            // 
            this.softRemoteCommandsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.powerDownToolStripMenuItem1,
            this.sleepToolStripMenuItem1,
            this.hibernateToolStripMenuItem,
            this.resetToolStripMenuItem1});
            this.softRemoteCommandsToolStripMenuItem.Visible = false;
            this.softRemoteCommandsToolStripMenuItem.Name = "softRemoteCommandsToolStripMenuItem";
            resources.ApplyResources(this.softRemoteCommandsToolStripMenuItem, "softRemoteCommandsToolStripMenuItem");
            // 
            // powerDownToolStripMenuItem1
            // 
            this.powerDownToolStripMenuItem1.Name = "powerDownToolStripMenuItem1";
            this.powerDownToolStripMenuItem1.Click += new System.EventHandler(this.softRemoteCommandToolStripMenuItem_Click);
            resources.ApplyResources(this.powerDownToolStripMenuItem1, "powerDownToolStripMenuItem1");
            // 
            // sleepToolStripMenuItem1
            // 
            this.sleepToolStripMenuItem1.Name = "sleepToolStripMenuItem1";
            this.sleepToolStripMenuItem1.Click += new System.EventHandler(this.softRemoteCommandToolStripMenuItem_Click);
            resources.ApplyResources(this.sleepToolStripMenuItem1, "sleepToolStripMenuItem1");
            // 
            // hibernateToolStripMenuItem
            // 
            this.hibernateToolStripMenuItem.Name = "hibernateToolStripMenuItem";
            this.hibernateToolStripMenuItem.Click += new System.EventHandler(this.softRemoteCommandToolStripMenuItem_Click);
            resources.ApplyResources(this.hibernateToolStripMenuItem, "hibernateToolStripMenuItem");
            // 
            // resetToolStripMenuItem1
            // 
            this.resetToolStripMenuItem1.Name = "resetToolStripMenuItem1";
            this.resetToolStripMenuItem1.Click += new System.EventHandler(this.softRemoteCommandToolStripMenuItem_Click);
            resources.ApplyResources(this.resetToolStripMenuItem1, "resetToolStripMenuItem1");
            // 
            // agentCommandsToolStripMenuItem
            // 
            this.agentCommandsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sleepToolStripMenuItem,
            this.shutdownToolStripMenuItem,
            this.logoffToolStripMenuItem,
            this.restartToolStripMenuItem,
            this.toolStripMenuItem10,
            this.agentCommandToolStripMenuItem});
            this.agentCommandsToolStripMenuItem.Name = "agentCommandsToolStripMenuItem";
            resources.ApplyResources(this.agentCommandsToolStripMenuItem, "agentCommandsToolStripMenuItem");
            // 
            // sleepToolStripMenuItem
            // 
            this.sleepToolStripMenuItem.Name = "sleepToolStripMenuItem";
            resources.ApplyResources(this.sleepToolStripMenuItem, "sleepToolStripMenuItem");
            // 
            // shutdownToolStripMenuItem
            // 
            this.shutdownToolStripMenuItem.Name = "shutdownToolStripMenuItem";
            resources.ApplyResources(this.shutdownToolStripMenuItem, "shutdownToolStripMenuItem");
            // 
            // logoffToolStripMenuItem
            // 
            this.logoffToolStripMenuItem.Name = "logoffToolStripMenuItem";
            resources.ApplyResources(this.logoffToolStripMenuItem, "logoffToolStripMenuItem");
            // 
            // restartToolStripMenuItem
            // 
            this.restartToolStripMenuItem.Name = "restartToolStripMenuItem";
            resources.ApplyResources(this.restartToolStripMenuItem, "restartToolStripMenuItem");
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            resources.ApplyResources(this.toolStripMenuItem10, "toolStripMenuItem10");
            // 
            // agentCommandToolStripMenuItem
            // 
            this.agentCommandToolStripMenuItem.Name = "agentCommandToolStripMenuItem";
            resources.ApplyResources(this.agentCommandToolStripMenuItem, "agentCommandToolStripMenuItem");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // customCommandToolStripMenuItem
            // 
            this.customCommandToolStripMenuItem.Name = "customCommandToolStripMenuItem";
            resources.ApplyResources(this.customCommandToolStripMenuItem, "customCommandToolStripMenuItem");
            // 
            // redirectionToolStripMenuItem
            // 
            this.redirectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.redirectActiveToolStripMenuItem,
            this.toolStripMenuItem3,
            this.changeTargetFloppyToolStripMenuItem,
            this.changeTargetCDROMToolStripMenuItem,
            this.toolStripMenuItem6,
            this.redirectStateToolStripMenuItem,
            this.toolStripMenuItem7,
            this.showRedirectionStatsToolStripMenuItem});
            this.redirectionToolStripMenuItem.Name = "redirectionToolStripMenuItem";
            resources.ApplyResources(this.redirectionToolStripMenuItem, "redirectionToolStripMenuItem");
            // 
            // redirectActiveToolStripMenuItem
            // 
            this.redirectActiveToolStripMenuItem.Name = "redirectActiveToolStripMenuItem";
            resources.ApplyResources(this.redirectActiveToolStripMenuItem, "redirectActiveToolStripMenuItem");
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // changeTargetFloppyToolStripMenuItem
            // 
            this.changeTargetFloppyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem4,
            this.redirectToImageFileToolStripMenuItem});
            this.changeTargetFloppyToolStripMenuItem.Name = "changeTargetFloppyToolStripMenuItem";
            resources.ApplyResources(this.changeTargetFloppyToolStripMenuItem, "changeTargetFloppyToolStripMenuItem");
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // redirectToImageFileToolStripMenuItem
            // 
            this.redirectToImageFileToolStripMenuItem.Name = "redirectToImageFileToolStripMenuItem";
            this.redirectToImageFileToolStripMenuItem.Click += new System.EventHandler(this.redirectToImageFileToolStripMenuItem_Click);
            resources.ApplyResources(this.redirectToImageFileToolStripMenuItem, "redirectToImageFileToolStripMenuItem");
            // 
            // changeTargetCDROMToolStripMenuItem
            // 
            this.changeTargetCDROMToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.redirectToImageFileToolStripMenuItem1});
            this.changeTargetCDROMToolStripMenuItem.Name = "changeTargetCDROMToolStripMenuItem";
            resources.ApplyResources(this.changeTargetCDROMToolStripMenuItem, "changeTargetCDROMToolStripMenuItem");
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // redirectToImageFileToolStripMenuItem1
            // 
            this.redirectToImageFileToolStripMenuItem1.Name = "redirectToImageFileToolStripMenuItem1";
            this.redirectToImageFileToolStripMenuItem1.Click += new System.EventHandler(this.redirectToImageFileToolStripMenuItem_Click);
            resources.ApplyResources(this.redirectToImageFileToolStripMenuItem1, "redirectToImageFileToolStripMenuItem1");
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // redirectStateToolStripMenuItem
            // 
            this.redirectStateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.immediatelyToolStripMenuItem,
            this.gracefullyToolStripMenuItem,
            this.onResetToolStripMenuItem});
            this.redirectStateToolStripMenuItem.Name = "redirectStateToolStripMenuItem";
            resources.ApplyResources(this.redirectStateToolStripMenuItem, "redirectStateToolStripMenuItem");
            // 
            // immediatelyToolStripMenuItem
            // 
            this.immediatelyToolStripMenuItem.Name = "immediatelyToolStripMenuItem";
            this.immediatelyToolStripMenuItem.Click += new System.EventHandler(this.redirectStartToolStripMenuItem_Click);
            resources.ApplyResources(this.immediatelyToolStripMenuItem, "immediatelyToolStripMenuItem");
            // 
            // gracefullyToolStripMenuItem
            // 
            this.gracefullyToolStripMenuItem.Checked = true;
            this.gracefullyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gracefullyToolStripMenuItem.Name = "gracefullyToolStripMenuItem";
            this.gracefullyToolStripMenuItem.Click += new System.EventHandler(this.redirectStartToolStripMenuItem_Click);
            resources.ApplyResources(this.gracefullyToolStripMenuItem, "gracefullyToolStripMenuItem");
            // 
            // onResetToolStripMenuItem
            // 
            this.onResetToolStripMenuItem.Name = "onResetToolStripMenuItem";
            this.onResetToolStripMenuItem.Click += new System.EventHandler(this.redirectStartToolStripMenuItem_Click);
            resources.ApplyResources(this.onResetToolStripMenuItem, "onResetToolStripMenuItem");
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // showRedirectionStatsToolStripMenuItem
            // 
            this.showRedirectionStatsToolStripMenuItem.Name = "showRedirectionStatsToolStripMenuItem";
            this.showRedirectionStatsToolStripMenuItem.Click += new System.EventHandler(this.showRedirectionStatsToolStripMenuItem_Click);
            resources.ApplyResources(this.showRedirectionStatsToolStripMenuItem, "showRedirectionStatsToolStripMenuItem");
            // 
            // serialPacketsToolStripMenuItem
            // 
            this.serialPacketsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.packetCodesActiveToolStripMenuItem,
            this.toolStripMenuItem8,
            this.tCPPortRedirectorToolStripMenuItem,
            this.processMonitorToolStripMenuItem,
            this.deviceManagerToolStripMenuItem,
            this.watchdogsToolStripMenuItem,
            this.fileManagerToolStripMenuItem,
            this.consoleToolStripMenuItem});
            this.serialPacketsToolStripMenuItem.Visible = false;
            this.serialPacketsToolStripMenuItem.Name = "serialPacketsToolStripMenuItem";
            resources.ApplyResources(this.serialPacketsToolStripMenuItem, "serialPacketsToolStripMenuItem");
            // 
            // packetCodesActiveToolStripMenuItem
            // 
            this.packetCodesActiveToolStripMenuItem.Name = "packetCodesActiveToolStripMenuItem";
            resources.ApplyResources(this.packetCodesActiveToolStripMenuItem, "packetCodesActiveToolStripMenuItem");
            this.packetCodesActiveToolStripMenuItem.Click += new System.EventHandler(this.packetCodesActiveToolStripMenuItem_Click);
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            resources.ApplyResources(this.toolStripMenuItem8, "toolStripMenuItem8");
            // 
            // tCPPortRedirectorToolStripMenuItem
            // 
            this.tCPPortRedirectorToolStripMenuItem.Name = "tCPPortRedirectorToolStripMenuItem";
            resources.ApplyResources(this.tCPPortRedirectorToolStripMenuItem, "tCPPortRedirectorToolStripMenuItem");
            this.tCPPortRedirectorToolStripMenuItem.Click += new System.EventHandler(this.tCPPortRedirectorToolStripMenuItem_Click);
            // 
            // processMonitorToolStripMenuItem
            // 
            this.processMonitorToolStripMenuItem.Name = "processMonitorToolStripMenuItem";
            resources.ApplyResources(this.processMonitorToolStripMenuItem, "processMonitorToolStripMenuItem");
            this.processMonitorToolStripMenuItem.Click += new System.EventHandler(this.processMonitorToolStripMenuItem_Click);
            // 
            // deviceManagerToolStripMenuItem
            // 
            this.deviceManagerToolStripMenuItem.Name = "deviceManagerToolStripMenuItem";
            this.deviceManagerToolStripMenuItem.Click += new System.EventHandler(this.deviceManagerToolStripMenuItem_Click);
            resources.ApplyResources(this.deviceManagerToolStripMenuItem, "deviceManagerToolStripMenuItem");
            // 
            // watchdogsToolStripMenuItem
            // 
            this.watchdogsToolStripMenuItem.Name = "watchdogsToolStripMenuItem";
            this.watchdogsToolStripMenuItem.Click += new System.EventHandler(this.watchdogsToolStripMenuItem_Click);
            resources.ApplyResources(this.watchdogsToolStripMenuItem, "watchdogsToolStripMenuItem");
            // 
            // fileManagerToolStripMenuItem
            // 
            this.fileManagerToolStripMenuItem.Name = "fileManagerToolStripMenuItem";
            resources.ApplyResources(this.fileManagerToolStripMenuItem, "fileManagerToolStripMenuItem");
            // 
            // consoleToolStripMenuItem
            // 
            this.consoleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshConsoleToolStripMenuItem,
            this.exitConsoleToolStripMenuItem,
            this.windowsManagementToolStripMenuItem});
            this.consoleToolStripMenuItem.Name = "consoleToolStripMenuItem";
            resources.ApplyResources(this.consoleToolStripMenuItem, "consoleToolStripMenuItem");
            // 
            // refreshConsoleToolStripMenuItem
            // 
            this.refreshConsoleToolStripMenuItem.Name = "refreshConsoleToolStripMenuItem";
            this.refreshConsoleToolStripMenuItem.Click += new System.EventHandler(this.refreshConsoleToolStripMenuItem_Click);
            resources.ApplyResources(this.refreshConsoleToolStripMenuItem, "refreshConsoleToolStripMenuItem");
            // 
            // exitConsoleToolStripMenuItem
            // 
            this.exitConsoleToolStripMenuItem.Name = "exitConsoleToolStripMenuItem";
            this.exitConsoleToolStripMenuItem.Click += new System.EventHandler(this.exitConsoleToolStripMenuItem_Click);
            resources.ApplyResources(this.exitConsoleToolStripMenuItem, "exitConsoleToolStripMenuItem");
            // 
            // windowsManagementToolStripMenuItem
            // 
            this.windowsManagementToolStripMenuItem.Name = "windowsManagementToolStripMenuItem";
            resources.ApplyResources(this.windowsManagementToolStripMenuItem, "windowsManagementToolStripMenuItem");
            // 
            // debugFeaturesToolStripMenuItem
            // 
            this.debugFeaturesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDebugInformationToolStripMenuItem,
            this.terminalAnalyzerToolStripMenuItem,
            this.sendKeyCodeToolStripMenuItem});
            this.debugFeaturesToolStripMenuItem.Name = "debugFeaturesToolStripMenuItem";
            resources.ApplyResources(this.debugFeaturesToolStripMenuItem, "debugFeaturesToolStripMenuItem");
            // 
            // showDebugInformationToolStripMenuItem
            // 
            this.showDebugInformationToolStripMenuItem.Name = "showDebugInformationToolStripMenuItem";
            this.showDebugInformationToolStripMenuItem.Click += new System.EventHandler(this.showDebugInformationToolStripMenuItem_Click);
            resources.ApplyResources(this.showDebugInformationToolStripMenuItem, "showDebugInformationToolStripMenuItem");
            // 
            // terminalAnalyzerToolStripMenuItem
            // 
            this.terminalAnalyzerToolStripMenuItem.Name = "terminalAnalyzerToolStripMenuItem";
            this.terminalAnalyzerToolStripMenuItem.Click += new System.EventHandler(this.terminalAnalyzerToolStripMenuItem_Click);
            resources.ApplyResources(this.terminalAnalyzerToolStripMenuItem, "terminalAnalyzerToolStripMenuItem");
            // 
            // sendKeyCodeToolStripMenuItem
            // 
            this.sendKeyCodeToolStripMenuItem.Name = "sendKeyCodeToolStripMenuItem";
            resources.ApplyResources(this.sendKeyCodeToolStripMenuItem, "sendKeyCodeToolStripMenuItem");
            this.sendKeyCodeToolStripMenuItem.Click += new System.EventHandler(this.sendKeyCodeToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDebugInformationToolStripMenuItem1,
            this.toolStripMenuItem12,
            this.viewBootCapabilitiesToolStripMenuItem1});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // showDebugInformationToolStripMenuItem1
            // 
            this.showDebugInformationToolStripMenuItem1.Name = "showDebugInformationToolStripMenuItem1";
            this.showDebugInformationToolStripMenuItem1.Click += new System.EventHandler(this.showDebugInformationToolStripMenuItem_Click);
            resources.ApplyResources(this.showDebugInformationToolStripMenuItem1, "showDebugInformationToolStripMenuItem1");
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            resources.ApplyResources(this.toolStripMenuItem12, "toolStripMenuItem12");
            // 
            // viewBootCapabilitiesToolStripMenuItem1
            // 
            this.viewBootCapabilitiesToolStripMenuItem1.Name = "viewBootCapabilitiesToolStripMenuItem1";
            this.viewBootCapabilitiesToolStripMenuItem1.Click += new System.EventHandler(this.viewBootCapabilitiesToolStripMenuItem1_Click);
            resources.ApplyResources(this.viewBootCapabilitiesToolStripMenuItem1, "viewBootCapabilitiesToolStripMenuItem1");
            // 
            // hardDiskImageList
            // 
            this.hardDiskImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("hardDiskImageList.ImageStream")));
            this.hardDiskImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.hardDiskImageList.Images.SetKeyName(0, "Harddisk1.png");
            this.hardDiskImageList.Images.SetKeyName(1, "Harddisk2.png");
            this.hardDiskImageList.Images.SetKeyName(2, "Harddisk3.png");
            this.hardDiskImageList.Images.SetKeyName(3, "Harddisk4.png");
            // 
            // imageFileDialog
            // 
            resources.ApplyResources(this.imageFileDialog, "imageFileDialog");
            // 
            // saveFileDialog
            // 
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            // 
            // openScriptFileDialog
            // 
            resources.ApplyResources(this.openScriptFileDialog, "openScriptFileDialog");
            // 
            // captureFileDialog
            // 
            resources.ApplyResources(this.captureFileDialog, "captureFileDialog");
            // 
            // replayFileDialog
            // 
            resources.ApplyResources(this.replayFileDialog, "replayFileDialog");
            // 
            // fontDialog
            // 
            this.fontDialog.FixedPitchOnly = true;
            this.fontDialog.FontMustExist = true;
            this.fontDialog.ShowEffects = false;
            // 
            // TerminalForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.terminalAutoSizeControl);
            this.Controls.Add(this.exitLabel);
            this.Controls.Add(this.serialPanel);
            this.Controls.Add(this.bottomPanel);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "TerminalForm";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TerminalForm_FormClosed);
            this.Load += new System.EventHandler(this.TerminalForm_Load);
            this.serialPanel.ResumeLayout(false);
            this.serialPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.padlockPictureBox)).EndInit();
            this.bottomPanel.ResumeLayout(false);
            this.bottomPanel.PerformLayout();
            this.idePanel.ResumeLayout(false);
            this.idePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.harddiskPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdPictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdPictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdPictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hdPictureBox4)).EndInit();
            this.tcprPanel.ResumeLayout(false);
            this.tcprPanel.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
