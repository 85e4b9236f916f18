namespace ManageabilityCommanderTool
{
    partial class EnterprisesForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterprisesForm));
            this.enterpriseGroupBox = new System.Windows.Forms.GroupBox();
            this.enterpriseListView = new System.Windows.Forms.ListView();
            this.enterpriseNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.enterpriseTextBox = new System.Windows.Forms.TextBox();
            this.addEnterpriseButton = new System.Windows.Forms.Button();
            this.removeEnterpriseButton = new System.Windows.Forms.Button();
            this.allocGroupBox = new System.Windows.Forms.GroupBox();
            this.allocListView = new System.Windows.Forms.ListView();
            this.vendorColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.applicationColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.sizeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.vendorTextBox = new System.Windows.Forms.TextBox();
            this.applicationTextBox = new System.Windows.Forms.TextBox();
            this.sizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.addAllocButton = new System.Windows.Forms.Button();
            this.updateAllocButton = new System.Windows.Forms.Button();
            this.removeAllocButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.enterpriseGroupBox.SuspendLayout();
            this.allocGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizeNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // enterpriseGroupBox
            // 
            resources.ApplyResources(this.enterpriseGroupBox, "enterpriseGroupBox");
            this.enterpriseGroupBox.Controls.Add(this.enterpriseListView);
            this.enterpriseGroupBox.Controls.Add(this.enterpriseTextBox);
            this.enterpriseGroupBox.Controls.Add(this.addEnterpriseButton);
            this.enterpriseGroupBox.Controls.Add(this.removeEnterpriseButton);
            this.enterpriseGroupBox.Name = "enterpriseGroupBox";
            this.enterpriseGroupBox.TabStop = false;
            // 
            // enterpriseListView
            // 
            resources.ApplyResources(this.enterpriseListView, "enterpriseListView");
            this.enterpriseListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.enterpriseNameColumnHeader});
            this.enterpriseListView.FullRowSelect = true;
            this.enterpriseListView.HideSelection = false;
            this.enterpriseListView.MultiSelect = false;
            this.enterpriseListView.Name = "enterpriseListView";
            this.enterpriseListView.UseCompatibleStateImageBehavior = false;
            this.enterpriseListView.View = System.Windows.Forms.View.Details;
            // 
            // enterpriseNameColumnHeader
            // 
            this.enterpriseNameColumnHeader.Width = 350;
            // 
            // enterpriseTextBox
            // 
            resources.ApplyResources(this.enterpriseTextBox, "enterpriseTextBox");
            this.enterpriseTextBox.Name = "enterpriseTextBox";
            this.enterpriseTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // addEnterpriseButton
            // 
            resources.ApplyResources(this.addEnterpriseButton, "addEnterpriseButton");
            this.addEnterpriseButton.Name = "addEnterpriseButton";
            this.addEnterpriseButton.UseVisualStyleBackColor = true;
            this.addEnterpriseButton.Click += new System.EventHandler(this.addEnterpriseButton_Click);
            // 
            // removeEnterpriseButton
            // 
            resources.ApplyResources(this.removeEnterpriseButton, "removeEnterpriseButton");
            this.removeEnterpriseButton.Name = "removeEnterpriseButton";
            this.removeEnterpriseButton.UseVisualStyleBackColor = true;
            this.removeEnterpriseButton.Click += new System.EventHandler(this.removeEnterpriseButton_Click);
            // 
            // allocGroupBox
            // 
            resources.ApplyResources(this.allocGroupBox, "allocGroupBox");
            this.allocGroupBox.Controls.Add(this.allocListView);
            this.allocGroupBox.Controls.Add(this.vendorTextBox);
            this.allocGroupBox.Controls.Add(this.applicationTextBox);
            this.allocGroupBox.Controls.Add(this.sizeNumericUpDown);
            this.allocGroupBox.Controls.Add(this.addAllocButton);
            this.allocGroupBox.Controls.Add(this.updateAllocButton);
            this.allocGroupBox.Controls.Add(this.removeAllocButton);
            this.allocGroupBox.Name = "allocGroupBox";
            this.allocGroupBox.TabStop = false;
            // 
            // allocListView
            // 
            resources.ApplyResources(this.allocListView, "allocListView");
            this.allocListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.vendorColumnHeader,
            this.applicationColumnHeader,
            this.sizeColumnHeader});
            this.allocListView.FullRowSelect = true;
            this.allocListView.HideSelection = false;
            this.allocListView.MultiSelect = false;
            this.allocListView.Name = "allocListView";
            this.allocListView.UseCompatibleStateImageBehavior = false;
            this.allocListView.View = System.Windows.Forms.View.Details;
            this.allocListView.SelectedIndexChanged += new System.EventHandler(this.allocListView_SelectedIndexChanged);
            // 
            // vendorColumnHeader
            // 
            this.vendorColumnHeader.Width = 130;
            // 
            // applicationColumnHeader
            // 
            this.applicationColumnHeader.Width = 130;
            // 
            // sizeColumnHeader
            // 
            this.sizeColumnHeader.Width = 90;
            // 
            // vendorTextBox
            // 
            resources.ApplyResources(this.vendorTextBox, "vendorTextBox");
            this.vendorTextBox.Name = "vendorTextBox";
            this.vendorTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // applicationTextBox
            // 
            resources.ApplyResources(this.applicationTextBox, "applicationTextBox");
            this.applicationTextBox.Name = "applicationTextBox";
            this.applicationTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // sizeNumericUpDown
            // 
            resources.ApplyResources(this.sizeNumericUpDown, "sizeNumericUpDown");
            this.sizeNumericUpDown.Maximum = new decimal(new int[] { 196608, 0, 0, 0 });
            this.sizeNumericUpDown.Name = "sizeNumericUpDown";
            // 
            // addAllocButton
            // 
            resources.ApplyResources(this.addAllocButton, "addAllocButton");
            this.addAllocButton.Name = "addAllocButton";
            this.addAllocButton.UseVisualStyleBackColor = true;
            this.addAllocButton.Click += new System.EventHandler(this.addAllocButton_Click);
            // 
            // updateAllocButton
            // 
            resources.ApplyResources(this.updateAllocButton, "updateAllocButton");
            this.updateAllocButton.Name = "updateAllocButton";
            this.updateAllocButton.UseVisualStyleBackColor = true;
            this.updateAllocButton.Click += new System.EventHandler(this.updateAllocButton_Click);
            // 
            // removeAllocButton
            // 
            resources.ApplyResources(this.removeAllocButton, "removeAllocButton");
            this.removeAllocButton.Name = "removeAllocButton";
            this.removeAllocButton.UseVisualStyleBackColor = true;
            this.removeAllocButton.Click += new System.EventHandler(this.removeAllocButton_Click);
            // 
            // closeButton
            // 
            resources.ApplyResources(this.closeButton, "closeButton");
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Name = "closeButton";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // EnterprisesForm
            // 
            this.AcceptButton = this.closeButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.Controls.Add(this.enterpriseGroupBox);
            this.Controls.Add(this.allocGroupBox);
            this.Controls.Add(this.closeButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterprisesForm";
            this.Load += new System.EventHandler(this.EnterprisesForm_Load);
            this.enterpriseGroupBox.ResumeLayout(false);
            this.enterpriseGroupBox.PerformLayout();
            this.allocGroupBox.ResumeLayout(false);
            this.allocGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sizeNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox enterpriseGroupBox;
        private System.Windows.Forms.ListView enterpriseListView;
        private System.Windows.Forms.ColumnHeader enterpriseNameColumnHeader;
        private System.Windows.Forms.TextBox enterpriseTextBox;
        private System.Windows.Forms.Button addEnterpriseButton;
        private System.Windows.Forms.Button removeEnterpriseButton;
        private System.Windows.Forms.GroupBox allocGroupBox;
        private System.Windows.Forms.ListView allocListView;
        private System.Windows.Forms.ColumnHeader vendorColumnHeader;
        private System.Windows.Forms.ColumnHeader applicationColumnHeader;
        private System.Windows.Forms.ColumnHeader sizeColumnHeader;
        private System.Windows.Forms.TextBox vendorTextBox;
        private System.Windows.Forms.TextBox applicationTextBox;
        private System.Windows.Forms.NumericUpDown sizeNumericUpDown;
        private System.Windows.Forms.Button addAllocButton;
        private System.Windows.Forms.Button updateAllocButton;
        private System.Windows.Forms.Button removeAllocButton;
        private System.Windows.Forms.Button closeButton;
    }
}
