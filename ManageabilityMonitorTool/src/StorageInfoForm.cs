/*
 * Shows the storage object's ToString text in a read-only box, filled when the form loads and
 * refilled on each refresh click; the close button closes the form.
 */
using System;
using System.Windows.Forms;

namespace ManageabilityMonitorTool
{
    public partial class StorageInfoForm : Form
    {
        AmtStorageInterface DataStore;

        public StorageInfoForm(AmtStorageInterface dataStore)
        {
            DataStore = dataStore;
            InitializeComponent();
        }

        private void StorageInfoForm_Load(object sender, EventArgs e)
        {
            // Reuses the refresh handler, which reads neither argument, so passing null event args
            // works.
            refreshButton_Click(this, null);
        }

        private void refreshButton_Click(object sender, EventArgs e)
        {
            mainTextBox.Text = DataStore.ToString();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
