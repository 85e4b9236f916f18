namespace ManageabilityNetworkDefenseTool
{
    partial class SystemDefenseFilterUserControl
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemDefenseFilterUserControl));
            this.circleImageList = new System.Windows.Forms.ImageList(this.components);
            this.greenPictureBox = new System.Windows.Forms.PictureBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.actionButton = new System.Windows.Forms.Button();
            this.countLabel = new System.Windows.Forms.Label();
            this.redPictureBox = new System.Windows.Forms.PictureBox();
            this.grayPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.greenPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.redPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grayPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // circleImageList
            // 
            this.circleImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("circleImageList.ImageStream")));
            this.circleImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.circleImageList.Images.SetKeyName(0, "GreenCircle.bmp");
            this.circleImageList.Images.SetKeyName(1, "YellowCircle.bmp");
            this.circleImageList.Images.SetKeyName(2, "RedCircle.bmp");
            this.circleImageList.Images.SetKeyName(3, "GrayBlock.png");
            this.circleImageList.Images.SetKeyName(4, "GreenCircle.png");
            // 
            // greenPictureBox
            // 
            this.greenPictureBox.Image = global::ManageabilityNetworkDefenseTool.Properties.Resources.GreenCircle;
            resources.ApplyResources(this.greenPictureBox, "greenPictureBox");
            this.greenPictureBox.Name = "greenPictureBox";
            this.greenPictureBox.TabStop = false;
            // 
            // nameLabel
            // 
            resources.ApplyResources(this.nameLabel, "nameLabel");
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Click += new System.EventHandler(this.nameLabel_Click);
            // 
            // actionButton
            // 
            resources.ApplyResources(this.actionButton, "actionButton");
            this.actionButton.Name = "actionButton";
            this.actionButton.UseVisualStyleBackColor = true;
            this.actionButton.Click += new System.EventHandler(this.actionButton_Click);
            // 
            // countLabel
            // 
            resources.ApplyResources(this.countLabel, "countLabel");
            this.countLabel.Name = "countLabel";
            this.countLabel.Click += new System.EventHandler(this.nameLabel_Click);
            // 
            // redPictureBox
            // 
            this.redPictureBox.Image = global::ManageabilityNetworkDefenseTool.Properties.Resources.RedCircle;
            resources.ApplyResources(this.redPictureBox, "redPictureBox");
            this.redPictureBox.Name = "redPictureBox";
            this.redPictureBox.TabStop = false;
            // 
            // grayPictureBox
            // 
            this.grayPictureBox.Image = global::ManageabilityNetworkDefenseTool.Properties.Resources.GrayCircle;
            resources.ApplyResources(this.grayPictureBox, "grayPictureBox");
            this.grayPictureBox.Name = "grayPictureBox";
            this.grayPictureBox.TabStop = false;
            // 
            // SystemDefenseFilterUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.countLabel);
            this.Controls.Add(this.actionButton);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.redPictureBox);
            this.Controls.Add(this.grayPictureBox);
            this.Controls.Add(this.greenPictureBox);
            this.Name = "SystemDefenseFilterUserControl";
            this.Load += new System.EventHandler(this.SystemDefenseFilterUserControl_Load);
            this.Click += new System.EventHandler(this.nameLabel_Click);
            ((System.ComponentModel.ISupportInitialize)(this.greenPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grayPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList circleImageList;
        private System.Windows.Forms.PictureBox greenPictureBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Button actionButton;
        private System.Windows.Forms.Label countLabel;
        private System.Windows.Forms.PictureBox redPictureBox;
        private System.Windows.Forms.PictureBox grayPictureBox;
    }
}
