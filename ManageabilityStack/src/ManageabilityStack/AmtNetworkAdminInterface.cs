using System;
using System.Xml.Serialization;
using System.Xml;
using System.Collections;
using Intel.Manageability;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim.Untyped;
using Intel.Manageability.Cim.Typed;
using Intel.Manageability.Cim;
using System.Net;
using System.Collections.ObjectModel;
using System.Xml.Schema;

namespace ManageabilityStack
{
	/// <summary>
	/// Instances of the AmtNetworkAdminInterface class correspond to network interfaces, and are used to manipulate 
	/// interface related properties.
	/// </summary>
	public class AmtNetworkAdminInterface
	{
        /// <summary>
        /// The service does the SOAP calls; the WS-Management client is reached through
        /// system.WsMan instead.
        /// </summary>
        private NetworkAdministrationService service = null;
        private AmtSystem system = null;
        private AmtNetworkAdmin parent = null;
        /// <summary>
        /// Used as the index into the enumerated port settings and as the interface handle on SOAP
        /// calls. On WS-Management, handle 1 is reported as wireless.
        /// </summary>
        private uint handle = 0;
        /// <summary>
        /// Null means not cached. Cleared after any successful set so the next read goes back to
        /// the device.
        /// </summary>
        InterfaceDescriptorGetType GetInterfaceSettingsCache = null;
        /// <summary>
        /// Only filled by a successful Set8021XWiredProfile. ClearCache does not reset it.
        /// </summary>
        XProfileType Get8021XWiredProfileCache = null;
        /// <summary>
        /// Global accessor for the 'handle' property.
        /// </summary>
        /// <value>The associated handle.</value>
        public uint Handle { get { return handle; } }

        /// <summary>
        /// The constructor populates the object with supplied arguments.
        /// </summary>
        /// <param name="system">Reference to the AmtSystem object parent</param>
        /// <param name="service">Reference to the NetworkAdministrationService object</param>
        /// <param name="parent">Reference to the AmtNetworkAdmin object parent</param>
        /// <param name="interfaceHandle">Handle of the interface which is to be represented by the object.</param>
        public AmtNetworkAdminInterface(AmtSystem system, NetworkAdministrationService service, AmtNetworkAdmin parent, uint interfaceHandle)
        {
            this.service = service;
            this.system = system;
            this.parent = parent;
            this.handle = interfaceHandle;
        }
        /// <summary>
        /// The entire object is cached, in order to improve performance. This call will clear 
        /// the cache, forcing explicit retrieval of these properties from the device (rather than the cache).
        /// </summary>
        public void ClearCache()
        {
            GetInterfaceSettingsCache = null;
        }
        /// <summary>
        /// Failures are swallowed, so a failed fetch leaves the cache empty and the next read goes
        /// to the device again.
        /// </summary>
        public void FetchCache()
        {
            try
            {
                GetInterfaceSettings();
            }
            catch (Exception) { }
        }

        private uint IPv4AddressToUint(string addr)
        {
            System.Net.IPAddress ipaddr;

            if (!System.Net.IPAddress.TryParse(addr, out ipaddr))
                return 0;

            // ToInt32 reads the bytes in machine order, and NetworkToHostOrder swaps them back so
            // the first octet ends up in the high byte.
            return (uint) System.Net.IPAddress.NetworkToHostOrder(BitConverter.ToInt32(ipaddr.GetAddressBytes(), 0));
        }

        /// <summary>
        /// The reverse of IPv4AddressToUint. 0x0A000001 is swapped to 0x0100000A, which
        /// IPAddress(long) lays out as 10.0.0.1.
        /// </summary>
        private string UIntToIPv4Address(uint addr)
        {
            // The cast to uint before widening keeps a swapped value with its top bit set, such as
            // a last octet of 128 or more, from sign-extending into a negative long.
            return new System.Net.IPAddress((long)(uint)System.Net.IPAddress.NetworkToHostOrder((int) addr)).ToString();
        }

