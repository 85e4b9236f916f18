/*
 * Displays one network filter of a system and lets the user remove it. Setup stores the owning
 * form, its tree view, the system and the filter. UpdatePanel writes the filter's name, direction,
 * profile and action into labels, then rebuilds the match list view with caption/value rows chosen
 * by the exact runtime type of the filter's packet description. Cleanup drops the system and
 * filter, after which UpdatePanel does nothing. Removal, from the button or a REMOVE command,
 * works from the tree's current selection rather than the stored filter, and asks the main form to
 * refresh the system's filters afterwards.
 */
using System;
using System.Windows.Forms;
using Intel.Manageability;
using ManageabilityStack;
using ManageabilityCommanderTool.Properties;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityCommanderTool.Panels
{
    public partial class NetworkFilterPanel : UserControl, PanelInterface
    {
        /// <summary>
        /// Owning form, kept so removal can ask it to refresh the tree's filter nodes; with
        /// mainTreeView it survives Cleanup, unlike cb and computer.
        /// </summary>
        private MainForm mainform;
        private TreeView mainTreeView;
        /// <summary>
        /// Filter shown by UpdatePanel; it must be non-null whenever computer is, because
        /// UpdatePanel tests only computer before dereferencing it.
        /// </summary>
        private CircuitBreakerFilterInfoType cb;
        /// <summary>
        /// Serves as the set-up flag: while null, UpdatePanel returns without touching any control.
        /// </summary>
        private AmtSystem computer = null;

        public NetworkFilterPanel()
        {
            // The designer controls must exist before the picture box can be rebranded on the next
            // line.
            InitializeComponent();
            ManageabilityControls.AboutForm.RebrandImage(this.pictureBox6, "Image-NetworkPlug.jpg");
        }

        #region PanelInterface
        /// <summary>
        /// Must run before UpdatePanel or removal: it supplies the tree view that removal reads and
        /// the system and filter that UpdatePanel shows.
        /// </summary>
        public void Setup(MainForm mainform, Object obj1, Object obj2)
        {
            this.mainform = mainform;
            this.mainTreeView = mainform.GetTreeView();
            // Both objects are cast directly, so an object of another type throws
            // InvalidCastException here; null passes the cast and only a null system is caught
            // later, by UpdatePanel's guard.
            this.computer = (AmtSystem)obj1;
            this.cb = (CircuitBreakerFilterInfoType)obj2;
        }

        public void Cleanup()
        {
            // Only the data references are cleared; the form and tree view stay, so removal still
            // works while UpdatePanel is a no-op until Setup runs again.
            this.cb = null;
            this.computer = null;
        }

        public void PerformAction(string command, object[] args)
        {
            // command must not be null since Equals is called on it; only the exact,
            // case-sensitive "REMOVE" does anything and args is ignored. The handler gets a null
            // EventArgs, which it never reads.
            if (command.Equals("REMOVE")) removeFilterButton_Click(this, null);
        }

        /// <summary>
        /// Fills the labels from the filter, then lists the match criteria as two-column rows of
        /// caption and value.
        /// </summary>
        public void UpdatePanel()
        {
            // cb is not checked here, so a set system with a null filter fails on the next line.
            if (this.computer == null) return;
            filterNameLabel.Text = cb.Filter.FilterName;
            // Any direction other than TX is shown as RX.
            if (cb.Filter.FilterDirection == EnterpriseNetworkTrafficDirection.TX) 
            {
                filterDirectionLabel.Text = Resources.MainForm_TX;
            }
            else
            {
                filterDirectionLabel.Text = Resources.MainForm_RX;
            }

            // Profiles 0 to 4 are mapped; any other value leaves filterProfileLabel with whatever
            // text it had before, possibly from a previously shown filter.
            switch (cb.Filter.FilterProfile)
            {
                case 0:
                    filterProfileLabel.Text = Resources.MainForm_Stat_Pass;
                    break;    
                case 1:
                    filterProfileLabel.Text = Resources.MainForm_Stat_Drop;
                    break;    
                case 2:
                    // Only the rate-limit profile shows FilterProfileData, inserted into the
                    // resource's format string.
                    filterProfileLabel.Text = String.Format(Resources.MainForm_Rate_Limit, cb.Filter.FilterProfileData.ToString());
                    break;    
                case 3:
                    filterProfileLabel.Text = Resources.MainForm_Traf_Pass;
                    break;    
                case 4:
                    filterProfileLabel.Text = Resources.MainForm_Traf_Drop;
                    break;    
            }
            filterActionLabel.Text = cb.Filter.ActionEventOnMatch.ToString();

            // The list is rebuilt from scratch on each call, so repeated updates don't stack rows.
            filterMatchListView.Items.Clear();

            // Packet kinds are matched by exact GetType equality, so a subclass of these types
            // would fall through every branch and leave the list empty; at most one of the four
            // branches can match since each tests a different type.
            if (cb.Filter.FilterPacket.Item.GetType() == typeof(CircuitBreakerPacketETHType))
            {
                CircuitBreakerPacketETHType item = (CircuitBreakerPacketETHType)cb.Filter.FilterPacket.Item;
                // The first row of each branch names the packet kind; the rows after it depend on
                // the packet's contents.
                filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Flt_T, Resources.LV_Eth_Frame }));
                // Frame types not listed below keep this empty name, so the row shows only the hex
                // value, e.g. "(0x1234)".
                String Frame_Type = "";
                if (item.EthernetFrameType == 0x0800)
                    Frame_Type = Resources.Frame_T_V4;
                if (item.EthernetFrameType == 0x0806)
                    Frame_Type = "ARP ";
                if (item.EthernetFrameType == 0x86DD)
                    Frame_Type = Resources.Frame_T_V6;
                if (item.EthernetFrameType == 0x876B)
                    Frame_Type = Resources.Frame_T_TCP_Comp;
                if (item.EthernetFrameType == 0x880B)
                    Frame_Type = "PPP ";
                // ToString("X") prints uppercase hex without padding: 0x0806 gives "ARP (0x806)"
                // and 0x86DD gives the IPv6 name followed by "(0x86DD)".
                filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_FRM_T, String.Format("{0}(0x{1})", Frame_Type, item.EthernetFrameType.ToString("X")) }));

            }

            if (cb.Filter.FilterPacket.Item.GetType() == typeof(CircuitBreakerPacketIPType))
            {
                CircuitBreakerPacketIPType item = (CircuitBreakerPacketIPType)cb.Filter.FilterPacket.Item;
                filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Flt_T, Resources.IPPackets }));
                // The next-protocol row appears only when NextProtocolSpecified is set, so an
                // unset value is never shown as a protocol.
                if (item.NextProtocolSpecified)
                {
                    // Default text is the resource prefix plus the number, e.g. 99 gives
                    // LV_Proto_Num followed by "99"; the switch replaces it only for the listed
                    // numbers, so 6 becomes the TCP name.
                    String proto = Resources.LV_Proto_Num + item.NextProtocol.ToString();
                    switch(item.NextProtocol)
                    {
                    case 1:
                        proto = Resources.Protocol_ICMP;
                        break;
                    case 2:
                        proto = Resources.Protocol_IGMP;
                        break;
                    case 4:
                        proto = Resources.Protocol_IPEncap;
                        break;
                    case 6:
                        proto = Resources.Protocol_TCP;
                        break;
                    case 17:
                        proto = Resources.Protocol_UDP;
                        break;
                    case 41:
                        proto = Resources.Protocol_IPv6;
                        break;
                    case 50:
                        proto = Resources.Protocol_IPsecESP;
                        break;
                    case 51:
                        proto = Resources.Protocol_IPsecAH;
                        break;
                    case 58:
                        proto = Resources.Protocol_ICMPv6;
                        break;
                    case 108:
                        proto = Resources.Protocol_IPComp;
                        break;
                    case 115:
                        proto = Resources.Protocol_L2TP;
                        break;
                    }

                    filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Next_Proto, proto }));
                }
                // Address, mask and direction rows are added only when the descriptor is non-null;
                // otherwise just the version row shows.
                if (item.IPPacket.Item.GetType() == typeof(CircuitBreakerIPv4Type))
                {
                    filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Proto_Ver, Resources.Protocol_IPv4 }));
                    CircuitBreakerIPv4Type ipitem = (CircuitBreakerIPv4Type)item.IPPacket.Item;
                    CircuitBreakerIPv4AddressAndMaskType ipaddr = ipitem.IPv4Desc;
                    if (ipaddr != null)
                    {
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Addr, ipaddr.Address }));
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Mask, ipaddr.AddressMask }));
                        // Same rule as the filter direction: TX is labelled TX and anything else
                        // RX.
                        if (ipaddr.IPAddressDirection == EnterpriseNetworkTrafficDirection.TX)
                        {
                            filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Direction, Resources.LV_TX }));
                        }
                        else
                        {
                            filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Direction, Resources.LV_RX }));
                        }
                    }
                }
                // This if/else is separate from the IPv4 test above, so for an IPv4 item the else
                // branch also runs, but it adds a row only when the item is an
                // AMT_IPHeadersFilter.
                if (item.IPPacket.Item.GetType() == typeof(CircuitBreakerIPv6Type))
                {
                    filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Proto_Ver, "IPv6" }));
                    CircuitBreakerIPv6Type ipitem = (CircuitBreakerIPv6Type)item.IPPacket.Item;
                    CircuitBreakerIPv6AddressAndMaskType ipaddr = ipitem.IPv6Desc;
                    if (ipaddr != null)
                    {
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Addr, ipaddr.Address }));
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Mask, ipaddr.AddressMask }));
                        if (ipaddr.IPAddressDirection == EnterpriseNetworkTrafficDirection.TX)
                        {
                            filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Direction, Resources.LV_TX }));
                        }
                        else
                        {
                            filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Direction, Resources.LV_RX }));
                        }
                    }
                } else {
                    if(item.IPPacket.Item.GetType() == typeof(AMT_IPHeadersFilter))
                    {
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Proto_Ver, "Advanced IP Header Filter" }));
                    }
                }
            }

            //TCP
            if (cb.Filter.FilterPacket.Item.GetType() == typeof(CircuitBreakerPacketTCPType))
            {
                // TCP filters repeat the IPv4 and IPv6 rows of the IP branch without the
                // header-filter case, then add port and flag rows.
                CircuitBreakerPacketTCPType item = (CircuitBreakerPacketTCPType)cb.Filter.FilterPacket.Item;
                filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Flt_T, Resources.LV_TCP_Pac }));
                if (item.IPPacket.Item.GetType() == typeof(CircuitBreakerIPv4Type))
                {
                    filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Proto_Ver, "IPv4" }));
                    CircuitBreakerIPv4Type ipitem = (CircuitBreakerIPv4Type)item.IPPacket.Item;
                    CircuitBreakerIPv4AddressAndMaskType ipaddr = ipitem.IPv4Desc;
                    if (ipaddr != null)
                    {
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Addr, ipaddr.Address }));
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Mask, ipaddr.AddressMask}));
                        if (ipaddr.IPAddressDirection == EnterpriseNetworkTrafficDirection.TX)
                        {
                            filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Direction, Resources.LV_TX }));
                        }
                        else
                        {
                            filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Direction, Resources.LV_RX }));
                        }
                    }
                }
                if (item.IPPacket.Item.GetType() == typeof(CircuitBreakerIPv6Type))
                {
                    filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Proto_Ver, "IPv6" }));
                    CircuitBreakerIPv6Type ipitem = (CircuitBreakerIPv6Type)item.IPPacket.Item;
                    CircuitBreakerIPv6AddressAndMaskType ipaddr = ipitem.IPv6Desc;
                    if (ipaddr != null)
                    {
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Addr, ipaddr.Address }));
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Mask, ipaddr.AddressMask }));
                        if (ipaddr.IPAddressDirection == EnterpriseNetworkTrafficDirection.TX)
                        {
                            filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Direction, Resources.LV_TX }));
                        }
                        else
                        {
                            filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Direction, Resources.LV_RX }));
                        }
                    }
                }
                if (item.IPLayeredPort != null)
                {
                    // The port kind is read from the enum name of ItemElementName as a string, and
                    // that name decides which type Item is cast to: the simple form gives separate
                    // source and destination rows, each range form gives one row.
                    if(item.IPLayeredPort.ItemElementName.ToString().CompareTo("IPLayeredPortSimple") == 0)
                    {
                        CircuitBreakerIPLayeredPortSimpleType ilp = (CircuitBreakerIPLayeredPortSimpleType)item.IPLayeredPort.Item;
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_SRC, ilp.SourcePort.ToString() }));
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_DST, ilp.DestinationPort.ToString() }));
                    }
                    if(item.IPLayeredPort.ItemElementName.ToString().CompareTo("IPLayeredPortRangeSource") == 0)
                    {
                        CircuitBreakerIPLayeredPortRangeType ilp = (CircuitBreakerIPLayeredPortRangeType)item.IPLayeredPort.Item;
                        // LV_Range_Str receives PortMin as its first argument and PortMax as its
                        // second.
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_SRC_Range, String.Format(Resources.LV_Range_Str, ilp.PortMin.ToString(), ilp.PortMax.ToString()) }));
                    }
                    if(item.IPLayeredPort.ItemElementName.ToString().CompareTo("IPLayeredPortRangeDestination") == 0)
                    {
                        CircuitBreakerIPLayeredPortRangeType ilp = (CircuitBreakerIPLayeredPortRangeType)item.IPLayeredPort.Item;
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_DST_Range, String.Format(Resources.LV_Range_Str, ilp.PortMin.ToString(), ilp.PortMax.ToString()) }));
                    }
                }
                // Each flag contributes only when its Specified member is set: a set flag adds its
                // name and a cleared one adds "No" plus its name, each with a leading comma, in
                // the fixed order ACK, CWR, ECNE, FIN, NS, PUSH, RST, SYN, URG.
                if (item.TCPFlags != null)
                {
                    CircuitBreakerIPLayeredTCPFlagsType fl = item.TCPFlags;
                    String Flags = "";
                    // These if/else pairs have no braces; each else binds to the inner if, so it
                    // fires for a specified-but-false flag and never for an unspecified one.
                    if (fl.TCP_FLAG_ACKSpecified)
                        if (fl.TCP_FLAG_ACK)
                            Flags += ",ACK";
                        else
                            Flags += ",NoACK";
                    if (fl.TCP_FLAG_CWRSpecified)
                        if (fl.TCP_FLAG_CWR)
                            Flags += ",CWR";
                        else
                            Flags += ",NoCWR";
                    if (fl.TCP_FLAG_ECNESpecified)
                        if (fl.TCP_FLAG_ECNE)
                            Flags += ",ECNE";
                        else
                            Flags += ",NoECNE";
                    if (fl.TCP_FLAG_FINSpecified)
                        if (fl.TCP_FLAG_FIN)
                            Flags += ",FIN";
                        else
                            Flags += ",NoFIN";
                    if (fl.TCP_FLAG_NSSpecified)
                        if (fl.TCP_FLAG_NS)
                            Flags += ",NS";
                        else
                            Flags += ",NoNS";
                    if (fl.TCP_FLAG_PUSHSpecified)
                        if (fl.TCP_FLAG_PUSH)
                            Flags += ",PUSH";
                        else
                            Flags += ",NoPUSH";
                if (fl.TCP_FLAG_RSTSpecified)
                        if (fl.TCP_FLAG_RST)
                            Flags += ",RST";
                        else
                            Flags += ",NoRST";
                if (fl.TCP_FLAG_SYNSpecified)
                        if (fl.TCP_FLAG_SYN)
                            Flags += ",SYN";
                        else
                            Flags += ",NoSYN";
                if (fl.TCP_FLAG_URGSpecified)
                        if (fl.TCP_FLAG_URG)
                            Flags += ",URG";
                        else
                            Flags += ",NoURG";
                        // Drops the leading comma: ACK specified true and SYN specified false
                        // build ",ACK,NoSYN", shown as "ACK,NoSYN". With no flag specified the
                        // string stays empty and the row is still added with an empty value.
                        if (Flags.Length > 0) Flags = Flags.Substring(1);

                    filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Flags, Flags }));
                }
            }

            //UDP
            if (cb.Filter.FilterPacket.Item.GetType() == typeof(CircuitBreakerPacketUDPType))
            {
                // UDP filters show the same version, address and port rows as TCP, without flags.
                CircuitBreakerPacketUDPType item = (CircuitBreakerPacketUDPType)cb.Filter.FilterPacket.Item;
                filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Flt_T, Resources.LV_UDP_Pac }));
                if (item.IPPacket.Item.GetType() == typeof(CircuitBreakerIPv4Type))
                {
                    filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Proto_Ver, Resources.Protocol_IPv4 }));
                    CircuitBreakerIPv4Type ipitem = (CircuitBreakerIPv4Type)item.IPPacket.Item;
                    CircuitBreakerIPv4AddressAndMaskType ipaddr = ipitem.IPv4Desc;
                    if (ipaddr != null)
                    {
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Addr, ipaddr.Address }));
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Mask, ipaddr.AddressMask }));
                        if (ipaddr.IPAddressDirection == EnterpriseNetworkTrafficDirection.TX)
                        {
                            filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Direction, Resources.LV_TX }));
                        }
                        else
                        {
                            filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Direction, Resources.LV_RX }));
                        }
                    }
                }
                if (item.IPPacket.Item.GetType() == typeof(CircuitBreakerIPv6Type))
                {
                    filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Proto_Ver, "IPv6" }));
                    CircuitBreakerIPv6Type ipitem = (CircuitBreakerIPv6Type)item.IPPacket.Item;
                    CircuitBreakerIPv6AddressAndMaskType ipaddr = ipitem.IPv6Desc;
                    if (ipaddr != null)
                    {
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Addr, ipaddr.Address }));
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Mask, ipaddr.AddressMask }));
                        if (ipaddr.IPAddressDirection == EnterpriseNetworkTrafficDirection.TX)
                        {
                            filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Direction, Resources.LV_TX }));
                        }
                        else
                        {
                            filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_Direction, Resources.LV_RX }));
                        }
                    }
                }
                if (item.IPLayeredPort != null)
                {
                    if(item.IPLayeredPort.ItemElementName.ToString().CompareTo("IPLayeredPortSimple") == 0)
                    {
                        CircuitBreakerIPLayeredPortSimpleType ilp = (CircuitBreakerIPLayeredPortSimpleType)item.IPLayeredPort.Item;
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_SRC, ilp.SourcePort.ToString() }));
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_DST, ilp.DestinationPort.ToString() }));
                    }
                    if(item.IPLayeredPort.ItemElementName.ToString().CompareTo("IPLayeredPortRangeSource") == 0)
                    {
                        CircuitBreakerIPLayeredPortRangeType ilp = (CircuitBreakerIPLayeredPortRangeType)item.IPLayeredPort.Item;
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_SRC_Range, String.Format(Resources.LV_Range_Str, ilp.PortMin.ToString(), ilp.PortMax.ToString()) }));
                    }
                    if(item.IPLayeredPort.ItemElementName.ToString().CompareTo("IPLayeredPortRangeDestination") == 0)
                    {
                        CircuitBreakerIPLayeredPortRangeType ilp = (CircuitBreakerIPLayeredPortRangeType)item.IPLayeredPort.Item;
                        filterMatchListView.Items.Add(new ListViewItem(new string[] { Resources.LV_DST_Range, String.Format(Resources.LV_Range_Str, ilp.PortMin.ToString(), ilp.PortMax.ToString()) }));
                    }
                }
            }
        }
        public void ForceUpdatePanel()
        {
        }
        #endregion

        private void removeFilterButton_Click(object sender, EventArgs e)
        {
            // Removal acts on the tree's current selection, not on the cb and computer fields, so
            // it removes whatever filter node is selected when the button or REMOVE command fires.
            if (mainTreeView.SelectedNode == null) return;
            // Only a node tagged with a filter is removed; any other selection, or a node without
            // a tag, does nothing.
            if (mainTreeView.SelectedNode.Tag != null && mainTreeView.SelectedNode.Tag.GetType() == typeof(CircuitBreakerFilterInfoType))
            {
                // Cancel, or closing the message box, leaves the filter and the tree unchanged.
                if (MessageBox.Show(this, Resources.MainForm_Remove_Flt_Query, Resources.MainForm_Network_Flt, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    CircuitBreakerFilterInfoType filter = (CircuitBreakerFilterInfoType)mainTreeView.SelectedNode.Tag;
                    // The owning system is read from the tag three levels above the filter node,
                    // so the tree must keep that nesting; a node nested less deeply makes one of
                    // the Parent references null and this line throws.
                    AmtSystem computer = (AmtSystem)mainTreeView.SelectedNode.Parent.Parent.Parent.Tag;
                    // Selection moves to the parent before the removal call, so it does not stay
                    // on the node of the filter being removed.
                    mainTreeView.SelectedNode = mainTreeView.SelectedNode.Parent;
                    // The filter is identified on the system by its FilterCreationHandle; the tree
                    // refresh follows only after this call returns, so an exception here skips the
                    // refresh.
                    computer.CircuitBreaker.CircuitBreakerRemoveFilter(filter.FilterCreationHandle);
                    mainform.UpdateTreeFilters(computer);
                }
            }
        }

        /// <summary>
        /// On a primary screen whose working area is under 600 pixels high, hides label38 and the
        /// picture and pulls both group boxes up so groupBox10 sits 6 pixels below label39.
        /// </summary>
        private void NetbookTransform()
        {
            if (Screen.PrimaryScreen.WorkingArea.Height < 600)
            {
                label38.Visible = false;
                pictureBox6.Visible = false;
                // Example: groupBox10.Top 120 and label39.Bottom 60 give shift 54; both boxes move
                // up by 54 and groupBox11 grows by 54, so its bottom edge stays where it was.
                int shift = groupBox10.Top - (label39.Bottom + 6);
                groupBox10.Top -= shift;
                groupBox11.Top -= shift;
                groupBox11.Height += shift;
            }
        }

    }
}
