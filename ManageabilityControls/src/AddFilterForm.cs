/*
 * Collects the settings for one circuit breaker filter and, on OK, hands the built filter to the
 * AmtSystem given at construction. The Load handler fills the next-protocol lists, puts a "Not
 * specified" entry at the head of each address-direction list and selects the defaults, which
 * makes the type handler move the Ethernet panel into containerPanel. Changing the type swaps the
 * visible panel, while the radio button and direction handlers hide or disable the port and
 * address boxes that GetFilter will not read for the current choice. okButton_Click calls
 * GetFilter and then the create call, and sets DialogResult only when both succeed.
 */
using System;
using System.Windows.Forms;
using System.Text;
using System.Collections.Generic;
using System.Globalization;
using ManageabilityStack;

namespace ManageabilityControls
{
    /// <summary>
    /// Dialog that turns its controls into one CircuitBreakerFilterType. Only the panel matching
    /// typeComboBox is read, and the filter is created on the computer passed to the constructor
    /// when OK is clicked.
    /// </summary>
    public class AddFilterForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Stored by the constructor and read only in okButton_Click, so a null value shows up
        /// there as an error message rather than at construction.
        /// </summary>
        AmtSystem computer;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Its index, 0 to 4, picks both the panel shown in containerPanel and the packet branch
        /// taken in GetFilter.
        /// </summary>
        private System.Windows.Forms.ComboBox typeComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox actionCheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The index is sent unchanged as FilterDirection, so the two designer items map to 0 and
        /// 1.
        /// </summary>
        private System.Windows.Forms.ComboBox directionComboBox;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// The index is sent as FilterProfile. Index 2 is the only one that enables rateTextBox and
        /// marks the rate as specified.
        /// </summary>
        private System.Windows.Forms.ComboBox profileComboBox;
        /// <summary>
        /// GetFilter parses the item text, so each item must start with two characters followed by
        /// four hex digits.
        /// </summary>
        private System.Windows.Forms.ComboBox ethernetComboBox;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Sits inside dataRatePanel and is enabled only while profile index 2 is selected.
        /// </summary>
        private System.Windows.Forms.TextBox rateTextBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabControl filterTabControl;
        private System.Windows.Forms.TabPage ethernetTabPage;
        private System.Windows.Forms.TabPage ipv4TabPage;
        private System.Windows.Forms.TabPage tcpTabPage;
        private System.Windows.Forms.TabPage udpTabPage;
        private System.Windows.Forms.Panel ethernetPanel;
        private System.Windows.Forms.Panel ipPanel;
        private System.Windows.Forms.Panel tcpPanel;
        private System.Windows.Forms.Panel udpPanel;
        /// <summary>
        /// Once a type has been selected, this holds exactly one child: first filterTabControl from
        /// the designer, then whichever panel typeComboBox_SelectedIndexChanged last added.
        /// </summary>
        private System.Windows.Forms.Panel containerPanel;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox ipDirectionComboBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox ipv4nextProtocolComboBox;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TabPage ipv6TabPage;
        private System.Windows.Forms.Panel ip6panel;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox ipv6nextProtocolComboBox;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox ip6DirectionComboBox;
        private System.Windows.Forms.TextBox ip6MaskTextBox;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox ip6AddressTextBox;
        private System.Windows.Forms.TextBox ipMaskTextBox;
        private System.Windows.Forms.TextBox ipAddressTextBox;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox udpDirectionComboBox;
        private System.Windows.Forms.TextBox udpMaskTextBox;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox udpIpAddressTextBox;
        /// <summary>
        /// radioButton1–4 share groupBox4, so at most one is checked. radioButton1 is a
        /// source/destination pair, and radioButton2 and radioButton3 are a source range and a
        /// destination range.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.Label sourceLabel;
        private System.Windows.Forms.Label destLabel;
        /// <summary>
        /// In pair mode this box is the source port and maxPortTextBox is the destination port. In
        /// the range modes they are the low and high ends.
        /// </summary>
        private System.Windows.Forms.TextBox minPortTextBox;
        private System.Windows.Forms.Label toLabel;
        private System.Windows.Forms.TextBox maxPortTextBox;
        private System.Windows.Forms.TextBox tcpMinPortTextBox;
        private System.Windows.Forms.Label tcpToLabel;
        private System.Windows.Forms.TextBox tcpMaxPortTextBox;
        private System.Windows.Forms.Label tcpSourceLabel;
        private System.Windows.Forms.Label tcpDestLabel;
        /// <summary>
        /// radioButton5, 6, 7 and 8 sit together in groupBox3 and play the same roles on the TCP
        /// panel as radioButton4, 3, 2 and 1 do on the UDP panel.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox tcpDirectionComboBox;
        private System.Windows.Forms.TextBox tcpMaskTextBox;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tcpIpAddressTextBox;
        /// <summary>
        /// Holds rateTextBox and label7 and is added to the form directly rather than through a tab
        /// page.
        /// </summary>
        private System.Windows.Forms.Panel dataRatePanel;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only stores the computer. Nothing on it is called until OK is clicked, so the dialog can
        /// be built and cancelled without any call to it.
        /// </summary>
        public AddFilterForm(AmtSystem c)
        {
            //
            // Required for Windows Form Designer support
            //
            computer = c;
            // Creates the controls and wires their handlers. The Load handler, not this call, sets
            // the initial selections and fills the protocol lists.
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here. Setting typeComboBox to 0 raises typeComboBox_SelectedIndexChanged,
        /// which moves the Ethernet panel into containerPanel. The "Not specified" entries are
        /// inserted after the direction lists have been given an index, so index 0 of those lists
        /// means "Not specified" from here on, and GetFilter depends on that. Each list is then set
        /// to that entry.
        /// </summary>
        private void AddFilterForm_Load(object sender, System.EventArgs e)
        {
            // Owner is set only when the dialog is shown with an owner. Without one, the form
            // keeps its own icon.
            if (Owner != null)
                Icon = Owner.Icon;

            // Loading the values for drop down controls                       
            typeComboBox.SelectedIndex = 0;
            directionComboBox.SelectedIndex = 0;
            // Going from no selection to 0 raises profileComboBox_SelectedIndexChanged, which
            // disables rateTextBox because 0 is not 2.
            profileComboBox.SelectedIndex = 0;
            // Gives the Ethernet branch of GetFilter a non-null SelectedItem to parse.
            ethernetComboBox.SelectedIndex = 0;
            // These select the first designer item. The inserts below push that item to index 1,
            // and the lists are then set back to 0.
            udpDirectionComboBox.SelectedIndex = 0;
            ipDirectionComboBox.SelectedIndex = 0;
            tcpDirectionComboBox.SelectedIndex = 0;

            // Load protocols to IPv4 next protocol drop down list
            ipv4nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.NotSpecified, 0, null));
            // The number stored with each entry is the IP protocol number that GetFilter reads
            // back through Handle and casts to byte. Every value here is below 256.
            ipv4nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_ICMP, 1, null));
            ipv4nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_IGMP, 2, null));
            ipv4nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_IPEncap, 4, null));
            ipv4nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_TCP, 6, null));
            ipv4nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_UDP, 17, null));
            ipv4nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_IPv6, 41, null));
            ipv4nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_IPsecESP, 50, null));
            ipv4nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_IPsecAH, 51, null));
            ipv4nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_IPComp, 108, null));
            ipv4nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_L2TP, 115, null));
            // Starts on the "Not specified" entry, so NextProtocolSpecified is false unless the
            // user picks a protocol.
            ipv4nextProtocolComboBox.SelectedIndex = 0;

            // Load protocols to IPv6 next protocol drop down list
            ipv6nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.NotSpecified, 0, null));
            ipv6nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_IGMP, 2, null));
            ipv6nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_IPEncap, 4, null));
            ipv6nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_TCP, 6, null));
            ipv6nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_UDP, 17, null));
            ipv6nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_IPv6, 41, null));
            ipv6nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_IPsecESP, 50, null));
            ipv6nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_IPsecAH, 51, null));
            // The IPv6 list holds ICMPv6 (58) in place of ICMP (1), so the same index can mean a
            // different protocol in the two lists. GetFilter reads the Handle and uses the index
            // only for the check against 0.
            ipv6nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_ICMPv6, 58, null));
            ipv6nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_IPComp, 108, null));
            ipv6nextProtocolComboBox.Items.Add(new Utils.DropDownItem(Properties.Resources.Protocol_L2TP, 115, null));
            ipv6nextProtocolComboBox.SelectedIndex = 0;

            // Add 'Not specified' to IP filter drop down lists
            ipDirectionComboBox.Items.Insert(0, Properties.Resources.NotSpecified);
            // Unlike the other three lists, this one has no selection yet, so after the insert its
            // index is still -1.
            ip6DirectionComboBox.Items.Insert(0, Properties.Resources.NotSpecified);
            tcpDirectionComboBox.Items.Insert(0, Properties.Resources.NotSpecified);
            udpDirectionComboBox.Items.Insert(0, Properties.Resources.NotSpecified);
            ipDirectionComboBox.SelectedIndex = 0;
            tcpDirectionComboBox.SelectedIndex = 0;
            udpDirectionComboBox.SelectedIndex = 0;

            // These handlers are called directly so that the Enabled state of the address and mask
            // boxes is computed from the lists as they are after the insert, without relying on a
            // selection change event.
            ipDirectionComboBox_SelectedIndexChanged(this, null);
            // ip6DirectionComboBox still has index -1 here. Because -1 is not 0, this call enables
            // the IPv6 address and mask boxes for now.
            ip6DirectionComboBox_SelectedIndexChanged(this, null);
            tcpDirectionComboBox_SelectedIndexChanged(this, null);
            udpDirectionComboBox_SelectedIndexChanged(this, null);

            // ip6DirectionComboBox gets its index only now, after the insert, so it starts on "Not
            // specified".
            ip6DirectionComboBox.SelectedIndex = 0;
            ipv6nextProtocolComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// GetFilter and the create call run before DialogResult is set. If either throws, the
        /// error is shown and the dialog stays open.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // GetFilter is evaluated before the create call starts, so an input error in any
                // box stops here and nothing is sent to the computer.
                computer.CircuitBreaker.CircuitBreakerCreateFilter(GetFilter());
            }
            catch (Exception ex)
            {
                // Passing this as the owner keeps the message box over the dialog, and the form's
                // Text is used as the caption.
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning leaves DialogResult at None, so the dialog stays open with the user's
                // input still in place.
                return;
            }
            // okButton has no DialogResult of its own, so this assignment is what closes the modal
            // dialog.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Builds the filter from the current control values without contacting the computer. Port
        /// boxes go through ushort.Parse: empty text throws FormatException and values above 65535
        /// throw OverflowException. If typeComboBox matches none of the cases, FilterPacket is
        /// returned with no Item.
        /// </summary>
        public CircuitBreakerFilterType GetFilter()
        {
            // A new object is built on each call, so two calls return independent filters.
            CircuitBreakerFilterType filter = new CircuitBreakerFilterType();
            filter.ActionEventOnMatch = actionCheckBox.Checked;
            // Direction and profile indexes are sent as raw numbers, so the item order in the
            // designer lists defines the values that go to the device.
            filter.FilterDirection = (ushort)directionComboBox.SelectedIndex;
            // The name has already been rewritten by Utils.FilterAmtName on every edit. No further
            // check is made here, so an empty box sends an empty name.
            filter.FilterName = nameTextBox.Text;
            // Created for every type, so each branch below only has to set Item.
            filter.FilterPacket = new CircuitBreakerPacketType();
            filter.FilterProfile = (ushort)profileComboBox.SelectedIndex;
            uint rate;
            // On empty or invalid text, TryParse leaves rate at 0. For example, "" gives 0 and
            // "5000000000" (above uint.MaxValue) gives 0. The box is read even while it is
            // disabled.
            uint.TryParse(rateTextBox.Text, out rate);
            // For example, profile index 1 with "500" sends FilterProfileData 500 with
            // FilterProfileDataSpecified false, while profile index 2 with "500" sends both.
            filter.FilterProfileData = rate;
            filter.FilterProfileDataSpecified = (filter.FilterProfile == 2);

            // The type indexes 0–4 (Ethernet, IPv4, UDP, TCP, IPv6) must match both the
            // typeComboBox items and the cases in typeComboBox_SelectedIndexChanged.
            if (typeComboBox.SelectedIndex == 0) //Ethernet
            {
                CircuitBreakerPacketETHType ethFilter = new CircuitBreakerPacketETHType();
                // Takes characters 2–5 of the item text and parses them as hex. For example, an
                // item beginning "0x1234" gives "1234", which is 4660. Item text shorter than 6
                // characters throws ArgumentOutOfRangeException, and non-hex characters throw
                // FormatException.
                string eth = ethernetComboBox.SelectedItem.ToString().Substring(2, 4);
                // Four hex digits are at most 0xFFFF, so the ushort cast cannot truncate.
                ethFilter.EthernetFrameType = (ushort)uint.Parse(eth, System.Globalization.NumberStyles.HexNumber);
                // Only this branch sets Item to the bare packet type. The IP, UDP and TCP branches
                // wrap their address data in further objects.
                filter.FilterPacket.Item = ethFilter;
            }

            // The type checks are separate ifs, but SelectedIndex holds a single value, so at most
            // one branch runs and sets Item.
            if (typeComboBox.SelectedIndex == 1) //IPv4
            {
                CircuitBreakerIPv4Type ipv4Filter = new CircuitBreakerIPv4Type();
                // Index 0 is the inserted "Not specified". A null IPv4Desc sends the filter
                // without any address match.
                if (ipDirectionComboBox.SelectedIndex == 0)
                {
                    ipv4Filter.IPv4Desc = null;
                }
                else
                {
                    ipv4Filter.IPv4Desc = new CircuitBreakerIPv4AddressAndMaskType();
                    // Address and mask are passed as typed, and no format check happens here.
                    ipv4Filter.IPv4Desc.Address = ipAddressTextBox.Text;
                    ipv4Filter.IPv4Desc.AddressMask = ipMaskTextBox.Text;
                    // Subtracting 1 skips the inserted entry, so index 1 becomes 0 and index 2
                    // becomes 1.
                    ipv4Filter.IPv4Desc.IPAddressDirection = (ushort)(ipDirectionComboBox.SelectedIndex - 1);
                }

                CircuitBreakerPacketIPType iPFilter = new CircuitBreakerPacketIPType();
                // The cast takes the protocol number stored at load, for example 6 for the TCP
                // entry.
                iPFilter.NextProtocol = (byte)(((Utils.DropDownItem)ipv4nextProtocolComboBox.SelectedItem).Handle);
                // NextProtocol is always filled in, but the device is told it is set only when
                // something other than "Not specified" is chosen.
                iPFilter.NextProtocolSpecified = (ipv4nextProtocolComboBox.SelectedIndex != 0);
                // The IPv4 description is wrapped twice: first in CircuitBreakerIPPacketType, then
                // in the IP packet type that becomes Item.
                iPFilter.IPPacket = new CircuitBreakerIPPacketType();
                iPFilter.IPPacket.Item = ipv4Filter;
                filter.FilterPacket.Item = iPFilter;
            }

            // UDP carries an IPv4 description built the same way as in the IPv4 branch, but no
            // next-protocol value.
            if (typeComboBox.SelectedIndex == 2) // UDP over IPv4
            {
                CircuitBreakerIPv4Type ipv4udpFilter = new CircuitBreakerIPv4Type();
                if (udpDirectionComboBox.SelectedIndex == 0)
                {
                    ipv4udpFilter.IPv4Desc = null;
                }
                else
                {
                    ipv4udpFilter.IPv4Desc = new CircuitBreakerIPv4AddressAndMaskType();
                    ipv4udpFilter.IPv4Desc.Address = udpIpAddressTextBox.Text;
                    ipv4udpFilter.IPv4Desc.AddressMask = udpMaskTextBox.Text;
                    // For example, the second designer item sits at index 2 after the insert and
                    // is sent as 1.
                    ipv4udpFilter.IPv4Desc.IPAddressDirection = (ushort)(udpDirectionComboBox.SelectedIndex - 1);
                }

                CircuitBreakerPacketUDPType udpFilter = new CircuitBreakerPacketUDPType();
                udpFilter.IPPacket = new CircuitBreakerIPPacketType();
                udpFilter.IPPacket.Item = ipv4udpFilter;
                // A port object is attached in every case, even when no port mode sets its Item.
                udpFilter.IPLayeredPort = new CircuitBreakerIPLayeredPortType();
                // Item stays null while radioButton4 is checked, which means no port condition is
                // sent.
                udpFilter.IPLayeredPort.Item = null;

                // In this mode the min and max boxes hold the source and destination ports, which
                // matches the labels shown by radioButton4_CheckedChanged.
                if (radioButton1.Checked)
                {
                    // The pair branch sets only Item. ItemElementName is set only by the two range
                    // branches below.
                    CircuitBreakerIPLayeredPortSimpleType plo = new CircuitBreakerIPLayeredPortSimpleType();
                    // A hidden box is never parsed here, because radioButton1 being checked is
                    // also what made both port boxes visible.
                    plo.SourcePort = ushort.Parse(minPortTextBox.Text);
                    plo.DestinationPort = ushort.Parse(maxPortTextBox.Text);
                    udpFilter.IPLayeredPort.Item = plo;
                }

                // The three checks are separate, but the radio buttons share one group box, so at
                // most one of them can be true.
                if (radioButton2.Checked)
                {
                    CircuitBreakerIPLayeredPortRangeType range = new CircuitBreakerIPLayeredPortRangeType();
                    range.PortMin = ushort.Parse(minPortTextBox.Text);
                    range.PortMax = ushort.Parse(maxPortTextBox.Text);
                    udpFilter.IPLayeredPort.Item = range;
                    // Both range branches build the same range type, so the element name is what
                    // tells a source range from a destination range.
                    udpFilter.IPLayeredPort.ItemElementName = ItemChoiceType.IPLayeredPortRangeSource;
                }

                if (radioButton3.Checked)
                {
                    CircuitBreakerIPLayeredPortRangeType range = new CircuitBreakerIPLayeredPortRangeType();
                    range.PortMin = ushort.Parse(minPortTextBox.Text);
                    range.PortMax = ushort.Parse(maxPortTextBox.Text);
                    udpFilter.IPLayeredPort.Item = range;
                    udpFilter.IPLayeredPort.ItemElementName = ItemChoiceType.IPLayeredPortRangeDestination;
                }

                filter.FilterPacket.Item = udpFilter;
            }

            // Built the same way as the UDP branch, but from the tcp-prefixed boxes and
            // radioButton5–8.
            if (typeComboBox.SelectedIndex == 3) // TCP over IPv4
            {
                CircuitBreakerIPv4Type ipv4tcpFilter = new CircuitBreakerIPv4Type();
                if (tcpDirectionComboBox.SelectedIndex == 0)
                {
                    ipv4tcpFilter.IPv4Desc = null;
                }
                else
                {
                    ipv4tcpFilter.IPv4Desc = new CircuitBreakerIPv4AddressAndMaskType();
                    ipv4tcpFilter.IPv4Desc.Address = tcpIpAddressTextBox.Text;
                    ipv4tcpFilter.IPv4Desc.AddressMask = tcpMaskTextBox.Text;
                    ipv4tcpFilter.IPv4Desc.IPAddressDirection = (ushort) (tcpDirectionComboBox.SelectedIndex - 1);
                }

                CircuitBreakerPacketTCPType tcpFilter = new CircuitBreakerPacketTCPType();
                tcpFilter.IPPacket = new CircuitBreakerIPPacketType();
                tcpFilter.IPPacket.Item = ipv4tcpFilter;
                tcpFilter.IPLayeredPort = new CircuitBreakerIPLayeredPortType();
                tcpFilter.IPLayeredPort.Item = null;

                // On the TCP panel, radioButton8 is source/destination, radioButton7 and
                // radioButton6 are ranges, and radioButton5 (see radioButton5_CheckedChanged)
                // leaves Item null.
                if (radioButton8.Checked)
                {
                    // In this mode tcpMinPortTextBox holds the source port and tcpMaxPortTextBox
                    // holds the destination port.
                    CircuitBreakerIPLayeredPortSimpleType plo = new CircuitBreakerIPLayeredPortSimpleType();
                    plo.SourcePort = ushort.Parse(tcpMinPortTextBox.Text);
                    plo.DestinationPort = ushort.Parse(tcpMaxPortTextBox.Text);
                    tcpFilter.IPLayeredPort.Item = plo;
                }

                if (radioButton7.Checked)
                {
                    CircuitBreakerIPLayeredPortRangeType range = new CircuitBreakerIPLayeredPortRangeType();
                    range.PortMin = ushort.Parse(tcpMinPortTextBox.Text);
                    range.PortMax = ushort.Parse(tcpMaxPortTextBox.Text);
                    tcpFilter.IPLayeredPort.Item = range;
                    tcpFilter.IPLayeredPort.ItemElementName = ItemChoiceType.IPLayeredPortRangeSource;
                }

                if (radioButton6.Checked)
                {
                    CircuitBreakerIPLayeredPortRangeType range = new CircuitBreakerIPLayeredPortRangeType();
                    range.PortMin = ushort.Parse(tcpMinPortTextBox.Text);
                    range.PortMax = ushort.Parse(tcpMaxPortTextBox.Text);
                    tcpFilter.IPLayeredPort.Item = range;
                    tcpFilter.IPLayeredPort.ItemElementName = ItemChoiceType.IPLayeredPortRangeDestination;
                }

                filter.FilterPacket.Item = tcpFilter;
            }

            // IPv6 uses the same CircuitBreakerPacketIPType wrapper as IPv4. Only the inner
            // address item differs.
            if (typeComboBox.SelectedIndex == 4) //IPv6
            {
                CircuitBreakerIPv6Type ipv6Filter = new CircuitBreakerIPv6Type();
                if (ip6DirectionComboBox.SelectedIndex == 0)
                {
                    ipv6Filter.IPv6Desc = null;
                }
                else
                {
                    ipv6Filter.IPv6Desc = new CircuitBreakerIPv6AddressAndMaskType();
                    ipv6Filter.IPv6Desc.Address = ip6AddressTextBox.Text;
                    ipv6Filter.IPv6Desc.AddressMask = ip6MaskTextBox.Text;
                    // Uses the same offset as the IPv4 case, so index 1 is sent as 0.
                    ipv6Filter.IPv6Desc.IPAddressDirection = (ushort)(ip6DirectionComboBox.SelectedIndex - 1);
                }

                CircuitBreakerPacketIPType iPFilter = new CircuitBreakerPacketIPType();
                // Reads the Handle from the IPv6 list, so selecting ICMPv6 sends 58.
                iPFilter.NextProtocol = (byte)(((Utils.DropDownItem)ipv6nextProtocolComboBox.SelectedItem).Handle);
                iPFilter.NextProtocolSpecified = (ipv6nextProtocolComboBox.SelectedIndex != 0);
                iPFilter.IPPacket = new CircuitBreakerIPPacketType();
                iPFilter.IPPacket.Item = ipv6Filter;
                filter.FilterPacket.Item = iPFilter;
            }

            return filter; 
        }

        /// <summary>
        /// Assigning Text moves the caret to the start, so the selection is saved before the
        /// rewrite and restored after it to keep typing in place.
        /// </summary>
        private void nameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            int start = nameTextBox.SelectionStart;
            int length = nameTextBox.SelectionLength;
            // The filtered text is what GetFilter later sends as FilterName.
            nameTextBox.Text = Utils.FilterAmtName(nameTextBox.Text);
            nameTextBox.SelectionStart = start;
            nameTextBox.SelectionLength = length;
        }

        /// <summary>
        /// Also runs during Load, when the profile index is first set to 0.
        /// </summary>
        private void profileComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only profile index 2 takes a rate. This must stay in step with the profile order in
            // the designer list.
            rateTextBox.Enabled = (profileComboBox.SelectedIndex == 2);
        }

        private void rateTextBox_TextChanged(object sender, System.EventArgs e)
        {
            int start = rateTextBox.SelectionStart;
            int length = rateTextBox.SelectionLength;
            rateTextBox.Text = Utils.FilterNumber(rateTextBox.Text);
            rateTextBox.SelectionStart = start;
            rateTextBox.SelectionLength = length;
        }

        /// <summary>
        /// Adding a panel to containerPanel takes it out of its tab page and puts it last.
        /// RemoveAt(0) then drops the previous occupant: the first time, that is filterTabControl,
        /// and after that it is the last shown panel. The panels are shown this way, by the switch,
        /// so the order of the tab pages does not matter.
        /// </summary>
        private void typeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
           // An index of -1 matches no case, so containerPanel keeps whatever it already shows.
           switch (typeComboBox.SelectedIndex)
           {
               case 0:
                   containerPanel.Controls.Add(ethernetPanel);
                    // If the same panel is chosen again, Add leaves Count at 1, so nothing is
                    // removed.
                    if (containerPanel.Controls.Count > 1)
                                    containerPanel.Controls.RemoveAt(0);
                   break;
               case 1:
                   containerPanel.Controls.Add(ipPanel);
                   if (containerPanel.Controls.Count > 1)
                       containerPanel.Controls.RemoveAt(0);
                   break;
               case 2:
                   containerPanel.Controls.Add(udpPanel);
                   if (containerPanel.Controls.Count > 1)
                       containerPanel.Controls.RemoveAt(0);
                   break;
               case 3:
                   containerPanel.Controls.Add(tcpPanel);
                   if (containerPanel.Controls.Count > 1)
                       containerPanel.Controls.RemoveAt(0);
                   break;
               case 4:
                   containerPanel.Controls.Add(ip6panel);
                   if (containerPanel.Controls.Count > 1)
                       containerPanel.Controls.RemoveAt(0);
                   break;
            }
        }

        /// <summary>
        /// This handler is shared by radioButton1–4. CheckedChanged fires on both the button being
        /// cleared and the one being set, so the handler reads every button's state rather than the
        /// sender.
        /// </summary>
        private void radioButton4_CheckedChanged(object sender, System.EventArgs e)
        {
            // At startup radioButton4 is checked in InitializeComponent before this handler is
            // attached. The first visibility of the port boxes and labels therefore comes from the
            // resources, not from this code.
            if (radioButton4.Checked)
            {
                minPortTextBox.Visible = false;
                maxPortTextBox.Visible = false;
                toLabel.Visible = false;
                sourceLabel.Visible = false;
                destLabel.Visible = false;
            }
            else  if (radioButton1.Checked)
            {
                minPortTextBox.Visible = true;
                maxPortTextBox.Visible = true;
                // A single source/destination pair shows the Source and Dest labels and hides
                // "to". The range modes do the reverse.
                toLabel.Visible = false;
                sourceLabel.Visible = true;
                destLabel.Visible = true;
            }
            else if (radioButton2.Checked || radioButton3.Checked)
            {
                minPortTextBox.Visible = true;
                maxPortTextBox.Visible = true;
                toLabel.Visible = true;
                sourceLabel.Visible = false;
                destLabel.Visible = false;
            }
        }

        // Event handler when clicking on any radio button on the TCP panel
        private void radioButton5_CheckedChanged(object sender, System.EventArgs e)
        {
            // radioButton5 starts checked the same way, before its handler is wired, so the TCP
            // port boxes also start with their designer visibility.
            if (radioButton5.Checked)
            {
                tcpMinPortTextBox.Visible = false;
                tcpMaxPortTextBox.Visible = false;
                tcpToLabel.Visible = false;
                tcpSourceLabel.Visible = false;
                tcpDestLabel.Visible = false;
            }
            else if (radioButton8.Checked)
            {
                tcpMinPortTextBox.Visible = true;
                tcpMaxPortTextBox.Visible = true;
                tcpToLabel.Visible = false;
                tcpSourceLabel.Visible = true;
                tcpDestLabel.Visible = true;
            }
            else if (radioButton7.Checked || radioButton6.Checked)
            {
                tcpMinPortTextBox.Visible = true;
                tcpMaxPortTextBox.Visible = true;
                tcpToLabel.Visible = true;
                tcpSourceLabel.Visible = false;
                tcpDestLabel.Visible = false;
            }
        } 

        /// <summary>
        /// Index 0 is "Not specified" once the load has finished. The boxes are disabled to match
        /// GetFilter, which ignores them for that index.
        /// </summary>
        private void ipDirectionComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Load calls this directly with null event arguments. Neither argument is read, so the
            // null is never used.
            ipAddressTextBox.Enabled = ipDirectionComboBox.SelectedIndex != 0;
            ipMaskTextBox.Enabled = ipDirectionComboBox.SelectedIndex != 0;
        }

        private void tcpDirectionComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Applies the same rule to the TCP panel: index 0 disables the address and mask,
            // matching the null IPv4Desc in GetFilter's TCP branch.
            tcpIpAddressTextBox.Enabled = tcpDirectionComboBox.SelectedIndex != 0;
            tcpMaskTextBox.Enabled = tcpDirectionComboBox.SelectedIndex != 0;
        }

        private void udpDirectionComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Applies the same rule to the UDP panel, matching the null IPv4Desc in GetFilter's
            // UDP branch.
            udpIpAddressTextBox.Enabled = udpDirectionComboBox.SelectedIndex != 0;
            udpMaskTextBox.Enabled = udpDirectionComboBox.SelectedIndex != 0;
        }

        private void ip6DirectionComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Applies the same rule to the IPv6 panel, matching the null IPv6Desc that GetFilter
            // sends for index 0.
            ip6AddressTextBox.Enabled = ip6DirectionComboBox.SelectedIndex != 0;
            ip6MaskTextBox.Enabled = ip6DirectionComboBox.SelectedIndex != 0;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only an explicit Dispose call passes true. The finalizer path skips the components
            // container.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base call disposes the form and the controls still in its control tree.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddFilterForm));
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ethernetComboBox = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.typeComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.actionCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.directionComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.profileComboBox = new System.Windows.Forms.ComboBox();
            this.rateTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.filterTabControl = new System.Windows.Forms.TabControl();
            this.ethernetTabPage = new System.Windows.Forms.TabPage();
            this.ethernetPanel = new System.Windows.Forms.Panel();
            this.ipv4TabPage = new System.Windows.Forms.TabPage();
            this.ipPanel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.ipv4nextProtocolComboBox = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.ipDirectionComboBox = new System.Windows.Forms.ComboBox();
            this.ipMaskTextBox = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ipAddressTextBox = new System.Windows.Forms.TextBox();
            this.tcpTabPage = new System.Windows.Forms.TabPage();
            this.tcpPanel = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tcpMinPortTextBox = new System.Windows.Forms.TextBox();
            this.tcpToLabel = new System.Windows.Forms.Label();
            this.tcpMaxPortTextBox = new System.Windows.Forms.TextBox();
            this.tcpSourceLabel = new System.Windows.Forms.Label();
            this.tcpDestLabel = new System.Windows.Forms.Label();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.tcpDirectionComboBox = new System.Windows.Forms.ComboBox();
            this.tcpMaskTextBox = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.tcpIpAddressTextBox = new System.Windows.Forms.TextBox();
            this.udpTabPage = new System.Windows.Forms.TabPage();
            this.udpPanel = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.minPortTextBox = new System.Windows.Forms.TextBox();
            this.toLabel = new System.Windows.Forms.Label();
            this.maxPortTextBox = new System.Windows.Forms.TextBox();
            this.sourceLabel = new System.Windows.Forms.Label();
            this.destLabel = new System.Windows.Forms.Label();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.udpDirectionComboBox = new System.Windows.Forms.ComboBox();
            this.udpMaskTextBox = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.udpIpAddressTextBox = new System.Windows.Forms.TextBox();
            this.ipv6TabPage = new System.Windows.Forms.TabPage();
            this.ip6panel = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.ipv6nextProtocolComboBox = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.ip6DirectionComboBox = new System.Windows.Forms.ComboBox();
            this.ip6MaskTextBox = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.ip6AddressTextBox = new System.Windows.Forms.TextBox();
            this.containerPanel = new System.Windows.Forms.Panel();
            this.dataRatePanel = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.filterTabControl.SuspendLayout();
            this.ethernetTabPage.SuspendLayout();
            this.ethernetPanel.SuspendLayout();
            this.ipv4TabPage.SuspendLayout();
            this.ipPanel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tcpTabPage.SuspendLayout();
            this.tcpPanel.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.udpTabPage.SuspendLayout();
            this.udpPanel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.ipv6TabPage.SuspendLayout();
            this.ip6panel.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.containerPanel.SuspendLayout();
            this.dataRatePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ethernetComboBox);
            this.groupBox1.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ethernetComboBox
            // 
            resources.ApplyResources(this.ethernetComboBox, "ethernetComboBox");
            this.ethernetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ethernetComboBox.FormattingEnabled = true;
            this.ethernetComboBox.Items.AddRange(new object[] {
            resources.GetString("ethernetComboBox.Items"),
            resources.GetString("ethernetComboBox.Items1"),
            resources.GetString("ethernetComboBox.Items2"),
            resources.GetString("ethernetComboBox.Items3"),
            resources.GetString("ethernetComboBox.Items4")});
            this.ethernetComboBox.Name = "ethernetComboBox";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // typeComboBox
            // 
            resources.ApplyResources(this.typeComboBox, "typeComboBox");
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typeComboBox.FormattingEnabled = true;
            this.typeComboBox.Items.AddRange(new object[] {
            resources.GetString("typeComboBox.Items"),
            resources.GetString("typeComboBox.Items1"),
            resources.GetString("typeComboBox.Items2"),
            resources.GetString("typeComboBox.Items3"),
            resources.GetString("typeComboBox.Items4")});
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.SelectedIndexChanged += new System.EventHandler(this.typeComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // actionCheckBox
            // 
            resources.ApplyResources(this.actionCheckBox, "actionCheckBox");
            this.actionCheckBox.Name = "actionCheckBox";
            this.actionCheckBox.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // nameTextBox
            // 
            resources.ApplyResources(this.nameTextBox, "nameTextBox");
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // directionComboBox
            // 
            resources.ApplyResources(this.directionComboBox, "directionComboBox");
            this.directionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.directionComboBox.FormattingEnabled = true;
            this.directionComboBox.Items.AddRange(new object[] {
            resources.GetString("directionComboBox.Items"),
            resources.GetString("directionComboBox.Items1")});
            this.directionComboBox.Name = "directionComboBox";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // profileComboBox
            // 
            resources.ApplyResources(this.profileComboBox, "profileComboBox");
            this.profileComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.profileComboBox.FormattingEnabled = true;
            this.profileComboBox.Items.AddRange(new object[] {
            resources.GetString("profileComboBox.Items"),
            resources.GetString("profileComboBox.Items1"),
            resources.GetString("profileComboBox.Items2"),
            resources.GetString("profileComboBox.Items3"),
            resources.GetString("profileComboBox.Items4")});
            this.profileComboBox.Name = "profileComboBox";
            this.profileComboBox.SelectedIndexChanged += new System.EventHandler(this.profileComboBox_SelectedIndexChanged);
            // 
            // rateTextBox
            // 
            resources.ApplyResources(this.rateTextBox, "rateTextBox");
            this.rateTextBox.Name = "rateTextBox";
            this.rateTextBox.TextChanged += new System.EventHandler(this.rateTextBox_TextChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // filterTabControl
            // 
            this.filterTabControl.Controls.Add(this.ethernetTabPage);
            this.filterTabControl.Controls.Add(this.ipv4TabPage);
            this.filterTabControl.Controls.Add(this.tcpTabPage);
            this.filterTabControl.Controls.Add(this.udpTabPage);
            this.filterTabControl.Controls.Add(this.ipv6TabPage);
            resources.ApplyResources(this.filterTabControl, "filterTabControl");
            this.filterTabControl.Name = "filterTabControl";
            this.filterTabControl.SelectedIndex = 0;
            // 
            // ethernetTabPage
            // 
            this.ethernetTabPage.Controls.Add(this.ethernetPanel);
            resources.ApplyResources(this.ethernetTabPage, "ethernetTabPage");
            this.ethernetTabPage.Name = "ethernetTabPage";
            this.ethernetTabPage.UseVisualStyleBackColor = true;
            // 
            // ethernetPanel
            // 
            this.ethernetPanel.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.ethernetPanel, "ethernetPanel");
            this.ethernetPanel.Name = "ethernetPanel";
            // 
            // ipv4TabPage
            // 
            this.ipv4TabPage.Controls.Add(this.ipPanel);
            resources.ApplyResources(this.ipv4TabPage, "ipv4TabPage");
            this.ipv4TabPage.Name = "ipv4TabPage";
            this.ipv4TabPage.UseVisualStyleBackColor = true;
            // 
            // ipPanel
            // 
            this.ipPanel.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.ipPanel, "ipPanel");
            this.ipPanel.Name = "ipPanel";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.ipv4nextProtocolComboBox);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.ipDirectionComboBox);
            this.groupBox2.Controls.Add(this.ipMaskTextBox);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.ipAddressTextBox);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // ipv4nextProtocolComboBox
            // 
            this.ipv4nextProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ipv4nextProtocolComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ipv4nextProtocolComboBox, "ipv4nextProtocolComboBox");
            this.ipv4nextProtocolComboBox.Name = "ipv4nextProtocolComboBox";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // ipDirectionComboBox
            // 
            this.ipDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ipDirectionComboBox.FormattingEnabled = true;
            this.ipDirectionComboBox.Items.AddRange(new object[] {
            resources.GetString("ipDirectionComboBox.Items"),
            resources.GetString("ipDirectionComboBox.Items1")});
            resources.ApplyResources(this.ipDirectionComboBox, "ipDirectionComboBox");
            this.ipDirectionComboBox.Name = "ipDirectionComboBox";
            this.ipDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.ipDirectionComboBox_SelectedIndexChanged);
            // 
            // ipMaskTextBox
            // 
            resources.ApplyResources(this.ipMaskTextBox, "ipMaskTextBox");
            this.ipMaskTextBox.Name = "ipMaskTextBox";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // ipAddressTextBox
            // 
            resources.ApplyResources(this.ipAddressTextBox, "ipAddressTextBox");
            this.ipAddressTextBox.Name = "ipAddressTextBox";
            // 
            // tcpTabPage
            // 
            this.tcpTabPage.Controls.Add(this.tcpPanel);
            resources.ApplyResources(this.tcpTabPage, "tcpTabPage");
            this.tcpTabPage.Name = "tcpTabPage";
            this.tcpTabPage.UseVisualStyleBackColor = true;
            // 
            // tcpPanel
            // 
            this.tcpPanel.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.tcpPanel, "tcpPanel");
            this.tcpPanel.Name = "tcpPanel";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tcpMinPortTextBox);
            this.groupBox3.Controls.Add(this.tcpToLabel);
            this.groupBox3.Controls.Add(this.tcpMaxPortTextBox);
            this.groupBox3.Controls.Add(this.tcpSourceLabel);
            this.groupBox3.Controls.Add(this.tcpDestLabel);
            this.groupBox3.Controls.Add(this.radioButton5);
            this.groupBox3.Controls.Add(this.radioButton6);
            this.groupBox3.Controls.Add(this.radioButton7);
            this.groupBox3.Controls.Add(this.radioButton8);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Controls.Add(this.tcpDirectionComboBox);
            this.groupBox3.Controls.Add(this.tcpMaskTextBox);
            this.groupBox3.Controls.Add(this.label23);
            this.groupBox3.Controls.Add(this.label24);
            this.groupBox3.Controls.Add(this.tcpIpAddressTextBox);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // tcpMinPortTextBox
            // 
            resources.ApplyResources(this.tcpMinPortTextBox, "tcpMinPortTextBox");
            this.tcpMinPortTextBox.Name = "tcpMinPortTextBox";
            // 
            // tcpToLabel
            // 
            resources.ApplyResources(this.tcpToLabel, "tcpToLabel");
            this.tcpToLabel.Name = "tcpToLabel";
            // 
            // tcpMaxPortTextBox
            // 
            resources.ApplyResources(this.tcpMaxPortTextBox, "tcpMaxPortTextBox");
            this.tcpMaxPortTextBox.Name = "tcpMaxPortTextBox";
            // 
            // tcpSourceLabel
            // 
            resources.ApplyResources(this.tcpSourceLabel, "tcpSourceLabel");
            this.tcpSourceLabel.Name = "tcpSourceLabel";
            // 
            // tcpDestLabel
            // 
            resources.ApplyResources(this.tcpDestLabel, "tcpDestLabel");
            this.tcpDestLabel.Name = "tcpDestLabel";
            // 
            // radioButton5
            // 
            resources.ApplyResources(this.radioButton5, "radioButton5");
            this.radioButton5.Checked = true;
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.TabStop = true;
            this.radioButton5.UseVisualStyleBackColor = true;
            this.radioButton5.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radioButton6
            // 
            resources.ApplyResources(this.radioButton6, "radioButton6");
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.UseVisualStyleBackColor = true;
            this.radioButton6.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radioButton7
            // 
            resources.ApplyResources(this.radioButton7, "radioButton7");
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.UseVisualStyleBackColor = true;
            this.radioButton7.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // radioButton8
            // 
            resources.ApplyResources(this.radioButton8, "radioButton8");
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.UseVisualStyleBackColor = true;
            this.radioButton8.CheckedChanged += new System.EventHandler(this.radioButton5_CheckedChanged);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // tcpDirectionComboBox
            // 
            this.tcpDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.tcpDirectionComboBox.FormattingEnabled = true;
            this.tcpDirectionComboBox.Items.AddRange(new object[] {
            resources.GetString("tcpDirectionComboBox.Items"),
            resources.GetString("tcpDirectionComboBox.Items1")});
            resources.ApplyResources(this.tcpDirectionComboBox, "tcpDirectionComboBox");
            this.tcpDirectionComboBox.Name = "tcpDirectionComboBox";
            this.tcpDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.tcpDirectionComboBox_SelectedIndexChanged);
            // 
            // tcpMaskTextBox
            // 
            resources.ApplyResources(this.tcpMaskTextBox, "tcpMaskTextBox");
            this.tcpMaskTextBox.Name = "tcpMaskTextBox";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // tcpIpAddressTextBox
            // 
            resources.ApplyResources(this.tcpIpAddressTextBox, "tcpIpAddressTextBox");
            this.tcpIpAddressTextBox.Name = "tcpIpAddressTextBox";
            // 
            // udpTabPage
            // 
            this.udpTabPage.Controls.Add(this.udpPanel);
            resources.ApplyResources(this.udpTabPage, "udpTabPage");
            this.udpTabPage.Name = "udpTabPage";
            this.udpTabPage.UseVisualStyleBackColor = true;
            // 
            // udpPanel
            // 
            this.udpPanel.Controls.Add(this.groupBox4);
            resources.ApplyResources(this.udpPanel, "udpPanel");
            this.udpPanel.Name = "udpPanel";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.minPortTextBox);
            this.groupBox4.Controls.Add(this.toLabel);
            this.groupBox4.Controls.Add(this.maxPortTextBox);
            this.groupBox4.Controls.Add(this.sourceLabel);
            this.groupBox4.Controls.Add(this.destLabel);
            this.groupBox4.Controls.Add(this.radioButton4);
            this.groupBox4.Controls.Add(this.radioButton3);
            this.groupBox4.Controls.Add(this.radioButton2);
            this.groupBox4.Controls.Add(this.radioButton1);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.udpDirectionComboBox);
            this.groupBox4.Controls.Add(this.udpMaskTextBox);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.label20);
            this.groupBox4.Controls.Add(this.udpIpAddressTextBox);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // minPortTextBox
            // 
            resources.ApplyResources(this.minPortTextBox, "minPortTextBox");
            this.minPortTextBox.Name = "minPortTextBox";
            // 
            // toLabel
            // 
            resources.ApplyResources(this.toLabel, "toLabel");
            this.toLabel.Name = "toLabel";
            // 
            // maxPortTextBox
            // 
            resources.ApplyResources(this.maxPortTextBox, "maxPortTextBox");
            this.maxPortTextBox.Name = "maxPortTextBox";
            // 
            // sourceLabel
            // 
            resources.ApplyResources(this.sourceLabel, "sourceLabel");
            this.sourceLabel.Name = "sourceLabel";
            // 
            // destLabel
            // 
            resources.ApplyResources(this.destLabel, "destLabel");
            this.destLabel.Name = "destLabel";
            // 
            // radioButton4
            // 
            resources.ApplyResources(this.radioButton4, "radioButton4");
            this.radioButton4.Checked = true;
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.TabStop = true;
            this.radioButton4.UseVisualStyleBackColor = true;
            this.radioButton4.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton3
            // 
            resources.ApplyResources(this.radioButton3, "radioButton3");
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton2
            // 
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // radioButton1
            // 
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // udpDirectionComboBox
            // 
            this.udpDirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.udpDirectionComboBox.FormattingEnabled = true;
            this.udpDirectionComboBox.Items.AddRange(new object[] {
            resources.GetString("udpDirectionComboBox.Items"),
            resources.GetString("udpDirectionComboBox.Items1")});
            resources.ApplyResources(this.udpDirectionComboBox, "udpDirectionComboBox");
            this.udpDirectionComboBox.Name = "udpDirectionComboBox";
            this.udpDirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.udpDirectionComboBox_SelectedIndexChanged);
            // 
            // udpMaskTextBox
            // 
            resources.ApplyResources(this.udpMaskTextBox, "udpMaskTextBox");
            this.udpMaskTextBox.Name = "udpMaskTextBox";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // udpIpAddressTextBox
            // 
            resources.ApplyResources(this.udpIpAddressTextBox, "udpIpAddressTextBox");
            this.udpIpAddressTextBox.Name = "udpIpAddressTextBox";
            // 
            // ipv6TabPage
            // 
            this.ipv6TabPage.Controls.Add(this.ip6panel);
            resources.ApplyResources(this.ipv6TabPage, "ipv6TabPage");
            this.ipv6TabPage.Name = "ipv6TabPage";
            this.ipv6TabPage.UseVisualStyleBackColor = true;
            // 
            // ip6panel
            // 
            this.ip6panel.Controls.Add(this.groupBox5);
            resources.ApplyResources(this.ip6panel, "ip6panel");
            this.ip6panel.Name = "ip6panel";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.ipv6nextProtocolComboBox);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Controls.Add(this.ip6DirectionComboBox);
            this.groupBox5.Controls.Add(this.ip6MaskTextBox);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.ip6AddressTextBox);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // ipv6nextProtocolComboBox
            // 
            this.ipv6nextProtocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ipv6nextProtocolComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.ipv6nextProtocolComboBox, "ipv6nextProtocolComboBox");
            this.ipv6nextProtocolComboBox.Name = "ipv6nextProtocolComboBox";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // ip6DirectionComboBox
            // 
            this.ip6DirectionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ip6DirectionComboBox.FormattingEnabled = true;
            this.ip6DirectionComboBox.Items.AddRange(new object[] {
            resources.GetString("ip6DirectionComboBox.Items"),
            resources.GetString("ip6DirectionComboBox.Items1")});
            resources.ApplyResources(this.ip6DirectionComboBox, "ip6DirectionComboBox");
            this.ip6DirectionComboBox.Name = "ip6DirectionComboBox";
            this.ip6DirectionComboBox.SelectedIndexChanged += new System.EventHandler(this.ip6DirectionComboBox_SelectedIndexChanged);
            // 
            // ip6MaskTextBox
            // 
            resources.ApplyResources(this.ip6MaskTextBox, "ip6MaskTextBox");
            this.ip6MaskTextBox.Name = "ip6MaskTextBox";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // ip6AddressTextBox
            // 
            resources.ApplyResources(this.ip6AddressTextBox, "ip6AddressTextBox");
            this.ip6AddressTextBox.Name = "ip6AddressTextBox";
            // 
            // containerPanel
            // 
            resources.ApplyResources(this.containerPanel, "containerPanel");
            this.containerPanel.Controls.Add(this.filterTabControl);
            this.containerPanel.Name = "containerPanel";
            // 
            // dataRatePanel
            // 
            resources.ApplyResources(this.dataRatePanel, "dataRatePanel");
            this.dataRatePanel.Controls.Add(this.rateTextBox);
            this.dataRatePanel.Controls.Add(this.label7);
            this.dataRatePanel.Name = "dataRatePanel";
            // 
            // AddFilterForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.dataRatePanel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.profileComboBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.actionCheckBox);
            this.Controls.Add(this.directionComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.typeComboBox);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.containerPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "AddFilterForm";
            this.Load += new System.EventHandler(this.AddFilterForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.filterTabControl.ResumeLayout(false);
            this.ethernetTabPage.ResumeLayout(false);
            this.ethernetPanel.ResumeLayout(false);
            this.ipv4TabPage.ResumeLayout(false);
            this.ipPanel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tcpTabPage.ResumeLayout(false);
            this.tcpPanel.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.udpTabPage.ResumeLayout(false);
            this.udpPanel.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ipv6TabPage.ResumeLayout(false);
            this.ip6panel.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.containerPanel.ResumeLayout(false);
            this.dataRatePanel.ResumeLayout(false);
            this.dataRatePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