        /// <summary>
        /// Enumerates every instance of a CIM class whose resource URI is the XmlType namespace on
        /// the type. Returns null if the type has no such attribute or there is no client. A failed
        /// enumeration gives an empty array, not null.
        /// </summary>
        private CimObject[] Enumerate(Type t)
        {
            System.Xml.Serialization.XmlTypeAttribute[] attrs = (System.Xml.Serialization.XmlTypeAttribute[])t.GetCustomAttributes(typeof(System.Xml.Serialization.XmlTypeAttribute), false);
            if (attrs == null || attrs.Length ==0)
                return null;

            Uri uri = new Uri(attrs[0].Namespace);
            IWSManClient client = system.WsMan.Client;
            if (client == null)
                return null;

            System.Xml.XmlElement[] elements = null;

            try
            {
                elements = client.Enumerate(uri);
            }
            catch(Exception){}

            ArrayList retval = new ArrayList();

            if (elements != null)
            {
                for (int i = 0; i < elements.Length; ++i)
                {
                    // Every element is deserialized under the same class name and URI, so all
                    // results have the requested class.
                    CimObject ciminst = new CimObject(CimData.GetClassNameFromNamespace(uri.ToString()), uri.ToString());
                    ciminst.Deserialize(elements[i].OuterXml);
                    retval.Add(ciminst);
                }
            }

            return (CimObject[]) retval.ToArray(typeof(CimObject));
        }

        /// <summary>
        /// Retrieves the network interface settings 
        /// </summary>
        /// <returns>An InterfaceDescriptorGetType on success, null on failure</returns>
		public InterfaceDescriptorGetType GetInterfaceSettings()
		{
            // A cached descriptor is returned whatever transport was used to build it.
            if (GetInterfaceSettingsCache != null)
                return GetInterfaceSettingsCache;
            else if (system.WsMan != null)
            {
                CimObject[] insts = Enumerate(typeof(AMT_EthernetPortSettings));
                if (insts == null || insts.Length == 0)
                    return null;

                CimObject inst = null;
                try
                {
                    // The handle is taken as a position in the enumeration order. An index out of
                    // range yields null rather than an exception.
                    inst = insts[handle];
                }
                catch(Exception) { return null; }
                InterfaceDescriptorGetType retval = new InterfaceDescriptorGetType();
                retval.IPv4Parameters = new IPv4ParametersType();
                // A field that is absent or does not hold exactly one value is left at its default
                // of 0 or null.
                if (inst.ContainsField("IPAddress") && inst["IPAddress"].Length == 1)
                    retval.IPv4Parameters.LocalAddress = IPv4AddressToUint(inst["IPAddress"][0]);
                if (inst.ContainsField("SubnetMask") && inst["SubnetMask"].Length == 1)
                    retval.IPv4Parameters.SubnetMask = IPv4AddressToUint(inst["SubnetMask"][0]);
                if (inst.ContainsField("DefaultGateway") && inst["DefaultGateway"].Length == 1)
                    retval.IPv4Parameters.DefaultGatewayAddress = IPv4AddressToUint(inst["DefaultGateway"][0]);
                if (inst.ContainsField("PrimaryDNS") && inst["PrimaryDNS"].Length == 1)
                    retval.IPv4Parameters.PrimaryDnsAddress = IPv4AddressToUint(inst["PrimaryDNS"][0]);
                if (inst.ContainsField("SecondaryDNS") && inst["SecondaryDNS"].Length == 1)
                    retval.IPv4Parameters.SecondaryDnsAddress = IPv4AddressToUint(inst["SecondaryDNS"][0]);
                if (inst.ContainsField("MACAddress") && inst["MACAddress"].Length == 1)
                    retval.MACAddress =  inst["MACAddress"][0];
                // DHCP counts as enabled only for a single value equal to "true", ignoring case.
                // Anything else means static.
                if (inst.ContainsField("DHCPEnabled") && inst["DHCPEnabled"].Length == 1 && String.Compare(inst["DHCPEnabled"][0],"true", true) == 0)
                    retval.DhcpEnabled = true;
                else
                    retval.DhcpEnabled = false;
                // An interface is reported as wireless if it carries the WLAN field, or if its
                // handle is 1 even without that field.
                if (inst.ContainsField("WLANLinkProtectionLevel") || handle == 1)
                    retval.HardwareAddressDescription = "Wireless";
                else
                    retval.HardwareAddressDescription = "Wired";
                if (inst.ContainsField("SharedMAC") && inst["SharedMAC"].Length == 1 && String.Compare(inst["SharedMAC"][0],"true", true) == 0)
                    retval.InterfaceMode = InterfaceModeType.SHARED_MAC_ADDRESS;
                else
                    retval.InterfaceMode = InterfaceModeType.SEPARATE_MAC_ADDRESS;


                GetInterfaceSettingsCache = retval;
                return GetInterfaceSettingsCache;
            }
            else if (!system.IsMobile && system.AmtRev <= 2)
            {
                AmtNetworkAdmin.DhcpMode dhcpMode;
                StaticIPv4ParametersType staticIPv4Parameters;

                AmtCallStatus status = parent.GetTcpIpParameters(out dhcpMode, out staticIPv4Parameters);
                if (status != AmtCallStatus.SUCCESS)
                    return null;

                InterfaceDescriptorGetType result = new InterfaceDescriptorGetType();
                result.DhcpEnabled = (dhcpMode == AmtNetworkAdmin.DhcpMode.DhcpModeEnabled);

                result.IPv4Parameters = new IPv4ParametersType();
                result.IPv4Parameters.DefaultGatewayAddress = staticIPv4Parameters.DefaultGatewayAddress;
                result.IPv4Parameters.LocalAddress          = staticIPv4Parameters.LocalAddress;
                result.IPv4Parameters.PrimaryDnsAddress     = staticIPv4Parameters.PrimaryDnsAddress;
                result.IPv4Parameters.SecondaryDnsAddress   = staticIPv4Parameters.SecondaryDnsAddress;
                result.IPv4Parameters.SubnetMask            = staticIPv4Parameters.SubnetMask;
                
                result.HardwareAddressDescription = ManageabilityStack.Properties.Resources.WiredInterface; // 2.0 supports wired interfaces only
                // This path has no MAC-mode data, so the mode is inferred from DHCP: enabled maps
                // to shared, static to separate.
                if (result.DhcpEnabled)
                {
                    result.InterfaceMode = InterfaceModeType.SHARED_MAC_ADDRESS;
                }
                else
                {
                    result.InterfaceMode = InterfaceModeType.SEPARATE_MAC_ADDRESS;
                }
                GetInterfaceSettingsCache = result;
                return GetInterfaceSettingsCache;
            }
            else
            {
                InterfaceDescriptorGetType settings=null;

                // Any nonzero status returns null and leaves the cache untouched.
                AmtCallStatus status = (AmtCallStatus)service.GetInterfaceSettings(handle, out settings);
                if (status != AmtCallStatus.SUCCESS)
                    return null;
                GetInterfaceSettingsCache = settings;
                return GetInterfaceSettingsCache;
            }
        }

