namespace ManageabilityMonitorTool
{
    partial class PreferencesForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreferencesForm));
            this.unknownLabel = new System.Windows.Forms.Label();
            this.disconnectedLabel = new System.Windows.Forms.Label();
            this.fullPowerLabel = new System.Windows.Forms.Label();
            this.partialSleepLabel = new System.Windows.Forms.Label();
            this.fullSleepLabel = new System.Windows.Forms.Label();
            this.softOffLabel = new System.Windows.Forms.Label();
            this.unknownButton = new System.Windows.Forms.Button();
            this.disconnectedButton = new System.Windows.Forms.Button();
            this.fullPowerButton = new System.Windows.Forms.Button();
            this.partialSleepButton = new System.Windows.Forms.Button();
            this.fullSleepButton = new System.Windows.Forms.Button();
            this.softOffButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.SuspendLayout();
            // 
            // unknownLabel
            // 
            resources.ApplyResources(this.unknownLabel, "unknownLabel");
            this.unknownLabel.Name = "unknownLabel";
            // 
            // disconnectedLabel
            // 
            resources.ApplyResources(this.disconnectedLabel, "disconnectedLabel");
            this.disconnectedLabel.Name = "disconnectedLabel";
            // 
            // fullPowerLabel
            // 
            resources.ApplyResources(this.fullPowerLabel, "fullPowerLabel");
            this.fullPowerLabel.Name = "fullPowerLabel";
            // 
            // partialSleepLabel
            // 
            resources.ApplyResources(this.partialSleepLabel, "partialSleepLabel");
            this.partialSleepLabel.Name = "partialSleepLabel";
            // 
            // fullSleepLabel
            // 
            resources.ApplyResources(this.fullSleepLabel, "fullSleepLabel");
            this.fullSleepLabel.Name = "fullSleepLabel";
            // 
            // softOffLabel
            // 
            resources.ApplyResources(this.softOffLabel, "softOffLabel");
            this.softOffLabel.Name = "softOffLabel";
            // 
            // unknownButton
            // 
            resources.ApplyResources(this.unknownButton, "unknownButton");
            this.unknownButton.Name = "unknownButton";
            this.unknownButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // disconnectedButton
            // 
            resources.ApplyResources(this.disconnectedButton, "disconnectedButton");
            this.disconnectedButton.Name = "disconnectedButton";
            this.disconnectedButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // fullPowerButton
            // 
            resources.ApplyResources(this.fullPowerButton, "fullPowerButton");
            this.fullPowerButton.Name = "fullPowerButton";
            this.fullPowerButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // partialSleepButton
            // 
            resources.ApplyResources(this.partialSleepButton, "partialSleepButton");
            this.partialSleepButton.Name = "partialSleepButton";
            this.partialSleepButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // fullSleepButton
            // 
            resources.ApplyResources(this.fullSleepButton, "fullSleepButton");
            this.fullSleepButton.Name = "fullSleepButton";
            this.fullSleepButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // softOffButton
            // 
            resources.ApplyResources(this.softOffButton, "softOffButton");
            this.softOffButton.Name = "softOffButton";
            this.softOffButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            // 
            // PreferencesForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.softOffButton);
            this.Controls.Add(this.fullSleepButton);
            this.Controls.Add(this.partialSleepButton);
            this.Controls.Add(this.fullPowerButton);
            this.Controls.Add(this.disconnectedButton);
            this.Controls.Add(this.unknownButton);
            this.Controls.Add(this.softOffLabel);
            this.Controls.Add(this.fullSleepLabel);
            this.Controls.Add(this.partialSleepLabel);
            this.Controls.Add(this.fullPowerLabel);
            this.Controls.Add(this.disconnectedLabel);
            this.Controls.Add(this.unknownLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesForm";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label unknownLabel;
        private System.Windows.Forms.Label disconnectedLabel;
        private System.Windows.Forms.Label fullPowerLabel;
        private System.Windows.Forms.Label partialSleepLabel;
        private System.Windows.Forms.Label fullSleepLabel;
        private System.Windows.Forms.Label softOffLabel;
        private System.Windows.Forms.Button unknownButton;
        private System.Windows.Forms.Button disconnectedButton;
        private System.Windows.Forms.Button fullPowerButton;
        private System.Windows.Forms.Button partialSleepButton;
        private System.Windows.Forms.Button fullSleepButton;
        private System.Windows.Forms.Button softOffButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ColorDialog colorDialog;
    }
}
