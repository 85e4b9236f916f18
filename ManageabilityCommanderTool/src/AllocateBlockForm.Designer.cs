namespace ManageabilityCommanderTool
{
    partial class AllocateBlockForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AllocateBlockForm));
            this.vendorLabel = new System.Windows.Forms.Label();
            this.vendorTextBox = new System.Windows.Forms.TextBox();
            this.applicationLabel = new System.Windows.Forms.Label();
            this.applicationTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.sizeLabel = new System.Windows.Forms.Label();
            this.sizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.sizeNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // vendorLabel
            // 
            resources.ApplyResources(this.vendorLabel, "vendorLabel");
            this.vendorLabel.Name = "vendorLabel";
            // 
            // vendorTextBox
            // 
            resources.ApplyResources(this.vendorTextBox, "vendorTextBox");
            this.vendorTextBox.Name = "vendorTextBox";
            this.vendorTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // applicationLabel
            // 
            resources.ApplyResources(this.applicationLabel, "applicationLabel");
            this.applicationLabel.Name = "applicationLabel";
            // 
            // applicationTextBox
            // 
            resources.ApplyResources(this.applicationTextBox, "applicationTextBox");
            this.applicationTextBox.Name = "applicationTextBox";
            this.applicationTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            // 
            // sizeLabel
            // 
            resources.ApplyResources(this.sizeLabel, "sizeLabel");
            this.sizeLabel.Name = "sizeLabel";
            // 
            // sizeNumericUpDown
            // 
            resources.ApplyResources(this.sizeNumericUpDown, "sizeNumericUpDown");
            this.sizeNumericUpDown.Maximum = new decimal(new int[] { 65536, 0, 0, 0 });
            this.sizeNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.sizeNumericUpDown.Name = "sizeNumericUpDown";
            this.sizeNumericUpDown.Value = new decimal(new int[] { 1024, 0, 0, 0 });
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // AllocateBlockForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.vendorLabel);
            this.Controls.Add(this.vendorTextBox);
            this.Controls.Add(this.applicationLabel);
            this.Controls.Add(this.applicationTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.sizeLabel);
            this.Controls.Add(this.sizeNumericUpDown);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AllocateBlockForm";
            this.Load += new System.EventHandler(this.AllocateBlockForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.sizeNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label vendorLabel;
        private System.Windows.Forms.TextBox vendorTextBox;
        private System.Windows.Forms.Label applicationLabel;
        private System.Windows.Forms.TextBox applicationTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label sizeLabel;
        private System.Windows.Forms.NumericUpDown sizeNumericUpDown;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