        /// <summary>
        /// Sets the network interface settings 
        /// </summary>
        /// <param name="descriptor">Settings to be set</param>
        /// <returns>AmtCallStatus indicating success or fail</returns>
		public AmtCallStatus SetInterfaceSettings( InterfaceDescriptorSetType descriptor)
		{
            // WsManOnly is tested first, so the WS-Management branch below runs only when SOAP is
            // also available.
            if (system.WsManOnly)
                return AmtCallStatus.UNSUPPORTED;
            else if (system.WsMan != null)
            {
                Collection<AMT_EthernetPortSettings> enets = AMT_EthernetPortSettings.Enumerate(system.WsMan.Client);
                AMT_EthernetPortSettings enet = enets[(int)handle];
                // The branch is chosen by the descriptor: without IPv4Parameters it selects DHCP,
                // otherwise static.
                if (descriptor.IPv4Parameters == null)
                {
                    // The static fields are removed before Put so the stored instance carries no
                    // leftover static addresses next to DHCP.
                    enet.RemoveIPAddress();
                    enet.RemoveSubnetMask();
                    enet.RemoveDefaultGateway();
                    enet.RemovePrimaryDNS();
                    enet.RemoveSecondaryDNS();
                    enet.DHCPEnabled = true;
                    enet.IpSyncEnabled = false;
                    enet.Put();
                }
                else
                {
                    enet.IPAddress = UIntToIPv4Address(descriptor.IPv4Parameters.LocalAddress);
                    enet.SubnetMask = UIntToIPv4Address(descriptor.IPv4Parameters.SubnetMask);
                    enet.DefaultGateway = UIntToIPv4Address(descriptor.IPv4Parameters.DefaultGatewayAddress);
                    enet.PrimaryDNS = UIntToIPv4Address(descriptor.IPv4Parameters.PrimaryDnsAddress);
                    enet.SecondaryDNS = UIntToIPv4Address(descriptor.IPv4Parameters.SecondaryDnsAddress);
                    enet.DHCPEnabled = false;
                    // IpSyncEnabled is written only when the instance already has it, so Put does
                    // not add a property the firmware lacks.
                    if (enet.IpSyncEnabledExist)
                        enet.IpSyncEnabled = false;
                    enet.Put();
                }
                // The result of Put is not inspected. SUCCESS is returned and the cache is dropped
                // once Put returns without throwing.
                GetInterfaceSettingsCache = null;
                return AmtCallStatus.SUCCESS;
            }
            else if (system.AmtRev >= 3 || (system.AmtRev == 2 && system.AmtRevMin >= 5))
            {
                return SetInterfaceSettingsNew(descriptor);
            }
            else
            {
                // Mode 2 means DHCP and mode 1 means static. A descriptor without IPv4Parameters
                // selects DHCP.
                uint dhcpMode = 0x00000002; // default to DHCP enabled
                StaticIPv4ParametersType ipv = new StaticIPv4ParametersType();

                if (descriptor.IPv4Parameters != null)
				{
                    dhcpMode = 0x00000001;

					ipv.LocalAddress          = descriptor.IPv4Parameters.LocalAddress;
					ipv.DefaultGatewayAddress = descriptor.IPv4Parameters.DefaultGatewayAddress;
					ipv.PrimaryDnsAddress     = descriptor.IPv4Parameters.PrimaryDnsAddress;
					ipv.SecondaryDnsAddress   = descriptor.IPv4Parameters.SecondaryDnsAddress;
					ipv.SubnetMask            = descriptor.IPv4Parameters.SubnetMask;
					// The domain name is not part of the descriptor, so it is read back from the
					// device and sent unchanged.
					ipv.DomainName            = system.Network.GetDomainName();
				}

				return SetInterfaceSettingsOld(dhcpMode, ipv);
            }
        }
        /// <summary>
        /// Sets the network interface settings IAW AMT 2.5+ schema
        /// </summary>
        /// <param name="descriptor">Settings to be set</param>
        /// <returns>AmtCallStatus indicating success or fail</returns>
		private AmtCallStatus SetInterfaceSettingsNew( InterfaceDescriptorSetType descriptor)
		{
            // Repeats the version gate from the public caller so this method refuses firmware
            // older than 2.5 on its own.
            if (system.WsManOnly)
                return AmtCallStatus.UNSUPPORTED;
            else if (system.AmtRev < 2 || (system.AmtRev == 2 && system.AmtRevMin < 5))
                return AmtCallStatus.NOT_PERMITTED;
            AmtCallStatus status = (AmtCallStatus) service.SetInterfaceSettings(handle, descriptor);

            // If successful, clear cache and commit change to flash
            if (status == AmtCallStatus.SUCCESS)
            {
                GetInterfaceSettingsCache = null;
                // The set only takes effect once committed. The commit status replaces the set
                // status, so a failed commit is reported even after a successful set.
                status = system.SecurityAdmin.CommitChanges();
            }
            return status;
		}


