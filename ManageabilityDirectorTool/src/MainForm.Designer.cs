using System;
using System.Windows.Forms;
using System.ComponentModel;
namespace ManageabilityDirectorTool
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        
        #region Main Form Initialization

        /// <summary>
        /// Text, sizes and tooltips come from localized resources; layout resumes only after every
        /// control is set.
        /// </summary>
        private void InitializeComponent() 
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mainTreeView = new System.Windows.Forms.TreeView();
            this.treeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.networkTabPage = new System.Windows.Forms.TabPage();
            this.masterDiscoveryPanel = new System.Windows.Forms.Panel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.manualAddButton = new System.Windows.Forms.Button();
            this.discoveryProgressBar = new System.Windows.Forms.ProgressBar();
            this.addDiscoveredButton = new System.Windows.Forms.Button();
            this.discoveryListView = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.discoveryContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addComputerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resolveNamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startDiscoveryButton = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.discoveryEndAddrTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.discoveryStartAddrTextBox = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.computerTabPage = new System.Windows.Forms.TabPage();
            this.masterConnectPanel = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.connectionWarningGroupBox = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.connectionWarningTextBox = new System.Windows.Forms.TextBox();
            this.pictureBox15 = new System.Windows.Forms.PictureBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.webUiToggleButton = new System.Windows.Forms.Button();
            this.label24 = new System.Windows.Forms.Label();
            this.webLinkLabel = new System.Windows.Forms.LinkLabel();
            this.label25 = new System.Windows.Forms.Label();
            this.webUiEnabledLabel = new System.Windows.Forms.Label();
            this.iamtConnectGroupBox = new System.Windows.Forms.GroupBox();
            this.usernameTextBox = new System.Windows.Forms.TextBox();
            this.hostnameTextBox = new System.Windows.Forms.TextBox();
            this.connectButton = new System.Windows.Forms.Button();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.rememberPasswordCheckBox = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.padlockPictureBox = new System.Windows.Forms.PictureBox();
            this.padlockContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCertificateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.provisioningStateLabel = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.provisioningModeLabel = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.unProvisionButton = new System.Windows.Forms.Button();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.editComputerNameButton = new System.Windows.Forms.Button();
            this.computerNameDomainLabel = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.biosVersionLabel = new System.Windows.Forms.Label();
            this.label74 = new System.Windows.Forms.Label();
            this.iamtVersionLabel = new System.Windows.Forms.Label();
            this.label69 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.oneTouchTabPage = new System.Windows.Forms.TabPage();
            this.oneTouchPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.exportKeysButton = new System.Windows.Forms.Button();
            this.openKeyButton = new System.Windows.Forms.Button();
            this.hideKeysCheckBox = new System.Windows.Forms.CheckBox();
            this.deleteKeysButton = new System.Windows.Forms.Button();
            this.generateKeyButton = new System.Windows.Forms.Button();
            this.provisioningKeysListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.configurationServerTabPage = new System.Windows.Forms.TabPage();
            this.configurationServerPanel = new System.Windows.Forms.Panel();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.saveServerLogButton = new System.Windows.Forms.Button();
            this.clearServerLogButton = new System.Windows.Forms.Button();
            this.provisioningServerListView = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.serverLogContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.provServerPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.provServerStateLabel = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.provServerButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.certificatesTabPage = new System.Windows.Forms.TabPage();
            this.certificatesPanel = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.trustCertButton = new System.Windows.Forms.Button();
            this.createSignedCertButton = new System.Windows.Forms.Button();
            this.exportCertButton = new System.Windows.Forms.Button();
            this.importCertButton = new System.Windows.Forms.Button();
            this.viewCertButton = new System.Windows.Forms.Button();
            this.deleteCertButton = new System.Windows.Forms.Button();
            this.createCertButton = new System.Windows.Forms.Button();
            this.certificatesListView = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.circleImageList = new System.Windows.Forms.ImageList(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.securitySettingsTabPage = new System.Windows.Forms.TabPage();
            this.securitySettingsPanel = new System.Windows.Forms.Panel();
            this.settingsRefreshButton = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.powerSavingGroupBox3 = new System.Windows.Forms.GroupBox();
            this.spWonSleepTimerLabel2 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.spActivePowerPackLabel = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.powerSavingGroupBox2 = new System.Windows.Forms.GroupBox();
            this.spWonSleepTimerLabel = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.spWonAccessThresholdlabel = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.spActiveStateAcLabel = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.spCrlStoreSizeLabel = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.spFqdnSuffixMaxLabel = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.spRootCertMaxLabel = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.spCertChainMaxSizeLabel = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.spSupportedKeyLengthsLabel = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.spUsersAclLabel = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.spAdminAclLabel = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.securitySettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.secProfileViewTrustedCertButton = new System.Windows.Forms.Button();
            this.spTlsAuthLabel = new System.Windows.Forms.Label();
            this.secProfileViewCertButton = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.spTrustedCertLabel = new System.Windows.Forms.Label();
            this.spEnabledInterfacesLabel = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.spTlsCertLabel = new System.Windows.Forms.Label();
            this.trustedFqdnLabel = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.pictureBox6 = new System.Windows.Forms.PictureBox();
            this.securityProfilesTabPage = new System.Windows.Forms.TabPage();
            this.securityTemplatesPanel = new System.Windows.Forms.Panel();
            this.addSecurityTemplateButton = new System.Windows.Forms.Button();
            this.label80 = new System.Windows.Forms.Label();
            this.label81 = new System.Windows.Forms.Label();
            this.pictureBox8 = new System.Windows.Forms.PictureBox();
            this.securityProfileTabPage = new System.Windows.Forms.TabPage();
            this.securityTemplatePanel = new System.Windows.Forms.Panel();
            this.renameProfileButton = new System.Windows.Forms.Button();
            this.removeSecurityProfileButton = new System.Windows.Forms.Button();
            this.setSecurityProfileButton = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.adminAccessControlButton = new System.Windows.Forms.Button();
            this.userAccessControlButton = new System.Windows.Forms.Button();
            this.userAccountsProfileLabel = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.adminNameProfileLabel = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.securityProfileGroupBox = new System.Windows.Forms.GroupBox();
            this.enabledInterfacesEditButton = new System.Windows.Forms.Button();
            this.enabledInterfacesTemplateLabel = new System.Windows.Forms.Label();
            this.localTlsAuthEditButton = new System.Windows.Forms.Button();
            this.label77 = new System.Windows.Forms.Label();
            this.trustedFqdnEditButton = new System.Windows.Forms.Button();
            this.trustedRootsEditButton = new System.Windows.Forms.Button();
            this.certEditButton = new System.Windows.Forms.Button();
            this.trustedCertTemplateLabel = new System.Windows.Forms.Label();
            this.trustedFqdnTemplateLabel = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.tlsAuthTemplateLabel = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.certTemplateLabel = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.securityTemplateNameLabel = new System.Windows.Forms.Label();
            this.pictureBox7 = new System.Windows.Forms.PictureBox();
            this.remoteConfigTabPage = new System.Windows.Forms.TabPage();
            this.zeroTouchPanel = new System.Windows.Forms.Panel();
            this.zeroTouchSettingsGroupBox = new System.Windows.Forms.GroupBox();
            this.ztcProfileLabel = new System.Windows.Forms.Label();
            this.setZtcProfileButton = new System.Windows.Forms.Button();
            this.label61 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.exportRemoteConfigButton = new System.Windows.Forms.Button();
            this.remoteConfigCertListView = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.label63 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.adminPasswordMaskedTextBox = new System.Windows.Forms.MaskedTextBox();
            this.adminHideCheckBox = new System.Windows.Forms.CheckBox();
            this.label54 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.remoteConfigSettingsTabPage = new System.Windows.Forms.TabPage();
            this.zeroTouchSettingsPanel = new System.Windows.Forms.Panel();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.setRemoteConfigButton = new System.Windows.Forms.Button();
            this.zeroTouchStatusLabel = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.ztcHashToggleButton = new System.Windows.Forms.Button();
            this.addZtcHashButton = new System.Windows.Forms.Button();
            this.removeZtcHashButton = new System.Windows.Forms.Button();
            this.ztcCertHashListView = new System.Windows.Forms.ListView();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.configCertContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.label68 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.pictureBox10 = new System.Windows.Forms.PictureBox();
            this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mainToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.helloMsgToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadIntelAMTComputersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveIntelAMTComputersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearAllEntriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.provisioningServerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uSBSetupFileViewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addressResolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAMTSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openWebInterfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeComputerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.setProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addSecurityTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.advancedPropertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showManageabilityStackDebugInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayToolTipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.intelAMTDTKLatestNewsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intelAMTDTKDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.japaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.simplifiedChineseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutIntelAMTManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.importCertOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.exportCertFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.saveServerLogFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.networkTabPage.SuspendLayout();
            this.masterDiscoveryPanel.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.discoveryContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.computerTabPage.SuspendLayout();
            this.masterConnectPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.connectionWarningGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.iamtConnectGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.padlockPictureBox)).BeginInit();
            this.padlockContextMenuStrip.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.groupBox20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.oneTouchTabPage.SuspendLayout();
            this.oneTouchPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.configurationServerTabPage.SuspendLayout();
            this.configurationServerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.serverLogContextMenuStrip.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.provServerPortNumericUpDown)).BeginInit();
            this.certificatesTabPage.SuspendLayout();
            this.certificatesPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.securitySettingsTabPage.SuspendLayout();
            this.securitySettingsPanel.SuspendLayout();
            this.panel2.SuspendLayout();
            this.powerSavingGroupBox3.SuspendLayout();
            this.powerSavingGroupBox2.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.securitySettingsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).BeginInit();
            this.securityProfilesTabPage.SuspendLayout();
            this.securityTemplatesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).BeginInit();
            this.securityProfileTabPage.SuspendLayout();
            this.securityTemplatePanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.securityProfileGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).BeginInit();
            this.remoteConfigTabPage.SuspendLayout();
            this.zeroTouchPanel.SuspendLayout();
            this.zeroTouchSettingsGroupBox.SuspendLayout();
            this.groupBox16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            this.remoteConfigSettingsTabPage.SuspendLayout();
            this.zeroTouchSettingsPanel.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.configCertContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).BeginInit();
            this.mainStatusStrip.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // splitContainer1
            //
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            //
            // splitContainer1.Panel1
            //
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            this.splitContainer1.Panel1.Controls.Add(this.mainTreeView);
            this.mainToolTip.SetToolTip(this.splitContainer1.Panel1, resources.GetString("splitContainer1.Panel1.ToolTip"));
            //
            // splitContainer1.Panel2
            //
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            this.splitContainer1.Panel2.Controls.Add(this.mainTabControl);
            this.mainToolTip.SetToolTip(this.splitContainer1.Panel2, resources.GetString("splitContainer1.Panel2.ToolTip"));
            this.mainToolTip.SetToolTip(this.splitContainer1, resources.GetString("splitContainer1.ToolTip"));
            //
            // mainTreeView
            //
            resources.ApplyResources(this.mainTreeView, "mainTreeView");
            this.mainTreeView.ContextMenuStrip = this.treeContextMenuStrip;
            this.mainTreeView.ImageList = this.treeImageList;
            this.mainTreeView.Name = "mainTreeView";
            this.mainToolTip.SetToolTip(this.mainTreeView, resources.GetString("mainTreeView.ToolTip"));
            this.mainTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mainTreeView_AfterSelect);
            this.mainTreeView.DoubleClick += new System.EventHandler(this.mainTreeView_DoubleClick);
            this.mainTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainTreeView_KeyDown);
            this.mainTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainTreeView_MouseDown);
            //
            // treeContextMenuStrip
            //
            resources.ApplyResources(this.treeContextMenuStrip, "treeContextMenuStrip");
            this.treeContextMenuStrip.Name = "treeContextMenuStrip";
            this.mainToolTip.SetToolTip(this.treeContextMenuStrip, resources.GetString("treeContextMenuStrip.ToolTip"));
            //
            // treeImageList
            //
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.treeImageList.Images.SetKeyName(0, "");
            this.treeImageList.Images.SetKeyName(1, "");
            this.treeImageList.Images.SetKeyName(2, "");
            this.treeImageList.Images.SetKeyName(3, "");
            this.treeImageList.Images.SetKeyName(4, "");
            this.treeImageList.Images.SetKeyName(5, "");
            this.treeImageList.Images.SetKeyName(6, "");
            this.treeImageList.Images.SetKeyName(7, "");
            this.treeImageList.Images.SetKeyName(8, "");
            this.treeImageList.Images.SetKeyName(9, "");
            this.treeImageList.Images.SetKeyName(10, "");
            this.treeImageList.Images.SetKeyName(11, "");
            this.treeImageList.Images.SetKeyName(12, "");
            this.treeImageList.Images.SetKeyName(13, "");
            this.treeImageList.Images.SetKeyName(14, "");
            this.treeImageList.Images.SetKeyName(15, "");
            this.treeImageList.Images.SetKeyName(16, "");
            this.treeImageList.Images.SetKeyName(17, "");
            this.treeImageList.Images.SetKeyName(18, "");
            this.treeImageList.Images.SetKeyName(19, "");
            //
            // mainTabControl
            //
            resources.ApplyResources(this.mainTabControl, "mainTabControl");
            this.mainTabControl.Controls.Add(this.networkTabPage);
            this.mainTabControl.Controls.Add(this.computerTabPage);
            this.mainTabControl.Controls.Add(this.oneTouchTabPage);
            this.mainTabControl.Controls.Add(this.configurationServerTabPage);
            this.mainTabControl.Controls.Add(this.certificatesTabPage);
            this.mainTabControl.Controls.Add(this.securitySettingsTabPage);
            this.mainTabControl.Controls.Add(this.securityProfilesTabPage);
            this.mainTabControl.Controls.Add(this.securityProfileTabPage);
            this.mainTabControl.Controls.Add(this.remoteConfigTabPage);
            this.mainTabControl.Controls.Add(this.remoteConfigSettingsTabPage);
            this.mainTabControl.Multiline = true;
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.SelectedIndex = 0;
            this.mainToolTip.SetToolTip(this.mainTabControl, resources.GetString("mainTabControl.ToolTip"));
            //
            // networkTabPage
            //
            resources.ApplyResources(this.networkTabPage, "networkTabPage");
            this.networkTabPage.Controls.Add(this.masterDiscoveryPanel);
            this.networkTabPage.Name = "networkTabPage";
            this.mainToolTip.SetToolTip(this.networkTabPage, resources.GetString("networkTabPage.ToolTip"));
            this.networkTabPage.UseVisualStyleBackColor = true;
            //
            // masterDiscoveryPanel
            //
            resources.ApplyResources(this.masterDiscoveryPanel, "masterDiscoveryPanel");
            this.masterDiscoveryPanel.Controls.Add(this.groupBox8);
            this.masterDiscoveryPanel.Controls.Add(this.label8);
            this.masterDiscoveryPanel.Controls.Add(this.label7);
            this.masterDiscoveryPanel.Controls.Add(this.pictureBox2);
            this.masterDiscoveryPanel.Name = "masterDiscoveryPanel";
            this.mainToolTip.SetToolTip(this.masterDiscoveryPanel, resources.GetString("masterDiscoveryPanel.ToolTip"));
            //
            // groupBox8
            //
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Controls.Add(this.manualAddButton);
            this.groupBox8.Controls.Add(this.discoveryProgressBar);
            this.groupBox8.Controls.Add(this.addDiscoveredButton);
            this.groupBox8.Controls.Add(this.discoveryListView);
            this.groupBox8.Controls.Add(this.startDiscoveryButton);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Controls.Add(this.discoveryEndAddrTextBox);
            this.groupBox8.Controls.Add(this.label11);
            this.groupBox8.Controls.Add(this.discoveryStartAddrTextBox);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox8, resources.GetString("groupBox8.ToolTip"));
            //
            // manualAddButton
            //
            resources.ApplyResources(this.manualAddButton, "manualAddButton");
            this.manualAddButton.Name = "manualAddButton";
            this.mainToolTip.SetToolTip(this.manualAddButton, resources.GetString("manualAddButton.ToolTip"));
            this.manualAddButton.UseVisualStyleBackColor = true;
            this.manualAddButton.Click += new System.EventHandler(this.manualAddButton_Click);
            //
            // discoveryProgressBar
            //
            resources.ApplyResources(this.discoveryProgressBar, "discoveryProgressBar");
            this.discoveryProgressBar.Name = "discoveryProgressBar";
            this.mainToolTip.SetToolTip(this.discoveryProgressBar, resources.GetString("discoveryProgressBar.ToolTip"));
            //
            // addDiscoveredButton
            //
            resources.ApplyResources(this.addDiscoveredButton, "addDiscoveredButton");
            this.addDiscoveredButton.Name = "addDiscoveredButton";
            this.mainToolTip.SetToolTip(this.addDiscoveredButton, resources.GetString("addDiscoveredButton.ToolTip"));
            this.addDiscoveredButton.UseVisualStyleBackColor = true;
            this.addDiscoveredButton.Click += new System.EventHandler(this.addDiscoveredButton_Click);
            //
            // discoveryListView
            //
            resources.ApplyResources(this.discoveryListView, "discoveryListView");
            this.discoveryListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            this.discoveryListView.ContextMenuStrip = this.discoveryContextMenuStrip;
            this.discoveryListView.FullRowSelect = true;
            this.discoveryListView.GridLines = true;
            this.discoveryListView.MultiSelect = false;
            this.discoveryListView.Name = "discoveryListView";
            this.discoveryListView.SmallImageList = this.treeImageList;
            this.discoveryListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.mainToolTip.SetToolTip(this.discoveryListView, resources.GetString("discoveryListView.ToolTip"));
            this.discoveryListView.UseCompatibleStateImageBehavior = false;
            this.discoveryListView.View = System.Windows.Forms.View.Details;
            this.discoveryListView.SelectedIndexChanged += new System.EventHandler(this.discoveryListView_SelectedIndexChanged);
            this.discoveryListView.DoubleClick += new System.EventHandler(this.addDiscoveredButton_Click);
            //
            // columnHeader3
            //
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            //
            // discoveryContextMenuStrip
            //
            resources.ApplyResources(this.discoveryContextMenuStrip, "discoveryContextMenuStrip");
            this.discoveryContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addComputerToolStripMenuItem,
            this.resolveNamesToolStripMenuItem});
            this.discoveryContextMenuStrip.Name = "discoveryContextMenuStrip";
            this.mainToolTip.SetToolTip(this.discoveryContextMenuStrip, resources.GetString("discoveryContextMenuStrip.ToolTip"));
            //
            // addComputerToolStripMenuItem
            //
            resources.ApplyResources(this.addComputerToolStripMenuItem, "addComputerToolStripMenuItem");
            this.addComputerToolStripMenuItem.Name = "addComputerToolStripMenuItem";
            this.addComputerToolStripMenuItem.Click += new System.EventHandler(this.addDiscoveredButton_Click);
            //
            // resolveNamesToolStripMenuItem
            //
            resources.ApplyResources(this.resolveNamesToolStripMenuItem, "resolveNamesToolStripMenuItem");
            this.resolveNamesToolStripMenuItem.Checked = true;
            this.resolveNamesToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.resolveNamesToolStripMenuItem.Name = "resolveNamesToolStripMenuItem";
            this.resolveNamesToolStripMenuItem.Click += new System.EventHandler(this.resolveNamesToolStripMenuItem_Click);
            //
            // startDiscoveryButton
            //
            resources.ApplyResources(this.startDiscoveryButton, "startDiscoveryButton");
            this.startDiscoveryButton.Name = "startDiscoveryButton";
            this.mainToolTip.SetToolTip(this.startDiscoveryButton, resources.GetString("startDiscoveryButton.ToolTip"));
            this.startDiscoveryButton.UseVisualStyleBackColor = true;
            this.startDiscoveryButton.Click += new System.EventHandler(this.startDiscoveryButton_Click);
            //
            // label12
            //
            resources.ApplyResources(this.label12, "label12");
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Name = "label12";
            this.mainToolTip.SetToolTip(this.label12, resources.GetString("label12.ToolTip"));
            //
            // discoveryEndAddrTextBox
            //
            resources.ApplyResources(this.discoveryEndAddrTextBox, "discoveryEndAddrTextBox");
            this.discoveryEndAddrTextBox.Name = "discoveryEndAddrTextBox";
            this.mainToolTip.SetToolTip(this.discoveryEndAddrTextBox, resources.GetString("discoveryEndAddrTextBox.ToolTip"));
            //
            // label11
            //
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Name = "label11";
            this.mainToolTip.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
            //
            // discoveryStartAddrTextBox
            //
            resources.ApplyResources(this.discoveryStartAddrTextBox, "discoveryStartAddrTextBox");
            this.discoveryStartAddrTextBox.Name = "discoveryStartAddrTextBox";
            this.mainToolTip.SetToolTip(this.discoveryStartAddrTextBox, resources.GetString("discoveryStartAddrTextBox.ToolTip"));
            //
            // label8
            //
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Name = "label8";
            this.mainToolTip.SetToolTip(this.label8, resources.GetString("label8.ToolTip"));
            //
            // label7
            //
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Name = "label7";
            this.mainToolTip.SetToolTip(this.label7, resources.GetString("label7.ToolTip"));
            //
            // pictureBox2
            //
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::ManageabilityDirectorTool.Properties.Resources.ImageLab;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.mainToolTip.SetToolTip(this.pictureBox2, resources.GetString("pictureBox2.ToolTip"));
            //
            // computerTabPage
            //
            resources.ApplyResources(this.computerTabPage, "computerTabPage");
            this.computerTabPage.Controls.Add(this.masterConnectPanel);
            this.computerTabPage.Name = "computerTabPage";
            this.mainToolTip.SetToolTip(this.computerTabPage, resources.GetString("computerTabPage.ToolTip"));
            this.computerTabPage.UseVisualStyleBackColor = true;
            //
            // masterConnectPanel
            //
            resources.ApplyResources(this.masterConnectPanel, "masterConnectPanel");
            this.masterConnectPanel.Controls.Add(this.tabControl1);
            this.masterConnectPanel.Controls.Add(this.label17);
            this.masterConnectPanel.Controls.Add(this.label18);
            this.masterConnectPanel.Controls.Add(this.pictureBox3);
            this.masterConnectPanel.Name = "masterConnectPanel";
            this.mainToolTip.SetToolTip(this.masterConnectPanel, resources.GetString("masterConnectPanel.ToolTip"));
            //
            // tabControl1
            //
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.mainToolTip.SetToolTip(this.tabControl1, resources.GetString("tabControl1.ToolTip"));
            //
            // tabPage1
            //
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.connectionWarningGroupBox);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.iamtConnectGroupBox);
            this.tabPage1.Name = "tabPage1";
            this.mainToolTip.SetToolTip(this.tabPage1, resources.GetString("tabPage1.ToolTip"));
            this.tabPage1.UseVisualStyleBackColor = true;
            //
            // connectionWarningGroupBox
            //
            resources.ApplyResources(this.connectionWarningGroupBox, "connectionWarningGroupBox");
            this.connectionWarningGroupBox.Controls.Add(this.label6);
            this.connectionWarningGroupBox.Controls.Add(this.connectionWarningTextBox);
            this.connectionWarningGroupBox.Controls.Add(this.pictureBox15);
            this.connectionWarningGroupBox.Name = "connectionWarningGroupBox";
            this.connectionWarningGroupBox.TabStop = false;
            this.mainToolTip.SetToolTip(this.connectionWarningGroupBox, resources.GetString("connectionWarningGroupBox.ToolTip"));
            //
            // label6
            //
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            this.mainToolTip.SetToolTip(this.label6, resources.GetString("label6.ToolTip"));
            //
            // connectionWarningTextBox
            //
            resources.ApplyResources(this.connectionWarningTextBox, "connectionWarningTextBox");
            this.connectionWarningTextBox.Name = "connectionWarningTextBox";
            this.connectionWarningTextBox.ReadOnly = true;
            this.mainToolTip.SetToolTip(this.connectionWarningTextBox, resources.GetString("connectionWarningTextBox.ToolTip"));
            //
            // pictureBox15
            //
            resources.ApplyResources(this.pictureBox15, "pictureBox15");
            this.pictureBox15.Image = global::ManageabilityDirectorTool.Properties.Resources.WarningIcon;
            this.pictureBox15.Name = "pictureBox15";
            this.pictureBox15.TabStop = false;
            this.mainToolTip.SetToolTip(this.pictureBox15, resources.GetString("pictureBox15.ToolTip"));
            //
            // groupBox2
            //
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.webUiToggleButton);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.webLinkLabel);
            this.groupBox2.Controls.Add(this.label25);
            this.groupBox2.Controls.Add(this.webUiEnabledLabel);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox2, resources.GetString("groupBox2.ToolTip"));
            //
            // webUiToggleButton
            //
            resources.ApplyResources(this.webUiToggleButton, "webUiToggleButton");
            this.webUiToggleButton.Name = "webUiToggleButton";
            this.mainToolTip.SetToolTip(this.webUiToggleButton, resources.GetString("webUiToggleButton.ToolTip"));
            this.webUiToggleButton.UseVisualStyleBackColor = true;
            this.webUiToggleButton.Click += new System.EventHandler(this.webUiToggleButton_Click);
            //
            // label24
            //
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            this.mainToolTip.SetToolTip(this.label24, resources.GetString("label24.ToolTip"));
            //
            // webLinkLabel
            //
            resources.ApplyResources(this.webLinkLabel, "webLinkLabel");
            this.webLinkLabel.Name = "webLinkLabel";
            this.webLinkLabel.TabStop = true;
            this.mainToolTip.SetToolTip(this.webLinkLabel, resources.GetString("webLinkLabel.ToolTip"));
            this.webLinkLabel.Click += new System.EventHandler(this.webLinkLabel_Click);
            //
            // label25
            //
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            this.mainToolTip.SetToolTip(this.label25, resources.GetString("label25.ToolTip"));
            //
            // webUiEnabledLabel
            //
            resources.ApplyResources(this.webUiEnabledLabel, "webUiEnabledLabel");
            this.webUiEnabledLabel.Name = "webUiEnabledLabel";
            this.mainToolTip.SetToolTip(this.webUiEnabledLabel, resources.GetString("webUiEnabledLabel.ToolTip"));
            //
            // iamtConnectGroupBox
            //
            resources.ApplyResources(this.iamtConnectGroupBox, "iamtConnectGroupBox");
            this.iamtConnectGroupBox.Controls.Add(this.usernameTextBox);
            this.iamtConnectGroupBox.Controls.Add(this.hostnameTextBox);
            this.iamtConnectGroupBox.Controls.Add(this.connectButton);
            this.iamtConnectGroupBox.Controls.Add(this.passwordTextBox);
            this.iamtConnectGroupBox.Controls.Add(this.label16);
            this.iamtConnectGroupBox.Controls.Add(this.rememberPasswordCheckBox);
            this.iamtConnectGroupBox.Controls.Add(this.label15);
            this.iamtConnectGroupBox.Controls.Add(this.label14);
            this.iamtConnectGroupBox.Controls.Add(this.padlockPictureBox);
            this.iamtConnectGroupBox.Name = "iamtConnectGroupBox";
            this.iamtConnectGroupBox.TabStop = false;
            this.mainToolTip.SetToolTip(this.iamtConnectGroupBox, resources.GetString("iamtConnectGroupBox.ToolTip"));
            //
            // usernameTextBox
            //
            resources.ApplyResources(this.usernameTextBox, "usernameTextBox");
            this.usernameTextBox.Name = "usernameTextBox";
            this.usernameTextBox.ReadOnly = true;
            this.mainToolTip.SetToolTip(this.usernameTextBox, resources.GetString("usernameTextBox.ToolTip"));
            //
            // hostnameTextBox
            //
            resources.ApplyResources(this.hostnameTextBox, "hostnameTextBox");
            this.hostnameTextBox.Name = "hostnameTextBox";
            this.hostnameTextBox.ReadOnly = true;
            this.mainToolTip.SetToolTip(this.hostnameTextBox, resources.GetString("hostnameTextBox.ToolTip"));
            //
            // connectButton
            //
            resources.ApplyResources(this.connectButton, "connectButton");
            this.connectButton.Name = "connectButton";
            this.mainToolTip.SetToolTip(this.connectButton, resources.GetString("connectButton.ToolTip"));
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            //
            // passwordTextBox
            //
            resources.ApplyResources(this.passwordTextBox, "passwordTextBox");
            this.passwordTextBox.Name = "passwordTextBox";
            this.mainToolTip.SetToolTip(this.passwordTextBox, resources.GetString("passwordTextBox.ToolTip"));
            //
            // label16
            //
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            this.mainToolTip.SetToolTip(this.label16, resources.GetString("label16.ToolTip"));
            //
            // rememberPasswordCheckBox
            //
            resources.ApplyResources(this.rememberPasswordCheckBox, "rememberPasswordCheckBox");
            this.rememberPasswordCheckBox.Name = "rememberPasswordCheckBox";
            this.mainToolTip.SetToolTip(this.rememberPasswordCheckBox, resources.GetString("rememberPasswordCheckBox.ToolTip"));
            this.rememberPasswordCheckBox.UseVisualStyleBackColor = true;
            //
            // label15
            //
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            this.mainToolTip.SetToolTip(this.label15, resources.GetString("label15.ToolTip"));
            //
            // label14
            //
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            this.mainToolTip.SetToolTip(this.label14, resources.GetString("label14.ToolTip"));
            //
            // padlockPictureBox
            //
            resources.ApplyResources(this.padlockPictureBox, "padlockPictureBox");
            this.padlockPictureBox.ContextMenuStrip = this.padlockContextMenuStrip;
            this.padlockPictureBox.Image = global::ManageabilityDirectorTool.Properties.Resources.Padlock2;
            this.padlockPictureBox.Name = "padlockPictureBox";
            this.padlockPictureBox.TabStop = false;
            this.mainToolTip.SetToolTip(this.padlockPictureBox, resources.GetString("padlockPictureBox.ToolTip"));
            this.padlockPictureBox.DoubleClick += new System.EventHandler(this.padlockPictureBox_DoubleClick);
            //
            // padlockContextMenuStrip
            //
            resources.ApplyResources(this.padlockContextMenuStrip, "padlockContextMenuStrip");
            this.padlockContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showCertificateToolStripMenuItem,
            this.saveCertificateToolStripMenuItem});
            this.padlockContextMenuStrip.Name = "padlockContextMenuStrip";
            this.mainToolTip.SetToolTip(this.padlockContextMenuStrip, resources.GetString("padlockContextMenuStrip.ToolTip"));
            //
            // showCertificateToolStripMenuItem
            //
            resources.ApplyResources(this.showCertificateToolStripMenuItem, "showCertificateToolStripMenuItem");
            this.showCertificateToolStripMenuItem.Name = "showCertificateToolStripMenuItem";
            this.showCertificateToolStripMenuItem.Click += new System.EventHandler(this.padlockPictureBox_DoubleClick);
            //
            // saveCertificateToolStripMenuItem
            //
            resources.ApplyResources(this.saveCertificateToolStripMenuItem, "saveCertificateToolStripMenuItem");
            this.saveCertificateToolStripMenuItem.Name = "saveCertificateToolStripMenuItem";
            this.saveCertificateToolStripMenuItem.Click += new System.EventHandler(this.saveCertificateToolStripMenuItem_Click);
            //
            // tabPage2
            //
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.groupBox21);
            this.tabPage2.Controls.Add(this.groupBox20);
            this.tabPage2.Name = "tabPage2";
            this.mainToolTip.SetToolTip(this.tabPage2, resources.GetString("tabPage2.ToolTip"));
            this.tabPage2.UseVisualStyleBackColor = true;
            //
            // groupBox21
            //
            resources.ApplyResources(this.groupBox21, "groupBox21");
            this.groupBox21.Controls.Add(this.provisioningStateLabel);
            this.groupBox21.Controls.Add(this.label71);
            this.groupBox21.Controls.Add(this.provisioningModeLabel);
            this.groupBox21.Controls.Add(this.label65);
            this.groupBox21.Controls.Add(this.unProvisionButton);
            this.groupBox21.Name = "groupBox21";
            this.groupBox21.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox21, resources.GetString("groupBox21.ToolTip"));
            //
            // provisioningStateLabel
            //
            resources.ApplyResources(this.provisioningStateLabel, "provisioningStateLabel");
            this.provisioningStateLabel.Name = "provisioningStateLabel";
            this.mainToolTip.SetToolTip(this.provisioningStateLabel, resources.GetString("provisioningStateLabel.ToolTip"));
            //
            // label71
            //
            resources.ApplyResources(this.label71, "label71");
            this.label71.Name = "label71";
            this.mainToolTip.SetToolTip(this.label71, resources.GetString("label71.ToolTip"));
            //
            // provisioningModeLabel
            //
            resources.ApplyResources(this.provisioningModeLabel, "provisioningModeLabel");
            this.provisioningModeLabel.Name = "provisioningModeLabel";
            this.mainToolTip.SetToolTip(this.provisioningModeLabel, resources.GetString("provisioningModeLabel.ToolTip"));
            //
            // label65
            //
            resources.ApplyResources(this.label65, "label65");
            this.label65.Name = "label65";
            this.mainToolTip.SetToolTip(this.label65, resources.GetString("label65.ToolTip"));
            //
            // unProvisionButton
            //
            resources.ApplyResources(this.unProvisionButton, "unProvisionButton");
            this.unProvisionButton.Name = "unProvisionButton";
            this.mainToolTip.SetToolTip(this.unProvisionButton, resources.GetString("unProvisionButton.ToolTip"));
            this.unProvisionButton.UseVisualStyleBackColor = true;
            this.unProvisionButton.Click += new System.EventHandler(this.fullUnprovisionButton_Click);
            //
            // groupBox20
            //
            resources.ApplyResources(this.groupBox20, "groupBox20");
            this.groupBox20.Controls.Add(this.editComputerNameButton);
            this.groupBox20.Controls.Add(this.computerNameDomainLabel);
            this.groupBox20.Controls.Add(this.label64);
            this.groupBox20.Controls.Add(this.biosVersionLabel);
            this.groupBox20.Controls.Add(this.label74);
            this.groupBox20.Controls.Add(this.iamtVersionLabel);
            this.groupBox20.Controls.Add(this.label69);
            this.groupBox20.Name = "groupBox20";
            this.groupBox20.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox20, resources.GetString("groupBox20.ToolTip"));
            //
            // editComputerNameButton
            //
            resources.ApplyResources(this.editComputerNameButton, "editComputerNameButton");
            this.editComputerNameButton.Name = "editComputerNameButton";
            this.mainToolTip.SetToolTip(this.editComputerNameButton, resources.GetString("editComputerNameButton.ToolTip"));
            this.editComputerNameButton.UseVisualStyleBackColor = true;
            this.editComputerNameButton.Click += new System.EventHandler(this.editComputerNameButton_Click);
            //
            // computerNameDomainLabel
            //
            resources.ApplyResources(this.computerNameDomainLabel, "computerNameDomainLabel");
            this.computerNameDomainLabel.Name = "computerNameDomainLabel";
            this.mainToolTip.SetToolTip(this.computerNameDomainLabel, resources.GetString("computerNameDomainLabel.ToolTip"));
            //
            // label64
            //
            resources.ApplyResources(this.label64, "label64");
            this.label64.Name = "label64";
            this.mainToolTip.SetToolTip(this.label64, resources.GetString("label64.ToolTip"));
            //
            // biosVersionLabel
            //
            resources.ApplyResources(this.biosVersionLabel, "biosVersionLabel");
            this.biosVersionLabel.Name = "biosVersionLabel";
            this.mainToolTip.SetToolTip(this.biosVersionLabel, resources.GetString("biosVersionLabel.ToolTip"));
            //
            // label74
            //
            resources.ApplyResources(this.label74, "label74");
            this.label74.Name = "label74";
            this.mainToolTip.SetToolTip(this.label74, resources.GetString("label74.ToolTip"));
            //
            // iamtVersionLabel
            //
            resources.ApplyResources(this.iamtVersionLabel, "iamtVersionLabel");
            this.iamtVersionLabel.Name = "iamtVersionLabel";
            this.mainToolTip.SetToolTip(this.iamtVersionLabel, resources.GetString("iamtVersionLabel.ToolTip"));
            //
            // label69
            //
            resources.ApplyResources(this.label69, "label69");
            this.label69.Name = "label69";
            this.mainToolTip.SetToolTip(this.label69, resources.GetString("label69.ToolTip"));
            //
            // label17
            //
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Name = "label17";
            this.mainToolTip.SetToolTip(this.label17, resources.GetString("label17.ToolTip"));
            //
            // label18
            //
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Name = "label18";
            this.mainToolTip.SetToolTip(this.label18, resources.GetString("label18.ToolTip"));
            //
            // pictureBox3
            //
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Image = global::ManageabilityDirectorTool.Properties.Resources.ImageComputers;
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            this.mainToolTip.SetToolTip(this.pictureBox3, resources.GetString("pictureBox3.ToolTip"));
            //
            // oneTouchTabPage
            //
            resources.ApplyResources(this.oneTouchTabPage, "oneTouchTabPage");
            this.oneTouchTabPage.Controls.Add(this.oneTouchPanel);
            this.oneTouchTabPage.Name = "oneTouchTabPage";
            this.mainToolTip.SetToolTip(this.oneTouchTabPage, resources.GetString("oneTouchTabPage.ToolTip"));
            this.oneTouchTabPage.UseVisualStyleBackColor = true;
            //
            // oneTouchPanel
            //
            resources.ApplyResources(this.oneTouchPanel, "oneTouchPanel");
            this.oneTouchPanel.Controls.Add(this.groupBox1);
            this.oneTouchPanel.Controls.Add(this.label3);
            this.oneTouchPanel.Controls.Add(this.label4);
            this.oneTouchPanel.Controls.Add(this.pictureBox1);
            this.oneTouchPanel.Name = "oneTouchPanel";
            this.mainToolTip.SetToolTip(this.oneTouchPanel, resources.GetString("oneTouchPanel.ToolTip"));
            //
            // groupBox1
            //
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Controls.Add(this.exportKeysButton);
            this.groupBox1.Controls.Add(this.openKeyButton);
            this.groupBox1.Controls.Add(this.hideKeysCheckBox);
            this.groupBox1.Controls.Add(this.deleteKeysButton);
            this.groupBox1.Controls.Add(this.generateKeyButton);
            this.groupBox1.Controls.Add(this.provisioningKeysListView);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox1, resources.GetString("groupBox1.ToolTip"));
            //
            // exportKeysButton
            //
            resources.ApplyResources(this.exportKeysButton, "exportKeysButton");
            this.exportKeysButton.Name = "exportKeysButton";
            this.mainToolTip.SetToolTip(this.exportKeysButton, resources.GetString("exportKeysButton.ToolTip"));
            this.exportKeysButton.UseVisualStyleBackColor = true;
            this.exportKeysButton.Click += new System.EventHandler(this.exportKeysButton_Click);
            //
            // openKeyButton
            //
            resources.ApplyResources(this.openKeyButton, "openKeyButton");
            this.openKeyButton.Name = "openKeyButton";
            this.mainToolTip.SetToolTip(this.openKeyButton, resources.GetString("openKeyButton.ToolTip"));
            this.openKeyButton.UseVisualStyleBackColor = true;
            this.openKeyButton.Click += new System.EventHandler(this.provisioningKeysListView_DoubleClick);
            //
            // hideKeysCheckBox
            //
            resources.ApplyResources(this.hideKeysCheckBox, "hideKeysCheckBox");
            this.hideKeysCheckBox.Name = "hideKeysCheckBox";
            this.mainToolTip.SetToolTip(this.hideKeysCheckBox, resources.GetString("hideKeysCheckBox.ToolTip"));
            this.hideKeysCheckBox.UseVisualStyleBackColor = true;
            this.hideKeysCheckBox.CheckedChanged += new System.EventHandler(this.hideKeysCheckBox_CheckedChanged);
            //
            // deleteKeysButton
            //
            resources.ApplyResources(this.deleteKeysButton, "deleteKeysButton");
            this.deleteKeysButton.Name = "deleteKeysButton";
            this.mainToolTip.SetToolTip(this.deleteKeysButton, resources.GetString("deleteKeysButton.ToolTip"));
            this.deleteKeysButton.UseVisualStyleBackColor = true;
            this.deleteKeysButton.Click += new System.EventHandler(this.deleteKeysButton_Click);
            //
            // generateKeyButton
            //
            resources.ApplyResources(this.generateKeyButton, "generateKeyButton");
            this.generateKeyButton.Name = "generateKeyButton";
            this.mainToolTip.SetToolTip(this.generateKeyButton, resources.GetString("generateKeyButton.ToolTip"));
            this.generateKeyButton.UseVisualStyleBackColor = true;
            this.generateKeyButton.Click += new System.EventHandler(this.generateKeyButton_Click);
            //
            // provisioningKeysListView
            //
            resources.ApplyResources(this.provisioningKeysListView, "provisioningKeysListView");
            this.provisioningKeysListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4});
            this.provisioningKeysListView.FullRowSelect = true;
            this.provisioningKeysListView.GridLines = true;
            this.provisioningKeysListView.Name = "provisioningKeysListView";
            this.provisioningKeysListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.mainToolTip.SetToolTip(this.provisioningKeysListView, resources.GetString("provisioningKeysListView.ToolTip"));
            this.provisioningKeysListView.UseCompatibleStateImageBehavior = false;
            this.provisioningKeysListView.View = System.Windows.Forms.View.Details;
            this.provisioningKeysListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ztcCertHashListView_ColumnClick);
            this.provisioningKeysListView.SelectedIndexChanged += new System.EventHandler(this.provisioningKeysListView_SelectedIndexChanged);
            this.provisioningKeysListView.DoubleClick += new System.EventHandler(this.provisioningKeysListView_DoubleClick);
            this.provisioningKeysListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.provisioningKeysListView_KeyDown);
            //
            // columnHeader1
            //
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            //
            // columnHeader2
            //
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            //
            // columnHeader4
            //
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            //
            // label3
            //
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            this.mainToolTip.SetToolTip(this.label3, resources.GetString("label3.ToolTip"));
            //
            // label4
            //
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            this.mainToolTip.SetToolTip(this.label4, resources.GetString("label4.ToolTip"));
            //
            // pictureBox1
            //
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::ManageabilityDirectorTool.Properties.Resources.ImageLab;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.mainToolTip.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            //
            // configurationServerTabPage
            //
            resources.ApplyResources(this.configurationServerTabPage, "configurationServerTabPage");
            this.configurationServerTabPage.Controls.Add(this.configurationServerPanel);
            this.configurationServerTabPage.Name = "configurationServerTabPage";
            this.mainToolTip.SetToolTip(this.configurationServerTabPage, resources.GetString("configurationServerTabPage.ToolTip"));
            this.configurationServerTabPage.UseVisualStyleBackColor = true;
            //
            // configurationServerPanel
            //
            resources.ApplyResources(this.configurationServerPanel, "configurationServerPanel");
            this.configurationServerPanel.Controls.Add(this.pictureBox4);
            this.configurationServerPanel.Controls.Add(this.groupBox5);
            this.configurationServerPanel.Controls.Add(this.groupBox4);
            this.configurationServerPanel.Controls.Add(this.label1);
            this.configurationServerPanel.Controls.Add(this.label2);
            this.configurationServerPanel.Name = "configurationServerPanel";
            this.mainToolTip.SetToolTip(this.configurationServerPanel, resources.GetString("configurationServerPanel.ToolTip"));
            //
            // pictureBox4
            //
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Image = global::ManageabilityDirectorTool.Properties.Resources.ImageLab;
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            this.mainToolTip.SetToolTip(this.pictureBox4, resources.GetString("pictureBox4.ToolTip"));
            //
            // groupBox5
            //
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.saveServerLogButton);
            this.groupBox5.Controls.Add(this.clearServerLogButton);
            this.groupBox5.Controls.Add(this.provisioningServerListView);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox5, resources.GetString("groupBox5.ToolTip"));
            //
            // saveServerLogButton
            //
            resources.ApplyResources(this.saveServerLogButton, "saveServerLogButton");
            this.saveServerLogButton.Name = "saveServerLogButton";
            this.mainToolTip.SetToolTip(this.saveServerLogButton, resources.GetString("saveServerLogButton.ToolTip"));
            this.saveServerLogButton.UseVisualStyleBackColor = true;
            this.saveServerLogButton.Click += new System.EventHandler(this.saveServerLogButton_Click);
            //
            // clearServerLogButton
            //
            resources.ApplyResources(this.clearServerLogButton, "clearServerLogButton");
            this.clearServerLogButton.Name = "clearServerLogButton";
            this.mainToolTip.SetToolTip(this.clearServerLogButton, resources.GetString("clearServerLogButton.ToolTip"));
            this.clearServerLogButton.UseVisualStyleBackColor = true;
            this.clearServerLogButton.Click += new System.EventHandler(this.clearServerLogButton_Click);
            //
            // provisioningServerListView
            //
            resources.ApplyResources(this.provisioningServerListView, "provisioningServerListView");
            this.provisioningServerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9});
            this.provisioningServerListView.ContextMenuStrip = this.serverLogContextMenuStrip;
            this.provisioningServerListView.FullRowSelect = true;
            this.provisioningServerListView.GridLines = true;
            this.provisioningServerListView.MultiSelect = false;
            this.provisioningServerListView.Name = "provisioningServerListView";
            this.mainToolTip.SetToolTip(this.provisioningServerListView, resources.GetString("provisioningServerListView.ToolTip"));
            this.provisioningServerListView.UseCompatibleStateImageBehavior = false;
            this.provisioningServerListView.View = System.Windows.Forms.View.Details;
            //
            // columnHeader8
            //
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            //
            // columnHeader9
            //
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            //
            // serverLogContextMenuStrip
            //
            resources.ApplyResources(this.serverLogContextMenuStrip, "serverLogContextMenuStrip");
            this.serverLogContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveLogToolStripMenuItem,
            this.clearToolStripMenuItem});
            this.serverLogContextMenuStrip.Name = "serverLogContextMenuStrip";
            this.mainToolTip.SetToolTip(this.serverLogContextMenuStrip, resources.GetString("serverLogContextMenuStrip.ToolTip"));
            //
            // saveLogToolStripMenuItem
            //
            resources.ApplyResources(this.saveLogToolStripMenuItem, "saveLogToolStripMenuItem");
            this.saveLogToolStripMenuItem.Name = "saveLogToolStripMenuItem";
            this.saveLogToolStripMenuItem.Click += new System.EventHandler(this.saveServerLogButton_Click);
            //
            // clearToolStripMenuItem
            //
            resources.ApplyResources(this.clearToolStripMenuItem, "clearToolStripMenuItem");
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearServerLogButton_Click);
            //
            // groupBox4
            //
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Controls.Add(this.provServerPortNumericUpDown);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.provServerStateLabel);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.provServerButton);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox4, resources.GetString("groupBox4.ToolTip"));
            //
            // provServerPortNumericUpDown
            //
            resources.ApplyResources(this.provServerPortNumericUpDown, "provServerPortNumericUpDown");
            this.provServerPortNumericUpDown.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.provServerPortNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.provServerPortNumericUpDown.Name = "provServerPortNumericUpDown";
            this.mainToolTip.SetToolTip(this.provServerPortNumericUpDown, resources.GetString("provServerPortNumericUpDown.ToolTip"));
            this.provServerPortNumericUpDown.Value = new decimal(new int[] {
            9971,
            0,
            0,
            0});
            //
            // label13
            //
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            this.mainToolTip.SetToolTip(this.label13, resources.GetString("label13.ToolTip"));
            //
            // provServerStateLabel
            //
            resources.ApplyResources(this.provServerStateLabel, "provServerStateLabel");
            this.provServerStateLabel.Name = "provServerStateLabel";
            this.mainToolTip.SetToolTip(this.provServerStateLabel, resources.GetString("provServerStateLabel.ToolTip"));
            //
            // label5
            //
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            this.mainToolTip.SetToolTip(this.label5, resources.GetString("label5.ToolTip"));
            //
            // provServerButton
            //
            resources.ApplyResources(this.provServerButton, "provServerButton");
            this.provServerButton.Name = "provServerButton";
            this.mainToolTip.SetToolTip(this.provServerButton, resources.GetString("provServerButton.ToolTip"));
            this.provServerButton.UseVisualStyleBackColor = true;
            this.provServerButton.Click += new System.EventHandler(this.provServerButton_Click);
            //
            // label1
            //
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            this.mainToolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
            //
            // label2
            //
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Name = "label2";
            this.mainToolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
            //
            // certificatesTabPage
            //
            resources.ApplyResources(this.certificatesTabPage, "certificatesTabPage");
            this.certificatesTabPage.Controls.Add(this.certificatesPanel);
            this.certificatesTabPage.Name = "certificatesTabPage";
            this.mainToolTip.SetToolTip(this.certificatesTabPage, resources.GetString("certificatesTabPage.ToolTip"));
            this.certificatesTabPage.UseVisualStyleBackColor = true;
            //
            // certificatesPanel
            //
            resources.ApplyResources(this.certificatesPanel, "certificatesPanel");
            this.certificatesPanel.Controls.Add(this.groupBox3);
            this.certificatesPanel.Controls.Add(this.label9);
            this.certificatesPanel.Controls.Add(this.label10);
            this.certificatesPanel.Controls.Add(this.pictureBox5);
            this.certificatesPanel.Name = "certificatesPanel";
            this.mainToolTip.SetToolTip(this.certificatesPanel, resources.GetString("certificatesPanel.ToolTip"));
            //
            // groupBox3
            //
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.trustCertButton);
            this.groupBox3.Controls.Add(this.createSignedCertButton);
            this.groupBox3.Controls.Add(this.exportCertButton);
            this.groupBox3.Controls.Add(this.importCertButton);
            this.groupBox3.Controls.Add(this.viewCertButton);
            this.groupBox3.Controls.Add(this.deleteCertButton);
            this.groupBox3.Controls.Add(this.createCertButton);
            this.groupBox3.Controls.Add(this.certificatesListView);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox3, resources.GetString("groupBox3.ToolTip"));
            //
            // trustCertButton
            //
            resources.ApplyResources(this.trustCertButton, "trustCertButton");
            this.trustCertButton.Name = "trustCertButton";
            this.mainToolTip.SetToolTip(this.trustCertButton, resources.GetString("trustCertButton.ToolTip"));
            this.trustCertButton.UseVisualStyleBackColor = true;
            this.trustCertButton.Click += new System.EventHandler(this.trustCertButton_Click);
            //
            // createSignedCertButton
            //
            resources.ApplyResources(this.createSignedCertButton, "createSignedCertButton");
            this.createSignedCertButton.Name = "createSignedCertButton";
            this.mainToolTip.SetToolTip(this.createSignedCertButton, resources.GetString("createSignedCertButton.ToolTip"));
            this.createSignedCertButton.UseVisualStyleBackColor = true;
            this.createSignedCertButton.Click += new System.EventHandler(this.createSignedCertButton_Click);
            //
            // exportCertButton
            //
            resources.ApplyResources(this.exportCertButton, "exportCertButton");
            this.exportCertButton.Name = "exportCertButton";
            this.mainToolTip.SetToolTip(this.exportCertButton, resources.GetString("exportCertButton.ToolTip"));
            this.exportCertButton.UseVisualStyleBackColor = true;
            this.exportCertButton.Click += new System.EventHandler(this.exportCertButton_Click);
            //
            // importCertButton
            //
            resources.ApplyResources(this.importCertButton, "importCertButton");
            this.importCertButton.Name = "importCertButton";
            this.mainToolTip.SetToolTip(this.importCertButton, resources.GetString("importCertButton.ToolTip"));
            this.importCertButton.UseVisualStyleBackColor = true;
            this.importCertButton.Click += new System.EventHandler(this.importCertButton_Click);
            //
            // viewCertButton
            //
            resources.ApplyResources(this.viewCertButton, "viewCertButton");
            this.viewCertButton.Name = "viewCertButton";
            this.mainToolTip.SetToolTip(this.viewCertButton, resources.GetString("viewCertButton.ToolTip"));
            this.viewCertButton.UseVisualStyleBackColor = true;
            this.viewCertButton.Click += new System.EventHandler(this.viewCertButton_Click);
            //
            // deleteCertButton
            //
            resources.ApplyResources(this.deleteCertButton, "deleteCertButton");
            this.deleteCertButton.Name = "deleteCertButton";
            this.mainToolTip.SetToolTip(this.deleteCertButton, resources.GetString("deleteCertButton.ToolTip"));
            this.deleteCertButton.UseVisualStyleBackColor = true;
            this.deleteCertButton.Click += new System.EventHandler(this.deleteCertButton_Click);
            //
            // createCertButton
            //
            resources.ApplyResources(this.createCertButton, "createCertButton");
            this.createCertButton.Name = "createCertButton";
            this.mainToolTip.SetToolTip(this.createCertButton, resources.GetString("createCertButton.ToolTip"));
            this.createCertButton.UseVisualStyleBackColor = true;
            this.createCertButton.Click += new System.EventHandler(this.createCertButton_Click);
            //
            // certificatesListView
            //
            resources.ApplyResources(this.certificatesListView, "certificatesListView");
            this.certificatesListView.AllowDrop = true;
            this.certificatesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.certificatesListView.FullRowSelect = true;
            this.certificatesListView.GridLines = true;
            this.certificatesListView.MultiSelect = false;
            this.certificatesListView.Name = "certificatesListView";
            this.certificatesListView.SmallImageList = this.circleImageList;
            this.mainToolTip.SetToolTip(this.certificatesListView, resources.GetString("certificatesListView.ToolTip"));
            this.certificatesListView.UseCompatibleStateImageBehavior = false;
            this.certificatesListView.View = System.Windows.Forms.View.Details;
            this.certificatesListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ztcCertHashListView_ColumnClick);
            this.certificatesListView.SelectedIndexChanged += new System.EventHandler(this.certificatesListView_SelectedIndexChanged);
            this.certificatesListView.DragDrop += new System.Windows.Forms.DragEventHandler(this.certificatesListView_DragDrop);
            this.certificatesListView.DragEnter += new System.Windows.Forms.DragEventHandler(this.certificatesListView_DragEnter);
            this.certificatesListView.DoubleClick += new System.EventHandler(this.viewCertButton_Click);
            this.certificatesListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.certificatesListView_KeyDown);
            //
            // columnHeader5
            //
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            //
            // columnHeader6
            //
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            //
            // columnHeader7
            //
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            //
            // circleImageList
            //
            this.circleImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("circleImageList.ImageStream")));
            this.circleImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.circleImageList.Images.SetKeyName(0, "GreenCircle.bmp");
            this.circleImageList.Images.SetKeyName(1, "YellowCircle.bmp");
            this.circleImageList.Images.SetKeyName(2, "RedCircle.bmp");
            this.circleImageList.Images.SetKeyName(3, "GrayBlock.png");
            this.circleImageList.Images.SetKeyName(4, "GrayCircle.bmp");
            //
            // label9
            //
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Name = "label9";
            this.mainToolTip.SetToolTip(this.label9, resources.GetString("label9.ToolTip"));
            //
            // label10
            //
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Name = "label10";
            this.mainToolTip.SetToolTip(this.label10, resources.GetString("label10.ToolTip"));
            //
            // pictureBox5
            //
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Image = global::ManageabilityDirectorTool.Properties.Resources.ImageLab;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            this.mainToolTip.SetToolTip(this.pictureBox5, resources.GetString("pictureBox5.ToolTip"));
            //
            // securitySettingsTabPage
            //
            resources.ApplyResources(this.securitySettingsTabPage, "securitySettingsTabPage");
            this.securitySettingsTabPage.Controls.Add(this.securitySettingsPanel);
            this.securitySettingsTabPage.Name = "securitySettingsTabPage";
            this.mainToolTip.SetToolTip(this.securitySettingsTabPage, resources.GetString("securitySettingsTabPage.ToolTip"));
            this.securitySettingsTabPage.UseVisualStyleBackColor = true;
            //
            // securitySettingsPanel
            //
            resources.ApplyResources(this.securitySettingsPanel, "securitySettingsPanel");
            this.securitySettingsPanel.Controls.Add(this.settingsRefreshButton);
            this.securitySettingsPanel.Controls.Add(this.panel2);
            this.securitySettingsPanel.Controls.Add(this.label21);
            this.securitySettingsPanel.Controls.Add(this.pictureBox6);
            this.securitySettingsPanel.Name = "securitySettingsPanel";
            this.mainToolTip.SetToolTip(this.securitySettingsPanel, resources.GetString("securitySettingsPanel.ToolTip"));
            //
            // settingsRefreshButton
            //
            resources.ApplyResources(this.settingsRefreshButton, "settingsRefreshButton");
            this.settingsRefreshButton.Name = "settingsRefreshButton";
            this.mainToolTip.SetToolTip(this.settingsRefreshButton, resources.GetString("settingsRefreshButton.ToolTip"));
            this.settingsRefreshButton.UseVisualStyleBackColor = true;
            this.settingsRefreshButton.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            //
            // panel2
            //
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackColor = System.Drawing.Color.Gainsboro;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.powerSavingGroupBox3);
            this.panel2.Controls.Add(this.powerSavingGroupBox2);
            this.panel2.Controls.Add(this.groupBox13);
            this.panel2.Controls.Add(this.groupBox10);
            this.panel2.Controls.Add(this.securitySettingsGroupBox);
            this.panel2.Name = "panel2";
            this.mainToolTip.SetToolTip(this.panel2, resources.GetString("panel2.ToolTip"));
            //
            // powerSavingGroupBox3
            //
            resources.ApplyResources(this.powerSavingGroupBox3, "powerSavingGroupBox3");
            this.powerSavingGroupBox3.Controls.Add(this.spWonSleepTimerLabel2);
            this.powerSavingGroupBox3.Controls.Add(this.label39);
            this.powerSavingGroupBox3.Controls.Add(this.spActivePowerPackLabel);
            this.powerSavingGroupBox3.Controls.Add(this.label43);
            this.powerSavingGroupBox3.Name = "powerSavingGroupBox3";
            this.powerSavingGroupBox3.TabStop = false;
            this.mainToolTip.SetToolTip(this.powerSavingGroupBox3, resources.GetString("powerSavingGroupBox3.ToolTip"));
            //
            // spWonSleepTimerLabel2
            //
            resources.ApplyResources(this.spWonSleepTimerLabel2, "spWonSleepTimerLabel2");
            this.spWonSleepTimerLabel2.Name = "spWonSleepTimerLabel2";
            this.mainToolTip.SetToolTip(this.spWonSleepTimerLabel2, resources.GetString("spWonSleepTimerLabel2.ToolTip"));
            //
            // label39
            //
            resources.ApplyResources(this.label39, "label39");
            this.label39.Name = "label39";
            this.mainToolTip.SetToolTip(this.label39, resources.GetString("label39.ToolTip"));
            //
            // spActivePowerPackLabel
            //
            resources.ApplyResources(this.spActivePowerPackLabel, "spActivePowerPackLabel");
            this.spActivePowerPackLabel.Name = "spActivePowerPackLabel";
            this.mainToolTip.SetToolTip(this.spActivePowerPackLabel, resources.GetString("spActivePowerPackLabel.ToolTip"));
            //
            // label43
            //
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            this.mainToolTip.SetToolTip(this.label43, resources.GetString("label43.ToolTip"));
            //
            // powerSavingGroupBox2
            //
            resources.ApplyResources(this.powerSavingGroupBox2, "powerSavingGroupBox2");
            this.powerSavingGroupBox2.Controls.Add(this.spWonSleepTimerLabel);
            this.powerSavingGroupBox2.Controls.Add(this.label37);
            this.powerSavingGroupBox2.Controls.Add(this.spWonAccessThresholdlabel);
            this.powerSavingGroupBox2.Controls.Add(this.label40);
            this.powerSavingGroupBox2.Controls.Add(this.spActiveStateAcLabel);
            this.powerSavingGroupBox2.Controls.Add(this.label42);
            this.powerSavingGroupBox2.Name = "powerSavingGroupBox2";
            this.powerSavingGroupBox2.TabStop = false;
            this.mainToolTip.SetToolTip(this.powerSavingGroupBox2, resources.GetString("powerSavingGroupBox2.ToolTip"));
            //
            // spWonSleepTimerLabel
            //
            resources.ApplyResources(this.spWonSleepTimerLabel, "spWonSleepTimerLabel");
            this.spWonSleepTimerLabel.Name = "spWonSleepTimerLabel";
            this.mainToolTip.SetToolTip(this.spWonSleepTimerLabel, resources.GetString("spWonSleepTimerLabel.ToolTip"));
            //
            // label37
            //
            resources.ApplyResources(this.label37, "label37");
            this.label37.Name = "label37";
            this.mainToolTip.SetToolTip(this.label37, resources.GetString("label37.ToolTip"));
            //
            // spWonAccessThresholdlabel
            //
            resources.ApplyResources(this.spWonAccessThresholdlabel, "spWonAccessThresholdlabel");
            this.spWonAccessThresholdlabel.Name = "spWonAccessThresholdlabel";
            this.mainToolTip.SetToolTip(this.spWonAccessThresholdlabel, resources.GetString("spWonAccessThresholdlabel.ToolTip"));
            //
            // label40
            //
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            this.mainToolTip.SetToolTip(this.label40, resources.GetString("label40.ToolTip"));
            //
            // spActiveStateAcLabel
            //
            resources.ApplyResources(this.spActiveStateAcLabel, "spActiveStateAcLabel");
            this.spActiveStateAcLabel.Name = "spActiveStateAcLabel";
            this.mainToolTip.SetToolTip(this.spActiveStateAcLabel, resources.GetString("spActiveStateAcLabel.ToolTip"));
            //
            // label42
            //
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            this.mainToolTip.SetToolTip(this.label42, resources.GetString("label42.ToolTip"));
            //
            // groupBox13
            //
            resources.ApplyResources(this.groupBox13, "groupBox13");
            this.groupBox13.Controls.Add(this.spCrlStoreSizeLabel);
            this.groupBox13.Controls.Add(this.label28);
            this.groupBox13.Controls.Add(this.spFqdnSuffixMaxLabel);
            this.groupBox13.Controls.Add(this.label23);
            this.groupBox13.Controls.Add(this.spRootCertMaxLabel);
            this.groupBox13.Controls.Add(this.label30);
            this.groupBox13.Controls.Add(this.spCertChainMaxSizeLabel);
            this.groupBox13.Controls.Add(this.label32);
            this.groupBox13.Controls.Add(this.spSupportedKeyLengthsLabel);
            this.groupBox13.Controls.Add(this.label34);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox13, resources.GetString("groupBox13.ToolTip"));
            //
            // spCrlStoreSizeLabel
            //
            resources.ApplyResources(this.spCrlStoreSizeLabel, "spCrlStoreSizeLabel");
            this.spCrlStoreSizeLabel.Name = "spCrlStoreSizeLabel";
            this.mainToolTip.SetToolTip(this.spCrlStoreSizeLabel, resources.GetString("spCrlStoreSizeLabel.ToolTip"));
            //
            // label28
            //
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            this.mainToolTip.SetToolTip(this.label28, resources.GetString("label28.ToolTip"));
            //
            // spFqdnSuffixMaxLabel
            //
            resources.ApplyResources(this.spFqdnSuffixMaxLabel, "spFqdnSuffixMaxLabel");
            this.spFqdnSuffixMaxLabel.Name = "spFqdnSuffixMaxLabel";
            this.mainToolTip.SetToolTip(this.spFqdnSuffixMaxLabel, resources.GetString("spFqdnSuffixMaxLabel.ToolTip"));
            //
            // label23
            //
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            this.mainToolTip.SetToolTip(this.label23, resources.GetString("label23.ToolTip"));
            //
            // spRootCertMaxLabel
            //
            resources.ApplyResources(this.spRootCertMaxLabel, "spRootCertMaxLabel");
            this.spRootCertMaxLabel.Name = "spRootCertMaxLabel";
            this.mainToolTip.SetToolTip(this.spRootCertMaxLabel, resources.GetString("spRootCertMaxLabel.ToolTip"));
            //
            // label30
            //
            resources.ApplyResources(this.label30, "label30");
            this.label30.Name = "label30";
            this.mainToolTip.SetToolTip(this.label30, resources.GetString("label30.ToolTip"));
            //
            // spCertChainMaxSizeLabel
            //
            resources.ApplyResources(this.spCertChainMaxSizeLabel, "spCertChainMaxSizeLabel");
            this.spCertChainMaxSizeLabel.Name = "spCertChainMaxSizeLabel";
            this.mainToolTip.SetToolTip(this.spCertChainMaxSizeLabel, resources.GetString("spCertChainMaxSizeLabel.ToolTip"));
            //
            // label32
            //
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            this.mainToolTip.SetToolTip(this.label32, resources.GetString("label32.ToolTip"));
            //
            // spSupportedKeyLengthsLabel
            //
            resources.ApplyResources(this.spSupportedKeyLengthsLabel, "spSupportedKeyLengthsLabel");
            this.spSupportedKeyLengthsLabel.Name = "spSupportedKeyLengthsLabel";
            this.mainToolTip.SetToolTip(this.spSupportedKeyLengthsLabel, resources.GetString("spSupportedKeyLengthsLabel.ToolTip"));
            //
            // label34
            //
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            this.mainToolTip.SetToolTip(this.label34, resources.GetString("label34.ToolTip"));
            //
            // groupBox10
            //
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.Controls.Add(this.spUsersAclLabel);
            this.groupBox10.Controls.Add(this.label33);
            this.groupBox10.Controls.Add(this.spAdminAclLabel);
            this.groupBox10.Controls.Add(this.label38);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox10, resources.GetString("groupBox10.ToolTip"));
            //
            // spUsersAclLabel
            //
            resources.ApplyResources(this.spUsersAclLabel, "spUsersAclLabel");
            this.spUsersAclLabel.Name = "spUsersAclLabel";
            this.mainToolTip.SetToolTip(this.spUsersAclLabel, resources.GetString("spUsersAclLabel.ToolTip"));
            //
            // label33
            //
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            this.mainToolTip.SetToolTip(this.label33, resources.GetString("label33.ToolTip"));
            //
            // spAdminAclLabel
            //
            resources.ApplyResources(this.spAdminAclLabel, "spAdminAclLabel");
            this.spAdminAclLabel.Name = "spAdminAclLabel";
            this.mainToolTip.SetToolTip(this.spAdminAclLabel, resources.GetString("spAdminAclLabel.ToolTip"));
            //
            // label38
            //
            resources.ApplyResources(this.label38, "label38");
            this.label38.Name = "label38";
            this.mainToolTip.SetToolTip(this.label38, resources.GetString("label38.ToolTip"));
            //
            // securitySettingsGroupBox
            //
            resources.ApplyResources(this.securitySettingsGroupBox, "securitySettingsGroupBox");
            this.securitySettingsGroupBox.Controls.Add(this.secProfileViewTrustedCertButton);
            this.securitySettingsGroupBox.Controls.Add(this.spTlsAuthLabel);
            this.securitySettingsGroupBox.Controls.Add(this.secProfileViewCertButton);
            this.securitySettingsGroupBox.Controls.Add(this.label31);
            this.securitySettingsGroupBox.Controls.Add(this.spTrustedCertLabel);
            this.securitySettingsGroupBox.Controls.Add(this.spEnabledInterfacesLabel);
            this.securitySettingsGroupBox.Controls.Add(this.label29);
            this.securitySettingsGroupBox.Controls.Add(this.label26);
            this.securitySettingsGroupBox.Controls.Add(this.spTlsCertLabel);
            this.securitySettingsGroupBox.Controls.Add(this.trustedFqdnLabel);
            this.securitySettingsGroupBox.Controls.Add(this.label36);
            this.securitySettingsGroupBox.Controls.Add(this.label19);
            this.securitySettingsGroupBox.Name = "securitySettingsGroupBox";
            this.securitySettingsGroupBox.TabStop = false;
            this.mainToolTip.SetToolTip(this.securitySettingsGroupBox, resources.GetString("securitySettingsGroupBox.ToolTip"));
            //
            // secProfileViewTrustedCertButton
            //
            resources.ApplyResources(this.secProfileViewTrustedCertButton, "secProfileViewTrustedCertButton");
            this.secProfileViewTrustedCertButton.Name = "secProfileViewTrustedCertButton";
            this.mainToolTip.SetToolTip(this.secProfileViewTrustedCertButton, resources.GetString("secProfileViewTrustedCertButton.ToolTip"));
            this.secProfileViewTrustedCertButton.UseVisualStyleBackColor = true;
            this.secProfileViewTrustedCertButton.Click += new System.EventHandler(this.secProfileViewTrustedCertButton_Click);
            //
            // spTlsAuthLabel
            //
            resources.ApplyResources(this.spTlsAuthLabel, "spTlsAuthLabel");
            this.spTlsAuthLabel.Name = "spTlsAuthLabel";
            this.mainToolTip.SetToolTip(this.spTlsAuthLabel, resources.GetString("spTlsAuthLabel.ToolTip"));
            //
            // secProfileViewCertButton
            //
            resources.ApplyResources(this.secProfileViewCertButton, "secProfileViewCertButton");
            this.secProfileViewCertButton.Name = "secProfileViewCertButton";
            this.mainToolTip.SetToolTip(this.secProfileViewCertButton, resources.GetString("secProfileViewCertButton.ToolTip"));
            this.secProfileViewCertButton.UseVisualStyleBackColor = true;
            this.secProfileViewCertButton.Click += new System.EventHandler(this.secProfileViewCertButton_Click);
            //
            // label31
            //
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            this.mainToolTip.SetToolTip(this.label31, resources.GetString("label31.ToolTip"));
            //
            // spTrustedCertLabel
            //
            resources.ApplyResources(this.spTrustedCertLabel, "spTrustedCertLabel");
            this.spTrustedCertLabel.Name = "spTrustedCertLabel";
            this.mainToolTip.SetToolTip(this.spTrustedCertLabel, resources.GetString("spTrustedCertLabel.ToolTip"));
            //
            // spEnabledInterfacesLabel
            //
            resources.ApplyResources(this.spEnabledInterfacesLabel, "spEnabledInterfacesLabel");
            this.spEnabledInterfacesLabel.Name = "spEnabledInterfacesLabel";
            this.mainToolTip.SetToolTip(this.spEnabledInterfacesLabel, resources.GetString("spEnabledInterfacesLabel.ToolTip"));
            //
            // label29
            //
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            this.mainToolTip.SetToolTip(this.label29, resources.GetString("label29.ToolTip"));
            //
            // label26
            //
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            this.mainToolTip.SetToolTip(this.label26, resources.GetString("label26.ToolTip"));
            //
            // spTlsCertLabel
            //
            resources.ApplyResources(this.spTlsCertLabel, "spTlsCertLabel");
            this.spTlsCertLabel.Name = "spTlsCertLabel";
            this.mainToolTip.SetToolTip(this.spTlsCertLabel, resources.GetString("spTlsCertLabel.ToolTip"));
            //
            // trustedFqdnLabel
            //
            resources.ApplyResources(this.trustedFqdnLabel, "trustedFqdnLabel");
            this.trustedFqdnLabel.Name = "trustedFqdnLabel";
            this.mainToolTip.SetToolTip(this.trustedFqdnLabel, resources.GetString("trustedFqdnLabel.ToolTip"));
            //
            // label36
            //
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            this.mainToolTip.SetToolTip(this.label36, resources.GetString("label36.ToolTip"));
            //
            // label19
            //
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            this.mainToolTip.SetToolTip(this.label19, resources.GetString("label19.ToolTip"));
            //
            // label21
            //
            resources.ApplyResources(this.label21, "label21");
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Name = "label21";
            this.mainToolTip.SetToolTip(this.label21, resources.GetString("label21.ToolTip"));
            //
            // pictureBox6
            //
            resources.ApplyResources(this.pictureBox6, "pictureBox6");
            this.pictureBox6.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox6.Image = global::ManageabilityDirectorTool.Properties.Resources.EventIcon;
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.TabStop = false;
            this.mainToolTip.SetToolTip(this.pictureBox6, resources.GetString("pictureBox6.ToolTip"));
            //
            // securityProfilesTabPage
            //
            resources.ApplyResources(this.securityProfilesTabPage, "securityProfilesTabPage");
            this.securityProfilesTabPage.Controls.Add(this.securityTemplatesPanel);
            this.securityProfilesTabPage.Name = "securityProfilesTabPage";
            this.mainToolTip.SetToolTip(this.securityProfilesTabPage, resources.GetString("securityProfilesTabPage.ToolTip"));
            this.securityProfilesTabPage.UseVisualStyleBackColor = true;
            //
            // securityTemplatesPanel
            //
            resources.ApplyResources(this.securityTemplatesPanel, "securityTemplatesPanel");
            this.securityTemplatesPanel.Controls.Add(this.addSecurityTemplateButton);
            this.securityTemplatesPanel.Controls.Add(this.label80);
            this.securityTemplatesPanel.Controls.Add(this.label81);
            this.securityTemplatesPanel.Controls.Add(this.pictureBox8);
            this.securityTemplatesPanel.Name = "securityTemplatesPanel";
            this.mainToolTip.SetToolTip(this.securityTemplatesPanel, resources.GetString("securityTemplatesPanel.ToolTip"));
            //
            // addSecurityTemplateButton
            //
            resources.ApplyResources(this.addSecurityTemplateButton, "addSecurityTemplateButton");
            this.addSecurityTemplateButton.Name = "addSecurityTemplateButton";
            this.mainToolTip.SetToolTip(this.addSecurityTemplateButton, resources.GetString("addSecurityTemplateButton.ToolTip"));
            this.addSecurityTemplateButton.UseVisualStyleBackColor = true;
            this.addSecurityTemplateButton.Click += new System.EventHandler(this.addSecurityTemplateButton_Click);
            //
            // label80
            //
            resources.ApplyResources(this.label80, "label80");
            this.label80.BackColor = System.Drawing.Color.Transparent;
            this.label80.Name = "label80";
            this.mainToolTip.SetToolTip(this.label80, resources.GetString("label80.ToolTip"));
            //
            // label81
            //
            resources.ApplyResources(this.label81, "label81");
            this.label81.BackColor = System.Drawing.Color.Transparent;
            this.label81.Name = "label81";
            this.mainToolTip.SetToolTip(this.label81, resources.GetString("label81.ToolTip"));
            //
            // pictureBox8
            //
            resources.ApplyResources(this.pictureBox8, "pictureBox8");
            this.pictureBox8.Image = global::ManageabilityDirectorTool.Properties.Resources.ImageComputers;
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.TabStop = false;
            this.mainToolTip.SetToolTip(this.pictureBox8, resources.GetString("pictureBox8.ToolTip"));
            //
            // securityProfileTabPage
            //
            resources.ApplyResources(this.securityProfileTabPage, "securityProfileTabPage");
            this.securityProfileTabPage.Controls.Add(this.securityTemplatePanel);
            this.securityProfileTabPage.Name = "securityProfileTabPage";
            this.mainToolTip.SetToolTip(this.securityProfileTabPage, resources.GetString("securityProfileTabPage.ToolTip"));
            this.securityProfileTabPage.UseVisualStyleBackColor = true;
            //
            // securityTemplatePanel
            //
            resources.ApplyResources(this.securityTemplatePanel, "securityTemplatePanel");
            this.securityTemplatePanel.Controls.Add(this.renameProfileButton);
            this.securityTemplatePanel.Controls.Add(this.removeSecurityProfileButton);
            this.securityTemplatePanel.Controls.Add(this.setSecurityProfileButton);
            this.securityTemplatePanel.Controls.Add(this.panel3);
            this.securityTemplatePanel.Controls.Add(this.securityTemplateNameLabel);
            this.securityTemplatePanel.Controls.Add(this.pictureBox7);
            this.securityTemplatePanel.Name = "securityTemplatePanel";
            this.mainToolTip.SetToolTip(this.securityTemplatePanel, resources.GetString("securityTemplatePanel.ToolTip"));
            //
            // renameProfileButton
            //
            resources.ApplyResources(this.renameProfileButton, "renameProfileButton");
            this.renameProfileButton.Name = "renameProfileButton";
            this.mainToolTip.SetToolTip(this.renameProfileButton, resources.GetString("renameProfileButton.ToolTip"));
            this.renameProfileButton.UseVisualStyleBackColor = true;
            this.renameProfileButton.Click += new System.EventHandler(this.renameProfileButton_Click);
            //
            // removeSecurityProfileButton
            //
            resources.ApplyResources(this.removeSecurityProfileButton, "removeSecurityProfileButton");
            this.removeSecurityProfileButton.Name = "removeSecurityProfileButton";
            this.mainToolTip.SetToolTip(this.removeSecurityProfileButton, resources.GetString("removeSecurityProfileButton.ToolTip"));
            this.removeSecurityProfileButton.UseVisualStyleBackColor = true;
            this.removeSecurityProfileButton.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            //
            // setSecurityProfileButton
            //
            resources.ApplyResources(this.setSecurityProfileButton, "setSecurityProfileButton");
            this.setSecurityProfileButton.Name = "setSecurityProfileButton";
            this.mainToolTip.SetToolTip(this.setSecurityProfileButton, resources.GetString("setSecurityProfileButton.ToolTip"));
            this.setSecurityProfileButton.UseVisualStyleBackColor = true;
            this.setSecurityProfileButton.Click += new System.EventHandler(this.setTemplateToolStripMenuItem_Click);
            //
            // panel3
            //
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = System.Drawing.Color.Gainsboro;
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.groupBox11);
            this.panel3.Controls.Add(this.groupBox12);
            this.panel3.Controls.Add(this.groupBox14);
            this.panel3.Controls.Add(this.securityProfileGroupBox);
            this.panel3.Name = "panel3";
            this.mainToolTip.SetToolTip(this.panel3, resources.GetString("panel3.ToolTip"));
            //
            // groupBox11
            //
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.Controls.Add(this.label22);
            this.groupBox11.Controls.Add(this.label41);
            this.groupBox11.Controls.Add(this.label44);
            this.groupBox11.Controls.Add(this.label45);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox11, resources.GetString("groupBox11.ToolTip"));
            //
            // label22
            //
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            this.mainToolTip.SetToolTip(this.label22, resources.GetString("label22.ToolTip"));
            //
            // label41
            //
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            this.mainToolTip.SetToolTip(this.label41, resources.GetString("label41.ToolTip"));
            //
            // label44
            //
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            this.mainToolTip.SetToolTip(this.label44, resources.GetString("label44.ToolTip"));
            //
            // label45
            //
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            this.mainToolTip.SetToolTip(this.label45, resources.GetString("label45.ToolTip"));
            //
            // groupBox12
            //
            resources.ApplyResources(this.groupBox12, "groupBox12");
            this.groupBox12.Controls.Add(this.label46);
            this.groupBox12.Controls.Add(this.label47);
            this.groupBox12.Controls.Add(this.label48);
            this.groupBox12.Controls.Add(this.label49);
            this.groupBox12.Controls.Add(this.label50);
            this.groupBox12.Controls.Add(this.label51);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox12, resources.GetString("groupBox12.ToolTip"));
            //
            // label46
            //
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            this.mainToolTip.SetToolTip(this.label46, resources.GetString("label46.ToolTip"));
            //
            // label47
            //
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            this.mainToolTip.SetToolTip(this.label47, resources.GetString("label47.ToolTip"));
            //
            // label48
            //
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            this.mainToolTip.SetToolTip(this.label48, resources.GetString("label48.ToolTip"));
            //
            // label49
            //
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            this.mainToolTip.SetToolTip(this.label49, resources.GetString("label49.ToolTip"));
            //
            // label50
            //
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            this.mainToolTip.SetToolTip(this.label50, resources.GetString("label50.ToolTip"));
            //
            // label51
            //
            resources.ApplyResources(this.label51, "label51");
            this.label51.Name = "label51";
            this.mainToolTip.SetToolTip(this.label51, resources.GetString("label51.ToolTip"));
            //
            // groupBox14
            //
            resources.ApplyResources(this.groupBox14, "groupBox14");
            this.groupBox14.Controls.Add(this.adminAccessControlButton);
            this.groupBox14.Controls.Add(this.userAccessControlButton);
            this.groupBox14.Controls.Add(this.userAccountsProfileLabel);
            this.groupBox14.Controls.Add(this.label53);
            this.groupBox14.Controls.Add(this.adminNameProfileLabel);
            this.groupBox14.Controls.Add(this.label55);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox14, resources.GetString("groupBox14.ToolTip"));
            //
            // adminAccessControlButton
            //
            resources.ApplyResources(this.adminAccessControlButton, "adminAccessControlButton");
            this.adminAccessControlButton.Name = "adminAccessControlButton";
            this.mainToolTip.SetToolTip(this.adminAccessControlButton, resources.GetString("adminAccessControlButton.ToolTip"));
            this.adminAccessControlButton.UseVisualStyleBackColor = true;
            this.adminAccessControlButton.Click += new System.EventHandler(this.adminAccessControlButton_Click);
            //
            // userAccessControlButton
            //
            resources.ApplyResources(this.userAccessControlButton, "userAccessControlButton");
            this.userAccessControlButton.Name = "userAccessControlButton";
            this.mainToolTip.SetToolTip(this.userAccessControlButton, resources.GetString("userAccessControlButton.ToolTip"));
            this.userAccessControlButton.UseVisualStyleBackColor = true;
            this.userAccessControlButton.Click += new System.EventHandler(this.userAccessControlButton_Click);
            //
            // userAccountsProfileLabel
            //
            resources.ApplyResources(this.userAccountsProfileLabel, "userAccountsProfileLabel");
            this.userAccountsProfileLabel.Name = "userAccountsProfileLabel";
            this.mainToolTip.SetToolTip(this.userAccountsProfileLabel, resources.GetString("userAccountsProfileLabel.ToolTip"));
            //
            // label53
            //
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            this.mainToolTip.SetToolTip(this.label53, resources.GetString("label53.ToolTip"));
            //
            // adminNameProfileLabel
            //
            resources.ApplyResources(this.adminNameProfileLabel, "adminNameProfileLabel");
            this.adminNameProfileLabel.Name = "adminNameProfileLabel";
            this.mainToolTip.SetToolTip(this.adminNameProfileLabel, resources.GetString("adminNameProfileLabel.ToolTip"));
            //
            // label55
            //
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            this.mainToolTip.SetToolTip(this.label55, resources.GetString("label55.ToolTip"));
            //
            // securityProfileGroupBox
            //
            resources.ApplyResources(this.securityProfileGroupBox, "securityProfileGroupBox");
            this.securityProfileGroupBox.Controls.Add(this.enabledInterfacesEditButton);
            this.securityProfileGroupBox.Controls.Add(this.enabledInterfacesTemplateLabel);
            this.securityProfileGroupBox.Controls.Add(this.localTlsAuthEditButton);
            this.securityProfileGroupBox.Controls.Add(this.label77);
            this.securityProfileGroupBox.Controls.Add(this.trustedFqdnEditButton);
            this.securityProfileGroupBox.Controls.Add(this.trustedRootsEditButton);
            this.securityProfileGroupBox.Controls.Add(this.certEditButton);
            this.securityProfileGroupBox.Controls.Add(this.trustedCertTemplateLabel);
            this.securityProfileGroupBox.Controls.Add(this.trustedFqdnTemplateLabel);
            this.securityProfileGroupBox.Controls.Add(this.label79);
            this.securityProfileGroupBox.Controls.Add(this.tlsAuthTemplateLabel);
            this.securityProfileGroupBox.Controls.Add(this.label75);
            this.securityProfileGroupBox.Controls.Add(this.label57);
            this.securityProfileGroupBox.Controls.Add(this.certTemplateLabel);
            this.securityProfileGroupBox.Controls.Add(this.label59);
            this.securityProfileGroupBox.Name = "securityProfileGroupBox";
            this.securityProfileGroupBox.TabStop = false;
            this.mainToolTip.SetToolTip(this.securityProfileGroupBox, resources.GetString("securityProfileGroupBox.ToolTip"));
            //
            // enabledInterfacesEditButton
            //
            resources.ApplyResources(this.enabledInterfacesEditButton, "enabledInterfacesEditButton");
            this.enabledInterfacesEditButton.Name = "enabledInterfacesEditButton";
            this.mainToolTip.SetToolTip(this.enabledInterfacesEditButton, resources.GetString("enabledInterfacesEditButton.ToolTip"));
            this.enabledInterfacesEditButton.UseVisualStyleBackColor = true;
            this.enabledInterfacesEditButton.Click += new System.EventHandler(this.enabledInterfacesEditButton_Click);
            //
            // enabledInterfacesTemplateLabel
            //
            resources.ApplyResources(this.enabledInterfacesTemplateLabel, "enabledInterfacesTemplateLabel");
            this.enabledInterfacesTemplateLabel.Name = "enabledInterfacesTemplateLabel";
            this.mainToolTip.SetToolTip(this.enabledInterfacesTemplateLabel, resources.GetString("enabledInterfacesTemplateLabel.ToolTip"));
            //
            // localTlsAuthEditButton
            //
            resources.ApplyResources(this.localTlsAuthEditButton, "localTlsAuthEditButton");
            this.localTlsAuthEditButton.Name = "localTlsAuthEditButton";
            this.mainToolTip.SetToolTip(this.localTlsAuthEditButton, resources.GetString("localTlsAuthEditButton.ToolTip"));
            this.localTlsAuthEditButton.UseVisualStyleBackColor = true;
            this.localTlsAuthEditButton.Click += new System.EventHandler(this.localTlsAuthEditButton_Click);
            //
            // label77
            //
            resources.ApplyResources(this.label77, "label77");
            this.label77.Name = "label77";
            this.mainToolTip.SetToolTip(this.label77, resources.GetString("label77.ToolTip"));
            //
            // trustedFqdnEditButton
            //
            resources.ApplyResources(this.trustedFqdnEditButton, "trustedFqdnEditButton");
            this.trustedFqdnEditButton.Name = "trustedFqdnEditButton";
            this.mainToolTip.SetToolTip(this.trustedFqdnEditButton, resources.GetString("trustedFqdnEditButton.ToolTip"));
            this.trustedFqdnEditButton.UseVisualStyleBackColor = true;
            this.trustedFqdnEditButton.Click += new System.EventHandler(this.trustedFqdnEditButton_Click);
            //
            // trustedRootsEditButton
            //
            resources.ApplyResources(this.trustedRootsEditButton, "trustedRootsEditButton");
            this.trustedRootsEditButton.Name = "trustedRootsEditButton";
            this.mainToolTip.SetToolTip(this.trustedRootsEditButton, resources.GetString("trustedRootsEditButton.ToolTip"));
            this.trustedRootsEditButton.UseVisualStyleBackColor = true;
            this.trustedRootsEditButton.Click += new System.EventHandler(this.trustedRootsEditButton_Click);
            //
            // certEditButton
            //
            resources.ApplyResources(this.certEditButton, "certEditButton");
            this.certEditButton.Name = "certEditButton";
            this.mainToolTip.SetToolTip(this.certEditButton, resources.GetString("certEditButton.ToolTip"));
            this.certEditButton.UseVisualStyleBackColor = true;
            this.certEditButton.Click += new System.EventHandler(this.certEditButton_Click);
            //
            // trustedCertTemplateLabel
            //
            resources.ApplyResources(this.trustedCertTemplateLabel, "trustedCertTemplateLabel");
            this.trustedCertTemplateLabel.Name = "trustedCertTemplateLabel";
            this.mainToolTip.SetToolTip(this.trustedCertTemplateLabel, resources.GetString("trustedCertTemplateLabel.ToolTip"));
            //
            // trustedFqdnTemplateLabel
            //
            resources.ApplyResources(this.trustedFqdnTemplateLabel, "trustedFqdnTemplateLabel");
            this.trustedFqdnTemplateLabel.Name = "trustedFqdnTemplateLabel";
            this.mainToolTip.SetToolTip(this.trustedFqdnTemplateLabel, resources.GetString("trustedFqdnTemplateLabel.ToolTip"));
            //
            // label79
            //
            resources.ApplyResources(this.label79, "label79");
            this.label79.Name = "label79";
            this.mainToolTip.SetToolTip(this.label79, resources.GetString("label79.ToolTip"));
            //
            // tlsAuthTemplateLabel
            //
            resources.ApplyResources(this.tlsAuthTemplateLabel, "tlsAuthTemplateLabel");
            this.tlsAuthTemplateLabel.Name = "tlsAuthTemplateLabel";
            this.mainToolTip.SetToolTip(this.tlsAuthTemplateLabel, resources.GetString("tlsAuthTemplateLabel.ToolTip"));
            //
            // label75
            //
            resources.ApplyResources(this.label75, "label75");
            this.label75.Name = "label75";
            this.mainToolTip.SetToolTip(this.label75, resources.GetString("label75.ToolTip"));
            //
            // label57
            //
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            this.mainToolTip.SetToolTip(this.label57, resources.GetString("label57.ToolTip"));
            //
            // certTemplateLabel
            //
            resources.ApplyResources(this.certTemplateLabel, "certTemplateLabel");
            this.certTemplateLabel.Name = "certTemplateLabel";
            this.mainToolTip.SetToolTip(this.certTemplateLabel, resources.GetString("certTemplateLabel.ToolTip"));
            //
            // label59
            //
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            this.mainToolTip.SetToolTip(this.label59, resources.GetString("label59.ToolTip"));
            //
            // securityTemplateNameLabel
            //
            resources.ApplyResources(this.securityTemplateNameLabel, "securityTemplateNameLabel");
            this.securityTemplateNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.securityTemplateNameLabel.Name = "securityTemplateNameLabel";
            this.mainToolTip.SetToolTip(this.securityTemplateNameLabel, resources.GetString("securityTemplateNameLabel.ToolTip"));
            //
            // pictureBox7
            //
            resources.ApplyResources(this.pictureBox7, "pictureBox7");
            this.pictureBox7.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox7.Image = global::ManageabilityDirectorTool.Properties.Resources.EventIcon;
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.TabStop = false;
            this.mainToolTip.SetToolTip(this.pictureBox7, resources.GetString("pictureBox7.ToolTip"));
            //
            // remoteConfigTabPage
            //
            resources.ApplyResources(this.remoteConfigTabPage, "remoteConfigTabPage");
            this.remoteConfigTabPage.Controls.Add(this.zeroTouchPanel);
            this.remoteConfigTabPage.Name = "remoteConfigTabPage";
            this.mainToolTip.SetToolTip(this.remoteConfigTabPage, resources.GetString("remoteConfigTabPage.ToolTip"));
            this.remoteConfigTabPage.UseVisualStyleBackColor = true;
            //
            // zeroTouchPanel
            //
            resources.ApplyResources(this.zeroTouchPanel, "zeroTouchPanel");
            this.zeroTouchPanel.Controls.Add(this.zeroTouchSettingsGroupBox);
            this.zeroTouchPanel.Controls.Add(this.groupBox16);
            this.zeroTouchPanel.Controls.Add(this.label54);
            this.zeroTouchPanel.Controls.Add(this.label56);
            this.zeroTouchPanel.Controls.Add(this.pictureBox9);
            this.zeroTouchPanel.Name = "zeroTouchPanel";
            this.mainToolTip.SetToolTip(this.zeroTouchPanel, resources.GetString("zeroTouchPanel.ToolTip"));
            //
            // zeroTouchSettingsGroupBox
            //
            resources.ApplyResources(this.zeroTouchSettingsGroupBox, "zeroTouchSettingsGroupBox");
            this.zeroTouchSettingsGroupBox.Controls.Add(this.ztcProfileLabel);
            this.zeroTouchSettingsGroupBox.Controls.Add(this.setZtcProfileButton);
            this.zeroTouchSettingsGroupBox.Controls.Add(this.label61);
            this.zeroTouchSettingsGroupBox.Name = "zeroTouchSettingsGroupBox";
            this.zeroTouchSettingsGroupBox.TabStop = false;
            this.mainToolTip.SetToolTip(this.zeroTouchSettingsGroupBox, resources.GetString("zeroTouchSettingsGroupBox.ToolTip"));
            //
            // ztcProfileLabel
            //
            resources.ApplyResources(this.ztcProfileLabel, "ztcProfileLabel");
            this.ztcProfileLabel.Name = "ztcProfileLabel";
            this.mainToolTip.SetToolTip(this.ztcProfileLabel, resources.GetString("ztcProfileLabel.ToolTip"));
            //
            // setZtcProfileButton
            //
            resources.ApplyResources(this.setZtcProfileButton, "setZtcProfileButton");
            this.setZtcProfileButton.Name = "setZtcProfileButton";
            this.mainToolTip.SetToolTip(this.setZtcProfileButton, resources.GetString("setZtcProfileButton.ToolTip"));
            this.setZtcProfileButton.UseVisualStyleBackColor = true;
            this.setZtcProfileButton.Click += new System.EventHandler(this.setZtcProfileButton_Click);
            //
            // label61
            //
            resources.ApplyResources(this.label61, "label61");
            this.label61.Name = "label61";
            this.mainToolTip.SetToolTip(this.label61, resources.GetString("label61.ToolTip"));
            //
            // groupBox16
            //
            resources.ApplyResources(this.groupBox16, "groupBox16");
            this.groupBox16.Controls.Add(this.exportRemoteConfigButton);
            this.groupBox16.Controls.Add(this.remoteConfigCertListView);
            this.groupBox16.Controls.Add(this.label63);
            this.groupBox16.Controls.Add(this.label58);
            this.groupBox16.Controls.Add(this.adminPasswordMaskedTextBox);
            this.groupBox16.Controls.Add(this.adminHideCheckBox);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox16, resources.GetString("groupBox16.ToolTip"));
            //
            // exportRemoteConfigButton
            //
            resources.ApplyResources(this.exportRemoteConfigButton, "exportRemoteConfigButton");
            this.exportRemoteConfigButton.Name = "exportRemoteConfigButton";
            this.mainToolTip.SetToolTip(this.exportRemoteConfigButton, resources.GetString("exportRemoteConfigButton.ToolTip"));
            this.exportRemoteConfigButton.UseVisualStyleBackColor = true;
            this.exportRemoteConfigButton.Click += new System.EventHandler(this.exportRemoteConfigButton_Click);
            //
            // remoteConfigCertListView
            //
            resources.ApplyResources(this.remoteConfigCertListView, "remoteConfigCertListView");
            this.remoteConfigCertListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader13});
            this.remoteConfigCertListView.FullRowSelect = true;
            this.remoteConfigCertListView.GridLines = true;
            this.remoteConfigCertListView.Name = "remoteConfigCertListView";
            this.remoteConfigCertListView.SmallImageList = this.circleImageList;
            this.remoteConfigCertListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.mainToolTip.SetToolTip(this.remoteConfigCertListView, resources.GetString("remoteConfigCertListView.ToolTip"));
            this.remoteConfigCertListView.UseCompatibleStateImageBehavior = false;
            this.remoteConfigCertListView.View = System.Windows.Forms.View.Details;
            this.remoteConfigCertListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ztcCertHashListView_ColumnClick);
            this.remoteConfigCertListView.SelectedIndexChanged += new System.EventHandler(this.zeroTouchAuthCertListView_SelectedIndexChanged);
            //
            // columnHeader10
            //
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            //
            // columnHeader13
            //
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            //
            // label63
            //
            resources.ApplyResources(this.label63, "label63");
            this.label63.Name = "label63";
            this.mainToolTip.SetToolTip(this.label63, resources.GetString("label63.ToolTip"));
            //
            // label58
            //
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            this.mainToolTip.SetToolTip(this.label58, resources.GetString("label58.ToolTip"));
            //
            // adminPasswordMaskedTextBox
            //
            resources.ApplyResources(this.adminPasswordMaskedTextBox, "adminPasswordMaskedTextBox");
            this.adminPasswordMaskedTextBox.Name = "adminPasswordMaskedTextBox";
            this.adminPasswordMaskedTextBox.PasswordChar = '●';
            this.mainToolTip.SetToolTip(this.adminPasswordMaskedTextBox, resources.GetString("adminPasswordMaskedTextBox.ToolTip"));
            this.adminPasswordMaskedTextBox.TextChanged += new System.EventHandler(this.adminpasswordMaskedTextBox_TextChanged);
            //
            // adminHideCheckBox
            //
            resources.ApplyResources(this.adminHideCheckBox, "adminHideCheckBox");
            this.adminHideCheckBox.Checked = true;
            this.adminHideCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.adminHideCheckBox.Name = "adminHideCheckBox";
            this.mainToolTip.SetToolTip(this.adminHideCheckBox, resources.GetString("adminHideCheckBox.ToolTip"));
            this.adminHideCheckBox.UseVisualStyleBackColor = true;
            this.adminHideCheckBox.CheckedChanged += new System.EventHandler(this.adminHideCheckBox_CheckedChanged);
            //
            // label54
            //
            resources.ApplyResources(this.label54, "label54");
            this.label54.BackColor = System.Drawing.Color.Transparent;
            this.label54.Name = "label54";
            this.mainToolTip.SetToolTip(this.label54, resources.GetString("label54.ToolTip"));
            //
            // label56
            //
            resources.ApplyResources(this.label56, "label56");
            this.label56.BackColor = System.Drawing.Color.Transparent;
            this.label56.Name = "label56";
            this.mainToolTip.SetToolTip(this.label56, resources.GetString("label56.ToolTip"));
            //
            // pictureBox9
            //
            resources.ApplyResources(this.pictureBox9, "pictureBox9");
            this.pictureBox9.Image = global::ManageabilityDirectorTool.Properties.Resources.ImageLab;
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.TabStop = false;
            this.mainToolTip.SetToolTip(this.pictureBox9, resources.GetString("pictureBox9.ToolTip"));
            //
            // remoteConfigSettingsTabPage
            //
            resources.ApplyResources(this.remoteConfigSettingsTabPage, "remoteConfigSettingsTabPage");
            this.remoteConfigSettingsTabPage.Controls.Add(this.zeroTouchSettingsPanel);
            this.remoteConfigSettingsTabPage.Name = "remoteConfigSettingsTabPage";
            this.mainToolTip.SetToolTip(this.remoteConfigSettingsTabPage, resources.GetString("remoteConfigSettingsTabPage.ToolTip"));
            this.remoteConfigSettingsTabPage.UseVisualStyleBackColor = true;
            //
            // zeroTouchSettingsPanel
            //
            resources.ApplyResources(this.zeroTouchSettingsPanel, "zeroTouchSettingsPanel");
            this.zeroTouchSettingsPanel.Controls.Add(this.groupBox18);
            this.zeroTouchSettingsPanel.Controls.Add(this.groupBox19);
            this.zeroTouchSettingsPanel.Controls.Add(this.label68);
            this.zeroTouchSettingsPanel.Controls.Add(this.label70);
            this.zeroTouchSettingsPanel.Controls.Add(this.pictureBox10);
            this.zeroTouchSettingsPanel.Name = "zeroTouchSettingsPanel";
            this.mainToolTip.SetToolTip(this.zeroTouchSettingsPanel, resources.GetString("zeroTouchSettingsPanel.ToolTip"));
            //
            // groupBox18
            //
            resources.ApplyResources(this.groupBox18, "groupBox18");
            this.groupBox18.Controls.Add(this.setRemoteConfigButton);
            this.groupBox18.Controls.Add(this.zeroTouchStatusLabel);
            this.groupBox18.Controls.Add(this.label66);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox18, resources.GetString("groupBox18.ToolTip"));
            //
            // setRemoteConfigButton
            //
            resources.ApplyResources(this.setRemoteConfigButton, "setRemoteConfigButton");
            this.setRemoteConfigButton.Name = "setRemoteConfigButton";
            this.mainToolTip.SetToolTip(this.setRemoteConfigButton, resources.GetString("setRemoteConfigButton.ToolTip"));
            this.setRemoteConfigButton.UseVisualStyleBackColor = true;
            this.setRemoteConfigButton.Click += new System.EventHandler(this.setRemoteConfigButton_Click);
            //
            // zeroTouchStatusLabel
            //
            resources.ApplyResources(this.zeroTouchStatusLabel, "zeroTouchStatusLabel");
            this.zeroTouchStatusLabel.Name = "zeroTouchStatusLabel";
            this.mainToolTip.SetToolTip(this.zeroTouchStatusLabel, resources.GetString("zeroTouchStatusLabel.ToolTip"));
            //
            // label66
            //
            resources.ApplyResources(this.label66, "label66");
            this.label66.Name = "label66";
            this.mainToolTip.SetToolTip(this.label66, resources.GetString("label66.ToolTip"));
            //
            // groupBox19
            //
            resources.ApplyResources(this.groupBox19, "groupBox19");
            this.groupBox19.Controls.Add(this.ztcHashToggleButton);
            this.groupBox19.Controls.Add(this.addZtcHashButton);
            this.groupBox19.Controls.Add(this.removeZtcHashButton);
            this.groupBox19.Controls.Add(this.ztcCertHashListView);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.TabStop = false;
            this.mainToolTip.SetToolTip(this.groupBox19, resources.GetString("groupBox19.ToolTip"));
            //
            // ztcHashToggleButton
            //
            resources.ApplyResources(this.ztcHashToggleButton, "ztcHashToggleButton");
            this.ztcHashToggleButton.Name = "ztcHashToggleButton";
            this.mainToolTip.SetToolTip(this.ztcHashToggleButton, resources.GetString("ztcHashToggleButton.ToolTip"));
            this.ztcHashToggleButton.UseVisualStyleBackColor = true;
            this.ztcHashToggleButton.Click += new System.EventHandler(this.ztcHashToggleButton_Click);
            //
            // addZtcHashButton
            //
            resources.ApplyResources(this.addZtcHashButton, "addZtcHashButton");
            this.addZtcHashButton.Name = "addZtcHashButton";
            this.mainToolTip.SetToolTip(this.addZtcHashButton, resources.GetString("addZtcHashButton.ToolTip"));
            this.addZtcHashButton.UseVisualStyleBackColor = true;
            this.addZtcHashButton.Click += new System.EventHandler(this.addZtcHashButton_Click);
            //
            // removeZtcHashButton
            //
            resources.ApplyResources(this.removeZtcHashButton, "removeZtcHashButton");
            this.removeZtcHashButton.Name = "removeZtcHashButton";
            this.mainToolTip.SetToolTip(this.removeZtcHashButton, resources.GetString("removeZtcHashButton.ToolTip"));
            this.removeZtcHashButton.UseVisualStyleBackColor = true;
            this.removeZtcHashButton.Click += new System.EventHandler(this.removeZtcHashButton_Click);
            //
            // ztcCertHashListView
            //
            resources.ApplyResources(this.ztcCertHashListView, "ztcCertHashListView");
            this.ztcCertHashListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader14});
            this.ztcCertHashListView.ContextMenuStrip = this.configCertContextMenuStrip;
            this.ztcCertHashListView.FullRowSelect = true;
            this.ztcCertHashListView.GridLines = true;
            this.ztcCertHashListView.MultiSelect = false;
            this.ztcCertHashListView.Name = "ztcCertHashListView";
            this.ztcCertHashListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.mainToolTip.SetToolTip(this.ztcCertHashListView, resources.GetString("ztcCertHashListView.ToolTip"));
            this.ztcCertHashListView.UseCompatibleStateImageBehavior = false;
            this.ztcCertHashListView.View = System.Windows.Forms.View.Details;
            this.ztcCertHashListView.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ztcCertHashListView_ColumnClick);
            this.ztcCertHashListView.SelectedIndexChanged += new System.EventHandler(this.ztcCertHashListView_SelectedIndexChanged);
            this.ztcCertHashListView.DoubleClick += new System.EventHandler(this.ztcHashToggleButton_Click);
            this.ztcCertHashListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ztcCertHashListView_KeyDown);
            //
            // columnHeader11
            //
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            //
            // columnHeader12
            //
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            //
            // columnHeader14
            //
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            //
            // configCertContextMenuStrip
            //
            resources.ApplyResources(this.configCertContextMenuStrip, "configCertContextMenuStrip");
            this.configCertContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem1});
            this.configCertContextMenuStrip.Name = "configCertContextMenuStrip";
            this.mainToolTip.SetToolTip(this.configCertContextMenuStrip, resources.GetString("configCertContextMenuStrip.ToolTip"));
            //
            // refreshToolStripMenuItem1
            //
            resources.ApplyResources(this.refreshToolStripMenuItem1, "refreshToolStripMenuItem1");
            this.refreshToolStripMenuItem1.Name = "refreshToolStripMenuItem1";
            this.refreshToolStripMenuItem1.Click += new System.EventHandler(this.refreshToolStripMenuItem1_Click);
            //
            // label68
            //
            resources.ApplyResources(this.label68, "label68");
            this.label68.BackColor = System.Drawing.Color.Transparent;
            this.label68.Name = "label68";
            this.mainToolTip.SetToolTip(this.label68, resources.GetString("label68.ToolTip"));
            //
            // label70
            //
            resources.ApplyResources(this.label70, "label70");
            this.label70.BackColor = System.Drawing.Color.Transparent;
            this.label70.Name = "label70";
            this.mainToolTip.SetToolTip(this.label70, resources.GetString("label70.ToolTip"));
            //
            // pictureBox10
            //
            resources.ApplyResources(this.pictureBox10, "pictureBox10");
            this.pictureBox10.Image = global::ManageabilityDirectorTool.Properties.Resources.ImageLab;
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.TabStop = false;
            this.mainToolTip.SetToolTip(this.pictureBox10, resources.GetString("pictureBox10.ToolTip"));
            //
            // mainStatusStrip
            //
            resources.ApplyResources(this.mainStatusStrip, "mainStatusStrip");
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripStatusLabel,
            this.helloMsgToolStripStatusLabel});
            this.mainStatusStrip.Name = "mainStatusStrip";
            this.mainToolTip.SetToolTip(this.mainStatusStrip, resources.GetString("mainStatusStrip.ToolTip"));
            //
            // mainToolStripStatusLabel
            //
            resources.ApplyResources(this.mainToolStripStatusLabel, "mainToolStripStatusLabel");
            this.mainToolStripStatusLabel.Name = "mainToolStripStatusLabel";
            this.mainToolStripStatusLabel.Spring = true;
            //
            // helloMsgToolStripStatusLabel
            //
            resources.ApplyResources(this.helloMsgToolStripStatusLabel, "helloMsgToolStripStatusLabel");
            this.helloMsgToolStripStatusLabel.DoubleClickEnabled = true;
            this.helloMsgToolStripStatusLabel.Name = "helloMsgToolStripStatusLabel";
            this.helloMsgToolStripStatusLabel.DoubleClick += new System.EventHandler(this.provisioningServerToolStripMenuItem_Click);
            //
            // menuStrip1
            //
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.mainToolTip.SetToolTip(this.menuStrip1, resources.GetString("menuStrip1.ToolTip"));
            //
            // fileToolStripMenuItem
            //
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadIntelAMTComputersToolStripMenuItem,
            this.saveIntelAMTComputersToolStripMenuItem,
            this.clearAllEntriesToolStripMenuItem,
            this.toolStripMenuItem3,
            this.provisioningServerToolStripMenuItem,
            this.uSBSetupFileViewerToolStripMenuItem,
            this.addressResolutionToolStripMenuItem,
            this.toolStripMenuItem2,
            this.closeToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            //
            // loadIntelAMTComputersToolStripMenuItem
            //
            resources.ApplyResources(this.loadIntelAMTComputersToolStripMenuItem, "loadIntelAMTComputersToolStripMenuItem");
            this.loadIntelAMTComputersToolStripMenuItem.Name = "loadIntelAMTComputersToolStripMenuItem";
            this.loadIntelAMTComputersToolStripMenuItem.Click += new System.EventHandler(this.loadComputersToolStripMenuItem_Click);
            //
            // saveIntelAMTComputersToolStripMenuItem
            //
            resources.ApplyResources(this.saveIntelAMTComputersToolStripMenuItem, "saveIntelAMTComputersToolStripMenuItem");
            this.saveIntelAMTComputersToolStripMenuItem.Name = "saveIntelAMTComputersToolStripMenuItem";
            this.saveIntelAMTComputersToolStripMenuItem.Click += new System.EventHandler(this.saveComputersToolStripMenuItem_Click);
            //
            // clearAllEntriesToolStripMenuItem
            //
            resources.ApplyResources(this.clearAllEntriesToolStripMenuItem, "clearAllEntriesToolStripMenuItem");
            this.clearAllEntriesToolStripMenuItem.Name = "clearAllEntriesToolStripMenuItem";
            this.clearAllEntriesToolStripMenuItem.Click += new System.EventHandler(this.clearAllEntriesToolStripMenuItem_Click);
            //
            // toolStripMenuItem3
            //
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            //
            // provisioningServerToolStripMenuItem
            //
            resources.ApplyResources(this.provisioningServerToolStripMenuItem, "provisioningServerToolStripMenuItem");
            this.provisioningServerToolStripMenuItem.Name = "provisioningServerToolStripMenuItem";
            this.provisioningServerToolStripMenuItem.Click += new System.EventHandler(this.provisioningServerToolStripMenuItem_Click);
            //
            // uSBSetupFileViewerToolStripMenuItem
            //
            resources.ApplyResources(this.uSBSetupFileViewerToolStripMenuItem, "uSBSetupFileViewerToolStripMenuItem");
            this.uSBSetupFileViewerToolStripMenuItem.Name = "uSBSetupFileViewerToolStripMenuItem";
            this.uSBSetupFileViewerToolStripMenuItem.Click += new System.EventHandler(this.uSBSetupFileViewerToolStripMenuItem_Click);
            //
            // addressResolutionToolStripMenuItem
            //
            resources.ApplyResources(this.addressResolutionToolStripMenuItem, "addressResolutionToolStripMenuItem");
            this.addressResolutionToolStripMenuItem.Name = "addressResolutionToolStripMenuItem";
            this.addressResolutionToolStripMenuItem.Click += new System.EventHandler(this.addressResolutionToolStripMenuItem_Click);
            //
            // toolStripMenuItem2
            //
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            //
            // closeToolStripMenuItem
            //
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            //
            // editToolStripMenuItem
            //
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.addAMTSystemToolStripMenuItem,
            this.openWebInterfaceToolStripMenuItem,
            this.removeComputerToolStripMenuItem,
            this.setProfileToolStripMenuItem,
            this.renameProfileToolStripMenuItem,
            this.removeProfileToolStripMenuItem,
            this.addSecurityTemplateToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.toolStripMenuItem6,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            //
            // connectToolStripMenuItem
            //
            resources.ApplyResources(this.connectToolStripMenuItem, "connectToolStripMenuItem");
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectButton_Click);
            //
            // disconnectToolStripMenuItem
            //
            resources.ApplyResources(this.disconnectToolStripMenuItem, "disconnectToolStripMenuItem");
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.connectButton_Click);
            //
            // addAMTSystemToolStripMenuItem
            //
            resources.ApplyResources(this.addAMTSystemToolStripMenuItem, "addAMTSystemToolStripMenuItem");
            this.addAMTSystemToolStripMenuItem.Name = "addAMTSystemToolStripMenuItem";
            this.addAMTSystemToolStripMenuItem.Click += new System.EventHandler(this.manualAddButton_Click);
            //
            // openWebInterfaceToolStripMenuItem
            //
            resources.ApplyResources(this.openWebInterfaceToolStripMenuItem, "openWebInterfaceToolStripMenuItem");
            this.openWebInterfaceToolStripMenuItem.Name = "openWebInterfaceToolStripMenuItem";
            this.openWebInterfaceToolStripMenuItem.Click += new System.EventHandler(this.webLinkLabel_Click);
            //
            // removeComputerToolStripMenuItem
            //
            resources.ApplyResources(this.removeComputerToolStripMenuItem, "removeComputerToolStripMenuItem");
            this.removeComputerToolStripMenuItem.Name = "removeComputerToolStripMenuItem";
            this.removeComputerToolStripMenuItem.Click += new System.EventHandler(this.removeSystemToolStripMenuItem_Click);
            //
            // setProfileToolStripMenuItem
            //
            resources.ApplyResources(this.setProfileToolStripMenuItem, "setProfileToolStripMenuItem");
            this.setProfileToolStripMenuItem.Name = "setProfileToolStripMenuItem";
            this.setProfileToolStripMenuItem.Click += new System.EventHandler(this.setTemplateToolStripMenuItem_Click);
            //
            // renameProfileToolStripMenuItem
            //
            resources.ApplyResources(this.renameProfileToolStripMenuItem, "renameProfileToolStripMenuItem");
            this.renameProfileToolStripMenuItem.Name = "renameProfileToolStripMenuItem";
            this.renameProfileToolStripMenuItem.Click += new System.EventHandler(this.renameProfileButton_Click);
            //
            // removeProfileToolStripMenuItem
            //
            resources.ApplyResources(this.removeProfileToolStripMenuItem, "removeProfileToolStripMenuItem");
            this.removeProfileToolStripMenuItem.Name = "removeProfileToolStripMenuItem";
            this.removeProfileToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            //
            // addSecurityTemplateToolStripMenuItem
            //
            resources.ApplyResources(this.addSecurityTemplateToolStripMenuItem, "addSecurityTemplateToolStripMenuItem");
            this.addSecurityTemplateToolStripMenuItem.Name = "addSecurityTemplateToolStripMenuItem";
            this.addSecurityTemplateToolStripMenuItem.Click += new System.EventHandler(this.addSecurityTemplateButton_Click);
            //
            // refreshToolStripMenuItem
            //
            resources.ApplyResources(this.refreshToolStripMenuItem, "refreshToolStripMenuItem");
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            //
            // toolStripMenuItem6
            //
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            //
            // copyToolStripMenuItem
            //
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            //
            // pasteToolStripMenuItem
            //
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            //
            // viewToolStripMenuItem
            //
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.advancedPropertiesToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            //
            // advancedPropertiesToolStripMenuItem
            //
            resources.ApplyResources(this.advancedPropertiesToolStripMenuItem, "advancedPropertiesToolStripMenuItem");
            this.advancedPropertiesToolStripMenuItem.Name = "advancedPropertiesToolStripMenuItem";
            this.advancedPropertiesToolStripMenuItem.Click += new System.EventHandler(this.advancedPropertiesToolStripMenuItem_Click);
            //
            // helpToolStripMenuItem
            //
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showManageabilityStackDebugInfoToolStripMenuItem,
            this.displayToolTipsToolStripMenuItem,
            this.checkForUpdatesToolStripMenuItem,
            this.toolStripMenuItem1,
            this.intelAMTDTKLatestNewsToolStripMenuItem,
            this.intelAMTDTKDownloadToolStripMenuItem,
            this.toolStripSeparator1,
            this.languageToolStripMenuItem,
            this.aboutIntelAMTManagerToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.DropDownOpening += new System.EventHandler(this.helpToolStripMenuItem_DropDownOpening);
            //
            // showManageabilityStackDebugInfoToolStripMenuItem
            //
            resources.ApplyResources(this.showManageabilityStackDebugInfoToolStripMenuItem, "showManageabilityStackDebugInfoToolStripMenuItem");
            this.showManageabilityStackDebugInfoToolStripMenuItem.Name = "showManageabilityStackDebugInfoToolStripMenuItem";
            this.showManageabilityStackDebugInfoToolStripMenuItem.Click += new System.EventHandler(this.showManageabilityStackDebugInfoToolStripMenuItem_Click);
            //
            // displayToolTipsToolStripMenuItem
            //
            resources.ApplyResources(this.displayToolTipsToolStripMenuItem, "displayToolTipsToolStripMenuItem");
            this.displayToolTipsToolStripMenuItem.Checked = true;
            this.displayToolTipsToolStripMenuItem.CheckOnClick = true;
            this.displayToolTipsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayToolTipsToolStripMenuItem.Name = "displayToolTipsToolStripMenuItem";
            this.displayToolTipsToolStripMenuItem.CheckedChanged += new System.EventHandler(this.displayToolTipsToolStripMenuItem_CheckedChanged);
            //
            // checkForUpdatesToolStripMenuItem
            //
            resources.ApplyResources(this.checkForUpdatesToolStripMenuItem, "checkForUpdatesToolStripMenuItem");
            this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
            this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
            //
            // toolStripMenuItem1
            //
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            //
            // intelAMTDTKLatestNewsToolStripMenuItem
            //
            resources.ApplyResources(this.intelAMTDTKLatestNewsToolStripMenuItem, "intelAMTDTKLatestNewsToolStripMenuItem");
            this.intelAMTDTKLatestNewsToolStripMenuItem.Name = "intelAMTDTKLatestNewsToolStripMenuItem";
            this.intelAMTDTKLatestNewsToolStripMenuItem.Click += new System.EventHandler(this.intelAMTDTKLatestNewsToolStripMenuItem_Click);
            //
            // intelAMTDTKDownloadToolStripMenuItem
            //
            resources.ApplyResources(this.intelAMTDTKDownloadToolStripMenuItem, "intelAMTDTKDownloadToolStripMenuItem");
            this.intelAMTDTKDownloadToolStripMenuItem.Name = "intelAMTDTKDownloadToolStripMenuItem";
            this.intelAMTDTKDownloadToolStripMenuItem.Click += new System.EventHandler(this.intelAMTDTKDownloadToolStripMenuItem_Click);
            //
            // toolStripSeparator1
            //
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            //
            // languageToolStripMenuItem
            //
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.japaneseToolStripMenuItem,
            this.koreanToolStripMenuItem,
            this.simplifiedChineseToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            //
            // englishToolStripMenuItem
            //
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            //
            // japaneseToolStripMenuItem
            //
            resources.ApplyResources(this.japaneseToolStripMenuItem, "japaneseToolStripMenuItem");
            this.japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
            this.japaneseToolStripMenuItem.Click += new System.EventHandler(this.japaneseToolStripMenuItem_Click);
            //
            // koreanToolStripMenuItem
            //
            resources.ApplyResources(this.koreanToolStripMenuItem, "koreanToolStripMenuItem");
            this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
            this.koreanToolStripMenuItem.Click += new System.EventHandler(this.koreanToolStripMenuItem_Click);
            //
            // simplifiedChineseToolStripMenuItem
            //
            resources.ApplyResources(this.simplifiedChineseToolStripMenuItem, "simplifiedChineseToolStripMenuItem");
            this.simplifiedChineseToolStripMenuItem.Name = "simplifiedChineseToolStripMenuItem";
            this.simplifiedChineseToolStripMenuItem.Click += new System.EventHandler(this.simplifiedChineseToolStripMenuItem_Click);
            //
            // aboutIntelAMTManagerToolStripMenuItem
            //
            resources.ApplyResources(this.aboutIntelAMTManagerToolStripMenuItem, "aboutIntelAMTManagerToolStripMenuItem");
            this.aboutIntelAMTManagerToolStripMenuItem.Name = "aboutIntelAMTManagerToolStripMenuItem";
            this.aboutIntelAMTManagerToolStripMenuItem.Click += new System.EventHandler(this.aboutIntelAMTManagerToolStripMenuItem_Click);
            //
            // importCertOpenFileDialog
            //
            resources.ApplyResources(this.importCertOpenFileDialog, "importCertOpenFileDialog");
            //
            // exportCertFileDialog
            //
            this.exportCertFileDialog.DefaultExt = "cer";
            resources.ApplyResources(this.exportCertFileDialog, "exportCertFileDialog");
            //
            // openFileDialog
            //
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            //
            // saveFileDialog
            //
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            //
            // saveServerLogFileDialog
            //
            this.saveServerLogFileDialog.DefaultExt = "txt";
            resources.ApplyResources(this.saveServerLogFileDialog, "saveServerLogFileDialog");
            //
            // MainForm
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.mainToolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.mainTabControl.ResumeLayout(false);
            this.networkTabPage.ResumeLayout(false);
            this.masterDiscoveryPanel.ResumeLayout(false);
            this.masterDiscoveryPanel.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.discoveryContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.computerTabPage.ResumeLayout(false);
            this.masterConnectPanel.ResumeLayout(false);
            this.masterConnectPanel.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.connectionWarningGroupBox.ResumeLayout(false);
            this.connectionWarningGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.iamtConnectGroupBox.ResumeLayout(false);
            this.iamtConnectGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.padlockPictureBox)).EndInit();
            this.padlockContextMenuStrip.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBox21.ResumeLayout(false);
            this.groupBox21.PerformLayout();
            this.groupBox20.ResumeLayout(false);
            this.groupBox20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.oneTouchTabPage.ResumeLayout(false);
            this.oneTouchPanel.ResumeLayout(false);
            this.oneTouchPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.configurationServerTabPage.ResumeLayout(false);
            this.configurationServerPanel.ResumeLayout(false);
            this.configurationServerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.serverLogContextMenuStrip.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.provServerPortNumericUpDown)).EndInit();
            this.certificatesTabPage.ResumeLayout(false);
            this.certificatesPanel.ResumeLayout(false);
            this.certificatesPanel.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.securitySettingsTabPage.ResumeLayout(false);
            this.securitySettingsPanel.ResumeLayout(false);
            this.securitySettingsPanel.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.powerSavingGroupBox3.ResumeLayout(false);
            this.powerSavingGroupBox3.PerformLayout();
            this.powerSavingGroupBox2.ResumeLayout(false);
            this.powerSavingGroupBox2.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.securitySettingsGroupBox.ResumeLayout(false);
            this.securitySettingsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
            this.securityProfilesTabPage.ResumeLayout(false);
            this.securityTemplatesPanel.ResumeLayout(false);
            this.securityTemplatesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
            this.securityProfileTabPage.ResumeLayout(false);
            this.securityTemplatePanel.ResumeLayout(false);
            this.securityTemplatePanel.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox14.ResumeLayout(false);
            this.groupBox14.PerformLayout();
            this.securityProfileGroupBox.ResumeLayout(false);
            this.securityProfileGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
            this.remoteConfigTabPage.ResumeLayout(false);
            this.zeroTouchPanel.ResumeLayout(false);
            this.zeroTouchPanel.PerformLayout();
            this.zeroTouchSettingsGroupBox.ResumeLayout(false);
            this.zeroTouchSettingsGroupBox.PerformLayout();
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            this.remoteConfigSettingsTabPage.ResumeLayout(false);
            this.zeroTouchSettingsPanel.ResumeLayout(false);
            this.zeroTouchSettingsPanel.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox18.PerformLayout();
            this.groupBox19.ResumeLayout(false);
            this.configCertContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
                
    }
}
