/*
 * Shows one circuit-breaker filter as a row with its direction and name, a count text, a status
 * image and a toggle button. Clicking the row selects it through the owning MainForm, and the
 * button asks MainForm to flip the filter's state. The State and ButtonEnabled setters redraw the
 * button caption and images through UpdateInfo.
 */
using System;
using System.Windows.Forms;

using ManageabilityStack;

namespace ManageabilityNetworkDefenseTool
{
    public partial class SystemDefenseFilterUserControl : UserControl
    {
        /// <summary>
        /// Owning form that receives this row's selection and toggle requests.
        /// </summary>
        private MainForm parent;

        // Filter.
        public CircuitBreakerFilterInfoType Filter;

        /// <summary>
        /// Drives the button caption and which status image shows; starts false, so a new row looks
        /// gray until State is set.
        /// </summary>
        private bool state = false;

        public SystemDefenseFilterUserControl(MainForm parent, CircuitBreakerFilterInfoType filter)
        {
            this.parent = parent;
            this.Filter = filter;
            InitializeComponent();
        }

        private void SystemDefenseFilterUserControl_Load(object sender, EventArgs e)
        {
            string direction = ManageabilityNetworkDefenseTool.Properties.Resources.FilterOutDirection;
            // Only RX gets the in-direction prefix; any other direction keeps the out-direction
            // text.
            if (Filter.Filter.FilterDirection == EnterpriseNetworkTrafficDirection.RX)
            {
                direction = ManageabilityNetworkDefenseTool.Properties.Resources.FilterInDirection;
            }
            nameLabel.Text = direction + Filter.Filter.FilterName;
            UpdateInfo();
        }

        public string SizeString
        {
            get
            {
                return countLabel.Text;
            }
            set
            {
                countLabel.Text = value;
            }
        }

        public bool State
        {
            get
            {
                return state;
            }
            set
            {
                state = value;
                UpdateInfo();
            }
        }

        public bool ButtonEnabled
        {
            get
            {
                return actionButton.Enabled;
            }
            set
            {
                // Do not enable button for default in/out bound allow action filters.
                if (Filter.FilterCreationHandle < 0xFFFFFFFCu)
                {
                    actionButton.Enabled = value;
                    UpdateInfo();
                }
            }
        }

        private void actionButton_Click(object sender, EventArgs e)
        {
            // The in-progress caption stays until UpdateInfo runs again through State or
            // ButtonEnabled.
            actionButton.Text = ManageabilityNetworkDefenseTool.Properties.Resources.ButtonNameProcess;
            parent.FilterSelect(this);
            // Requests the opposite of the current state; the state field itself is not changed
            // here.
            parent.FilterAction(this, !state);
        }

        private void UpdateInfo()
        {
            if (state == false)
            {
                actionButton.Text = ManageabilityNetworkDefenseTool.Properties.Resources.ButtonNameDisabled;
                grayPictureBox.Visible = true;
                greenPictureBox.Visible = false;
                redPictureBox.Visible = false;
            }
            else
            {
                actionButton.Text = ManageabilityNetworkDefenseTool.Properties.Resources.ButtonNameActive;
                grayPictureBox.Visible = false;
                // Profiles 0 and 3 show green, 1, 2 and 4 show red; any other profile leaves all
                // three images hidden.
                greenPictureBox.Visible = Filter.Filter.FilterProfile == 0 || Filter.Filter.FilterProfile == 3;
                redPictureBox.Visible = Filter.Filter.FilterProfile == 1 || Filter.Filter.FilterProfile == 2 || Filter.Filter.FilterProfile == 4;
            }
        }
        /// <summary>
        /// Also wired to the count label and to the control's own Click.
        /// </summary>
        private void nameLabel_Click(object sender, EventArgs e)
        {
            parent.FilterSelect(this);
        }
    }
}
