namespace ManageabilityCommanderTool.Panels
{
    partial class WatchdogsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatchdogsPanel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.createWatchdogButton = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.watchdogMinActionsLabel = new System.Windows.Forms.Label();
            this.watchdogTotalActionsLabel = new System.Windows.Forms.Label();
            this.watchdogTotalAgentsLabel = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.applyWatchdogPolicyButton = new System.Windows.Forms.Button();
            this.wirelessWatchdogPolicyComboBox = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.wiredWatchdogPolicyComboBox = new System.Windows.Forms.ComboBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.panel1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.createWatchdogButton);
            this.panel1.Controls.Add(this.groupBox6);
            this.panel1.Controls.Add(this.groupBox5);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.label31);
            this.panel1.Controls.Add(this.pictureBox5);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // createWatchdogButton
            // 
            resources.ApplyResources(this.createWatchdogButton, "createWatchdogButton");
            this.createWatchdogButton.Name = "createWatchdogButton";
            this.createWatchdogButton.UseVisualStyleBackColor = true;
            this.createWatchdogButton.Click += new System.EventHandler(this.createWatchdogButton_Click);
            // 
            // groupBox6
            // 
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Controls.Add(this.watchdogMinActionsLabel);
            this.groupBox6.Controls.Add(this.watchdogTotalActionsLabel);
            this.groupBox6.Controls.Add(this.watchdogTotalAgentsLabel);
            this.groupBox6.Controls.Add(this.label36);
            this.groupBox6.Controls.Add(this.label35);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // watchdogMinActionsLabel
            // 
            resources.ApplyResources(this.watchdogMinActionsLabel, "watchdogMinActionsLabel");
            this.watchdogMinActionsLabel.Name = "watchdogMinActionsLabel";
            // 
            // watchdogTotalActionsLabel
            // 
            resources.ApplyResources(this.watchdogTotalActionsLabel, "watchdogTotalActionsLabel");
            this.watchdogTotalActionsLabel.Name = "watchdogTotalActionsLabel";
            // 
            // watchdogTotalAgentsLabel
            // 
            resources.ApplyResources(this.watchdogTotalAgentsLabel, "watchdogTotalAgentsLabel");
            this.watchdogTotalAgentsLabel.Name = "watchdogTotalAgentsLabel";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.Name = "label36";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.Name = "label34";
            // 
            // groupBox5
            // 
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Controls.Add(this.applyWatchdogPolicyButton);
            this.groupBox5.Controls.Add(this.wirelessWatchdogPolicyComboBox);
            this.groupBox5.Controls.Add(this.label33);
            this.groupBox5.Controls.Add(this.label32);
            this.groupBox5.Controls.Add(this.wiredWatchdogPolicyComboBox);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // applyWatchdogPolicyButton
            // 
            resources.ApplyResources(this.applyWatchdogPolicyButton, "applyWatchdogPolicyButton");
            this.applyWatchdogPolicyButton.Name = "applyWatchdogPolicyButton";
            this.applyWatchdogPolicyButton.UseVisualStyleBackColor = true;
            this.applyWatchdogPolicyButton.Click += new System.EventHandler(this.applyWatchdogPolicyButton_Click);
            // 
            // wirelessWatchdogPolicyComboBox
            // 
            resources.ApplyResources(this.wirelessWatchdogPolicyComboBox, "wirelessWatchdogPolicyComboBox");
            this.wirelessWatchdogPolicyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wirelessWatchdogPolicyComboBox.FormattingEnabled = true;
            this.wirelessWatchdogPolicyComboBox.Name = "wirelessWatchdogPolicyComboBox";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.Name = "label33";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // wiredWatchdogPolicyComboBox
            // 
            resources.ApplyResources(this.wiredWatchdogPolicyComboBox, "wiredWatchdogPolicyComboBox");
            this.wiredWatchdogPolicyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.wiredWatchdogPolicyComboBox.FormattingEnabled = true;
            this.wiredWatchdogPolicyComboBox.Name = "wiredWatchdogPolicyComboBox";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Name = "label31";
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Image = global::ManageabilityCommanderTool.Properties.Resources.ImageNetworkPlug;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // WatchdogsPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Name = "WatchdogsPanel";
            this.panel1.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button createWatchdogButton;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label watchdogMinActionsLabel;
        private System.Windows.Forms.Label watchdogTotalActionsLabel;
        private System.Windows.Forms.Label watchdogTotalAgentsLabel;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button applyWatchdogPolicyButton;
        private System.Windows.Forms.ComboBox wirelessWatchdogPolicyComboBox;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ComboBox wiredWatchdogPolicyComboBox;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.PictureBox pictureBox5;
    }
}
