namespace ManageabilityAutomationTool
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
            this.addButton = new System.Windows.Forms.Button();
            this.startButton = new System.Windows.Forms.Button();
            this.stopButton = new System.Windows.Forms.Button();
            this.computerListView = new System.Windows.Forms.ListView();
            this.computerColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.stateColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.logTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // startButton
            // 
            resources.ApplyResources(this.startButton, "startButton");
            this.startButton.Name = "startButton";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // stopButton
            // 
            resources.ApplyResources(this.stopButton, "stopButton");
            this.stopButton.Name = "stopButton";
            this.stopButton.UseVisualStyleBackColor = true;
            this.stopButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // computerListView
            // 
            resources.ApplyResources(this.computerListView, "computerListView");
            this.computerListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.computerColumnHeader,
            this.stateColumnHeader});
            this.computerListView.FullRowSelect = true;
            this.computerListView.HideSelection = false;
            this.computerListView.MultiSelect = false;
            this.computerListView.Name = "computerListView";
            this.computerListView.UseCompatibleStateImageBehavior = false;
            this.computerListView.View = System.Windows.Forms.View.Details;
            this.computerListView.SelectedIndexChanged += new System.EventHandler(this.computerListView_SelectedIndexChanged);
            // 
            // computerColumnHeader
            // 
            resources.ApplyResources(this.computerColumnHeader, "computerColumnHeader");
            // 
            // stateColumnHeader
            // 
            resources.ApplyResources(this.stateColumnHeader, "stateColumnHeader");
            // 
            // logTextBox
            // 
            resources.ApplyResources(this.logTextBox, "logTextBox");
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.ReadOnly = true;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.logTextBox);
            this.Controls.Add(this.computerListView);
            this.Controls.Add(this.stopButton);
            this.Controls.Add(this.startButton);
            this.Controls.Add(this.addButton);
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.Button stopButton;
        private System.Windows.Forms.ListView computerListView;
        private System.Windows.Forms.ColumnHeader computerColumnHeader;
        private System.Windows.Forms.ColumnHeader stateColumnHeader;
        private System.Windows.Forms.TextBox logTextBox;
    }
}
