using System;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityCommanderTool.Properties;

namespace ManageabilityCommanderTool
{
    /// <summary>
    /// Adds and removes a computer's storage enterprise entries, and adds, resizes and removes its
    /// partner application allocations; each button acts on the computer at once.
    /// </summary>
    public partial class EnterprisesForm : Form
    {
        private AmtStorage storage;

        public EnterprisesForm(AmtStorage storage)
        {
            InitializeComponent();
            this.storage = storage;
            enterpriseNameColumnHeader.Text = Resources.EntStore_Name;
            vendorColumnHeader.Text = Resources.AppStore_VName;
            applicationColumnHeader.Text = Resources.AppStore_AppName;
            sizeColumnHeader.Text = Resources.Block_Size;
        }

        private void EnterprisesForm_Load(object sender, EventArgs e)
        {
            if (this.Owner != null) this.Icon = this.Owner.Icon;
            UpdateLists();
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            // Adding needs the enterprise's name, or the allocation's vendor and application.
            addEnterpriseButton.Enabled = enterpriseTextBox.Text.Length > 0;
            addAllocButton.Enabled = (vendorTextBox.Text.Length > 0) && (applicationTextBox.Text.Length > 0);
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        private void UpdateLists()
        {
            enterpriseListView.Items.Clear();
            foreach (AmtEnterprise enterprise in storage.GetEnterpriseEntries()) enterpriseListView.Items.Add(new ListViewItem(enterprise.Name)).Tag = enterprise;
            allocListView.Items.Clear();
            foreach (AmtStorageAlloc alloc in storage.GetStorageAllocations())
            {
                allocListView.Items.Add(new ListViewItem(new string[] { alloc.SnrpEntryVendorName, alloc.SnrpEntryApplicationName, alloc.TotalAllocationSize.ToString() })).Tag = alloc;
            }
        }

        private void addEnterpriseButton_Click(object sender, EventArgs e)
        {
            storage.AddEnterpriseEntry(enterpriseTextBox.Text);
            UpdateLists();
        }

        private void removeEnterpriseButton_Click(object sender, EventArgs e)
        {
            if (enterpriseListView.SelectedItems.Count == 0) return;
            AmtCallStatus status = storage.RemoveEnterpriseEntry((AmtEnterprise)enterpriseListView.SelectedItems[0].Tag);
            if (status != AmtCallStatus.SUCCESS) Utils.ErrorMessageBox(this, "RemoveEnterpriseEntry", status);
            UpdateLists();
        }

        private void allocListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (allocListView.SelectedItems.Count == 0) return;
            AmtStorageAlloc alloc = (AmtStorageAlloc)allocListView.SelectedItems[0].Tag;
            vendorTextBox.Text = alloc.SnrpEntryVendorName;
            applicationTextBox.Text = alloc.SnrpEntryApplicationName;
            sizeNumericUpDown.Value = alloc.TotalAllocationSize;
        }

        private void addAllocButton_Click(object sender, EventArgs e)
        {
            storage.AddStorageFpaclEntry(vendorTextBox.Text, applicationTextBox.Text, (uint)sizeNumericUpDown.Value);
            UpdateLists();
        }

        private void updateAllocButton_Click(object sender, EventArgs e)
        {
            if (allocListView.SelectedItems.Count == 0) return;
            storage.UpdateStorageFpaclEntry((AmtStorageAlloc)allocListView.SelectedItems[0].Tag, (uint)sizeNumericUpDown.Value);
            UpdateLists();
        }

        private void removeAllocButton_Click(object sender, EventArgs e)
        {
            if (allocListView.SelectedItems.Count == 0) return;
            AmtCallStatus status = storage.RemoveStorageFpaclEntry((AmtStorageAlloc)allocListView.SelectedItems[0].Tag);
            if (status != AmtCallStatus.SUCCESS) Utils.ErrorMessageBox(this, "RemoveStorageFpaclEntry", status);
            UpdateLists();
        }
    }
}
