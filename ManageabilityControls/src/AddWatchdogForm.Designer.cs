namespace ManageabilityControls
{
    partial class AddWatchdogForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddWatchdogForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.idTextBox = new System.Windows.Forms.TextBox();
            this.newIdButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.conditionTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.heartbeatNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.startupNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.heartbeatNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startupNumericUpDown)).BeginInit();
            this.SuspendLayout();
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
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // idTextBox
            // 
            resources.ApplyResources(this.idTextBox, "idTextBox");
            this.idTextBox.Name = "idTextBox";
            this.idTextBox.TextChanged += new System.EventHandler(this.textBox_TextChanged);
            // 
            // newIdButton
            // 
            resources.ApplyResources(this.newIdButton, "newIdButton");
            this.newIdButton.Name = "newIdButton";
            this.newIdButton.UseVisualStyleBackColor = true;
            this.newIdButton.Click += new System.EventHandler(this.newIdButton_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // conditionTextBox
            // 
            resources.ApplyResources(this.conditionTextBox, "conditionTextBox");
            this.conditionTextBox.Name = "conditionTextBox";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // heartbeatNumericUpDown
            // 
            resources.ApplyResources(this.heartbeatNumericUpDown, "heartbeatNumericUpDown");
            this.heartbeatNumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.heartbeatNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.heartbeatNumericUpDown.Name = "heartbeatNumericUpDown";
            this.heartbeatNumericUpDown.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // startupNumericUpDown
            // 
            resources.ApplyResources(this.startupNumericUpDown, "startupNumericUpDown");
            this.startupNumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.startupNumericUpDown.Name = "startupNumericUpDown";
            this.startupNumericUpDown.Value = new decimal(new int[] { 120, 0, 0, 0 });
            // 
            // AddWatchdogForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.startupNumericUpDown);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.heartbeatNumericUpDown);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.conditionTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.newIdButton);
            this.Controls.Add(this.idTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddWatchdogForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.AddWatchdogForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.heartbeatNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startupNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox idTextBox;
        private System.Windows.Forms.Button newIdButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox conditionTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown heartbeatNumericUpDown;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown startupNumericUpDown;
    }
}
