namespace ManageabilityCommanderTool
{
    partial class AddWatchdogTransitionForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddWatchdogTransitionForm));
            this.addButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxO6 = new System.Windows.Forms.CheckBox();
            this.checkBoxO5 = new System.Windows.Forms.CheckBox();
            this.checkBoxO4 = new System.Windows.Forms.CheckBox();
            this.checkBoxO3 = new System.Windows.Forms.CheckBox();
            this.checkBoxO2 = new System.Windows.Forms.CheckBox();
            this.checkBoxO1 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxN6 = new System.Windows.Forms.CheckBox();
            this.checkBoxN5 = new System.Windows.Forms.CheckBox();
            this.checkBoxN4 = new System.Windows.Forms.CheckBox();
            this.checkBoxN3 = new System.Windows.Forms.CheckBox();
            this.checkBoxN2 = new System.Windows.Forms.CheckBox();
            this.checkBoxN1 = new System.Windows.Forms.CheckBox();
            this.logCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonT3 = new System.Windows.Forms.RadioButton();
            this.radioButtonT2 = new System.Windows.Forms.RadioButton();
            this.radioButtonT1 = new System.Windows.Forms.RadioButton();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // addButton
            // 
            resources.ApplyResources(this.addButton, "addButton");
            this.addButton.Name = "addButton";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxO6);
            this.groupBox1.Controls.Add(this.checkBoxO5);
            this.groupBox1.Controls.Add(this.checkBoxO4);
            this.groupBox1.Controls.Add(this.checkBoxO3);
            this.groupBox1.Controls.Add(this.checkBoxO2);
            this.groupBox1.Controls.Add(this.checkBoxO1);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // checkBoxO6
            // 
            resources.ApplyResources(this.checkBoxO6, "checkBoxO6");
            this.checkBoxO6.Checked = true;
            this.checkBoxO6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxO6.Name = "checkBoxO6";
            this.checkBoxO6.UseVisualStyleBackColor = true;
            this.checkBoxO6.CheckedChanged += new System.EventHandler(this.checkBoxO6_CheckedChanged);
            // 
            // checkBoxO5
            // 
            resources.ApplyResources(this.checkBoxO5, "checkBoxO5");
            this.checkBoxO5.Name = "checkBoxO5";
            this.checkBoxO5.UseVisualStyleBackColor = true;
            // 
            // checkBoxO4
            // 
            resources.ApplyResources(this.checkBoxO4, "checkBoxO4");
            this.checkBoxO4.Name = "checkBoxO4";
            this.checkBoxO4.UseVisualStyleBackColor = true;
            // 
            // checkBoxO3
            // 
            resources.ApplyResources(this.checkBoxO3, "checkBoxO3");
            this.checkBoxO3.Name = "checkBoxO3";
            this.checkBoxO3.UseVisualStyleBackColor = true;
            // 
            // checkBoxO2
            // 
            resources.ApplyResources(this.checkBoxO2, "checkBoxO2");
            this.checkBoxO2.Name = "checkBoxO2";
            this.checkBoxO2.UseVisualStyleBackColor = true;
            // 
            // checkBoxO1
            // 
            resources.ApplyResources(this.checkBoxO1, "checkBoxO1");
            this.checkBoxO1.Name = "checkBoxO1";
            this.checkBoxO1.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Controls.Add(this.checkBoxN6);
            this.groupBox2.Controls.Add(this.checkBoxN5);
            this.groupBox2.Controls.Add(this.checkBoxN4);
            this.groupBox2.Controls.Add(this.checkBoxN3);
            this.groupBox2.Controls.Add(this.checkBoxN2);
            this.groupBox2.Controls.Add(this.checkBoxN1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // checkBoxN6
            // 
            resources.ApplyResources(this.checkBoxN6, "checkBoxN6");
            this.checkBoxN6.Checked = true;
            this.checkBoxN6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxN6.Name = "checkBoxN6";
            this.checkBoxN6.UseVisualStyleBackColor = true;
            this.checkBoxN6.CheckedChanged += new System.EventHandler(this.checkBoxN6_CheckedChanged);
            // 
            // checkBoxN5
            // 
            resources.ApplyResources(this.checkBoxN5, "checkBoxN5");
            this.checkBoxN5.Name = "checkBoxN5";
            this.checkBoxN5.UseVisualStyleBackColor = true;
            // 
            // checkBoxN4
            // 
            resources.ApplyResources(this.checkBoxN4, "checkBoxN4");
            this.checkBoxN4.Name = "checkBoxN4";
            this.checkBoxN4.UseVisualStyleBackColor = true;
            // 
            // checkBoxN3
            // 
            resources.ApplyResources(this.checkBoxN3, "checkBoxN3");
            this.checkBoxN3.Name = "checkBoxN3";
            this.checkBoxN3.UseVisualStyleBackColor = true;
            // 
            // checkBoxN2
            // 
            resources.ApplyResources(this.checkBoxN2, "checkBoxN2");
            this.checkBoxN2.Name = "checkBoxN2";
            this.checkBoxN2.UseVisualStyleBackColor = true;
            // 
            // checkBoxN1
            // 
            resources.ApplyResources(this.checkBoxN1, "checkBoxN1");
            this.checkBoxN1.Name = "checkBoxN1";
            this.checkBoxN1.UseVisualStyleBackColor = true;
            // 
            // logCheckBox
            // 
            resources.ApplyResources(this.logCheckBox, "logCheckBox");
            this.logCheckBox.Name = "logCheckBox";
            this.logCheckBox.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Controls.Add(this.radioButtonT3);
            this.groupBox3.Controls.Add(this.radioButtonT2);
            this.groupBox3.Controls.Add(this.radioButtonT1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // radioButtonT3
            // 
            resources.ApplyResources(this.radioButtonT3, "radioButtonT3");
            this.radioButtonT3.Checked = true;
            this.radioButtonT3.Name = "radioButtonT3";
            this.radioButtonT3.TabStop = true;
            this.radioButtonT3.UseVisualStyleBackColor = true;
            // 
            // radioButtonT2
            // 
            resources.ApplyResources(this.radioButtonT2, "radioButtonT2");
            this.radioButtonT2.Name = "radioButtonT2";
            this.radioButtonT2.UseVisualStyleBackColor = true;
            // 
            // radioButtonT1
            // 
            resources.ApplyResources(this.radioButtonT1, "radioButtonT1");
            this.radioButtonT1.Name = "radioButtonT1";
            this.radioButtonT1.UseVisualStyleBackColor = true;
            // 
            // AddWatchdogTransitionForm
            // 
            this.AcceptButton = this.addButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.logCheckBox);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.addButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AddWatchdogTransitionForm";
            this.Load += new System.EventHandler(this.AddWatchdogTransitionForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxO3;
        private System.Windows.Forms.CheckBox checkBoxO2;
        private System.Windows.Forms.CheckBox checkBoxO1;
        private System.Windows.Forms.CheckBox checkBoxO4;
        private System.Windows.Forms.CheckBox checkBoxO6;
        private System.Windows.Forms.CheckBox checkBoxO5;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxN6;
        private System.Windows.Forms.CheckBox checkBoxN5;
        private System.Windows.Forms.CheckBox checkBoxN4;
        private System.Windows.Forms.CheckBox checkBoxN3;
        private System.Windows.Forms.CheckBox checkBoxN2;
        private System.Windows.Forms.CheckBox checkBoxN1;
        private System.Windows.Forms.CheckBox logCheckBox;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButtonT3;
        private System.Windows.Forms.RadioButton radioButtonT2;
        private System.Windows.Forms.RadioButton radioButtonT1;
    }
}
