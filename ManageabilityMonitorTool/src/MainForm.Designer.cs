using ManageabilityControls;

namespace ManageabilityMonitorTool
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mainToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAMTSystemToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.loadComputersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveComputersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openCommanderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showDebugInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showStorageInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayToolTipsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.intelAMTDTKLatestNewsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.intelAMTDTKDownloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.japaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.koreanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutManageabilityMonitorToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.summaryGraphicToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.detailedTimelineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mainListViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openCommanderToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.computerImageList = new System.Windows.Forms.ImageList(this.components);
            this.circleImageList = new System.Windows.Forms.ImageList(this.components);
            this.summaryGraphicsPanel = new System.Windows.Forms.Panel();
            this.detailedTimelinePanel = new System.Windows.Forms.Panel();
            this.mainToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.summaryTextBox = new System.Windows.Forms.TextBox();
            this.mainDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.refreshTimer = new System.Windows.Forms.Timer(this.components);
            this.mainListView = new FFListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.mainStatusStrip.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.mainListViewContextMenuStrip.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainToolStripStatusLabel});
            resources.ApplyResources(this.mainStatusStrip, "mainStatusStrip");
            this.mainStatusStrip.Name = "mainStatusStrip";
            // 
            // mainToolStripStatusLabel
            // 
            this.mainToolStripStatusLabel.Name = "mainToolStripStatusLabel";
            resources.ApplyResources(this.mainToolStripStatusLabel, "mainToolStripStatusLabel");
            this.mainToolStripStatusLabel.Spring = true;
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem,
            this.viewToolStripMenuItem});
            resources.ApplyResources(this.mainMenuStrip, "mainMenuStrip");
            this.mainMenuStrip.Name = "mainMenuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAMTSystemToolStripMenuItem1,
            this.loadComputersToolStripMenuItem,
            this.saveComputersToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            // 
            // addAMTSystemToolStripMenuItem1
            // 
            this.addAMTSystemToolStripMenuItem1.Name = "addAMTSystemToolStripMenuItem1";
            resources.ApplyResources(this.addAMTSystemToolStripMenuItem1, "addAMTSystemToolStripMenuItem1");
            this.addAMTSystemToolStripMenuItem1.Click += new System.EventHandler(this.addAMTSystemToolStripMenuItem1_Click);
            // 
            // loadComputersToolStripMenuItem
            // 
            this.loadComputersToolStripMenuItem.Name = "loadComputersToolStripMenuItem";
            resources.ApplyResources(this.loadComputersToolStripMenuItem, "loadComputersToolStripMenuItem");
            this.loadComputersToolStripMenuItem.Click += new System.EventHandler(this.loadComputersToolStripMenuItem_Click);
            // 
            // saveComputersToolStripMenuItem
            // 
            this.saveComputersToolStripMenuItem.Name = "saveComputersToolStripMenuItem";
            resources.ApplyResources(this.saveComputersToolStripMenuItem, "saveComputersToolStripMenuItem");
            this.saveComputersToolStripMenuItem.Click += new System.EventHandler(this.saveComputersToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openCommanderToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            this.copyToolStripMenuItem1,
            this.pasteToolStripMenuItem1,
            this.removeToolStripMenuItem1,
            this.toolStripMenuItem3,
            this.preferencesToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.DropDownOpening += new System.EventHandler(this.editToolStripMenuItem_DropDownOpening);
            // 
            // openCommanderToolStripMenuItem
            // 
            this.openCommanderToolStripMenuItem.Name = "openCommanderToolStripMenuItem";
            resources.ApplyResources(this.openCommanderToolStripMenuItem, "openCommanderToolStripMenuItem");
            this.openCommanderToolStripMenuItem.Click += new System.EventHandler(this.openCommanderToolStripMenuItem_Click);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            resources.ApplyResources(this.copyToolStripMenuItem1, "copyToolStripMenuItem1");
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem1
            // 
            this.pasteToolStripMenuItem1.Name = "pasteToolStripMenuItem1";
            resources.ApplyResources(this.pasteToolStripMenuItem1, "pasteToolStripMenuItem1");
            this.pasteToolStripMenuItem1.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem1
            // 
            this.removeToolStripMenuItem1.Name = "removeToolStripMenuItem1";
            resources.ApplyResources(this.removeToolStripMenuItem1, "removeToolStripMenuItem1");
            this.removeToolStripMenuItem1.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            resources.ApplyResources(this.preferencesToolStripMenuItem, "preferencesToolStripMenuItem");
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDebugInformationToolStripMenuItem,
            this.showStorageInfoToolStripMenuItem,
            this.displayToolTipsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.intelAMTDTKLatestNewsToolStripMenuItem,
            this.intelAMTDTKDownloadToolStripMenuItem,
            this.toolStripSeparator1,
            this.languageToolStripMenuItem,
            this.aboutManageabilityMonitorToolToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // showDebugInformationToolStripMenuItem
            // 
            this.showDebugInformationToolStripMenuItem.Name = "showDebugInformationToolStripMenuItem";
            resources.ApplyResources(this.showDebugInformationToolStripMenuItem, "showDebugInformationToolStripMenuItem");
            this.showDebugInformationToolStripMenuItem.Click += new System.EventHandler(this.showDebugInformationToolStripMenuItem_Click);
            // 
            // showStorageInfoToolStripMenuItem
            // 
            this.showStorageInfoToolStripMenuItem.Name = "showStorageInfoToolStripMenuItem";
            resources.ApplyResources(this.showStorageInfoToolStripMenuItem, "showStorageInfoToolStripMenuItem");
            this.showStorageInfoToolStripMenuItem.Click += new System.EventHandler(this.showStorageInfoToolStripMenuItem_Click);
            // 
            // displayToolTipsToolStripMenuItem
            // 
            this.displayToolTipsToolStripMenuItem.Checked = true;
            this.displayToolTipsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayToolTipsToolStripMenuItem.Name = "displayToolTipsToolStripMenuItem";
            resources.ApplyResources(this.displayToolTipsToolStripMenuItem, "displayToolTipsToolStripMenuItem");
            this.displayToolTipsToolStripMenuItem.Click += new System.EventHandler(this.displayToolTipsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // intelAMTDTKLatestNewsToolStripMenuItem
            // 
            this.intelAMTDTKLatestNewsToolStripMenuItem.Name = "intelAMTDTKLatestNewsToolStripMenuItem";
            resources.ApplyResources(this.intelAMTDTKLatestNewsToolStripMenuItem, "intelAMTDTKLatestNewsToolStripMenuItem");
            this.intelAMTDTKLatestNewsToolStripMenuItem.Click += new System.EventHandler(this.intelAMTDTKLatestNewsToolStripMenuItem_Click);
            // 
            // intelAMTDTKDownloadToolStripMenuItem
            // 
            this.intelAMTDTKDownloadToolStripMenuItem.Name = "intelAMTDTKDownloadToolStripMenuItem";
            resources.ApplyResources(this.intelAMTDTKDownloadToolStripMenuItem, "intelAMTDTKDownloadToolStripMenuItem");
            this.intelAMTDTKDownloadToolStripMenuItem.Click += new System.EventHandler(this.intelAMTDTKDownloadToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // languageToolStripMenuItem
            // 
            this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.englishToolStripMenuItem,
            this.japaneseToolStripMenuItem,
            this.koreanToolStripMenuItem});
            this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
            resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
            // 
            // englishToolStripMenuItem
            // 
            this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
            resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
            this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
            // 
            // japaneseToolStripMenuItem
            // 
            this.japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
            resources.ApplyResources(this.japaneseToolStripMenuItem, "japaneseToolStripMenuItem");
            this.japaneseToolStripMenuItem.Click += new System.EventHandler(this.japaneseToolStripMenuItem_Click);
            // 
            // koreanToolStripMenuItem
            // 
            this.koreanToolStripMenuItem.Name = "koreanToolStripMenuItem";
            resources.ApplyResources(this.koreanToolStripMenuItem, "koreanToolStripMenuItem");
            this.koreanToolStripMenuItem.Click += new System.EventHandler(this.koreanToolStripMenuItem_Click);
            // 
            // aboutManageabilityMonitorToolToolStripMenuItem
            // 
            this.aboutManageabilityMonitorToolToolStripMenuItem.Name = "aboutManageabilityMonitorToolToolStripMenuItem";
            resources.ApplyResources(this.aboutManageabilityMonitorToolToolStripMenuItem, "aboutManageabilityMonitorToolToolStripMenuItem");
            this.aboutManageabilityMonitorToolToolStripMenuItem.Click += new System.EventHandler(this.aboutManageabilityMonitorToolToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.summaryGraphicToolStripMenuItem,
            this.detailedTimelineToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            // 
            // summaryGraphicToolStripMenuItem
            // 
            this.summaryGraphicToolStripMenuItem.CheckOnClick = true;
            this.summaryGraphicToolStripMenuItem.Name = "summaryGraphicToolStripMenuItem";
            resources.ApplyResources(this.summaryGraphicToolStripMenuItem, "summaryGraphicToolStripMenuItem");
            this.summaryGraphicToolStripMenuItem.CheckedChanged += new System.EventHandler(this.summaryGraphicToolStripMenuItem_CheckedChanged);
            // 
            // detailedTimelineToolStripMenuItem
            // 
            this.detailedTimelineToolStripMenuItem.CheckOnClick = true;
            this.detailedTimelineToolStripMenuItem.Name = "detailedTimelineToolStripMenuItem";
            resources.ApplyResources(this.detailedTimelineToolStripMenuItem, "detailedTimelineToolStripMenuItem");
            this.detailedTimelineToolStripMenuItem.CheckedChanged += new System.EventHandler(this.detailedTimelineToolStripMenuItem_CheckedChanged);
            // 
            // mainListViewContextMenuStrip
            // 
            this.mainListViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openCommanderToolStripMenuItem1,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.removeToolStripMenuItem});
            this.mainListViewContextMenuStrip.Name = "mainListViewContextMenuStrip";
            resources.ApplyResources(this.mainListViewContextMenuStrip, "mainListViewContextMenuStrip");
            this.mainListViewContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.mainListViewContextMenuStrip_Opening);
            // 
            // openCommanderToolStripMenuItem1
            // 
            this.openCommanderToolStripMenuItem1.Name = "openCommanderToolStripMenuItem1";
            resources.ApplyResources(this.openCommanderToolStripMenuItem1, "openCommanderToolStripMenuItem1");
            this.openCommanderToolStripMenuItem1.Click += new System.EventHandler(this.openCommanderToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            resources.ApplyResources(this.copyToolStripMenuItem, "copyToolStripMenuItem");
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            resources.ApplyResources(this.pasteToolStripMenuItem, "pasteToolStripMenuItem");
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // removeToolStripMenuItem
            // 
            this.removeToolStripMenuItem.Name = "removeToolStripMenuItem";
            resources.ApplyResources(this.removeToolStripMenuItem, "removeToolStripMenuItem");
            this.removeToolStripMenuItem.Click += new System.EventHandler(this.removeToolStripMenuItem_Click);
            // 
            // computerImageList
            // 
            this.computerImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("computerImageList.ImageStream")));
            this.computerImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.computerImageList.Images.SetKeyName(0, "Desktop16-1.bmp");
            this.computerImageList.Images.SetKeyName(1, "Desktop16-2.bmp");
            this.computerImageList.Images.SetKeyName(2, "Desktop16-3.bmp");
            this.computerImageList.Images.SetKeyName(3, "Laptop16-1.bmp");
            this.computerImageList.Images.SetKeyName(4, "Laptop16-2.bmp");
            this.computerImageList.Images.SetKeyName(5, "Laptop16-3.bmp");
            this.computerImageList.Images.SetKeyName(6, "Device24.bmp");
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
            // summaryGraphicsPanel
            // 
            this.summaryGraphicsPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.summaryGraphicsPanel, "summaryGraphicsPanel");
            this.summaryGraphicsPanel.Name = "summaryGraphicsPanel";
            // 
            // detailedTimelinePanel
            // 
            this.detailedTimelinePanel.BackColor = System.Drawing.SystemColors.ControlDark;
            resources.ApplyResources(this.detailedTimelinePanel, "detailedTimelinePanel");
            this.detailedTimelinePanel.Name = "detailedTimelinePanel";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.summaryTextBox);
            this.panel4.Controls.Add(this.mainDateTimePicker);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // summaryTextBox
            // 
            resources.ApplyResources(this.summaryTextBox, "summaryTextBox");
            this.summaryTextBox.Name = "summaryTextBox";
            this.summaryTextBox.ReadOnly = true;
            // 
            // mainDateTimePicker
            // 
            resources.ApplyResources(this.mainDateTimePicker, "mainDateTimePicker");
            this.mainDateTimePicker.Name = "mainDateTimePicker";
            this.mainDateTimePicker.ValueChanged += new System.EventHandler(this.mainDateTimePicker_ValueChanged);
            // 
            // refreshTimer
            // 
            this.refreshTimer.Enabled = true;
            this.refreshTimer.Interval = 60000;
            this.refreshTimer.Tick += new System.EventHandler(this.refreshTimer_Tick);
            // 
            // mainListView
            // 
            this.mainListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.mainListView.ContextMenuStrip = this.mainListViewContextMenuStrip;
            resources.ApplyResources(this.mainListView, "mainListView");
            this.mainListView.FullRowSelect = true;
            this.mainListView.Name = "mainListView";
            this.mainListView.OwnerDraw = true;
            this.mainListView.Scrollable = false;
            this.mainListView.SmallImageList = this.computerImageList;
            this.mainListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.mainListView.UseCompatibleStateImageBehavior = false;
            this.mainListView.View = System.Windows.Forms.View.Details;
            this.mainListView.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.mainListView_ColumnWidthChanged);
            this.mainListView.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.mainListView_DrawColumnHeader);
            this.mainListView.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.mainListView_DrawSubItem);
            this.mainListView.SizeChanged += new System.EventHandler(this.mainListView_SizeChanged);
            this.mainListView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mainListView_KeyDown);
            this.mainListView.Resize += new System.EventHandler(this.mainListView_Resize);
            // 
            // columnHeader3
            // 
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            // 
            // columnHeader4
            // 
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainListView);
            this.Controls.Add(this.detailedTimelinePanel);
            this.Controls.Add(this.summaryGraphicsPanel);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.mainListViewContextMenuStrip.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.StatusStrip mainStatusStrip;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Panel summaryGraphicsPanel;
        private System.Windows.Forms.Panel detailedTimelinePanel;
        private System.Windows.Forms.ImageList circleImageList;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutManageabilityMonitorToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showDebugInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem displayToolTipsToolStripMenuItem;
        private System.Windows.Forms.ToolTip mainToolTip;
        private System.Windows.Forms.ToolStripStatusLabel mainToolStripStatusLabel;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.DateTimePicker mainDateTimePicker;
        private System.Windows.Forms.TextBox summaryTextBox;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem summaryGraphicToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem detailedTimelineToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip mainListViewContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addAMTSystemToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem loadComputersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveComputersToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ImageList computerImageList;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem;
        private FFListView mainListView;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem removeToolStripMenuItem1;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.ToolStripMenuItem openCommanderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openCommanderToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem showStorageInfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem preferencesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem intelAMTDTKLatestNewsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem intelAMTDTKDownloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem japaneseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem koreanToolStripMenuItem;
    }
}
