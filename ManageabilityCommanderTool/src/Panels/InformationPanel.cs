using System;
using System.Drawing;
using System.Windows.Forms;
using ManageabilityCommanderTool.Properties;
using ManageabilityControls;

namespace ManageabilityCommanderTool.Panels
{
    public partial class InformationPanel : UserControl, PanelInterface
    {
        private MainForm mainform;
        private String[] data;

        public InformationPanel()
        {
            InitializeComponent();
            /* Adjust for rebranding */
            AboutForm.RebrandImage(mainPictureBox, "Image-Computers.jpg");
        }

        public void Setup(MainForm mainform, Object obj1, Object obj2)
        {
            this.mainform = mainform;
            // Throws if obj1 is not a string array.
            this.data = (string[])obj1;
            mainPictureBox.Image = (Image)obj2;
            // Runs on every Setup; a second run computes delta 0, so it never shifts twice.
            NetbookTransform();
        }

        public void Cleanup()
        {
            data = null;
        }

        public void PerformAction(string command, Object[] args)
        {
        }

        public void UpdatePanel()
        {
            if (data == null) return;

            // data needs at least three entries; null after Cleanup skips this.
            titleLabel.Text = data[0];
            infoPanelLabel.Text = data[1];
            mainTextBox.Text = data[2];
        }

        public void ForceUpdatePanel()
        {
        }

        private void NetbookTransform()
        {
            /* 
			 * Transform the view to fit better on netbook screens (height below 600).
			 * If the current display runs with small resolution, we'll implement the following
			 * transformations:
			 * 1.	mainPictureBox.Visible = false; infoPanelLabel.Visible = false;
			 *		move groupBox9 up to just below the title and grow it by the same amount.
			 */

            if ( System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height >= 600 )
				return;

            // Transformation 1
			infoPanelLabel.Visible = false;
			mainPictureBox.Visible = false;
            // The group box moves up by delta and grows by delta, so its bottom edge stays put.
            // Example: Top 200, title bottom 40 gives delta 154, new Top 46.
            int delta = (groupBox9.Top - (titleLabel.Bottom + 6));
            groupBox9.Top = groupBox9.Top - delta;
            groupBox9.Height = groupBox9.Height + (delta);
        }

    }
}
