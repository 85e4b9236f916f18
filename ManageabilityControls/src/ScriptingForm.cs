using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityControls.Properties;

namespace ManageabilityControls
{
    /// <summary>
    /// Edits and runs a terminal script: a list of steps that wait for text on the terminal's
    /// screen, type into it, jump, reset the computer or show a message. A script file holds one
    /// step per line: the command name and its four arguments, separated by tabs.
    /// </summary>
    public partial class ScriptingForm : Form
    {
        /// <summary>
        /// The step types, in the order of the step editor's list.
        /// </summary>
        public enum ScriptCommands { Nop, Label, Wait, Jump, Reset, IfOnScreen, WaitFor, Send, ExitScript, Message }

        /// <summary>
        /// One step. arg1 and arg2 are texts (label, screen text, text to send); arg3 is a count of
        /// seconds or jumps, or the index of a reset command; Int32.MinValue marks an unused number.
        /// </summary>
        public class ScriptCommand
        {
            public ScriptCommands command;
            public string arg1, arg2;
            public int arg3, arg4;

            public ScriptCommand(ScriptCommands command, string arg1, string arg2, int arg3, int arg4)
            {
                this.command = command; this.arg1 = arg1; this.arg2 = arg2; this.arg3 = arg3; this.arg4 = arg4;
            }
        }

        private TerminalForm terminal;
        private List<ScriptCommand> commands = new List<ScriptCommand>();
        private int step = 0;                       // the step running or next to run
        private DateTime waitUntil = DateTime.MinValue;
        private Dictionary<int, int> jumpCounts = new Dictionary<int, int>();
        private string runText;

        public ScriptingForm(TerminalForm terminal)
        {
            this.terminal = terminal;
            InitializeComponent();
            Text = Resources.Script + " - " + terminal.Text;
            statusLabel.Text = Resources.WaitingForCommand;
            runText = runButton.Text;
        }

        /// <summary>
        /// Loads a script file and runs it from its first step.
        /// </summary>
        public void RunScript(string file)
        {
            if (LoadScript(file) == false) return;
            step = 0;
            StartScript();
        }

