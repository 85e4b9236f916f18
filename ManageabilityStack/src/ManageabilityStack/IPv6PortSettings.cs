using System;
using System.Text.RegularExpressions;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Typed;
using System.Net;
using System.Collections.ObjectModel;

namespace ManageabilityStack
{
    /// <summary>
    /// Class representing a wrapper for the IPS_IPv6PortSettings CIM object
    /// </summary>
    public class IPv6PortSettings
    {
        /// <summary>
        /// Enumeration of Cim.IPS_IPv6PortSettings.InterfaceIDTypeEnum
        /// </summary>
        public enum InterfaceIDType
        {
            /// <summary>
            /// ISP assigned
            /// </summary>
            Random = 0,

            /// <summary>
            /// Use Intel ID 
            /// </summary>
            IntelID = 1,

            /// <summary>
            /// Manually configured, by ManualInterfaceID property
            /// </summary>
            Manual = 2
        }

        /// <summary>
        /// Enumeration of Cim.IPS_IPv6PortSettings.AddressType
        /// </summary>
        public enum AddressType
        {
            /// <summary>
            /// No client address assigned, used for link-local communications
            /// </summary>
            UniqueLocal = 0,

            /// <summary>
            /// Generated from router prefix
            /// </summary>
            RouterAdvertised = 1,

            /// <summary>
            /// Assigned by a DHCPv6 server
            /// </summary>
            DHCPv6 = 2,

            /// <summary>
            /// Manually assigned
            /// </summary>
            Static = 3,

            /// <summary>
            /// Unknown or unowned
            /// </summary>
            Unowned = 4,
        }

        /// <summary>
        /// Structure representing the IPv6 network AddressInfo array
        /// </summary>
        public struct AddressInfo
        {
            /// <summary>
            /// The IPv6 address
            /// </summary>
            public IPAddress IPAddr;

            /// <summary>
            /// Indicates how the address is configured
            /// </summary>
            public IPv6PortSettings.AddressType Type;

            /// <summary>
            /// Current state (i.e., link status)
            /// </summary>
            public ushort State;
        }

        /// <summary>
        /// The fields can be set directly through the properties. Only the CIM constructor applies
        /// the defaults below.
        /// </summary>
        string _instanceId;
        Collection<AddressInfo> _currentAddressInfo = new Collection<AddressInfo>(); 
        InterfaceIDType _interfaceId;
        string _manualInterfaceId;
        IPAddress _ipv6Address;
        IPAddress _currentPrimaryDNS;
        IPAddress _primaryDNS;
        IPAddress _currentSecondaryDNS;
        IPAddress _secondaryDNS;
        IPAddress _currentDefaultRouter;
        IPAddress _defaultRouter;

        /// <summary>
        /// Constructor
        /// </summary>
        public IPv6PortSettings ()
        {
        }

