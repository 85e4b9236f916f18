/*
 * Provides a dialog that edits one script command. On load it fills the command drop-down and, if
 * the caller has set `command`, selects that type and copies its arguments into the inputs. Each
 * change of selection clears the inputs and calls UpdateInfo, which shows only the panels that
 * command type uses. On OK, a new ScriptCommand is built from the visible inputs and stored back
 * in `command`; arguments that are not used are set to Int32.MinValue. For the Send command, a
 * pop-up menu appends backslash sequences to the first text box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static ManageabilityStack.Utils;
using ManageabilityControls.Properties;
using static ManageabilityControls.ScriptingForm;

namespace ManageabilityControls {
    public partial class ScriptCommandForm : Form {
        /// <summary>
        /// Holds the command in both directions: the caller sets it before showing the dialog to
        /// edit an existing command, and okButton_Click replaces it with a new object. It stays
        /// unchanged if the dialog is cancelled.
        /// </summary>
        public ScriptingForm.ScriptCommand command = null;

        public ScriptCommandForm() {
            InitializeComponent();
        }

        private void ScriptCommandForm_Load(object sender, EventArgs e) {
            // Uses the owner's icon when there is an owner; otherwise the icon from resources is
            // kept.
            if (this.Owner != null) this.Icon = this.Owner.Icon;
            // Each item stores its ScriptCommands value as the Handle, which SelectCommand and
            // UpdateInfo compare against.
            commandComboBox.Items.Add(new DropDownItem(Resources.CMDNop, (int)ScriptCommands.Nop));
            commandComboBox.Items.Add(new DropDownItem(Resources.CMDlabel, (int)ScriptCommands.Label));
            commandComboBox.Items.Add(new DropDownItem(Resources.CMDWait, (int)ScriptCommands.Wait));
            commandComboBox.Items.Add(new DropDownItem(Resources.CMDJump, (int)ScriptCommands.Jump));
            commandComboBox.Items.Add(new DropDownItem(Resources.CMDReset, (int)ScriptCommands.Reset));
            commandComboBox.Items.Add(new DropDownItem(Resources.CMDIfOnScreen, (int)ScriptCommands.IfOnScreen));
            commandComboBox.Items.Add(new DropDownItem(Resources.CMDWaitFor, (int)ScriptCommands.WaitFor));
            commandComboBox.Items.Add(new DropDownItem(Resources.CMDSend, (int)ScriptCommands.Send));
            commandComboBox.Items.Add(new DropDownItem(Resources.CMDExit, (int)ScriptCommands.ExitScript));
            commandComboBox.Items.Add(new DropDownItem(Resources.CMDMessage, (int)ScriptCommands.Message));
            // Setting the selection raises SelectedIndexChanged, which clears every input and runs
            // UpdateInfo. When a command is given, SelectCommand therefore has to run before the
            // fields are filled, or the handler would wipe them.
            if (command == null) { commandComboBox.SelectedIndex = 0; }
            else {
                SelectCommand(command.command);
                switch (command.command) {
                    case ScriptCommands.Reset:
                        arg1TextBox.Text = command.arg1;
                        arg2TextBox.Text = command.arg2;
                        // For Reset, arg3 is a position in resetComboBox, not a number.
                        resetComboBox.SelectedIndex = command.arg3;
                        // Int32.MinValue marks an unused argument, so the control keeps the value
                        // the selection handler gave it.
                        if (command.arg4 != Int32.MinValue) arg4NumericUpDown.Value = (decimal)command.arg4;
                        break;
                    default:
                        arg1TextBox.Text = command.arg1;
                        arg2TextBox.Text = command.arg2;
                        if (command.arg3 != Int32.MinValue) arg3NumericUpDown.Value = (decimal)command.arg3;
                        if (command.arg4 != Int32.MinValue) arg4NumericUpDown.Value = (decimal)command.arg4;
                        break;
                }
            }
            UpdateInfo();
        }

        /// <summary>
        /// Finds the item whose Handle equals the command's value. If no item matches, the
        /// selection is left as it is.
        /// </summary>
        private void SelectCommand(ScriptCommands cmd) {
            foreach (DropDownItem i in commandComboBox.Items) {
                if (i.Handle == (int)cmd) {
                    commandComboBox.SelectedItem = i;
                    return;
                }
            }
        }

        /// <summary>
        /// Shows or hides panel1–panel4 and relabels them for the selected command. panel3 holds
        /// either resetComboBox or arg3NumericUpDown, and Reset is the only command that shows the
        /// combo.
        /// </summary>
        private void UpdateInfo() {
            DropDownItem d = (DropDownItem)commandComboBox.SelectedItem;
            switch ((ScriptCommands)d.Handle) {
                case ScriptCommands.Nop:        // Null/Empty command, no arguments needed.
                    panel1.Visible = false; panel2.Visible = false; panel3.Visible = false; panel4.Visible = false;
                    break;
                case ScriptCommands.Label:      // Assign a name to this spot in the script, it can be jumped to.
                    panel1.Visible = true; label1.Text = Resources.LabelName; panel2.Visible = false; panel3.Visible = false; panel4.Visible = false;
                    break;
                case ScriptCommands.Wait:       // Wait X seconds
                    panel1.Visible = false; panel2.Visible = false;
                    panel3.Visible = true; label3.Text = Resources.TimeSeconds;
                    resetComboBox.Visible = false; arg3NumericUpDown.Visible = true;
                    panel4.Visible = false;
                    break;
                case ScriptCommands.Jump:       // Jump to a label a number of times (zero for infinite loop).
                    panel1.Visible = true; label1.Text = Resources.LabelName; panel2.Visible = false;
                    label3.Text = "Jump count (0 = always)";
                    resetComboBox.Visible = false; arg3NumericUpDown.Visible = true;
                    panel3.Visible = true; panel4.Visible = false;
                    break;
                case ScriptCommands.Reset:      // Reset the computer
                    panel1.Visible = false; panel2.Visible = false;
                    panel3.Visible = true; resetComboBox.Visible = true; arg3NumericUpDown.Visible = false;
                    panel4.Visible = false;
                    break;
                case ScriptCommands.IfOnScreen:   // Jump to label if this is on screen
                    panel1.Visible = true; label1.Text = Resources.OnScreenText; panel2.Visible = true; label2.Text = Resources.JumpToLabel;
                    panel3.Visible = false; panel4.Visible = false;
                    break;
                case ScriptCommands.WaitFor:    // Wait until this text to be found on screen
                    panel1.Visible = true; label1.Text = Resources.OnScreenText; panel2.Visible = false;
                    panel3.Visible = false; panel4.Visible = false;
                    break;
                case ScriptCommands.Send:           // Send a text string
                    panel1.Visible = true; label1.Text = Resources.SendString; panel2.Visible = false;
                    panel3.Visible = false; panel4.Visible = false;
                    break;
                case ScriptCommands.ExitScript:      // Stop the script
                    panel1.Visible = false; panel2.Visible = false;
                    panel3.Visible = false; panel4.Visible = false;
                    break;
                case ScriptCommands.Message:     // Display a message and wait for a key
                    panel1.Visible = true; label1.Text = Resources.DisplayString; panel2.Visible = false;
                    panel3.Visible = false; panel4.Visible = false;
                    break;
            }

            // Only Send shows the special-key button. arg1TextBox is narrowed by the button width
            // plus 2 so the button fits beside it. For example, if arg2TextBox is 300 wide and the
            // button is 24, arg1TextBox becomes 274.
            if (d.Handle == (int)ScriptCommands.Send) {
                addSpecialKeyButton.Visible = true;
                arg1TextBox.Width = arg2TextBox.Width - (addSpecialKeyButton.Width + 2);
            } else {
                addSpecialKeyButton.Visible = false;
                arg1TextBox.Width = arg2TextBox.Width;
            }
        }

        private void commandComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            // Clears the values left from the previous command type so they cannot be saved with
            // the new one.
            arg1TextBox.Text = ""; arg2TextBox.Text = ""; arg3NumericUpDown.Value = 0; arg4NumericUpDown.Value = 0; resetComboBox.SelectedIndex = 0;
            UpdateInfo();
        }

        /// <summary>
        /// Only arguments whose controls are visible are read; all others stay Int32.MinValue. For
        /// example, Jump with a count of 3 gives arg3 = 3 and arg4 = Int32.MinValue because panel4
        /// is hidden.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e) {
            int arg3 = Int32.MinValue, arg4 = Int32.MinValue;
            if ((panel3.Visible) && (arg3NumericUpDown.Visible)) arg3 = (int)arg3NumericUpDown.Value;
            // When the reset combo is visible, its index overrides any arg3 taken from the numeric
            // control.
            if ((panel3.Visible) && (resetComboBox.Visible)) arg3 = resetComboBox.SelectedIndex;
            if (panel4.Visible) arg4 = (int)arg4NumericUpDown.Value;
            // The command type comes from the item's position in the list, not from its Handle.
            // The order in which Load adds items must therefore stay matched to the ScriptCommands
            // values.
            command = new ScriptCommand((ScriptCommands)commandComboBox.SelectedIndex, arg1TextBox.Text, arg2TextBox.Text, arg3, arg4);
            this.DialogResult = DialogResult.OK;
        }

        private void addSpecialKeyButton_Click(object sender, EventArgs e) {
            // Opens the menu at the centre of the button.
            addKeyContextMenuStrip.Show(this.addSpecialKeyButton, this.addSpecialKeyButton.Width / 2, this.addSpecialKeyButton.Height / 2);
        }

        /// <summary>
        /// Shared Click handler for every leaf item in the special-key menu. It compares the sender
        /// with each item and appends a backslash followed by one character to the end of
        /// arg1TextBox. The backslash item appends two backslashes.
        /// </summary>
        private void leftqToolStripMenuItem_Click(object sender, EventArgs e) {
            if (sender == leftqToolStripMenuItem) arg1TextBox.AppendText("\\q");
            if (sender == rightwToolStripMenuItem) arg1TextBox.AppendText("\\w");
            if (sender == upaToolStripMenuItem) arg1TextBox.AppendText("\\a");
            if (sender == downzToolStripMenuItem) arg1TextBox.AppendText("\\z");
            if (sender == f11ToolStripMenuItem) arg1TextBox.AppendText("\\1");
            if (sender == f22ToolStripMenuItem) arg1TextBox.AppendText("\\2");
            if (sender == f33ToolStripMenuItem) arg1TextBox.AppendText("\\3");
            if (sender == f44ToolStripMenuItem) arg1TextBox.AppendText("\\4");
            if (sender == f55ToolStripMenuItem) arg1TextBox.AppendText("\\5");
            if (sender == f66ToolStripMenuItem) arg1TextBox.AppendText("\\6");
            if (sender == f77ToolStripMenuItem) arg1TextBox.AppendText("\\7");
            if (sender == f88ToolStripMenuItem) arg1TextBox.AppendText("\\8");
            if (sender == f99ToolStripMenuItem) arg1TextBox.AppendText("\\9");
            if (sender == f100ToolStripMenuItem) arg1TextBox.AppendText("\\0");
            if (sender == f11ToolStripMenuItem1) arg1TextBox.AppendText("\\-");
            if (sender == f12ToolStripMenuItem) arg1TextBox.AppendText("\\=");
            if (sender == backslashToolStripMenuItem) arg1TextBox.AppendText("\\\\");
            if (sender == returnrToolStripMenuItem) arg1TextBox.AppendText("\\r");
            if (sender == tabtToolStripMenuItem) arg1TextBox.AppendText("\\t");
            if (sender == escapexToolStripMenuItem) arg1TextBox.AppendText("\\x");
        }
    }
}