        private bool LoadScript(string file)
        {
            List<ScriptCommand> list = new List<ScriptCommand>();
            try
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    if (line.Length == 0) continue;
                    string[] x = line.Split('\t');
                    list.Add(new ScriptCommand((ScriptCommands)Enum.Parse(typeof(ScriptCommands), x[0]), x[1], x[2], int.Parse(x[3]), int.Parse(x[4])));
                }
            }
            catch (Exception)
            {
                MessageBox.Show(this, Resources.ErrorLoadingScript, Resources.Script, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            commands = list;
            UpdateList();
            return true;
        }

        private void UpdateList()
        {
            scriptListView.BeginUpdate();
            scriptListView.Items.Clear();
            foreach (ScriptCommand c in commands)
            {
                string args = c.arg1;
                if (c.arg2.Length > 0) args += ", " + c.arg2;
                if (c.arg3 != Int32.MinValue) args += ((args.Length > 0) ? ", " : "") + c.arg3;
                scriptListView.Items.Add(new ListViewItem(new string[] { c.command.ToString(), args }));
            }
            scriptListView.EndUpdate();
        }

        #region Running
        private void StartScript()
        {
            jumpCounts.Clear();
            waitUntil = DateTime.MinValue;
            runButton.Text = Resources.WaitButton;
            scriptTimer.Enabled = true;
            terminal.WriteSilentStatus("Script started");
        }

        private void StopScript(bool finished)
        {
            scriptTimer.Enabled = false;
            runButton.Text = runText;
            statusLabel.Text = Resources.WaitingForCommand;
            if (finished == false) return;
            step = 0;
            terminal.WriteSilentStatus("Script completed");
            // A silent run ends with its script
            if (terminal.Silent) terminal.DisposeTerminal();
        }

        private bool OnScreen(string text)
        {
            return new string(terminal.screen).Contains(text);
        }

        private int FindLabel(string label)
        {
            for (int i = 0; i < commands.Count; i++) if ((commands[i].command == ScriptCommands.Label) && (commands[i].arg1 == label)) return i;
            return commands.Count;
        }

        /// <summary>
        /// Runs steps until one has to wait for time or for screen text, or the script ends.
        /// </summary>
        private void scriptTimer_Tick(object sender, EventArgs e)
        {
            for (int n = 0; (n < 100) && scriptTimer.Enabled; n++)
            {
                if (step >= commands.Count) { StopScript(true); return; }
                ScriptCommand c = commands[step];
                if (step < scriptListView.Items.Count) scriptListView.Items[step].Selected = true;
                statusLabel.Text = (step + 1) + ": " + c.command.ToString();
                switch (c.command)
                {
                    case ScriptCommands.Wait:
                        if (waitUntil == DateTime.MinValue) waitUntil = DateTime.Now.AddSeconds(c.arg3);
                        if (DateTime.Now < waitUntil) return;
                        waitUntil = DateTime.MinValue;
                        break;
                    case ScriptCommands.WaitFor:
                        if (OnScreen(c.arg1) == false) return;
                        break;
                    case ScriptCommands.Jump:
                        // A count of zero always jumps; otherwise the jump is taken that many
                        // times, then the script goes on and the count starts again.
                        int count;
                        jumpCounts.TryGetValue(step, out count);
                        if ((c.arg3 <= 0) || (count < c.arg3)) { jumpCounts[step] = count + 1; step = FindLabel(c.arg1); continue; }
                        jumpCounts[step] = 0;
                        break;
                    case ScriptCommands.IfOnScreen:
                        if (OnScreen(c.arg1)) { step = FindLabel(c.arg2); continue; }
                        break;
                    case ScriptCommands.Send:
                        terminal.SendInput(DecodeSend(c.arg1));
                        break;
                    case ScriptCommands.Reset:
                        terminal.ScriptReset(c.arg3);
                        break;
                    case ScriptCommands.ExitScript:
                        StopScript(true);
                        return;
                    case ScriptCommands.Message:
                        MessageBox.Show(this, c.arg1, Resources.ScriptMessageTitle);
                        break;
                }
                step++;
            }
        }

        /// <summary>
        /// The bytes of a Send step: \r return, \t tab, \x escape, \\ backslash, \q \w \a \z the
        /// left, right, up and down keys, \1 to \0 F1 to F10, \- F11 and \= F12.
        /// </summary>
        private byte[] DecodeSend(string text)
        {
            MemoryStream data = new MemoryStream();
            for (int i = 0; i < text.Length; i++)
            {
                byte[] b = null;
                if ((text[i] == '\\') && (i + 1 < text.Length))
                {
                    char k = text[++i];
                    int f = "1234567890-=".IndexOf(k);
                    if (k == 'r') b = new byte[] { 13 };
                    else if (k == 't') b = new byte[] { 9 };
                    else if (k == 'x') b = new byte[] { 27 };
                    else if (k == '\\') b = new byte[] { 92 };
                    else if (k == 'q') b = terminal.TranslateKey(Keys.Left);
                    else if (k == 'w') b = terminal.TranslateKey(Keys.Right);
                    else if (k == 'a') b = terminal.TranslateKey(Keys.Up);
                    else if (k == 'z') b = terminal.TranslateKey(Keys.Down);
                    else if (f >= 0) b = terminal.TranslateKey(Keys.F1 + f);
                }
                else b = Encoding.UTF8.GetBytes(text.Substring(i, 1));
                if (b != null) data.Write(b, 0, b.Length);
            }
            return data.ToArray();
        }

        private void runButton_Click(object sender, EventArgs e)
        {
            // While running, the button pauses the script at its current step
            if (scriptTimer.Enabled) StopScript(false); else StartScript();
        }
        #endregion

        #region Editing
        private int Selected { get { return (scriptListView.SelectedIndices.Count == 0) ? -1 : scriptListView.SelectedIndices[0]; } }

        private void addButton_Click(object sender, EventArgs e)
        {
            ScriptCommandForm f = new ScriptCommandForm();
            if (f.ShowDialog(this) != DialogResult.OK) return;
            commands.Insert(Selected + 1, f.command);
            UpdateList();
        }

        private void editButton_Click(object sender, EventArgs e)
        {
            int i = Selected;
            if (i < 0) return;
            ScriptCommandForm f = new ScriptCommandForm();
            f.command = commands[i];
            if (f.ShowDialog(this) != DialogResult.OK) return;
            commands[i] = f.command;
            UpdateList();
        }

        private void removeButton_Click(object sender, EventArgs e)
        {
            if (Selected < 0) return;
            commands.RemoveAt(Selected);
            UpdateList();
        }

        private void upButton_Click(object sender, EventArgs e)
        {
            // Up and down share this handler
            int i = Selected, j = i + ((sender == upButton) ? -1 : 1);
            if ((i < 0) || (j < 0) || (j >= commands.Count)) return;
            ScriptCommand c = commands[i]; commands[i] = commands[j]; commands[j] = c;
            UpdateList();
            scriptListView.Items[j].Selected = true;
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK) LoadScript(openFileDialog.FileName);
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK) return;
            StringBuilder text = new StringBuilder();
            foreach (ScriptCommand c in commands) text.Append(c.command + "\t" + c.arg1 + "\t" + c.arg2 + "\t" + c.arg3 + "\t" + c.arg4 + "\r\n");
            try { File.WriteAllText(saveFileDialog.FileName, text.ToString()); }
            catch (Exception ex) { Utils.FileErrorMessageBox(this, ex); }
        }
        #endregion
    }
}
