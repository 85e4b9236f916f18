namespace ResourceTranslator {
    partial class ResourceManager {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourceTranslator.ResourceManager));
            this.label1 = new System.Windows.Forms.Label();
            this.solutionFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.solutionFolderTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mergedFolderTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.mergeButton = new System.Windows.Forms.Button();
            this.mergedFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.unmergeButton = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.mergedSelectButton = new System.Windows.Forms.Button();
            this.solutionSelectButton = new System.Windows.Forms.Button();
            this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
            this.mainTtoolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.dicOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.mainStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // solutionFolderBrowserDialog
            // 
            resources.ApplyResources(this.solutionFolderBrowserDialog, "solutionFolderBrowserDialog");
            this.solutionFolderBrowserDialog.ShowNewFolderButton = false;
            // 
            // solutionFolderTextBox
            // 
            resources.ApplyResources(this.solutionFolderTextBox, "solutionFolderTextBox");
            this.solutionFolderTextBox.Name = "solutionFolderTextBox";
            this.solutionFolderTextBox.ReadOnly = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mergedFolderTextBox
            // 
            resources.ApplyResources(this.mergedFolderTextBox, "mergedFolderTextBox");
            this.mergedFolderTextBox.Name = "mergedFolderTextBox";
            this.mergedFolderTextBox.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // mergeButton
            // 
            resources.ApplyResources(this.mergeButton, "mergeButton");
            this.mergeButton.Name = "mergeButton";
            this.mergeButton.UseVisualStyleBackColor = true;
            this.mergeButton.Click += new System.EventHandler(this.mergeButton_Click);
            // 
            // mergedFolderBrowserDialog
            // 
            resources.ApplyResources(this.mergedFolderBrowserDialog, "mergedFolderBrowserDialog");
            // 
            // unmergeButton
            // 
            resources.ApplyResources(this.unmergeButton, "unmergeButton");
            this.unmergeButton.Name = "unmergeButton";
            this.unmergeButton.UseVisualStyleBackColor = true;
            this.unmergeButton.Click += new System.EventHandler(this.unmergeButton_Click);
            // 
            // pictureBox2
            // 
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Image = global::ResourceTranslator.Properties.Resources.Action1;
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::ResourceTranslator.Properties.Resources.Action2;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // mergedSelectButton
            // 
            resources.ApplyResources(this.mergedSelectButton, "mergedSelectButton");
            this.mergedSelectButton.Image = global::ResourceTranslator.Properties.Resources.Folder16x1;
            this.mergedSelectButton.Name = "mergedSelectButton";
            this.mergedSelectButton.UseVisualStyleBackColor = true;
            this.mergedSelectButton.Click += new System.EventHandler(this.mergedSelectButton_Click);
            // 
            // solutionSelectButton
            // 
            resources.ApplyResources(this.solutionSelectButton, "solutionSelectButton");
            this.solutionSelectButton.Image = global::ResourceTranslator.Properties.Resources.Folder16x1;
            this.solutionSelectButton.Name = "solutionSelectButton";
            this.solutionSelectButton.UseVisualStyleBackColor = true;
            this.solutionSelectButton.Click += new System.EventHandler(this.solutionSelectButton_Click);
            // 
            // mainStatusStrip
            // 
            this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mainTtoolStripStatusLabel});
            resources.ApplyResources(this.mainStatusStrip, "mainStatusStrip");
            this.mainStatusStrip.Name = "mainStatusStrip";
            // 
            // mainTtoolStripStatusLabel
            // 
            this.mainTtoolStripStatusLabel.Name = "mainTtoolStripStatusLabel";
            resources.ApplyResources(this.mainTtoolStripStatusLabel, "mainTtoolStripStatusLabel");
            // 
            // dicOpenFileDialog
            // 
            this.dicOpenFileDialog.CheckFileExists = false;
            this.dicOpenFileDialog.DefaultExt = "dic";
            this.dicOpenFileDialog.FileName = "Translation.dic";
            resources.ApplyResources(this.dicOpenFileDialog, "dicOpenFileDialog");
            // 
            // ResourceManager
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.mergeButton);
            this.Controls.Add(this.mainStatusStrip);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.unmergeButton);
            this.Controls.Add(this.solutionSelectButton);
            this.Controls.Add(this.mergedSelectButton);
            this.Controls.Add(this.solutionFolderTextBox);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mergedFolderTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "ResourceManager";
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.mainStatusStrip.ResumeLayout(false);
            this.mainStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FolderBrowserDialog solutionFolderBrowserDialog;
        private System.Windows.Forms.TextBox solutionFolderTextBox;
        private System.Windows.Forms.Button solutionSelectButton;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button mergedSelectButton;
        private System.Windows.Forms.TextBox mergedFolderTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button mergeButton;
        private System.Windows.Forms.Button unmergeButton;
        private System.Windows.Forms.FolderBrowserDialog mergedFolderBrowserDialog;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.StatusStrip mainStatusStrip;
        private System.Windows.Forms.ToolStripStatusLabel mainTtoolStripStatusLabel;
        private System.Windows.Forms.OpenFileDialog dicOpenFileDialog;
    }
}
