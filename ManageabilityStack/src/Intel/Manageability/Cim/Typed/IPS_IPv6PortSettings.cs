/*
 * Wraps IPS_IPv6PortSettings as typed properties over named string fields. The properties are of
 * three kinds: the multi-valued CurrentAddressInfo, single string addresses, routers and DNS
 * servers, and the numeric InterfaceIDType. The Current-prefixed properties and their unprefixed
 * counterparts (DefaultRouter, PrimaryDNS, SecondaryDNS) are stored as separate fields, so setting
 * one never changes the other. InstanceID appears twice: as an overridden instance field and as a
 * key in the nested CimKeys. Instances come from a WS-Man client, from XML, or from the static
 * Enumerate helpers.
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
    [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IPv6PortSettings"), XmlType(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IPv6PortSettings")]
	
	public class IPS_IPv6PortSettings : CIM_SettingData
    {
	
	// Constructors
	
        public IPS_IPv6PortSettings() : base()
        {
        }

        /// <summary>
        /// Builds a standalone instance from XML; the cast selects the IWSManClient base
        /// constructor for the null argument, and Deserialize then fills the fields.
        /// </summary>
        public IPS_IPv6PortSettings(string xml) : base((IWSManClient)null)
        {
            Deserialize(xml);
        }
        
        public IPS_IPv6PortSettings(IWSManClient client) : base(client)
        {
        }
        
    
    
    
	    /// <summary>
	    /// Each Remove method and its Exist flag act on the same literal field name as the property
	    /// below them, so all three must be renamed together.
	    /// </summary>
	    public virtual void RemoveCurrentAddressInfo()
	    {
            RemoveField("CurrentAddressInfo");
        }
        
        public virtual bool CurrentAddressInfoExist
        {
            get
            {
                return ContainsField("CurrentAddressInfo");
            }
        }

        [CimField(false, false)]
        public virtual string[] CurrentAddressInfo
        {
            get
            {
				// Multi-valued: every stored string is returned through CimTypesUtils as a string
				// array, whereas the other string properties here return only the first value.
				return CimTypesUtils.StringArrayToArray<string>(this["CurrentAddressInfo"]);
			}
			set
            {
                // The array goes through CimTypesUtils before storing, so it is kept as a
                // multi-valued field and not joined into one string.
                string[] tmp = CimTypesUtils.ArrayToStringArray(value);
			    SetOrAddField("CurrentAddressInfo", tmp);
            }
        }
            
    
	    public virtual void RemoveCurrentDefaultRouter()
	    {
            RemoveField("CurrentDefaultRouter");
        }
        
        public virtual bool CurrentDefaultRouterExist
        {
            get
            {
                return ContainsField("CurrentDefaultRouter");
            }
        }

        [CimField(false, false)]
        public virtual string CurrentDefaultRouter
        {
            get
            {
				// Reads only the first value of a separate field from DefaultRouter, so the two
				// can hold different addresses.
				return GetField("CurrentDefaultRouter")[0];
			}
			set
            {
			    SetOrAddField("CurrentDefaultRouter", value);
            }
        }
            
    
	    public virtual void RemoveCurrentPrimaryDNS()
	    {
            RemoveField("CurrentPrimaryDNS");
        }
        
        public virtual bool CurrentPrimaryDNSExist
        {
            get
            {
                return ContainsField("CurrentPrimaryDNS");
            }
        }

        [CimField(false, false)]
        public virtual string CurrentPrimaryDNS
        {
            get
            {
				return GetField("CurrentPrimaryDNS")[0];
			}
			set
            {
			    SetOrAddField("CurrentPrimaryDNS", value);
            }
        }
            
    
	    public virtual void RemoveCurrentSecondaryDNS()
	    {
            RemoveField("CurrentSecondaryDNS");
        }
        
        public virtual bool CurrentSecondaryDNSExist
        {
            get
            {
                return ContainsField("CurrentSecondaryDNS");
            }
        }

        [CimField(false, false)]
        public virtual string CurrentSecondaryDNS
        {
            get
            {
				return GetField("CurrentSecondaryDNS")[0];
			}
			set
            {
			    SetOrAddField("CurrentSecondaryDNS", value);
            }
        }
            
    
	    public virtual void RemoveDefaultRouter()
	    {
            RemoveField("DefaultRouter");
        }
        
        public virtual bool DefaultRouterExist
        {
            get
            {
                return ContainsField("DefaultRouter");
            }
        }

        [CimField(false, false)]
        public virtual string DefaultRouter
        {
            get
            {
				return GetField("DefaultRouter")[0];
			}
			set
            {
			    SetOrAddField("DefaultRouter", value);
            }
        }
            
    
	    public virtual void RemoveIPv6Address()
	    {
            RemoveField("IPv6Address");
        }
        
        public virtual bool IPv6AddressExist
        {
            get
            {
                return ContainsField("IPv6Address");
            }
        }

        [CimField(false, false)]
        public virtual string IPv6Address
        {
            get
            {
				return GetField("IPv6Address")[0];
			}
			set
            {
			    SetOrAddField("IPv6Address", value);
            }
        }
            
    
        /// <summary>
        /// Overrides the inherited InstanceID with CimField(true, true), the only property in this
        /// class with a true first argument. It reads and writes the "InstanceID" instance field.
        /// </summary>
        [CimField(true, true)]
        public override string InstanceID
        {
            get
            {
				return GetField("InstanceID")[0];
			}
			set
            {
			    SetOrAddField("InstanceID", value);
            }
        }
            
    
	    public virtual void RemoveInterfaceIDType()
	    {
            RemoveField("InterfaceIDType");
        }
        
        public virtual bool InterfaceIDTypeExist
        {
            get
            {
                return ContainsField("InterfaceIDType");
            }
        }

        [CimField(false, false)]
        public virtual UInt32 InterfaceIDType
        {
            get
            {
				// Parses the first value as invariant decimal, so "2" gives 2. Negative or
				// non-numeric text makes UInt32.Parse throw.
				return UInt32.Parse(this["InterfaceIDType"][0],CultureInfo.InvariantCulture);
			}
			set
            {
			    // Written in invariant culture so that the getter can parse the text back.
			    SetOrAddField("InterfaceIDType", value.ToString(CultureInfo.InvariantCulture));
            }
        }
            
    
	    public virtual void RemoveManualInterfaceID()
	    {
            RemoveField("ManualInterfaceID");
        }
        
        public virtual bool ManualInterfaceIDExist
        {
            get
            {
                return ContainsField("ManualInterfaceID");
            }
        }

        [CimField(false, false)]
        public virtual string ManualInterfaceID
        {
            get
            {
				// Returned as stored; the code does not check or normalize the identifier's
				// format.
				return GetField("ManualInterfaceID")[0];
			}
			set
            {
			    SetOrAddField("ManualInterfaceID", value);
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
            
    
    
    
    
	new public class CimKeys : CIM_SettingData.CimKeys
	{
        /// <summary>
        /// A key entry separate from the InstanceID instance field: it is read and written through
        /// GetKey and SetOrAddKey, not through the field store.
        /// </summary>
        public virtual string InstanceID
        {
            get
            {
                return GetKey("InstanceID");
			}
			set
            {
                SetOrAddKey("InstanceID", value);
			}
        }
            
	}

	/// <summary>
	/// Wraps the inherited generic Enumerate result in a Collection. Any CimBase.CimKeys-derived
	/// object can be passed as the keys.
	/// </summary>
	public static Collection<IPS_IPv6PortSettings> Enumerate(IWSManClient client, CimBase.CimKeys cimKeys)
	{
	    var lst = Enumerate<IPS_IPv6PortSettings>(client, cimKeys);
	    return new Collection<IPS_IPv6PortSettings>(lst);
	}

	public static Collection<IPS_IPv6PortSettings> Enumerate(IWSManClient client)
	{
	    var lst = Enumerate<IPS_IPv6PortSettings>(client);
	    return new Collection<IPS_IPv6PortSettings>(lst);
	}
	/// <summary>
	/// Forwards to the inherited generic Delete for this type, with only the client.
	/// </summary>
	public static void Delete(IWSManClient client)
	{
	    Delete<IPS_IPv6PortSettings>(client);
	}
	    
    }
}
