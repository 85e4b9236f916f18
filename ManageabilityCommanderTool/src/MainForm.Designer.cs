namespace ManageabilityCommanderTool
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAMTSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addOnlineServiceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.addMPSServerToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeSystemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeMPSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.openWebInterfaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.takeControlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.remoteDesktopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disconnectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshFiltersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeFilterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshPoliciesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addPolicyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removePolicyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateOnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.policyMonitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshAssetsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshWatchdogsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addWatchdogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeWatchdogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshStorageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addEditEnterprisesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeEnterpriseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeApplicationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allocateBlockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshEventsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wiredNICToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wirelessNICToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.mainTreeView = new System.Windows.Forms.TreeView();
            this.treeContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.treeImageList = new System.Windows.Forms.ImageList(this.components);
            this.placeholderPanel = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAMTSystemToolStripMenuItem,
            this.addOnlineServiceToolStripMenuItem1,
            this.addMPSServerToolStripMenuItem1,
            this.removeSystemToolStripMenuItem,
            this.removeMPSToolStripMenuItem,
            this.removeServiceToolStripMenuItem,
            this.refreshToolStripMenuItem1,
            this.openWebInterfaceToolStripMenuItem,
            this.takeControlToolStripMenuItem,
            this.remoteDesktopToolStripMenuItem,
            this.connectToolStripMenuItem,
            this.disconnectToolStripMenuItem,
            this.refreshFiltersToolStripMenuItem,
            this.addFilterToolStripMenuItem,
            this.removeFilterToolStripMenuItem,
            this.refreshPoliciesToolStripMenuItem,
            this.addPolicyToolStripMenuItem,
            this.removePolicyToolStripMenuItem,
            this.activateOnToolStripMenuItem,
            this.policyMonitorToolStripMenuItem,
            this.refreshAssetsToolStripMenuItem,
            this.refreshWatchdogsToolStripMenuItem,
            this.addWatchdogToolStripMenuItem,
            this.removeWatchdogToolStripMenuItem,
            this.refreshStorageToolStripMenuItem,
            this.addEditEnterprisesToolStripMenuItem,
            this.removeEnterpriseToolStripMenuItem,
            this.removeApplicationToolStripMenuItem,
            this.removeBlockToolStripMenuItem,
            this.allocateBlockToolStripMenuItem,
            this.refreshEventsToolStripMenuItem,
            this.toolStripMenuItem6,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.DropDownOpening += new System.EventHandler(this.editToolStripMenuItem_DropDownOpening);
            this.addAMTSystemToolStripMenuItem.Name = "addAMTSystemToolStripMenuItem";
            resources.ApplyResources(this.addAMTSystemToolStripMenuItem, "addAMTSystemToolStripMenuItem");
            this.addAMTSystemToolStripMenuItem.Click += new System.EventHandler(this.addAMTSystemToolStripMenuItem_Click);
            this.addOnlineServiceToolStripMenuItem1.Name = "addOnlineServiceToolStripMenuItem1";
            resources.ApplyResources(this.addOnlineServiceToolStripMenuItem1, "addOnlineServiceToolStripMenuItem1");
            this.addOnlineServiceToolStripMenuItem1.Click += new System.EventHandler(this.addOnlineServiceToolStripMenuItem1_Click);
            this.addMPSServerToolStripMenuItem1.Name = "addMPSServerToolStripMenuItem1";
            resources.ApplyResources(this.addMPSServerToolStripMenuItem1, "addMPSServerToolStripMenuItem1");
            this.addMPSServerToolStripMenuItem1.Click += new System.EventHandler(this.addMPSServerToolStripMenuItem1_Click);
            this.removeSystemToolStripMenuItem.Name = "removeSystemToolStripMenuItem";
            resources.ApplyResources(this.removeSystemToolStripMenuItem, "removeSystemToolStripMenuItem");
            this.removeSystemToolStripMenuItem.Click += new System.EventHandler(this.removeSystemToolStripMenuItem_Click);
            this.removeMPSToolStripMenuItem.Name = "removeMPSToolStripMenuItem";
            resources.ApplyResources(this.removeMPSToolStripMenuItem, "removeMPSToolStripMenuItem");
            this.removeMPSToolStripMenuItem.Click += new System.EventHandler(this.removeMPSToolStripMenuItem_Click);
            this.removeServiceToolStripMenuItem.Name = "removeServiceToolStripMenuItem";
            resources.ApplyResources(this.removeServiceToolStripMenuItem, "removeServiceToolStripMenuItem");
            this.removeServiceToolStripMenuItem.Click += new System.EventHandler(this.removeServiceToolStripMenuItem_Click);
            this.refreshToolStripMenuItem1.Name = "refreshToolStripMenuItem1";
            // No action for this command exists in this tree.
            this.refreshToolStripMenuItem1.Enabled = false;
            resources.ApplyResources(this.refreshToolStripMenuItem1, "refreshToolStripMenuItem1");
            this.openWebInterfaceToolStripMenuItem.Name = "openWebInterfaceToolStripMenuItem";
            resources.ApplyResources(this.openWebInterfaceToolStripMenuItem, "openWebInterfaceToolStripMenuItem");
            this.openWebInterfaceToolStripMenuItem.Click += new System.EventHandler(this.openWebInterfaceToolStripMenuItem_Click);
            this.takeControlToolStripMenuItem.Name = "takeControlToolStripMenuItem";
            resources.ApplyResources(this.takeControlToolStripMenuItem, "takeControlToolStripMenuItem");
            this.takeControlToolStripMenuItem.Click += new System.EventHandler(this.takeControlToolStripMenuItem_Click);
            this.remoteDesktopToolStripMenuItem.Name = "remoteDesktopToolStripMenuItem";
            // No action for this command exists in this tree.
            this.remoteDesktopToolStripMenuItem.Enabled = false;
            resources.ApplyResources(this.remoteDesktopToolStripMenuItem, "remoteDesktopToolStripMenuItem");
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            resources.ApplyResources(this.connectToolStripMenuItem, "connectToolStripMenuItem");
            this.connectToolStripMenuItem.Click += new System.EventHandler(this.connectToolStripMenuItem_Click);
            this.disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            resources.ApplyResources(this.disconnectToolStripMenuItem, "disconnectToolStripMenuItem");
            this.disconnectToolStripMenuItem.Click += new System.EventHandler(this.disconnectToolStripMenuItem_Click);
            this.refreshFiltersToolStripMenuItem.Name = "refreshFiltersToolStripMenuItem";
            resources.ApplyResources(this.refreshFiltersToolStripMenuItem, "refreshFiltersToolStripMenuItem");
            this.refreshFiltersToolStripMenuItem.Click += new System.EventHandler(this.refreshFiltersToolStripMenuItem_Click);
            this.addFilterToolStripMenuItem.Name = "addFilterToolStripMenuItem";
            resources.ApplyResources(this.addFilterToolStripMenuItem, "addFilterToolStripMenuItem");
            this.addFilterToolStripMenuItem.Click += new System.EventHandler(this.addFilterToolStripMenuItem_Click);
            this.removeFilterToolStripMenuItem.Name = "removeFilterToolStripMenuItem";
            resources.ApplyResources(this.removeFilterToolStripMenuItem, "removeFilterToolStripMenuItem");
            this.removeFilterToolStripMenuItem.Click += new System.EventHandler(this.removeFilterToolStripMenuItem_Click);
            this.refreshPoliciesToolStripMenuItem.Name = "refreshPoliciesToolStripMenuItem";
            resources.ApplyResources(this.refreshPoliciesToolStripMenuItem, "refreshPoliciesToolStripMenuItem");
            this.refreshPoliciesToolStripMenuItem.Click += new System.EventHandler(this.refreshPoliciesToolStripMenuItem_Click);
            this.addPolicyToolStripMenuItem.Name = "addPolicyToolStripMenuItem";
            resources.ApplyResources(this.addPolicyToolStripMenuItem, "addPolicyToolStripMenuItem");
            this.addPolicyToolStripMenuItem.Click += new System.EventHandler(this.addPolicyToolStripMenuItem_Click);
            this.removePolicyToolStripMenuItem.Name = "removePolicyToolStripMenuItem";
            resources.ApplyResources(this.removePolicyToolStripMenuItem, "removePolicyToolStripMenuItem");
            this.removePolicyToolStripMenuItem.Click += new System.EventHandler(this.removePolicyToolStripMenuItem_Click);
            this.activateOnToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wiredNICToolStripMenuItem,
            this.wirelessNICToolStripMenuItem});
            this.activateOnToolStripMenuItem.Name = "activateOnToolStripMenuItem";
            resources.ApplyResources(this.activateOnToolStripMenuItem, "activateOnToolStripMenuItem");
            this.policyMonitorToolStripMenuItem.Name = "policyMonitorToolStripMenuItem";
            resources.ApplyResources(this.policyMonitorToolStripMenuItem, "policyMonitorToolStripMenuItem");
            this.policyMonitorToolStripMenuItem.Click += new System.EventHandler(this.policyMonitorToolStripMenuItem_Click);
            this.refreshAssetsToolStripMenuItem.Name = "refreshAssetsToolStripMenuItem";
            resources.ApplyResources(this.refreshAssetsToolStripMenuItem, "refreshAssetsToolStripMenuItem");
            this.refreshAssetsToolStripMenuItem.Click += new System.EventHandler(this.refreshAssetsToolStripMenuItem_Click);
            this.refreshWatchdogsToolStripMenuItem.Name = "refreshWatchdogsToolStripMenuItem";
            resources.ApplyResources(this.refreshWatchdogsToolStripMenuItem, "refreshWatchdogsToolStripMenuItem");
            this.refreshWatchdogsToolStripMenuItem.Click += new System.EventHandler(this.refreshWatchdogsToolStripMenuItem_Click);
            this.addWatchdogToolStripMenuItem.Name = "addWatchdogToolStripMenuItem";
            resources.ApplyResources(this.addWatchdogToolStripMenuItem, "addWatchdogToolStripMenuItem");
            this.addWatchdogToolStripMenuItem.Click += new System.EventHandler(this.addWatchdogToolStripMenuItem_Click);
            this.removeWatchdogToolStripMenuItem.Name = "removeWatchdogToolStripMenuItem";
            resources.ApplyResources(this.removeWatchdogToolStripMenuItem, "removeWatchdogToolStripMenuItem");
            this.removeWatchdogToolStripMenuItem.Click += new System.EventHandler(this.removeWatchdogToolStripMenuItem_Click);
            this.refreshStorageToolStripMenuItem.Name = "refreshStorageToolStripMenuItem";
            resources.ApplyResources(this.refreshStorageToolStripMenuItem, "refreshStorageToolStripMenuItem");
            this.refreshStorageToolStripMenuItem.Click += new System.EventHandler(this.refreshStorageToolStripMenuItem_Click);
            this.addEditEnterprisesToolStripMenuItem.Name = "addEditEnterprisesToolStripMenuItem";
            resources.ApplyResources(this.addEditEnterprisesToolStripMenuItem, "addEditEnterprisesToolStripMenuItem");
            this.addEditEnterprisesToolStripMenuItem.Click += new System.EventHandler(this.addEditEnterprisesToolStripMenuItem_Click);
            this.removeEnterpriseToolStripMenuItem.Name = "removeEnterpriseToolStripMenuItem";
            resources.ApplyResources(this.removeEnterpriseToolStripMenuItem, "removeEnterpriseToolStripMenuItem");
            this.removeEnterpriseToolStripMenuItem.Click += new System.EventHandler(this.removeEnterpriseToolStripMenuItem_Click);
            this.removeApplicationToolStripMenuItem.Name = "removeApplicationToolStripMenuItem";
            resources.ApplyResources(this.removeApplicationToolStripMenuItem, "removeApplicationToolStripMenuItem");
            this.removeApplicationToolStripMenuItem.Click += new System.EventHandler(this.removeApplicationToolStripMenuItem_Click);
            this.removeBlockToolStripMenuItem.Name = "removeBlockToolStripMenuItem";
            resources.ApplyResources(this.removeBlockToolStripMenuItem, "removeBlockToolStripMenuItem");
            this.removeBlockToolStripMenuItem.Click += new System.EventHandler(this.removeBlockToolStripMenuItem_Click);
            this.allocateBlockToolStripMenuItem.Name = "allocateBlockToolStripMenuItem";
            resources.ApplyResources(this.allocateBlockToolStripMenuItem, "allocateBlockToolStripMenuItem");
            this.allocateBlockToolStripMenuItem.Click += new System.EventHandler(this.allocateBlockToolStripMenuItem_Click);
            this.refreshEventsToolStripMenuItem.Name = "refreshEventsToolStripMenuItem";
            resources.ApplyResources(this.refreshEventsToolStripMenuItem, "refreshEventsToolStripMenuItem");
            this.refreshEventsToolStripMenuItem.Click += new System.EventHandler(this.refreshEventsToolStripMenuItem_Click);
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            this.wiredNICToolStripMenuItem.Name = "wiredNICToolStripMenuItem";
            resources.ApplyResources(this.wiredNICToolStripMenuItem, "wiredNICToolStripMenuItem");
            this.wiredNICToolStripMenuItem.Click += new System.EventHandler(this.wiredNICToolStripMenuItem_Click);
            this.wirelessNICToolStripMenuItem.Name = "wirelessNICToolStripMenuItem";
            resources.ApplyResources(this.wirelessNICToolStripMenuItem, "wirelessNICToolStripMenuItem");
            this.wirelessNICToolStripMenuItem.Click += new System.EventHandler(this.wirelessNICToolStripMenuItem_Click);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.mainTreeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.placeholderPanel);
            this.splitContainer1.Size = new System.Drawing.Size(940, 596);
            this.splitContainer1.SplitterDistance = 240;
            this.splitContainer1.TabIndex = 1;
            // 
            // mainTreeView
            // 
            this.mainTreeView.ContextMenuStrip = this.treeContextMenuStrip;
            this.mainTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTreeView.HideSelection = false;
            this.mainTreeView.ImageList = this.treeImageList;
            this.mainTreeView.Name = "mainTreeView";
            this.mainTreeView.TabIndex = 0;
            this.mainTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mainTreeView_AfterSelect);
            this.mainTreeView.DoubleClick += new System.EventHandler(this.mainTreeView_DoubleClick);
            this.mainTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mainTreeView_MouseDown);
            // 
            // treeContextMenuStrip
            // 
            this.treeContextMenuStrip.Name = "treeContextMenuStrip";
            // 
            // treeImageList
            // 
            this.treeImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
            this.treeImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // placeholderPanel
            // 
            this.placeholderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.placeholderPanel.Name = "placeholderPanel";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addAMTSystemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addOnlineServiceToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem addMPSServerToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeSystemToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeMPSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeServiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem openWebInterfaceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem takeControlToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem remoteDesktopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem disconnectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshFiltersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addFilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeFilterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshPoliciesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addPolicyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removePolicyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activateOnToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem policyMonitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshAssetsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshWatchdogsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addWatchdogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeWatchdogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshStorageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addEditEnterprisesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeEnterpriseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeApplicationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem removeBlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allocateBlockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshEventsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wiredNICToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wirelessNICToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView mainTreeView;
        private System.Windows.Forms.ContextMenuStrip treeContextMenuStrip;
        private System.Windows.Forms.ImageList treeImageList;
        private System.Windows.Forms.Panel placeholderPanel;
    }
}
