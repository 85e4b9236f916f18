using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ManageabilityControls
{
    /// <summary>
    /// A password box with a check box beside it: while the box is checked (Hidden) the typed
    /// characters show as PasswordChar, otherwise in clear.
    /// </summary>
    public partial class PasswordControl : UserControl
    {
        private char passwordChar = Properties.Resources.PasswordChar[0];

        /// <summary>
        /// Raised on every change of the password text.
        /// </summary>
        public event EventHandler PasswordChanged;

        public PasswordControl()
        {
            InitializeComponent();
        }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return passwordTextBox.Text; }
            set { passwordTextBox.Text = value; }
        }

        public bool Hidden
        {
            get { return hideCheckBox.Checked; }
            set { hideCheckBox.Checked = value; }
        }

        public string HideText
        {
            get { return hideCheckBox.Text; }
            set { hideCheckBox.Text = value; }
        }

        public char PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; hideCheckBox_CheckedChanged(this, null); }
        }

        private void hideCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            passwordTextBox.PasswordChar = hideCheckBox.Checked ? passwordChar : '\0';
        }

        private void passwordTextBox_TextChanged(object sender, EventArgs e)
        {
            if (PasswordChanged != null) PasswordChanged(this, e);
        }
    }
}