        /// <summary>
        /// Constructor taking an existing CIM object
        /// </summary>
        public IPv6PortSettings(IPS_IPv6PortSettings portSettings)
        {
            this.InstanceID = portSettings.InstanceIDExist ? portSettings.InstanceID: string.Empty;

            if (portSettings.CurrentAddressInfoExist)
            {
                this.CurrentAddressInfo = new Collection<AddressInfo>();

                foreach (string s in portSettings.CurrentAddressInfo)
                {
                    // The greedy address group matches up to the last two ",digit,digit" pairs.
                    // For example, "fe80::1,1,3" gives address fe80::1, type RouterAdvertised and
                    // state 3. Type and state take one digit each.
                    Regex r = new Regex(@"(?<IPv6Addr>.*),(?<AddrType>\d),(?<AddrState>\d)");
                    Match m = r.Match(s);
                    if (!m.Success)
                    {
                        // Entries that do not match the pattern are skipped silently. No
                        // placeholder is added.
                        continue;
                    }
                    AddressInfo info = new AddressInfo();
                    // Unlike the fields below, this uses Parse, so a matched but invalid address
                    // throws out of the constructor.
                    info.IPAddr = IPAddress.Parse(m.Groups["IPv6Addr"].Value);
                    // A digit from 5 to 9 parses without error into a value outside the named
                    // AddressType members.
                    info.Type = (AddressType)Enum.Parse(typeof(AddressType), m.Groups["AddrType"].Value);
                    info.State = Convert.ToUInt16(m.Groups["AddrState"].Value);

                    this.CurrentAddressInfo.Add(info);
                }
            }

            // If the device does not report an interface ID type, Manual is assumed.
            this.InterfaceID = (InterfaceIDType)(portSettings.InterfaceIDTypeExist ? (int)portSettings.InterfaceIDType : (int)InterfaceIDType.Manual);
            this.ManualInterfaceID = portSettings.ManualInterfaceIDExist ? portSettings.ManualInterfaceID : string.Empty;
            
            // IPv6None is the value for an absent field. A present but unparsable string makes
            // TryParse set the field to null instead.
            this.IPv6Address = IPAddress.IPv6None;
            if (portSettings.IPv6AddressExist)
                IPAddress.TryParse(portSettings.IPv6Address, out _ipv6Address);
                    
            // The Current* values are what the device is using, and the plain ones are what is
            // configured. Both follow the same absent/unparsable rule.
            this.CurrentPrimaryDNS = IPAddress.IPv6None; 
            if(portSettings.CurrentPrimaryDNSExist)
                IPAddress.TryParse(portSettings.CurrentPrimaryDNS, out _currentPrimaryDNS);

            this.PrimaryDNS = IPAddress.IPv6None; 
            if(portSettings.PrimaryDNSExist)
                IPAddress.TryParse(portSettings.PrimaryDNS, out _primaryDNS);

            this.CurrentSecondaryDNS = IPAddress.IPv6None;
            if (portSettings.CurrentSecondaryDNSExist)
                IPAddress.TryParse(portSettings.CurrentSecondaryDNS, out _currentSecondaryDNS);

            this.SecondaryDNS = IPAddress.IPv6None; 
            if(portSettings.SecondaryDNSExist)
                IPAddress.TryParse(portSettings.SecondaryDNS, out _secondaryDNS);
            
            this.CurrentDefaultRouter = IPAddress.IPv6None; 
            if (portSettings.CurrentDefaultRouterExist)
                IPAddress.TryParse(portSettings.CurrentDefaultRouter, out _currentDefaultRouter);
            
            this.DefaultRouter = IPAddress.IPv6None; 
            if (portSettings.DefaultRouterExist)
                IPAddress.TryParse(portSettings.DefaultRouter, out _defaultRouter);
        }

        /// <summary>
        /// Property accessor.
        /// </summary>
        public string InstanceID
        {
            get { return _instanceId; }
            set { _instanceId = value; }
        }

        /// <summary>
        /// Property accessor.
        /// </summary>
        public Collection<AddressInfo> CurrentAddressInfo
        {
            get { return _currentAddressInfo; }
            set { _currentAddressInfo = value; }
        }

        /// <summary>
        /// Property accessor.
        /// </summary>
        public InterfaceIDType InterfaceID
        {
            get { return _interfaceId; }
            set { _interfaceId = value; }
        }

        /// <summary>
        /// Property accessor.
        /// </summary>
        public string ManualInterfaceID
        {
            get { return _manualInterfaceId; }
            set { _manualInterfaceId = value; }
        }

        /// <summary>
        /// Property accessor.
        /// </summary>
        public IPAddress IPv6Address
        {
            get { return _ipv6Address; }
            set { _ipv6Address = value; }
        }

        /// <summary>
        /// Property accessor.
        /// </summary>
        public IPAddress CurrentPrimaryDNS
        {
            get { return _currentPrimaryDNS; }
            set { _currentPrimaryDNS = value; }
        }

        /// <summary>
        /// Property accessor.
        /// </summary>
        public IPAddress PrimaryDNS
        {
            get { return _primaryDNS; }
            set { _primaryDNS = value; }
        }

        /// <summary>
        /// Property accessor.
        /// </summary>
        public IPAddress CurrentSecondaryDNS
        {
            get { return _currentSecondaryDNS; }
            set { _currentSecondaryDNS = value; }
        }

        /// <summary>
        /// Property accessor.
        /// </summary>
        public IPAddress SecondaryDNS
        {
            get { return _secondaryDNS; }
            set { _secondaryDNS = value; }
        }

        /// <summary>
        /// Property accessor.
        /// </summary>
        public IPAddress CurrentDefaultRouter
        {
            get { return _currentDefaultRouter; }
            set { _currentDefaultRouter = value; }
        }

        /// <summary>
        /// Property accessor.
        /// </summary>
        public IPAddress DefaultRouter
        {
            get { return _defaultRouter; }
            set { _defaultRouter = value; }
        }
    }
}
