namespace ManageabilityNetworkDefenseTool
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
            this.connectButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.filtersPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // connectButton
            // 
            resources.ApplyResources(this.connectButton, "connectButton");
            this.connectButton.Name = "connectButton";
            this.connectButton.UseVisualStyleBackColor = true;
            this.connectButton.Click += new System.EventHandler(this.connectButton_Click);
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Name = "statusLabel";
            // 
            // filtersPanel
            // 
            resources.ApplyResources(this.filtersPanel, "filtersPanel");
            this.filtersPanel.AutoScroll = true;
            this.filtersPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.filtersPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.filtersPanel.Name = "filtersPanel";
            this.filtersPanel.WrapContents = false;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.filtersPanel);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.connectButton);
            this.Name = "MainForm";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.FlowLayoutPanel filtersPanel;
    }
}
