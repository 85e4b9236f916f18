using System.ComponentModel;
using System.Windows.Forms;
using ManageabilityControls.Properties;

namespace ManageabilityControls
{
    partial class WsManBrowserForm
    {
        private IContainer components = null;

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
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WsManBrowserForm));
            this.mainStatusStrip = new StatusStrip();
            this.mainToolStripStatusLabel = new ToolStripStatusLabel();
            this.mainMenuStrip = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.clearCacheToolStripMenuItem = new ToolStripMenuItem();
            this.fetchCacheToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripMenuItem1 = new ToolStripSeparator();
            this.closeToolStripMenuItem = new ToolStripMenuItem();
            this.editToolStripMenuItem = new ToolStripMenuItem();
            this.copySelectedValuesOnlyToolStripMenuItem = new ToolStripMenuItem();
            this.copySelectedNamesValuesToolStripMenuItem = new ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new ToolStripMenuItem();
            this.splitContainer1 = new SplitContainer();
            this.mainTreeView = new TreeView();
            this.treeImageList = new ImageList(components);
            this.splitContainer2 = new SplitContainer();
            this.mainListView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.valueListView = new ListView();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.valuesContextMenuStrip = new ContextMenuStrip(components);
            this.copySelectedValuesOnlyToolStripMenuItem2 = new ToolStripMenuItem();
            this.copySelectedNamesValuesToolStripMenuItem2 = new ToolStripMenuItem();
            this.selectAllToolStripMenuItem2 = new ToolStripMenuItem();
            this.mainStatusStrip.SuspendLayout();
            this.mainMenuStrip.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.valuesContextMenuStrip.SuspendLayout();
            this.SuspendLayout();

            // mainStatusStrip
            this.mainStatusStrip.Items.AddRange(new ToolStripItem[] { this.mainToolStripStatusLabel });
            resources.ApplyResources(this.mainStatusStrip, "mainStatusStrip");
            this.mainStatusStrip.Name = "mainStatusStrip";

            // mainToolStripStatusLabel
            this.mainToolStripStatusLabel.Name = "mainToolStripStatusLabel";
            resources.ApplyResources(this.mainToolStripStatusLabel, "mainToolStripStatusLabel");

            // mainMenuStrip
            this.mainMenuStrip.Items.AddRange(new ToolStripItem[] { this.fileToolStripMenuItem, this.editToolStripMenuItem });
            resources.ApplyResources(this.mainMenuStrip, "mainMenuStrip");
            this.mainMenuStrip.Name = "mainMenuStrip";

            // fileToolStripMenuItem
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.clearCacheToolStripMenuItem, this.fetchCacheToolStripMenuItem, this.toolStripMenuItem1, this.closeToolStripMenuItem });
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");

            // clearCacheToolStripMenuItem
            this.clearCacheToolStripMenuItem.Name = "clearCacheToolStripMenuItem";
            resources.ApplyResources(this.clearCacheToolStripMenuItem, "clearCacheToolStripMenuItem");
            this.clearCacheToolStripMenuItem.Click += new System.EventHandler(this.clearCacheToolStripMenuItem_Click);

            // fetchCacheToolStripMenuItem
            this.fetchCacheToolStripMenuItem.Name = "fetchCacheToolStripMenuItem";
            resources.ApplyResources(this.fetchCacheToolStripMenuItem, "fetchCacheToolStripMenuItem");
            this.fetchCacheToolStripMenuItem.Click += new System.EventHandler(this.fetchCacheToolStripMenuItem_Click);

            // toolStripMenuItem1
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");

            // closeToolStripMenuItem
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(this.closeToolStripMenuItem, "closeToolStripMenuItem");
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);

            // editToolStripMenuItem
            this.editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.copySelectedValuesOnlyToolStripMenuItem, this.copySelectedNamesValuesToolStripMenuItem, this.selectAllToolStripMenuItem });
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(this.editToolStripMenuItem, "editToolStripMenuItem");
            this.editToolStripMenuItem.DropDownOpening += new System.EventHandler(this.editToolStripMenuItem_DropDownOpening);

            // copySelectedValuesOnlyToolStripMenuItem
            this.copySelectedValuesOnlyToolStripMenuItem.Name = "copySelectedValuesOnlyToolStripMenuItem";
            resources.ApplyResources(this.copySelectedValuesOnlyToolStripMenuItem, "copySelectedValuesOnlyToolStripMenuItem");
            this.copySelectedValuesOnlyToolStripMenuItem.Click += new System.EventHandler(this.copySelectedValuesOnlyToolStripMenuItem_Click);

            // copySelectedNamesValuesToolStripMenuItem
            this.copySelectedNamesValuesToolStripMenuItem.Name = "copySelectedNamesValuesToolStripMenuItem";
            resources.ApplyResources(this.copySelectedNamesValuesToolStripMenuItem, "copySelectedNamesValuesToolStripMenuItem");
            this.copySelectedNamesValuesToolStripMenuItem.Click += new System.EventHandler(this.copySelectedNamesValuesToolStripMenuItem_Click);

            // selectAllToolStripMenuItem
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            resources.ApplyResources(this.selectAllToolStripMenuItem, "selectAllToolStripMenuItem");
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);

            // splitContainer1
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";

            // splitContainer1.Panel1
            this.splitContainer1.Panel1.Controls.Add(this.mainTreeView);

            // splitContainer1.Panel2
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);

            // mainTreeView
            resources.ApplyResources(this.mainTreeView, "mainTreeView");
            this.mainTreeView.ImageList = this.treeImageList;
            this.mainTreeView.Name = "mainTreeView";
            this.mainTreeView.AfterSelect += new TreeViewEventHandler(this.mainTreeView_AfterSelect);
            this.mainTreeView.MouseDown += new MouseEventHandler(this.mainTreeView_MouseDown);

            // treeImageList
            this.treeImageList.ImageStream = ((ImageListStreamer)(resources.GetObject("treeImageList.ImageStream")));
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
            this.treeImageList.Images.SetKeyName(20, "");
            this.treeImageList.Images.SetKeyName(21, "Device16-1.bmp");
            this.treeImageList.Images.SetKeyName(22, "Device16-2.bmp");
            this.treeImageList.Images.SetKeyName(23, "Device16-3.bmp");

            // splitContainer2
            resources.ApplyResources(this.splitContainer2, "splitContainer2");
            this.splitContainer2.Name = "splitContainer2";

            // splitContainer2.Panel1
            this.splitContainer2.Panel1.Controls.Add(this.mainListView);

            // splitContainer2.Panel2
            this.splitContainer2.Panel2.Controls.Add(this.valueListView);

            // mainListView
            this.mainListView.Columns.AddRange(new ColumnHeader[] { this.columnHeader1 });
            resources.ApplyResources(this.mainListView, "mainListView");
            this.mainListView.FullRowSelect = true;
            this.mainListView.GridLines = true;
            this.mainListView.MultiSelect = false;
            this.mainListView.Name = "mainListView";
            this.mainListView.UseCompatibleStateImageBehavior = false;
            this.mainListView.View = System.Windows.Forms.View.Details;
            this.mainListView.SelectedIndexChanged += new System.EventHandler(this.mainListView_SelectedIndexChanged);

            // columnHeader1
            resources.ApplyResources(this.columnHeader1, "columnHeader1");

            // valueListView
            this.valueListView.Columns.AddRange(new ColumnHeader[] { this.columnHeader2, this.columnHeader3 });
            this.valueListView.ContextMenuStrip = this.valuesContextMenuStrip;
            resources.ApplyResources(this.valueListView, "valueListView");
            this.valueListView.FullRowSelect = true;
            this.valueListView.GridLines = true;
            this.valueListView.Name = "valueListView";
            this.valueListView.UseCompatibleStateImageBehavior = false;
            this.valueListView.View = System.Windows.Forms.View.Details;

            // columnHeader2
            resources.ApplyResources(this.columnHeader2, "columnHeader2");

            // columnHeader3
            resources.ApplyResources(this.columnHeader3, "columnHeader3");

            // valuesContextMenuStrip
            this.valuesContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.copySelectedValuesOnlyToolStripMenuItem2, this.copySelectedNamesValuesToolStripMenuItem2, this.selectAllToolStripMenuItem2 });
            this.valuesContextMenuStrip.Name = "valuesContextMenuStrip";
            resources.ApplyResources(this.valuesContextMenuStrip, "valuesContextMenuStrip");
            this.valuesContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.valuesContextMenuStrip_Opening);

            // copySelectedValuesOnlyToolStripMenuItem2
            this.copySelectedValuesOnlyToolStripMenuItem2.Name = "copySelectedValuesOnlyToolStripMenuItem2";
            resources.ApplyResources(this.copySelectedValuesOnlyToolStripMenuItem2, "copySelectedValuesOnlyToolStripMenuItem2");
            this.copySelectedValuesOnlyToolStripMenuItem2.Click += new System.EventHandler(this.copySelectedValuesOnlyToolStripMenuItem_Click);

            // copySelectedNamesValuesToolStripMenuItem2
            this.copySelectedNamesValuesToolStripMenuItem2.Name = "copySelectedNamesValuesToolStripMenuItem2";
            resources.ApplyResources(this.copySelectedNamesValuesToolStripMenuItem2, "copySelectedNamesValuesToolStripMenuItem2");
            this.copySelectedNamesValuesToolStripMenuItem2.Click += new System.EventHandler(this.copySelectedNamesValuesToolStripMenuItem_Click);

            // selectAllToolStripMenuItem2
            this.selectAllToolStripMenuItem2.Name = "selectAllToolStripMenuItem2";
            resources.ApplyResources(this.selectAllToolStripMenuItem2, "selectAllToolStripMenuItem2");
            this.selectAllToolStripMenuItem2.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);

            // this
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;

            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.mainMenuStrip);
            this.MainMenuStrip = this.mainMenuStrip;
            this.Name = "WsManBrowserForm";
            this.Load += new System.EventHandler(this.WsManBrowserForm_Load);

            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.valuesContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