        /// <summary>
        /// Sets the network interface settings for AMT versions below 2.5 only.
        /// Use SetInterfaceSettingsNew for 2.5+.
        /// </summary>
        /// <param name="DhcpMode">DHCP mode to be set</param>
        /// <param name="ipparams">Static IPv4 parameters to be set</param>
        /// <returns>AmtCallStatus indicating success or fail</returns>
		private AmtCallStatus SetInterfaceSettingsOld(uint DhcpMode, StaticIPv4ParametersType ipparams)
		{
            // This mirrors the gate in SetInterfaceSettingsNew in reverse: 2.5 and later is
            // refused here.
            if (system.WsManOnly)
                return AmtCallStatus.UNSUPPORTED;
            else if (system.AmtRev >= 3 || (system.AmtRev == 2 && system.AmtRevMin >= 5))
                return AmtCallStatus.NOT_PERMITTED;

            // In DHCP mode the static parameters are sent as null.
            if (DhcpMode == 0x00000002)
                ipparams = null;

            AmtCallStatus status = (AmtCallStatus)service.SetTcpIpParameters(DhcpMode, ipparams);

            // If successful, clear cache and commit change to flash
            if (status == AmtCallStatus.SUCCESS)
            {
                GetInterfaceSettingsCache = null;
                status = system.SecurityAdmin.CommitChanges();
            }
            return status;
		}
		/// <summary>
		/// Retrieves the current 802.1Q configuration parameters
		/// </summary>
		/// <param name="VLanMode">True if VLAN mode is on, false if VLAN mode is off.</param>
		/// <param name="VLanTag">802.1p tag number.</param>
		/// <returns>AmtCallStatus indicating success or fail</returns>
		public AmtCallStatus GetVlanParameters(out bool VLanMode, out ushort VLanTag)
		{
            // The outputs are zeroed first so they are defined on every return. An exception from
            // the call leaves NOT_PERMITTED.
            AmtCallStatus status = AmtCallStatus.NOT_PERMITTED;

            VLanMode = false;
            VLanTag = 0;
            
            if (system.WsManOnly)
                return AmtCallStatus.UNSUPPORTED;

            try
            {
                status = (AmtCallStatus) service.GetVlanParameters(this.handle, true, out VLanMode, out VLanTag);
            }
            catch (Exception){}
            return status;
		}

