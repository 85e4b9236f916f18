/*
 * A form that only shows a caller-supplied string in a read-only text box.
 */
using System.Windows.Forms;

namespace ResourceTranslator
{
    public partial class StringLocationForm : Form
    {
        public StringLocationForm()
        {
            InitializeComponent();
        }

        private void StringLocationForm_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Replaces the whole text shown.
        /// </summary>
        public void SetText(string str)
        {
            mainTextBox.Text = str;
        }
    }
}
