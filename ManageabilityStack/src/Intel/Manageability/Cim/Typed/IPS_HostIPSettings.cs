/*
 * Wraps IPS_HostIPSettings as typed properties over named string fields. DHCPEnabled is stored as
 * lowercase "true" or "false". The gateway, IP address, DNS and subnet values are plain strings,
 * stored and returned as given with no format check. Each property has a Remove method and an
 * Exist flag that act on the same literal field name. Instances come from a WS-Man client, from
 * XML through Deserialize, or from the static Enumerate helpers.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Xml.Serialization;

using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim.Common;
using Intel.Manageability.Cim.Untyped;
using Intel.Manageability.Cim.Typed;

namespace Intel.Manageability.Cim.Typed
{
    [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostIPSettings"), XmlType(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_HostIPSettings")]
	
	public class IPS_HostIPSettings : CIM_SettingData
    {
	
	// Constructors
	
        public IPS_HostIPSettings() : base()
        {
        }

        /// <summary>
        /// Creates a standalone instance with no client; the cast selects the IWSManClient base
        /// constructor for the null argument before Deserialize fills the fields from the XML.
        /// </summary>
        public IPS_HostIPSettings(string xml) : base((IWSManClient)null)
        {
            Deserialize(xml);
        }
        
        public IPS_HostIPSettings(IWSManClient client) : base(client)
        {
        }
        
    
    
    
	    /// <summary>
	    /// Removal, DHCPEnabledExist and DHCPEnabled all use the literal "DHCPEnabled"; if the name
	    /// changes, it must change in all of them.
	    /// </summary>
	    public virtual void RemoveDHCPEnabled()
	    {
            RemoveField("DHCPEnabled");
        }
        
        public virtual bool DHCPEnabledExist
        {
            get
            {
                return ContainsField("DHCPEnabled");
            }
        }

        [CimField(false, false)]
        public virtual Boolean DHCPEnabled
        {
            get
            {
				// Reads only the first value. Boolean.Parse ignores case, so "true" and "True"
				// both give true, while any other text such as "1" throws FormatException.
				return Boolean.Parse(this["DHCPEnabled"][0]);
			}
			set
            {
			    // Stored lowercase, so true becomes "true", matching the text that the getter
			    // above parses.
			    SetOrAddField("DHCPEnabled", value.ToString().ToLower(CultureInfo.InvariantCulture));
            }
        }
            
    
	    public virtual void RemoveDefaultGateway()
	    {
            RemoveField("DefaultGateway");
        }
        
        public virtual bool DefaultGatewayExist
        {
            get
            {
                return ContainsField("DefaultGateway");
            }
        }

        [CimField(false, false)]
        public virtual string DefaultGateway
        {
            get
            {
				// Returns the first stored value unchanged. No address validation happens here, so
				// any string set through the setter comes back as-is.
				return GetField("DefaultGateway")[0];
			}
			set
            {
			    SetOrAddField("DefaultGateway", value);
            }
        }
            
    
	    public virtual void RemoveIpAddress()
	    {
            RemoveField("IpAddress");
        }
        
        public virtual bool IpAddressExist
        {
            get
            {
                return ContainsField("IpAddress");
            }
        }

        [CimField(false, false)]
        public virtual string IpAddress
        {
            get
            {
				return GetField("IpAddress")[0];
			}
			set
            {
			    SetOrAddField("IpAddress", value);
            }
        }
            
    
	    public virtual void RemovePrimaryDNS()
	    {
            RemoveField("PrimaryDNS");
        }
        
        public virtual bool PrimaryDNSExist
        {
            get
            {
                return ContainsField("PrimaryDNS");
            }
        }

        [CimField(false, false)]
        public virtual string PrimaryDNS
        {
            get
            {
				return GetField("PrimaryDNS")[0];
			}
			set
            {
			    SetOrAddField("PrimaryDNS", value);
            }
        }
            
    
	    public virtual void RemoveSecondaryDNS()
	    {
            RemoveField("SecondaryDNS");
        }
        
        public virtual bool SecondaryDNSExist
        {
            get
            {
                return ContainsField("SecondaryDNS");
            }
        }

        [CimField(false, false)]
        public virtual string SecondaryDNS
        {
            get
            {
				return GetField("SecondaryDNS")[0];
			}
			set
            {
			    SetOrAddField("SecondaryDNS", value);
            }
        }
            
    
	    public virtual void RemoveSubnetMask()
	    {
            RemoveField("SubnetMask");
        }
        
        public virtual bool SubnetMaskExist
        {
            get
            {
                return ContainsField("SubnetMask");
            }
        }

        [CimField(false, false)]
        public virtual string SubnetMask
        {
            get
            {
				return GetField("SubnetMask")[0];
			}
			set
            {
			    SetOrAddField("SubnetMask", value);
            }
        }
            
    
    
    
    
	/// <summary>
	/// Hides the inherited nested CimKeys and adds no keys beyond CIM_SettingData.CimKeys.
	/// </summary>
	new public class CimKeys : CIM_SettingData.CimKeys
	{
	}

	/// <summary>
	/// Wraps the result of the inherited generic Enumerate in a Collection; the other overload does
	/// the same without keys.
	/// </summary>
	public static Collection<IPS_HostIPSettings> Enumerate(IWSManClient client, CimBase.CimKeys cimKeys)
	{
	    var lst = Enumerate<IPS_HostIPSettings>(client, cimKeys);
	    return new Collection<IPS_HostIPSettings>(lst);
	}

	public static Collection<IPS_HostIPSettings> Enumerate(IWSManClient client)
	{
	    var lst = Enumerate<IPS_HostIPSettings>(client);
	    return new Collection<IPS_HostIPSettings>(lst);
	}
	/// <summary>
	/// Forwards to the inherited generic Delete for this type, with no keys.
	/// </summary>
	public static void Delete(IWSManClient client)
	{
	    Delete<IPS_HostIPSettings>(client);
	}
	    
    }
}