		/// <summary>
		/// Sets the current 802.1Q configuration parameters
		/// </summary>
		/// <param name="VLanMode">True for VLAN mode on, false for VLAN mode off</param>
		/// <param name="VLanTag">802.1p tag number</param>
		/// <returns>AmtCallStatus indicating success or fail</returns>
		public AmtCallStatus SetVlanParameters(bool VLanMode, ushort VLanTag)
		{
			// VLAN settings can only be written on interface 0. Any other handle is refused before
			// a device call.
			if (this.handle != 0) 
				return AmtCallStatus.NOT_PERMITTED;
            AmtCallStatus status = (AmtCallStatus) service.SetVlanParameters(this.handle, false, VLanMode, VLanTag);
            return status;
		}


        /// <summary>
        /// Retrieves 802.1x Wired configuration. AMT 3.0+ only
        /// </summary>
        /// <param name="xprofile">The AMT XProfileTypeType object contained within the interface</param>
        /// <returns>AmtCallStatus indicating success or fail</returns>
		public AmtCallStatus Get8021XWiredProfile(out XProfileType xprofile)
		{
            if (system.WsManOnly)
            {
                xprofile = null;
                return AmtCallStatus.UNSUPPORTED;
            }
            else if (system.AmtRev < 3 && !system.IsMobile)
            {
                xprofile = null;
                return AmtCallStatus.NOT_PERMITTED;
            }

            // Core version "3.0.2" is refused for both reading and writing the wired 802.1X
            // profile.
            if (system.Info.GetCoreVersion().Equals("3.0.2"))
            {
                xprofile = null;
                return AmtCallStatus.NOT_PERMITTED;
            }

            // Returns the profile last stored by Set8021XWiredProfile without asking the device.
            if (Get8021XWiredProfileCache != null)
            {
                xprofile = Get8021XWiredProfileCache;
                return AmtCallStatus.SUCCESS;
            }

            // A successful read from the device is not put into the cache.
            AmtCallStatus status = (AmtCallStatus) service.Get8021XWiredProfile(handle, out xprofile);
            if (status == AmtCallStatus.SUCCESS)
                Get8021XWiredProfileCache = null;
            return status;
		}


        /// <summary>
        /// Sets 802.1x Wired configuration. AMT 3.0+ only
        /// </summary>
        /// <param name="xprofile">The AMT XProfileTypeType object contained within the interface</param>
        /// <returns>AmtCallStatus indicating success or fail</returns>
        public AmtCallStatus Set8021XWiredProfile(XProfileType xprofile)
        {
            if (system.WsManOnly)
                return AmtCallStatus.UNSUPPORTED;
            else if (system.AmtRev < 3 && !system.IsMobile)
            {
                // Clearing the argument only affects the local copy. The caller's object is
                // unchanged.
                xprofile = null;
                return AmtCallStatus.NOT_PERMITTED;
            }
            if(system.Info.GetCoreVersion().Equals("3.0.2"))
                return AmtCallStatus.NOT_PERMITTED;
            AmtCallStatus status = (AmtCallStatus) service.Set8021XWiredProfile(handle, xprofile);
            if (status == AmtCallStatus.SUCCESS)
                Get8021XWiredProfileCache = xprofile;
            return status;
        }

    }
}
