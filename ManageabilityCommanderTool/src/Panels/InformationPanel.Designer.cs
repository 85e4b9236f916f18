namespace ManageabilityCommanderTool.Panels {
    partial class InformationPanel {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InformationPanel));
            this.masterInfoPanel = new System.Windows.Forms.Panel();
            this.infoPanelLabel = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.mainTextBox = new System.Windows.Forms.TextBox();
            this.mainPictureBox = new System.Windows.Forms.PictureBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.masterInfoPanel.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // masterInfoPanel
            // 
            resources.ApplyResources(this.masterInfoPanel, "masterInfoPanel");
            this.masterInfoPanel.Controls.Add(this.infoPanelLabel);
            this.masterInfoPanel.Controls.Add(this.groupBox9);
            this.masterInfoPanel.Controls.Add(this.mainPictureBox);
            this.masterInfoPanel.Controls.Add(this.titleLabel);
            this.masterInfoPanel.Name = "masterInfoPanel";
            // 
            // infoPanelLabel
            // 
            resources.ApplyResources(this.infoPanelLabel, "infoPanelLabel");
            this.infoPanelLabel.Name = "infoPanelLabel";
            // 
            // groupBox9
            // 
            resources.ApplyResources(this.groupBox9, "groupBox9");
            this.groupBox9.Controls.Add(this.mainTextBox);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.TabStop = false;
            // 
            // mainTextBox
            // 
            resources.ApplyResources(this.mainTextBox, "mainTextBox");
            this.mainTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mainTextBox.Name = "mainTextBox";
            this.mainTextBox.ReadOnly = true;
            // 
            // mainPictureBox
            // 
            resources.ApplyResources(this.mainPictureBox, "mainPictureBox");
            this.mainPictureBox.Image = global::ManageabilityCommanderTool.Properties.Resources.ImageComputers;
            this.mainPictureBox.Name = "mainPictureBox";
            this.mainPictureBox.TabStop = false;
            // 
            // titleLabel
            // 
            resources.ApplyResources(this.titleLabel, "titleLabel");
            this.titleLabel.BackColor = System.Drawing.Color.Transparent;
            this.titleLabel.Name = "titleLabel";
            // 
            // InformationPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.masterInfoPanel);
            this.Name = "InformationPanel";
            this.masterInfoPanel.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel masterInfoPanel;
        private System.Windows.Forms.Label infoPanelLabel;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox mainTextBox;
        private System.Windows.Forms.PictureBox mainPictureBox;
        private System.Windows.Forms.Label titleLabel;
    }
}
