/*
 * Sets up the main window of a tool that discovers Intel AMT computers and manages their
 * provisioning: keys, certificates, security templates, and one-touch and zero-touch setup. The
 * constructor builds the navigation tree with a configuration-server branch (certificates,
 * templates, one-touch, zero-touch) above a network branch. It rebuilds the saved computer list
 * from application settings and connects the discovery object's events to AmtDiscoveryEventSink.
 * It also creates the provisioning key store from a per-user registry location.
 * InitializeComponent has to run first, because every later step uses controls it creates; the
 * last step starts module preloading on another thread.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Net;
using System.Threading;
using System.Reflection;
using System.Net.NetworkInformation;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using SD = System.Drawing;
using MeshCommon;
using ManageabilityStack;
using ManageabilityControls;
using MeshInterface;
using System.Resources;
using System.Security.Cryptography.X509Certificates;

namespace ManageabilityDirectorTool
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Second top-level tree node. The constructor expands it after the saved computers have
		/// been passed to AddComputer, so whatever sits under it is shown expanded at startup.
		/// </summary>
		public TreeNode rootNode;
		/// <summary>
		/// Like the certificates, templates and zero-touch nodes, this is created in the
		/// constructor as a child of provisioningServerNode, and all four use image indices 4 and
		/// 5.
		/// </summary>
		private TreeNode provisioningKeysNode;
		private TreeNode zeroTouchNode;
		/// <summary>
		/// First top-level tree node, added before rootNode so the configuration-server branch sits
		/// above the network branch. The constructor expands it.
		/// </summary>
		private TreeNode provisioningServerNode;
		private TreeNode certificatesNode;
		public TreeNode securityTemplatesNode;
		/// <summary>
		/// Created once in the constructor from the registry key returned by
		/// Utils.GetUserAppDataRegistry, so stored keys are kept per user rather than per
		/// installation.
		/// </summary>
		public AmtProvisioningKeyStore provisioningKeyStore;
		public AmtHelloServer helloServer;
		/// <summary>
		/// A single sorter instance shared by four list views: the ZTC hash list, remote-config
		/// certificate list, certificates list and provisioning keys list. Any sort column or order
		/// kept inside it is therefore shared by all four.
		/// </summary>
		private ListViewColumnSorter lvwColumnSorter;
		private StatusStrip mainStatusStrip;
		private ToolStripStatusLabel mainToolStripStatusLabel;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem closeToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem aboutIntelAMTManagerToolStripMenuItem;
		private SplitContainer splitContainer1;
		private TreeView mainTreeView;
		private TabControl mainTabControl;
		private TabPage networkTabPage;
		private TabPage computerTabPage;
		private ImageList treeImageList;
		private Panel masterDiscoveryPanel;
		private GroupBox groupBox8;
		private Button manualAddButton;
		private ProgressBar discoveryProgressBar;
		private Button addDiscoveredButton;
		private ListView discoveryListView;
		private ColumnHeader columnHeader3;
		private Button startDiscoveryButton;
		private Label label12;
		private TextBox discoveryEndAddrTextBox;
		private Label label11;
		private TextBox discoveryStartAddrTextBox;
		private Label label8;
		private Label label7;
		private PictureBox pictureBox2;
		private ToolTip mainToolTip;
		private ToolStripMenuItem displayToolTipsToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		private Panel masterConnectPanel;
		private GroupBox groupBox2;
		private Label label24;
		private LinkLabel webLinkLabel;
		private Label label25;
		private Label webUiEnabledLabel;
		private GroupBox iamtConnectGroupBox;
		private Button connectButton;
		private TextBox passwordTextBox;
		private Label label16;
		private CheckBox rememberPasswordCheckBox;
		private TextBox hostnameTextBox;
		private Label label15;
		private Label label14;
		private TextBox usernameTextBox;
		private Label label17;
		private Label label18;
		private PictureBox pictureBox3;
		private GroupBox groupBox20;
		private Label biosVersionLabel;
		private Label label74;
		private Label iamtVersionLabel;
		private Label label69;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem addAMTSystemToolStripMenuItem;
		private ToolStripMenuItem connectToolStripMenuItem;
		private ToolStripMenuItem disconnectToolStripMenuItem;
		private ToolStripMenuItem openWebInterfaceToolStripMenuItem;
		private ToolStripMenuItem removeComputerToolStripMenuItem;
		private ContextMenuStrip treeContextMenuStrip;
		private ToolStripMenuItem showManageabilityStackDebugInfoToolStripMenuItem;
		private TabPage oneTouchTabPage;
		private Panel oneTouchPanel;
		private GroupBox groupBox1;
		private ListView provisioningKeysListView;
		private ColumnHeader columnHeader1;
		private Label label3;
		private Label label4;
		private PictureBox pictureBox1;
		private Button deleteKeysButton;
		private Button generateKeyButton;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader4;
		private CheckBox hideKeysCheckBox;
		private Button openKeyButton;
		private ToolStripStatusLabel helloMsgToolStripStatusLabel;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem provisioningServerToolStripMenuItem;
		private TabPage configurationServerTabPage;
		private Panel configurationServerPanel;
		private Label label1;
		private Label label2;
		private PictureBox pictureBox4;
		private TabPage certificatesTabPage;
		private Panel certificatesPanel;
		private GroupBox groupBox3;
		private Button viewCertButton;
		private Button deleteCertButton;
		private Button createCertButton;
		private ListView certificatesListView;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;
		private Label label9;
		private Label label10;
		private PictureBox pictureBox5;
		private Button exportCertButton;
		private Button importCertButton;
		private OpenFileDialog importCertOpenFileDialog;
		private SaveFileDialog exportCertFileDialog;
		private ColumnHeader columnHeader7;
		private Button createSignedCertButton;
		private Button trustCertButton;
		private GroupBox groupBox4;
		private Button provServerButton;
		private Label label13;
		private Label provServerStateLabel;
		private Label label5;
		private NumericUpDown provServerPortNumericUpDown;
		private GroupBox groupBox5;
		private ListView provisioningServerListView;
		private ColumnHeader columnHeader8;
		private ColumnHeader columnHeader9;
		private Button clearServerLogButton;
		private TabPage securitySettingsTabPage;
		private Panel securitySettingsPanel;
		private Panel panel2;
		private GroupBox securitySettingsGroupBox;
		private Label label21;
		private PictureBox pictureBox6;
		private GroupBox groupBox10;
		private GroupBox powerSavingGroupBox3;
		private GroupBox powerSavingGroupBox2;
		private GroupBox groupBox13;
		private Label spFqdnSuffixMaxLabel;
		private Label label23;
		private Label spRootCertMaxLabel;
		private Label label30;
		private Label spCertChainMaxSizeLabel;
		private Label label32;
		private Label spSupportedKeyLengthsLabel;
		private Label label34;
		private Label spCrlStoreSizeLabel;
		private Label label28;
		private Label spTrustedCertLabel;
		private Label label29;
		private Label spTlsCertLabel;
		private Label label36;
		private Label spUsersAclLabel;
		private Label label33;
		private Label spAdminAclLabel;
		private Label label38;
		private Label spWonSleepTimerLabel;
		private Label label37;
		private Label spWonAccessThresholdlabel;
		private Label label40;
		private Label spActiveStateAcLabel;
		private Label label42;
		private Label spWonSleepTimerLabel2;
		private Label label39;
		private Label spActivePowerPackLabel;
		private Label label43;
		private Label spTlsAuthLabel;
		private Label label31;
		private Label spEnabledInterfacesLabel;
		private Label label26;
		private Label trustedFqdnLabel;
		private Label label19;
		private TabPage securityProfilesTabPage;
		private Panel securityTemplatesPanel;
		private Label label80;
		private Label label81;
		private PictureBox pictureBox8;
		private TabPage securityProfileTabPage;
		private Panel securityTemplatePanel;
		private PictureBox pictureBox7;
		private Panel panel3;
		private GroupBox groupBox11;
		private Label label22;
		private Label label41;
		private Label label44;
		private Label label45;
		private GroupBox groupBox12;
		private Label label46;
		private Label label47;
		private Label label48;
		private Label label49;
		private Label label50;
		private Label label51;
		private GroupBox groupBox14;
		private Label userAccountsProfileLabel;
		private Label label53;
		private Label adminNameProfileLabel;
		private Label label55;
		private GroupBox securityProfileGroupBox;
		private Label trustedCertTemplateLabel;
		private Label label57;
		private Label certTemplateLabel;
		private Label label59;
		private Label tlsAuthTemplateLabel;
		private Label label75;
		private Label enabledInterfacesTemplateLabel;
		private Label label77;
		private Label trustedFqdnTemplateLabel;
		private Label label79;
		private Label securityTemplateNameLabel;
		private Button addSecurityTemplateButton;
		private ToolStripMenuItem addSecurityTemplateToolStripMenuItem;
		private ToolStripMenuItem removeProfileToolStripMenuItem;
		private ToolStripMenuItem setProfileToolStripMenuItem;
		private Button localTlsAuthEditButton;
		private Button enabledInterfacesEditButton;
		private Button trustedFqdnEditButton;
		private ToolStripMenuItem refreshToolStripMenuItem;
		private Button certEditButton;
		private Button secProfileViewTrustedCertButton;
		private Button secProfileViewCertButton;
		private ToolStripSeparator toolStripMenuItem3;
		private Button userAccessControlButton;
		private TabPage remoteConfigTabPage;
		private Panel zeroTouchPanel;
		private GroupBox groupBox16;
		private Label label54;
		private Label label56;
		private PictureBox pictureBox9;
		private ListView remoteConfigCertListView;
		private ColumnHeader columnHeader10;
		private ColumnHeader columnHeader13;
		private Label label58;
		private GroupBox zeroTouchSettingsGroupBox;
		private Label label63;
		private MaskedTextBox adminPasswordMaskedTextBox;
		private CheckBox adminHideCheckBox;
		private Label label61;
		private Button settingsRefreshButton;
		private Button setSecurityProfileButton;
		private Button removeSecurityProfileButton;
		private Button adminAccessControlButton;
		private Button trustedRootsEditButton;
		private Label computerNameDomainLabel;
		private Label label64;
		private Button editComputerNameButton;
		private Button renameProfileButton;
		private ToolStripMenuItem renameProfileToolStripMenuItem;
		private TabPage remoteConfigSettingsTabPage;
		private Panel zeroTouchSettingsPanel;
		private GroupBox groupBox18;
		private GroupBox groupBox19;
		private ListView ztcCertHashListView;
		private ColumnHeader columnHeader11;
		private ColumnHeader columnHeader12;
		private ColumnHeader columnHeader14;
		private Label label68;
		private Label label70;
		private PictureBox pictureBox10;
		private Button addZtcHashButton;
		private Button removeZtcHashButton;
		private Label zeroTouchStatusLabel;
		private Label label66;
		private Button ztcHashToggleButton;
		private TabControl tabControl1;
		private TabPage tabPage1;
		private TabPage tabPage2;
		private GroupBox groupBox21;
		private Button unProvisionButton;
		private Label provisioningModeLabel;
		private Label label65;
		private Label provisioningStateLabel;
		private Label label71;
		private ContextMenuStrip discoveryContextMenuStrip;
		private ToolStripMenuItem addComputerToolStripMenuItem;
		private ToolStripMenuItem resolveNamesToolStripMenuItem;
		private Label ztcProfileLabel;
		private Button setZtcProfileButton;
		private ToolStripMenuItem uSBSetupFileViewerToolStripMenuItem;
		private Button exportKeysButton;
		private ToolStripMenuItem addressResolutionToolStripMenuItem;
		private Button exportRemoteConfigButton;
		private Button webUiToggleButton;
		private ToolStripMenuItem loadIntelAMTComputersToolStripMenuItem;
		private ToolStripMenuItem saveIntelAMTComputersToolStripMenuItem;
		private OpenFileDialog openFileDialog;
		private SaveFileDialog saveFileDialog;
		private ImageList circleImageList;
		private ToolStripMenuItem languageToolStripMenuItem;
		private ToolStripMenuItem englishToolStripMenuItem;
		private ToolStripMenuItem simplifiedChineseToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem6;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private ToolStripMenuItem japaneseToolStripMenuItem;
		private GroupBox connectionWarningGroupBox;
		private Label label6;
		private TextBox connectionWarningTextBox;
		private PictureBox pictureBox15;
		private PictureBox padlockPictureBox;
		private ContextMenuStrip padlockContextMenuStrip;
		private ToolStripMenuItem showCertificateToolStripMenuItem;
		private ToolStripMenuItem saveCertificateToolStripMenuItem;
		private ToolStripMenuItem intelAMTDTKLatestNewsToolStripMenuItem;
		private ToolStripMenuItem intelAMTDTKDownloadToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private Button setRemoteConfigButton;
		private ToolStripMenuItem koreanToolStripMenuItem;
		private ToolStripMenuItem clearAllEntriesToolStripMenuItem;
		private ToolStripMenuItem checkForUpdatesToolStripMenuItem;
		private ContextMenuStrip configCertContextMenuStrip;
		private ToolStripMenuItem refreshToolStripMenuItem1;
		private ContextMenuStrip serverLogContextMenuStrip;
		private ToolStripMenuItem clearToolStripMenuItem;
		private Button saveServerLogButton;
		private SaveFileDialog saveServerLogFileDialog;
		private ToolStripMenuItem saveLogToolStripMenuItem;
		private ToolStripMenuItem viewToolStripMenuItem;
		private ToolStripMenuItem advancedPropertiesToolStripMenuItem;

		/// <summary>
		/// Reads the masked text box each time it is called, so callers always get the text
		/// currently typed, with no copy cached here.
		/// </summary>
		public string GetZtcPassword { get { return adminPasswordMaskedTextBox.Text; } }

		// Intel(R) AMT discovery object
		private AmtDiscovery discovery = new AmtDiscovery();

		private bool disposing = false;

		// List with hello messages
		public ArrayList HelloMsgList = new ArrayList();
		
		public HelloViewerForm provisioningServerForm = null;

		// X509 Store location (Used to store root certificates on the local computer)
		public X509Store CertificateStore = null;
		public X509Store CertificateRootStore = null;

		// Security Profile group box default height
		int securityProfileGroupBoxHeight = 0;
		/// <summary>
		/// Both heights stay 0 until the constructor records the laid-out heights right after
		/// InitializeComponent, so they hold the initial size before any later resizing.
		/// </summary>
		int securitySettingsGroupBoxHeight = 0;

		string RemoteConfigNoProfileLabel = null;

		/// <summary>
		/// Starts empty and is paired with HelloRequestHandler, which stays null because the
		/// constructor starts no thread for it.
		/// </summary>
		private System.Collections.ArrayList HelloRequestPendingList = new System.Collections.ArrayList();
		private System.Threading.Thread HelloRequestHandler = null;

		private IContainer components = null;

		/// <summary>
		/// Runs these steps in order: create controls, turn on list-view double buffering, record
		/// group box heights, open the key store and hook discovery events, then build the tree.
		/// After that it restores saved computers, clamps the window height and shows available
		/// languages. The clamp keeps the form at least 80 pixels shorter than the primary monitor:
		/// on a 768-pixel-high screen a 700-pixel form gives 700 + 80 = 780 ≥ 768, so Height
		/// becomes 688.
		/// </summary>
		public MainForm(string[] args)
		{
			// Must stay first: every control used below, including the list views, group boxes,
			// tree and menu items, exists only after this call, so moving any of those lines above
			// it would throw a NullReferenceException.
			InitializeComponent();

			// Enable double buffering on all of these ListView
			provisioningServerListView.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(provisioningServerListView, true, null);
			// DoubleBuffered is a protected property of Control, so it is reached through
			// reflection with NonPublic | Instance flags and set on each list view instance. This
			// cuts flicker when many rows are added or redrawn. The same call is repeated for six
			// list views, and a new list view needs its own line.
			certificatesListView.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(certificatesListView, true, null);
			provisioningKeysListView.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(provisioningKeysListView, true, null);
			discoveryListView.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(discoveryListView, true, null);
			ztcCertHashListView.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ztcCertHashListView, true, null);
			remoteConfigCertListView.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(remoteConfigCertListView, true, null);

			// Save the original group box height
			securityProfileGroupBoxHeight = securityProfileGroupBox.Height;
			// Taken from the designer layout before anything changes the size, so these values can
			// serve as the default heights of the two group boxes.
			securitySettingsGroupBoxHeight = securitySettingsGroupBox.Height;

			// Created before any tree node or saved computer is loaded, so the key store already
			// exists when later code runs.
			provisioningKeyStore = new AmtProvisioningKeyStore(Utils.GetUserAppDataRegistry());

			// Setup discover object
			discovery.OnDiscoveryEvent += new AmtDiscovery.AmtDiscoveryEventHandler(AmtDiscoveryEventSink);

			// Add Hello Server
			provisioningServerNode = new TreeNode(Properties.Resources.TreeNode_Conf_Server, 4, 5);
			// The two trailing arguments are the image index and the selected-image index in the
			// tree's image list, so every node here shows image 4, or image 5 when selected. The
			// children are attached in order (certificates, templates, one-touch, zero-touch),
			// which fixes their display order.
			mainTreeView.Nodes.Add(provisioningServerNode);
			certificatesNode = new TreeNode(Properties.Resources.TreeNode_Cert_Mgr, 4, 5);
			provisioningServerNode.Nodes.Add(certificatesNode);

			securityTemplatesNode = new TreeNode(Properties.Resources.TreeNode_Template, 4, 5);
			provisioningServerNode.Nodes.Add(securityTemplatesNode);

			provisioningKeysNode = new TreeNode(Properties.Resources.TreeNode_1_Touch, 4, 5);
			provisioningServerNode.Nodes.Add(provisioningKeysNode);
			zeroTouchNode = new TreeNode(Properties.Resources.TreeNode_0_Touch, 4, 5);
			provisioningServerNode.Nodes.Add(zeroTouchNode);

			// Expanded after all four children are attached, so the branch opens showing them.
			provisioningServerNode.Expand();

			// Add Intel(R) AMT machine tree
			rootNode = new TreeNode(Properties.Resources.TreeNode_Network, 4, 5);
			// Added after provisioningServerNode, so it becomes the second top-level entry in the
			// tree.
			mainTreeView.Nodes.Add(rootNode);

			// Assigning ListViewItemSorter makes each of the four lists use this comparer whenever
			// it sorts.
			lvwColumnSorter = new ListViewColumnSorter();
			ztcCertHashListView.ListViewItemSorter = lvwColumnSorter;
			remoteConfigCertListView.ListViewItemSorter = lvwColumnSorter;
			certificatesListView.ListViewItemSorter = lvwColumnSorter;
			provisioningKeysListView.ListViewItemSorter = lvwColumnSorter;

			// Load settings
			byte[] savedSettings = Utils.HexToBytes(Properties.Settings.Default.MainSettings);
			// Settings are stored as a hex string, and restoring is attempted only when
			// Utils.HexToBytes returns a non-null array. With no saved data, the network branch
			// simply starts empty.
			if (savedSettings != null)
			{
				ArrayList list = null;
				// The deserialization and the cast to ArrayList are both inside the try.
				// Unreadable data, or data of another type, leaves list null, and the application
				// starts with no restored computers instead of failing at startup.
				try { list = (ArrayList)Utils.UnserializeBinary(savedSettings); } catch (Exception) { }
				if (list != null)
				{
					// Add all stored computers
					foreach(AmtSerialSystemSettings computer in list)
					{
						// Each stored entry is converted back by GetSystem and then handed to
						// AddComputer, in the order it was saved.
						AddComputer(computer.GetSystem());
					}
				}
			}
			// Runs after all restored computers are added, so the expanded branch reflects the
			// complete loaded list.
			rootNode.Expand();

			// Check the window size
			if (Height + 80 >= SystemInformation.PrimaryMonitorSize.Height) Height = SystemInformation.PrimaryMonitorSize.Height - 80;

			// Show special languages if needed
			if (Directory.Exists(Application.StartupPath + @"\zh-CHS")) { languageToolStripMenuItem.Visible = true; simplifiedChineseToolStripMenuItem.Visible = true; }
			// Each check looks for a satellite resource folder next to the executable: zh-CHS, ko
			// and ja-JP. When one exists, its menu item is shown along with the Language menu
			// itself. If none exist, the menu keeps whatever visibility InitializeComponent set.
			if (Directory.Exists(Application.StartupPath + @"\ko")) { languageToolStripMenuItem.Visible = true; koreanToolStripMenuItem.Visible = true; }
			if (Directory.Exists(Application.StartupPath + @"\ja-JP")) { languageToolStripMenuItem.Visible = true; japaneseToolStripMenuItem.Visible = true; }

			// Gives AutoUpdate the system default web proxy, so its web requests go through the
			// same proxy the rest of the process uses.
			AutoUpdate.DefaultProxy = WebRequest.DefaultWebProxy;

			// Preloads modules on a separate thread so the constructor returns without waiting for
			// them. The thread is not marked as a background thread, so as a foreground thread it
			// keeps the process alive until PreLoadModules finishes, even if the window closes
			// first.
			new System.Threading.Thread(AmtSystem.PreLoadModules).Start();
		}
    }
}
