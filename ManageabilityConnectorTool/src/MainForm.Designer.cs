namespace ManageabilityConnectorTool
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
            this.systemLabel = new System.Windows.Forms.Label();
            this.systemValueLabel = new System.Windows.Forms.Label();
            this.enrollmentLabel = new System.Windows.Forms.Label();
            this.enrollmentValueLabel = new System.Windows.Forms.Label();
            this.enrollButton = new System.Windows.Forms.Button();
            this.autoTestingLabel = new System.Windows.Forms.Label();
            this.autoTestingValueLabel = new System.Windows.Forms.Label();
            this.autoTestingButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // systemLabel
            // 
            resources.ApplyResources(this.systemLabel, "systemLabel");
            this.systemLabel.Name = "systemLabel";
            // 
            // systemValueLabel
            // 
            resources.ApplyResources(this.systemValueLabel, "systemValueLabel");
            this.systemValueLabel.Name = "systemValueLabel";
            // 
            // enrollmentLabel
            // 
            resources.ApplyResources(this.enrollmentLabel, "enrollmentLabel");
            this.enrollmentLabel.Name = "enrollmentLabel";
            // 
            // enrollmentValueLabel
            // 
            resources.ApplyResources(this.enrollmentValueLabel, "enrollmentValueLabel");
            this.enrollmentValueLabel.Name = "enrollmentValueLabel";
            // 
            // enrollButton
            // 
            resources.ApplyResources(this.enrollButton, "enrollButton");
            this.enrollButton.Name = "enrollButton";
            this.enrollButton.UseVisualStyleBackColor = true;
            this.enrollButton.Click += new System.EventHandler(this.enrollButton_Click);
            // 
            // autoTestingLabel
            // 
            resources.ApplyResources(this.autoTestingLabel, "autoTestingLabel");
            this.autoTestingLabel.Name = "autoTestingLabel";
            // 
            // autoTestingValueLabel
            // 
            resources.ApplyResources(this.autoTestingValueLabel, "autoTestingValueLabel");
            this.autoTestingValueLabel.Name = "autoTestingValueLabel";
            // 
            // autoTestingButton
            // 
            resources.ApplyResources(this.autoTestingButton, "autoTestingButton");
            this.autoTestingButton.Name = "autoTestingButton";
            this.autoTestingButton.UseVisualStyleBackColor = true;
            this.autoTestingButton.Click += new System.EventHandler(this.autoTestingButton_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.autoTestingButton);
            this.Controls.Add(this.autoTestingValueLabel);
            this.Controls.Add(this.autoTestingLabel);
            this.Controls.Add(this.enrollButton);
            this.Controls.Add(this.enrollmentValueLabel);
            this.Controls.Add(this.enrollmentLabel);
            this.Controls.Add(this.systemValueLabel);
            this.Controls.Add(this.systemLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label systemLabel;
        private System.Windows.Forms.Label systemValueLabel;
        private System.Windows.Forms.Label enrollmentLabel;
        private System.Windows.Forms.Label enrollmentValueLabel;
        private System.Windows.Forms.Button enrollButton;
        private System.Windows.Forms.Label autoTestingLabel;
        private System.Windows.Forms.Label autoTestingValueLabel;
        private System.Windows.Forms.Button autoTestingButton;
    }
}
