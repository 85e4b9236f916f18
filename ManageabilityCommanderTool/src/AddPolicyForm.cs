using System;
using System.Collections;
using System.Windows.Forms;
using ManageabilityStack;
using ManageabilityCommanderTool.Properties;

namespace ManageabilityCommanderTool
{
    /// <summary>
    /// Creates a system-defense policy on the computer from the filters it already holds.
    /// </summary>
    public partial class AddPolicyForm : Form
    {
        private AmtSystem computer;

        public AddPolicyForm(AmtSystem computer)
        {
            InitializeComponent();
            this.computer = computer;
            // The action lists are indexed by their bits: 1 counts, 2 logs.
            foreach (ComboBox box in new ComboBox[] { antiSpoofingComboBox, defaultRxComboBox, defaultTxComboBox })
            {
                box.Items.AddRange(new object[] { Resources.MatchAction_None, Resources.MatchAction_Count, Resources.MatchAction_Log, Resources.MatchAction_Both });
                box.SelectedIndex = 0;
            }
            CircuitBreakerFilterInfoType[] filters = computer.CircuitBreaker.GetCircuitBreakerFilters();
            if (filters != null) foreach (CircuitBreakerFilterInfoType filter in filters) filtersCheckedListBox.Items.Add(new Utils.DropDownItem(filter.Filter.FilterName, 0, filter));
            UpdateInfo();
        }

        private void UpdateInfo()
        {
            // OK needs a policy name.
            okButton.Enabled = nameTextBox.Text.Length > 0;
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            UpdateInfo();
        }

        private static CircuitBreakerDefaultFilterType GetAction(ComboBox box, bool drop)
        {
            CircuitBreakerDefaultFilterType action = new CircuitBreakerDefaultFilterType();
            action.ActionCount = (box.SelectedIndex & 1) != 0;
            action.ActionEventOnMatch = (box.SelectedIndex & 2) != 0;
            action.ActionDrop = drop;
            return action;
        }

        public CircuitBreakerPolicyType GetPolicy()
        {
            CircuitBreakerPolicyType policy = new CircuitBreakerPolicyType();
            policy.PolicyName = nameTextBox.Text;
            policy.PolicyPrecedence = (ushort)precedenceNumericUpDown.Value;
            ArrayList handles = new ArrayList();
            foreach (Utils.DropDownItem item in filtersCheckedListBox.CheckedItems) handles.Add(((CircuitBreakerFilterInfoType)item.Tag).FilterCreationHandle);
            policy.FilterCreationHandles = (uint[])handles.ToArray(typeof(uint));
            // No anti-spoofing action leaves the policy without an anti-spoofing filter.
            if (antiSpoofingComboBox.SelectedIndex != 0)
            {
                CircuitBreakerDefaultFilterType spoofing = GetAction(antiSpoofingComboBox, false);
                policy.AntiSpoofingFilter = new CircuitBreakerAntiSpoofingFilterType();
                policy.AntiSpoofingFilter.ActionCount = spoofing.ActionCount;
                policy.AntiSpoofingFilter.ActionEventOnMatch = spoofing.ActionEventOnMatch;
            }
            policy.DefaultRXFilter = GetAction(defaultRxComboBox, defaultRxDropCheckBox.Checked);
            policy.DefaultTXFilter = GetAction(defaultTxComboBox, defaultTxDropCheckBox.Checked);
            return policy;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The stack gives 0xFFFFFFFF when the computer creates no policy.
            if (computer.CircuitBreaker.CircuitBreakerCreatePolicy(GetPolicy()) == 0xFFFFFFFF) { errorLabel.Visible = true; return; }
            this.DialogResult = DialogResult.OK;
        }
    }
}
