namespace ManageabilityControls
{
    partial class NewCertificateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewCertificateForm));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.commonNameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.keySizeComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.digestComboBox = new System.Windows.Forms.ComboBox();
            this.createButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::ManageabilityControls.Properties.Resources.Padlock;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // commonNameTextBox
            // 
            resources.ApplyResources(this.commonNameTextBox, "commonNameTextBox");
            this.commonNameTextBox.Name = "commonNameTextBox";
            this.commonNameTextBox.TextChanged += new System.EventHandler(this.commonNameTextBox_TextChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // keySizeComboBox
            // 
            resources.ApplyResources(this.keySizeComboBox, "keySizeComboBox");
            this.keySizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.keySizeComboBox.FormattingEnabled = true;
            this.keySizeComboBox.Items.AddRange(new object[] {
            resources.GetString("keySizeComboBox.Items"),
            resources.GetString("keySizeComboBox.Items1"),
            resources.GetString("keySizeComboBox.Items2")});
            this.keySizeComboBox.Name = "keySizeComboBox";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // digestComboBox
            // 
            resources.ApplyResources(this.digestComboBox, "digestComboBox");
            this.digestComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.digestComboBox.FormattingEnabled = true;
            this.digestComboBox.Items.AddRange(new object[] {
            resources.GetString("digestComboBox.Items"),
            resources.GetString("digestComboBox.Items1"),
            resources.GetString("digestComboBox.Items2"),
            resources.GetString("digestComboBox.Items3")});
            this.digestComboBox.Name = "digestComboBox";
            // 
            // createButton
            // 
            resources.ApplyResources(this.createButton, "createButton");
            this.createButton.Name = "createButton";
            this.createButton.UseVisualStyleBackColor = true;
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // NewCertificateForm
            // 
            this.AcceptButton = this.createButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.createButton);
            this.Controls.Add(this.digestComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.keySizeComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.commonNameTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NewCertificateForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.NewCertificateForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox commonNameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox keySizeComboBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox digestComboBox;
        private System.Windows.Forms.Button createButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
