namespace ManageabilityCommanderTool
{
    partial class AddPolicyForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddPolicyForm));
            this.label1 = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.precedenceNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.filtersCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.label4 = new System.Windows.Forms.Label();
            this.antiSpoofingComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.defaultRxComboBox = new System.Windows.Forms.ComboBox();
            this.defaultRxDropCheckBox = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.defaultTxComboBox = new System.Windows.Forms.ComboBox();
            this.defaultTxDropCheckBox = new System.Windows.Forms.CheckBox();
            this.errorLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.precedenceNumericUpDown)).BeginInit();
            this.SuspendLayout();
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
            // precedenceNumericUpDown
            // 
            resources.ApplyResources(this.precedenceNumericUpDown, "precedenceNumericUpDown");
            this.precedenceNumericUpDown.Name = "precedenceNumericUpDown";
            this.precedenceNumericUpDown.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // filtersCheckedListBox
            // 
            resources.ApplyResources(this.filtersCheckedListBox, "filtersCheckedListBox");
            this.filtersCheckedListBox.Name = "filtersCheckedListBox";
            this.filtersCheckedListBox.CheckOnClick = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // antiSpoofingComboBox
            // 
            resources.ApplyResources(this.antiSpoofingComboBox, "antiSpoofingComboBox");
            this.antiSpoofingComboBox.Name = "antiSpoofingComboBox";
            this.antiSpoofingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // defaultRxComboBox
            // 
            resources.ApplyResources(this.defaultRxComboBox, "defaultRxComboBox");
            this.defaultRxComboBox.Name = "defaultRxComboBox";
            this.defaultRxComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // defaultRxDropCheckBox
            // 
            resources.ApplyResources(this.defaultRxDropCheckBox, "defaultRxDropCheckBox");
            this.defaultRxDropCheckBox.Name = "defaultRxDropCheckBox";
            this.defaultRxDropCheckBox.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // defaultTxComboBox
            // 
            resources.ApplyResources(this.defaultTxComboBox, "defaultTxComboBox");
            this.defaultTxComboBox.Name = "defaultTxComboBox";
            this.defaultTxComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // defaultTxDropCheckBox
            // 
            resources.ApplyResources(this.defaultTxDropCheckBox, "defaultTxDropCheckBox");
            this.defaultTxDropCheckBox.Name = "defaultTxDropCheckBox";
            this.defaultTxDropCheckBox.UseVisualStyleBackColor = true;
            // 
            // errorLabel
            // 
            resources.ApplyResources(this.errorLabel, "errorLabel");
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.ForeColor = System.Drawing.Color.Red;
            this.errorLabel.Visible = false;
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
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
            // AddPolicyForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.errorLabel);
            this.Controls.Add(this.defaultTxDropCheckBox);
            this.Controls.Add(this.defaultTxComboBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.defaultRxDropCheckBox);
            this.Controls.Add(this.defaultRxComboBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.antiSpoofingComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.filtersCheckedListBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.precedenceNumericUpDown);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddPolicyForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.precedenceNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown precedenceNumericUpDown;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckedListBox filtersCheckedListBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox antiSpoofingComboBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox defaultRxComboBox;
        private System.Windows.Forms.CheckBox defaultRxDropCheckBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox defaultTxComboBox;
        private System.Windows.Forms.CheckBox defaultTxDropCheckBox;
        private System.Windows.Forms.Label errorLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
