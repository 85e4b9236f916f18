namespace ManageabilityFlashDriveTool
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.flashKeyPictureBox = new System.Windows.Forms.PictureBox();
            this.driveLabel = new System.Windows.Forms.Label();
            this.driveComboBox = new System.Windows.Forms.ComboBox();
            this.binLabel = new System.Windows.Forms.Label();
            this.binFileTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.formatCheckBox = new System.Windows.Forms.CheckBox();
            this.prepareButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.binOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.flashKeyPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // flashKeyPictureBox
            // 
            resources.ApplyResources(this.flashKeyPictureBox, "flashKeyPictureBox");
            this.flashKeyPictureBox.Image = global::ManageabilityFlashDriveTool.Properties.Resources.FlashKey;
            this.flashKeyPictureBox.Name = "flashKeyPictureBox";
            this.flashKeyPictureBox.TabStop = false;
            // 
            // driveLabel
            // 
            resources.ApplyResources(this.driveLabel, "driveLabel");
            this.driveLabel.Name = "driveLabel";
            // 
            // driveComboBox
            // 
            resources.ApplyResources(this.driveComboBox, "driveComboBox");
            this.driveComboBox.Name = "driveComboBox";
            // 
            // binLabel
            // 
            resources.ApplyResources(this.binLabel, "binLabel");
            this.binLabel.Name = "binLabel";
            // 
            // binFileTextBox
            // 
            resources.ApplyResources(this.binFileTextBox, "binFileTextBox");
            this.binFileTextBox.Name = "binFileTextBox";
            // 
            // browseButton
            // 
            resources.ApplyResources(this.browseButton, "browseButton");
            this.browseButton.Image = global::ManageabilityFlashDriveTool.Properties.Resources.Folder16;
            this.browseButton.Name = "browseButton";
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
            // 
            // formatCheckBox
            // 
            resources.ApplyResources(this.formatCheckBox, "formatCheckBox");
            this.formatCheckBox.Name = "formatCheckBox";
            this.formatCheckBox.UseVisualStyleBackColor = true;
            // 
            // prepareButton
            // 
            resources.ApplyResources(this.prepareButton, "prepareButton");
            this.prepareButton.Name = "prepareButton";
            this.prepareButton.UseVisualStyleBackColor = true;
            this.prepareButton.Click += new System.EventHandler(this.prepareButton_Click);
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Name = "statusLabel";
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.prepareButton);
            this.Controls.Add(this.formatCheckBox);
            this.Controls.Add(this.browseButton);
            this.Controls.Add(this.binFileTextBox);
            this.Controls.Add(this.binLabel);
            this.Controls.Add(this.driveComboBox);
            this.Controls.Add(this.driveLabel);
            this.Controls.Add(this.flashKeyPictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            ((System.ComponentModel.ISupportInitialize)(this.flashKeyPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox flashKeyPictureBox;
        private System.Windows.Forms.Label driveLabel;
        private System.Windows.Forms.ComboBox driveComboBox;
        private System.Windows.Forms.Label binLabel;
        private System.Windows.Forms.TextBox binFileTextBox;
        private System.Windows.Forms.Button browseButton;
        private System.Windows.Forms.CheckBox formatCheckBox;
        private System.Windows.Forms.Button prepareButton;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.OpenFileDialog binOpenFileDialog;
    }
}
