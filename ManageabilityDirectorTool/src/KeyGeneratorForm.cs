using System;
using System.Drawing;
using System.Windows.Forms;
using ManageabilityStack;

namespace ManageabilityDirectorTool
{
    /// <summary>
    /// Makes a new one-touch key (PID and PPS) or edits a stored one: the admin password the
    /// configuration server gives the computer and the security template it applies. A new key
    /// takes the next PID at once; it is stored when the dialog closes with OK.
    /// </summary>
    public class KeyGeneratorForm : Form
    {
        private MainForm parent;
        private AmtProvisioningKey key;
        private bool newKey;

        private Label pidLabel = new Label();
        private TextBox pidTextBox = new TextBox();
        private Label ppsLabel = new Label();
        private TextBox ppsTextBox = new TextBox();
        private Label strengthLabel = new Label();
        private ComboBox strengthComboBox = new ComboBox();
        private Label passwordLabel = new Label();
        private TextBox passwordTextBox = new TextBox();
        private Label templateLabel = new Label();
        private ComboBox templateComboBox = new ComboBox();
        private Button okButton = new Button();
        private Button cancelButton = new Button();

        public KeyGeneratorForm(MainForm parent, AmtProvisioningKey key)
        {
            this.parent = parent;
            this.newKey = (key == null);
            this.key = (key != null) ? key : AmtProvisioningKey.GetNextKey(Utils.GetUserAppDataRegistry());
            InitializeComponent();

            pidTextBox.Text = this.key.Pid;
            ppsTextBox.Text = this.key.Pps;
            passwordTextBox.Text = this.key.AdminPassword;
            // The PPS of a stored key is already given out, so only a new key chooses it.
            strengthComboBox.SelectedIndex = 0;
            strengthComboBox.Enabled = newKey;
            templateComboBox.Items.Add("");
            foreach (TreeNode node in parent.securityTemplatesNode.Nodes) templateComboBox.Items.Add(node.Text);
            templateComboBox.SelectedItem = (this.key.SecurityTemplate != null) ? this.key.SecurityTemplate : "";
            if (templateComboBox.SelectedIndex < 0) templateComboBox.SelectedIndex = 0;
        }

        private void InitializeComponent()
        {
            Text = newKey ? "Generate One-touch Key" : "One-touch Key";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(430, 190);
            Label[] labels = { pidLabel, ppsLabel, strengthLabel, passwordLabel, templateLabel };
            Control[] fields = { pidTextBox, ppsTextBox, strengthComboBox, passwordTextBox, templateComboBox };
            string[] texts = { "PID:", "PPS:", "Key strength:", "Admin password:", "Security template:" };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].Text = texts[i];
                labels[i].SetBounds(12, 15 + i * 28, 110, 20);
                fields[i].SetBounds(125, 12 + i * 28, 293, 20);
                Controls.Add(labels[i]);
                Controls.Add(fields[i]);
            }
            pidTextBox.ReadOnly = ppsTextBox.ReadOnly = true;
            passwordTextBox.UseSystemPasswordChar = true;
            ppsTextBox.Font = new Font(FontFamily.GenericMonospace, 8.25f);
            strengthComboBox.DropDownStyle = templateComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            strengthComboBox.Items.AddRange(new object[] { "Random", "Weak (for tests)", "Null (for tests)" });
            strengthComboBox.SelectedIndexChanged += new EventHandler(strengthComboBox_SelectedIndexChanged);
            okButton.Text = "OK";
            okButton.SetBounds(262, 155, 75, 25);
            okButton.Click += new EventHandler(okButton_Click);
            cancelButton.Text = Properties.Resources.Discovery_Stop;
            cancelButton.SetBounds(343, 155, 75, 25);
            cancelButton.DialogResult = DialogResult.Cancel;
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
        }

        private void strengthComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!newKey) return;
            if (strengthComboBox.SelectedIndex == 0) key.Pps = AmtProvisioningKey.GetFullPps();
            if (strengthComboBox.SelectedIndex == 1) key.Pps = AmtProvisioningKey.GetWeakPps();
            if (strengthComboBox.SelectedIndex == 2) key.Pps = AmtProvisioningKey.GetNullPps();
            ppsTextBox.Text = key.Pps;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            key.AdminPassword = passwordTextBox.Text;
            key.SecurityTemplate = ((string)templateComboBox.SelectedItem == "") ? null : (string)templateComboBox.SelectedItem;
            parent.provisioningKeyStore.AddKey(key);
            parent.provisioningKeyStore.Flush();
            DialogResult = DialogResult.OK;
        }
    }
}
