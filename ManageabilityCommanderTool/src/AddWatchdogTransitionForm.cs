/*
 * Dialog for creating or editing a watchdog transition action, mapping checkboxes and radio
 * buttons onto the fields of a ConsoleWatchdogActionType. The old and new states are each a bit
 * mask: boxes 1 to 5 stand for bits 0x01 through 0x10, and box 6 stands for the value 255, which
 * disables the five individual boxes. One constructor starts from the designer defaults, the other
 * loads an existing action and relabels the accept button; GetAction rebuilds an action from the
 * controls after the dialog closes with OK.
 */
using System;
using System.Windows.Forms;

using MeshInterface;

namespace ManageabilityCommanderTool
{
    public partial class AddWatchdogTransitionForm : Form
    {
        /// <summary>
        /// The designer checks both box 6 controls before wiring their CheckedChanged handlers, so
        /// the handlers are called here to disable the individual boxes to match.
        /// </summary>
        public AddWatchdogTransitionForm()
        {
            InitializeComponent();

            // Update the enabled state of the checkboxes.
            checkBoxN6_CheckedChanged(this, null);
            checkBoxO6_CheckedChanged(this, null);
        }

        public AddWatchdogTransitionForm(ConsoleWatchdogActionType action)
        {
            InitializeComponent();

            // Update the UI
            logCheckBox.Checked = action.ActionEventOnTransition;

            // 255 has every bit set, so loading it checks boxes 1 to 5 as well; they stay disabled
            // and GetAction ignores them while box 6 is checked. Example: OldState 0x05 checks O1
            // and O3 only.
            checkBoxO6.Checked = (action.OldState == 255);
            checkBoxO1.Checked = ((action.OldState & 0x01) != 0);
            checkBoxO2.Checked = ((action.OldState & 0x02) != 0);
            checkBoxO3.Checked = ((action.OldState & 0x04) != 0);
            checkBoxO4.Checked = ((action.OldState & 0x08) != 0);
            checkBoxO5.Checked = ((action.OldState & 0x10) != 0);

            // Setting Checked raises CheckedChanged only when the value changes, so a box 6 that
            // stays checked would not disable its row; the explicit handler calls below cover that
            // case.
            checkBoxN6.Checked = (action.NewState == 255);
            checkBoxN1.Checked = ((action.NewState & 0x01) != 0);
            checkBoxN2.Checked = ((action.NewState & 0x02) != 0);
            checkBoxN3.Checked = ((action.NewState & 0x04) != 0);
            checkBoxN4.Checked = ((action.NewState & 0x08) != 0);
            checkBoxN5.Checked = ((action.NewState & 0x10) != 0);

            // Unspecified maps to T3, ActionCb 0 to T1 and 1 to T2; any other ActionCb value
            // leaves the designer default, T3, selected.
            if (action.ActionCbSpecified == false) { radioButtonT3.Checked = true; }
            else
            {
                if (action.ActionCb == 0) { radioButtonT1.Checked = true; }
                if (action.ActionCb == 1) { radioButtonT2.Checked = true; }
            }

            // Update the enabled state of the checkboxes.
            checkBoxN6_CheckedChanged(this, null);
            checkBoxO6_CheckedChanged(this, null);

            // Change the user interface
            addButton.Text = Properties.Resources.AddWDogTrans_Accept;
        }

        public ConsoleWatchdogActionType GetAction()
        {
            ConsoleWatchdogActionType action = new ConsoleWatchdogActionType();
            // Box 6 overrides the individual boxes; otherwise the checked bits are OR-ed together,
            // for example O2 and O5 give 0x02 | 0x10 = 0x12.
            if (checkBoxO6.Checked)
            {
                action.OldState = 255;
            }
            else
            {
                if (checkBoxO1.Checked) { action.OldState |= 0x01; }
                if (checkBoxO2.Checked) { action.OldState |= 0x02; }
                if (checkBoxO3.Checked) { action.OldState |= 0x04; }
                if (checkBoxO4.Checked) { action.OldState |= 0x08; }
                if (checkBoxO5.Checked) { action.OldState |= 0x10; }
            }

            if (checkBoxN6.Checked)
            {
                action.NewState = 255;
            }
            else
            {
                if (checkBoxN1.Checked) { action.NewState |= 0x01; }
                if (checkBoxN2.Checked) { action.NewState |= 0x02; }
                if (checkBoxN3.Checked) { action.NewState |= 0x04; }
                if (checkBoxN4.Checked) { action.NewState |= 0x08; }
                if (checkBoxN5.Checked) { action.NewState |= 0x10; }
            }

            // T1 and T2 yield a specified callback value of 0 or 1; T3 marks it unspecified and
            // writes 0.
            if (radioButtonT1.Checked == true) { action.ActionCbSpecified = true; action.ActionCb = 0; }
            else if (radioButtonT2.Checked == true) { action.ActionCbSpecified = true; action.ActionCb = 1; }
            else if (radioButtonT3.Checked == true) { action.ActionCbSpecified = false; action.ActionCb = 0; }

            action.ActionEventOnTransition = logCheckBox.Checked;
            return action;
        }

        /// <summary>
        /// Closing with OK is the caller's signal to call GetAction; any combination of boxes is
        /// accepted here.
        /// </summary>
        private void addButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Keeps boxes 1 to 5 disabled while box 6 (255) is checked; it is also called directly
        /// with null EventArgs, which it does not read.
        /// </summary>
        private void checkBoxN6_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxN1.Enabled = !checkBoxN6.Checked;
            checkBoxN2.Enabled = !checkBoxN6.Checked;
            checkBoxN3.Enabled = !checkBoxN6.Checked;
            checkBoxN4.Enabled = !checkBoxN6.Checked;
            checkBoxN5.Enabled = !checkBoxN6.Checked;
        }

        private void checkBoxO6_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxO1.Enabled = !checkBoxO6.Checked;
            checkBoxO2.Enabled = !checkBoxO6.Checked;
            checkBoxO3.Enabled = !checkBoxO6.Checked;
            checkBoxO4.Enabled = !checkBoxO6.Checked;
            checkBoxO5.Enabled = !checkBoxO6.Checked;
        }

        private void AddWatchdogTransitionForm_Load(object sender, EventArgs e)
        {
            // Set the form icon to be the same as the parents if possible.
            if (this.Owner != null) this.Icon = this.Owner.Icon;
        }
    }
}
