namespace Intel.Manageability.Cim.Typed
{
    using System;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System.Collections.Generic;
    using System.Globalization;
    
    using System.Reflection;

    using Intel.Manageability.Cim.Untyped;
    using Intel.Manageability.WSManagement;

    /// <summary>
    /// <para>The class describes the Port used to connect an element to the network</para>
    /// </summary>
    [Serializable]
    [XmlType("CIM_NetworkPort", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_NetworkPort")]
    [XmlRoot("CIM_NetworkPort", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_NetworkPort", IsNullable=false)]
    public class CIM_NetworkPort : CIM_LogicalPort
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CIM_NetworkPort() 
        {
        }

        /// <summary>
        /// The client is null, so an instance built from XML holds data only; calls that need the
        /// management link must use an instance created with a client.
        /// </summary>
        public CIM_NetworkPort(string xml) : base(null)
        {
            // Deserialize fills the fields from the given XML, so the property getters read what
            // that document contained.
            this.Deserialize(xml);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="client">WsMan request helper</param>
        public CIM_NetworkPort(IWSManClient client) : base(client)
        {
        }

        public virtual void RemoveActiveMaximumTransmissionUnit()
        {
            // Removing a field makes its Exist property false, and the typed getter then fails
            // until the value is set again.
            this.RemoveField("ActiveMaximumTransmissionUnit");
        }

        public virtual bool ActiveMaximumTransmissionUnitExist
        {
            get
            {
                // Use this before the typed getter, which reads element 0 and parses it without
                // checking that the field exists.
                return this.ContainsField("ActiveMaximumTransmissionUnit");
            }
        }

        /// <summary>
        /// Field ActiveMaximumTransmissionUnit
        /// </summary>
        [CimField(false, false)]
        public virtual ulong ActiveMaximumTransmissionUnit
        {
            get
            {
                // Parsing with the invariant culture matches the setter, so a value written on one
                // machine reads back the same on another. The getter throws if the field is absent
                // or the text is not a whole number in range, so check
                // ActiveMaximumTransmissionUnitExist first.
                return ulong.Parse( this["ActiveMaximumTransmissionUnit"][0], CultureInfo.InvariantCulture);
            }
            set
            {
                // The value is written with the invariant culture so that no group separators
                // appear; 1500 is always written as "1500".
                this.SetOrAddField("ActiveMaximumTransmissionUnit", value.ToString(CultureInfo.InvariantCulture));
            }
        } 

        public virtual void RemoveAutoSense()
        {
            this.RemoveField("AutoSense");
        }

        public virtual bool AutoSenseExist
        {
            get
            {
                return this.ContainsField("AutoSense");
            }
        }

        /// <summary>
        /// Field AutoSense
        /// </summary>
        [CimField(false, false)]
        public virtual bool AutoSense
        {
            get
            {
                // bool.Parse throws FormatException for anything other than true or false in any
                // case, so a value such as "1" from the wire is rejected rather than mapped.
                return bool.Parse( this["AutoSense"][0] );
            }
            set
            {
                // bool.ToString yields "True" or "False", and lowering it gives "true" or "false",
                // the lexical form of an XML boolean. bool.Parse in the getter accepts either
                // case, so the round trip holds.
                this.SetOrAddField("AutoSense", value.ToString().ToLower( CultureInfo.InvariantCulture ));
            }
        } 

        public virtual void RemoveFullDuplex()
        {
            this.RemoveField("FullDuplex");
        }

        public virtual bool FullDuplexExist
        {
            get
            {
                return this.ContainsField("FullDuplex");
            }
        }

        /// <summary>
        /// Field FullDuplex
        /// </summary>
        [CimField(false, false)]
        public virtual bool FullDuplex
        {
            get
            {
                return bool.Parse( this["FullDuplex"][0] );
            }
            set
            {
                this.SetOrAddField("FullDuplex", value.ToString().ToLower( CultureInfo.InvariantCulture ));
            }
        } 

        public virtual void RemoveLinkTechnology()
        {
            this.RemoveField("LinkTechnology");
        }

        public virtual bool LinkTechnologyExist
        {
            get
            {
                return this.ContainsField("LinkTechnology");
            }
        }

        /// <summary>
        /// Field LinkTechnology
        /// </summary>
        [CimField(false, false)]
        public virtual ushort LinkTechnology
        {
            get
            {
                // ushort.Parse accepts 0 to 65535 only, so a stored "65536" throws
                // OverflowException rather than wrapping around.
                return ushort.Parse( this["LinkTechnology"][0], CultureInfo.InvariantCulture);
            }
            set
            {
                this.SetOrAddField("LinkTechnology", value.ToString(CultureInfo.InvariantCulture));
            }
        } 

        public virtual void RemoveNetworkAddresses()
        {
            this.RemoveField("NetworkAddresses");
        }

        public virtual bool NetworkAddressesExist
        {
            get
            {
                return this.ContainsField("NetworkAddresses");
            }
        }

        /// <summary>
        /// Field NetworkAddresses
        /// </summary>
        [CimField(false, false)]
        public virtual string[] NetworkAddresses
        {
            get
            {
                // The array getter converts every stored string through CimTypesUtils, so the
                // property returns one element per value the field holds.
                return CimTypesUtils.StringArrayToArray<string>(this["NetworkAddresses"]);
            }
            set
            {
                // Each value becomes one string, and the field then holds several values, unlike
                // the scalar properties that store a single string.
                string[] arrayString = CimTypesUtils.ArrayToStringArray(value);
                this.SetOrAddField("NetworkAddresses", arrayString);
            }
        } 

        public virtual void RemoveOtherLinkTechnology()
        {
            this.RemoveField("OtherLinkTechnology");
        }

        public virtual bool OtherLinkTechnologyExist
        {
            get
            {
                return this.ContainsField("OtherLinkTechnology");
            }
        }

        /// <summary>
        /// Field OtherLinkTechnology
        /// </summary>
        [CimField(false, false)]
        public virtual string OtherLinkTechnology
        {
            get
            {
                // This returns the first stored value and ignores any others, and it does not
                // check that the field exists.
                return this.GetField("OtherLinkTechnology")[0];
            }
            set
            {
                // The string is stored as given; no culture conversion applies to text fields.
                this.SetOrAddField("OtherLinkTechnology", value);
            }
        } 

        public virtual void RemoveOtherNetworkPortType()
        {
            this.RemoveField("OtherNetworkPortType");
        }

        public virtual bool OtherNetworkPortTypeExist
        {
            get
            {
                return this.ContainsField("OtherNetworkPortType");
            }
        }

        /// <summary>
        /// Field OtherNetworkPortType
        /// </summary>
        [CimField(false, false)]
        public virtual string OtherNetworkPortType
        {
            get
            {
                return this.GetField("OtherNetworkPortType")[0];
            }
            set
            {
                this.SetOrAddField("OtherNetworkPortType", value);
            }
        } 

        public virtual void RemovePermanentAddress()
        {
            this.RemoveField("PermanentAddress");
        }

        public virtual bool PermanentAddressExist
        {
            get
            {
                return this.ContainsField("PermanentAddress");
            }
        }

        /// <summary>
        /// Field PermanentAddress
        /// </summary>
        [CimField(false, false)]
        public virtual string PermanentAddress
        {
            get
            {
                return this.GetField("PermanentAddress")[0];
            }
            set
            {
                this.SetOrAddField("PermanentAddress", value);
            }
        } 

        public virtual void RemovePortNumber()
        {
            this.RemoveField("PortNumber");
        }

        public virtual bool PortNumberExist
        {
            get
            {
                return this.ContainsField("PortNumber");
            }
        }

        /// <summary>
        /// Field PortNumber
        /// </summary>
        [CimField(false, false)]
        public virtual ushort PortNumber
        {
            get
            {
                return ushort.Parse( this["PortNumber"][0], CultureInfo.InvariantCulture);
            }
            set
            {
                this.SetOrAddField("PortNumber", value.ToString(CultureInfo.InvariantCulture));
            }
        } 

        /// <summary>
        /// This overrides the base port's Speed members so that all three act on the same "Speed"
        /// field of this instance.
        /// </summary>
        public override void RemoveSpeed()
        {
            this.RemoveField("Speed");
        }

        public override bool SpeedExist
        {
            get
            {
                return this.ContainsField("Speed");
            }
        }

        /// <summary>
        /// Field Speed
        /// </summary>
        [CimField(false, false)]
        public override ulong Speed
        {
            get
            {
                // Speed is parsed as a 64-bit unsigned value, so rates beyond the range of uint
                // are kept intact.
                return ulong.Parse( this["Speed"][0], CultureInfo.InvariantCulture);
            }
            set
            {
                this.SetOrAddField("Speed", value.ToString(CultureInfo.InvariantCulture));
            }
        } 

        public virtual void RemoveSupportedMaximumTransmissionUnit()
        {
            this.RemoveField("SupportedMaximumTransmissionUnit");
        }

        public virtual bool SupportedMaximumTransmissionUnitExist
        {
            get
            {
                return this.ContainsField("SupportedMaximumTransmissionUnit");
            }
        }

        /// <summary>
        /// Field SupportedMaximumTransmissionUnit
        /// </summary>
        [CimField(false, false)]
        public virtual ulong SupportedMaximumTransmissionUnit
        {
            get
            {
                return ulong.Parse( this["SupportedMaximumTransmissionUnit"][0], CultureInfo.InvariantCulture);
            }
            set
            {
                this.SetOrAddField("SupportedMaximumTransmissionUnit", value.ToString(CultureInfo.InvariantCulture));
            }
        } 

        /// <summary>
        /// Enumerates all the instances of CIM_NetworkPort
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        /// <param name="cimKeys">CimKeys used to select the collection to enumerate. Leave empty to enumerate all the collection</param>
        /// <returns></returns>		
        public static Collection<CIM_NetworkPort> Enumerate(IWSManClient client, CimBase.CimKeys cimKeys) 
        {
            // The keys narrow the enumeration; per the summary above, empty keys enumerate the
            // whole collection.
            List<CIM_NetworkPort> results = CimBase.Enumerate<CIM_NetworkPort>(client, cimKeys);
            // The list is wrapped in a Collection so callers get the read and write Collection API
            // instead of the List type.
            return new Collection<CIM_NetworkPort>( results );
        }

        /// <summary>
        /// Enumerates all the instances of CIM_NetworkPort
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        /// <returns></returns>
        public static Collection<CIM_NetworkPort> Enumerate(IWSManClient client) 
        {
            List<CIM_NetworkPort> results = CimBase.Enumerate<CIM_NetworkPort>(client);
            return new Collection<CIM_NetworkPort>( results );
        }

        /// <summary>
        /// Deletes all the CIM_NetworkPort collection
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        public static void Delete(IWSManClient client)
        {
            // This removes every instance of the class reachable through the client, not a single
            // object.
            CimBase.Delete<CIM_NetworkPort>(client);
        }

        /// <summary>
        /// The key class hides the base key class with new, so CIM_NetworkPort.CimKeys names this
        /// type while the Enumerate overload still accepts any CimBase.CimKeys.
        /// </summary>
        public new class CimKeys : CIM_LogicalPort.CimKeys
        {
            public CimKeys() : base()
            {
            }

        }
    }

    /// <summary>
    /// <para>The class describing the configurable capabilities of the network port</para>
    /// </summary>
    [Serializable]
    [XmlType("CIM_NetworkPortCapabilities", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_NetworkPortCapabilities")]
    [XmlRoot("CIM_NetworkPortCapabilities", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_NetworkPortCapabilities", IsNullable=false)]
    public class CIM_NetworkPortCapabilities : CIM_LogicalPortCapabilities
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CIM_NetworkPortCapabilities() 
        {
        }

        public CIM_NetworkPortCapabilities(string xml) : base(null)
        {
            this.Deserialize(xml);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="client">WsMan request helper</param>
        public CIM_NetworkPortCapabilities(IWSManClient client) : base(client)
        {
        }

        public virtual void RemoveLinkTechnologiesSupported()
        {
            this.RemoveField("LinkTechnologiesSupported");
        }

        public virtual bool LinkTechnologiesSupportedExist
        {
            get
            {
                return this.ContainsField("LinkTechnologiesSupported");
            }
        }

        /// <summary>
        /// Field LinkTechnologiesSupported
        /// </summary>
        [CimField(false, false)]
        public virtual ushort[] LinkTechnologiesSupported
        {
            get
            {
                // Each stored string is converted to ushort, so one out-of-range or non-numeric
                // entry makes the whole getter fail.
                return CimTypesUtils.StringArrayToArray<ushort>(this["LinkTechnologiesSupported"]);
            }
            set
            {
                string[] arrayString = CimTypesUtils.ArrayToStringArray(value);
                this.SetOrAddField("LinkTechnologiesSupported", arrayString);
            }
        } 

        public virtual void RemoveNetworkIDsConfigurable()
        {
            this.RemoveField("NetworkIDsConfigurable");
        }

        public virtual bool NetworkIDsConfigurableExist
        {
            get
            {
                return this.ContainsField("NetworkIDsConfigurable");
            }
        }

        /// <summary>
        /// Field NetworkIDsConfigurable
        /// </summary>
        [CimField(false, false)]
        public virtual bool NetworkIDsConfigurable
        {
            get
            {
                return bool.Parse( this["NetworkIDsConfigurable"][0] );
            }
            set
            {
                // The lowered text gives "true" or "false" on the wire, as with the other boolean
                // fields.
                this.SetOrAddField("NetworkIDsConfigurable", value.ToString().ToLower( CultureInfo.InvariantCulture ));
            }
        } 

        public virtual void RemoveNetworkIDsFormat()
        {
            this.RemoveField("NetworkIDsFormat");
        }

        public virtual bool NetworkIDsFormatExist
        {
            get
            {
                return this.ContainsField("NetworkIDsFormat");
            }
        }

        /// <summary>
        /// Field NetworkIDsFormat
        /// </summary>
        [CimField(false, false)]
        public virtual ushort NetworkIDsFormat
        {
            get
            {
                // This getter throws if NetworkIDsFormat is missing, so check
                // NetworkIDsFormatExist first.
                return ushort.Parse( this["NetworkIDsFormat"][0], CultureInfo.InvariantCulture);
            }
            set
            {
                this.SetOrAddField("NetworkIDsFormat", value.ToString(CultureInfo.InvariantCulture));
            }
        } 

        public virtual void RemovePortSpeedsSupported()
        {
            this.RemoveField("PortSpeedsSupported");
        }

        public virtual bool PortSpeedsSupportedExist
        {
            get
            {
                return this.ContainsField("PortSpeedsSupported");
            }
        }

        /// <summary>
        /// Field PortSpeedsSupported
        /// </summary>
        [CimField(false, false)]
        public virtual ulong[] PortSpeedsSupported
        {
            get
            {
                // Speeds are read as 64-bit values, matching the scalar Speed property of the
                // port.
                return CimTypesUtils.StringArrayToArray<ulong>(this["PortSpeedsSupported"]);
            }
            set
            {
                string[] arrayString = CimTypesUtils.ArrayToStringArray(value);
                this.SetOrAddField("PortSpeedsSupported", arrayString);
            }
        } 

        public virtual void RemoveSpeedConfigurable()
        {
            this.RemoveField("SpeedConfigurable");
        }

        public virtual bool SpeedConfigurableExist
        {
            get
            {
                return this.ContainsField("SpeedConfigurable");
            }
        }

        /// <summary>
        /// Field SpeedConfigurable
        /// </summary>
        [CimField(false, false)]
        public virtual bool SpeedConfigurable
        {
            get
            {
                return bool.Parse( this["SpeedConfigurable"][0] );
            }
            set
            {
                this.SetOrAddField("SpeedConfigurable", value.ToString().ToLower( CultureInfo.InvariantCulture ));
            }
        } 

        /// <summary>
        /// Enumerates all the instances of CIM_NetworkPortCapabilities
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        /// <param name="cimKeys">CimKeys used to select the collection to enumerate. Leave empty to enumerate all the collection</param>
        /// <returns></returns>		
        public static Collection<CIM_NetworkPortCapabilities> Enumerate(IWSManClient client, CimBase.CimKeys cimKeys) 
        {
            List<CIM_NetworkPortCapabilities> results = CimBase.Enumerate<CIM_NetworkPortCapabilities>(client, cimKeys);
            return new Collection<CIM_NetworkPortCapabilities>( results );
        }

        /// <summary>
        /// Enumerates all the instances of CIM_NetworkPortCapabilities
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        /// <returns></returns>
        public static Collection<CIM_NetworkPortCapabilities> Enumerate(IWSManClient client) 
        {
            List<CIM_NetworkPortCapabilities> results = CimBase.Enumerate<CIM_NetworkPortCapabilities>(client);
            return new Collection<CIM_NetworkPortCapabilities>( results );
        }

        /// <summary>
        /// Deletes all the CIM_NetworkPortCapabilities collection
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        public static void Delete(IWSManClient client)
        {
            CimBase.Delete<CIM_NetworkPortCapabilities>(client);
        }

        public new class CimKeys : CIM_LogicalPortCapabilities.CimKeys
        {
            public CimKeys() : base()
            {
            }

        }
    }

    /// <summary>
    /// The class describing the service used to configure the network port
    /// characteristics.
    /// </summary>
    [Serializable]
    [XmlType("CIM_NetworkPortConfigurationService", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_NetworkPortConfigurationService")]
    [XmlRoot("CIM_NetworkPortConfigurationService", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_NetworkPortConfigurationService", IsNullable=false)]
    public class CIM_NetworkPortConfigurationService : CIM_Service
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CIM_NetworkPortConfigurationService() 
        {
        }

        public CIM_NetworkPortConfigurationService(string xml) : base(null)
        {
            this.Deserialize(xml);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="client">WsMan request helper</param>
        public CIM_NetworkPortConfigurationService(IWSManClient client) : base(client)
        {
        }

        /// <summary>
        /// The input class is private because only AddLANEndpoint builds it. Its properties have
        /// setters only, since the request is only written, never read.
        /// </summary>
        [Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot("AddLANEndpoint_INPUT", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_NetworkPortConfigurationService", IsNullable = false)]
        private class AddLANEndpoint_INPUT : CimParams
        {
            /// <summary>
            /// The namespace passed in qualifies the parameter elements of the request.
            /// </summary>
            public AddLANEndpoint_INPUT(string ns) : base(ns)
            {
            }

            [CimField(false, false)]
            public virtual CimReference Port
            {
                set
                {
                    // The reference is serialized with false here, as for the association
                    // reference fields, while the key setters in the CimKeys classes pass true.
                    this.SetOrAddField("Port",value.Serialize(false));
                }
            }

            [CimField(false, true)]
            public virtual string Address
            {
                set
                {
                    this.SetOrAddField("Address", value) ;
                }
            }

            [CimField(false, false)]
            public virtual string LANID
            {
                set
                {
                    this.SetOrAddField("LANID", value) ;
                }
            }

            [CimField(false, false)]
            public virtual string[] AliasAddresses
            {
                set
                {
                    this.SetOrAddField("AliasAddresses", value);
                }
            }

            [CimField(false, false)]
            public virtual string[] GroupAddresses
            {
                set
                {
                    this.SetOrAddField("GroupAddresses", value);
                }
            }

        }

        // private class to parse the output of the method AddLANEndpoint
        [Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot("AddLANEndpoint_OUTPUT", Namespace = "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_NetworkPortConfigurationService", IsNullable = false)]
        private class AddLANEndpoint_OUTPUT : CimParams
        {
            /// <summary>
            /// The output class has only a getter, because the response is only read.
            /// </summary>
            public AddLANEndpoint_OUTPUT() : base("")
            {
            }

            [CimField(false,false)]
            public virtual CimReference Endpoint
            {
                get
                {
                    // Index 0 is taken without a length check, so this getter must only be reached
                    // after ContainsField("Endpoint") has been confirmed, as AddLANEndpoint does.
                    string node = this.GetField("Endpoint")[0];
                    // The reference is built with this fixed schema namespace, not with the
                    // instance namespace that the association classes below use for their
                    // reference fields.
                    CimReference cimRef = new CimReference("Endpoint", "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_NetworkPortConfigurationService", node);
                    return cimRef;
                }
            }
        }

        /// <summary>
        /// Invokes the method AddLANEndpoint
        /// </summary>
        /// <param name="inPort">Input reference parameter Port. Reference to a port in the System.</param>
        /// <param name="inAddress">Input parameter Address. MAC Address of LANEndpoint to add</param>
        /// <param name="inLANID">Input parameter LANID. Sets the MDI link configuration (in media types that support MDI configuration)</param>
        /// <param name="inAliasAddresses">Input array parameter AliasAddresses. Additional MAC addresses which identify the port.</param>
        /// <param name="inGroupAddresses">Input array parameter GroupAddresses. Addresses which do not identify specifically this port, and hence must be communicated using broadcast or multicast messages.</param>
        /// <param name="outEndpoint">Output reference parameter Endpoint. Reference to new endpoint created.</param>
        /// <returns>0 - Completed with No Error
        /// 1 - Not Supported
        /// 2 - Unknown/Unspecified Error
        /// 4 - Invalid Parameter
        /// 4096 - Invalid EndPoint
        /// 4097 - Invalid Group Address
        /// 4098 - Invalid Alias Address
        /// 4099 - Endpoint Exists because of Logical Port
        /// </returns>
        public virtual uint AddLANEndpoint(CimReference inPort, string inAddress, string inLANID, string[] inAliasAddresses, string[] inGroupAddresses, out CimReference outEndpoint   )
        {
            // The input block takes this instance's namespace, so the request parameters are
            // qualified the same way as the service object they are sent to.
            AddLANEndpoint_INPUT input = new AddLANEndpoint_INPUT(this.XmlNamespace);
            // Each argument is copied only when it is not null, so a null argument leaves its
            // element out of the request entirely rather than sending an empty one. This also
            // keeps the Port setter from calling Serialize on a null reference.
            if(inPort!=null)
                input.Port = inPort;
            if(inAddress!=null)
                input.Address = inAddress;
            if(inLANID!=null)
                input.LANID = inLANID;
            // An empty array is not null and so is still passed to the setter; only null
            // suppresses the AliasAddresses element.
            if(inAliasAddresses!=null)
                input.AliasAddresses = inAliasAddresses;
            if(inGroupAddresses!=null)
                input.GroupAddresses = inGroupAddresses;

            //Invoke method
            AddLANEndpoint_OUTPUT output = new AddLANEndpoint_OUTPUT();
            // The return value is the method's own status code, such as 0, 1, 2, 4 or 4096 to
            // 4099, and not a transport result, so a nonzero value here still means the exchange
            // itself went through.
            uint retVal  = this.Invoke<AddLANEndpoint_INPUT,AddLANEndpoint_OUTPUT>("AddLANEndpoint", input, out output );

            //Set output parameter
            outEndpoint = null;

            // The output is read only when the call reports the success code, so on any failure
            // code outEndpoint stays null even if the response carried an Endpoint element.
            if(retVal==(uint)CimSupportedMethodsEnum.AddLANEndpointEnum.CompletedwithNoError)
            {
                // A successful call can still omit Endpoint, so the caller must check outEndpoint
                // for null even when the return value is zero.
                if(output.ContainsField("Endpoint"))
                    outEndpoint = output.Endpoint;
            }

            return retVal;
        }

        /// <summary>
        /// Enumerates all the instances of CIM_NetworkPortConfigurationService
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        /// <param name="cimKeys">CimKeys used to select the collection to enumerate. Leave empty to enumerate all the collection</param>
        /// <returns></returns>		
        public static Collection<CIM_NetworkPortConfigurationService> Enumerate(IWSManClient client, CimBase.CimKeys cimKeys) 
        {
            List<CIM_NetworkPortConfigurationService> results = CimBase.Enumerate<CIM_NetworkPortConfigurationService>(client, cimKeys);
            return new Collection<CIM_NetworkPortConfigurationService>( results );
        }

        /// <summary>
        /// Enumerates all the instances of CIM_NetworkPortConfigurationService
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        /// <returns></returns>
        public static Collection<CIM_NetworkPortConfigurationService> Enumerate(IWSManClient client) 
        {
            List<CIM_NetworkPortConfigurationService> results = CimBase.Enumerate<CIM_NetworkPortConfigurationService>(client);
            return new Collection<CIM_NetworkPortConfigurationService>( results );
        }

        /// <summary>
        /// Deletes all the CIM_NetworkPortConfigurationService collection
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        public static void Delete(IWSManClient client)
        {
            CimBase.Delete<CIM_NetworkPortConfigurationService>(client);
        }

        public new class CimKeys : CIM_Service.CimKeys
        {
            public CimKeys() : base()
            {
            }

        }
    }

    /// <summary>
    /// <para>A weak aggregation that describes the relationship of an ordered component and a CIM_ManagedElement, which is the aggregate. In particular, the order of the components of the aggregate can be specified. This is useful, for example, to define memory configurations in which the order of aggregated components is critical in defining the device's behavior.</para>
    /// </summary>
    [Serializable]
    [XmlType("CIM_OrderedComponent", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_OrderedComponent")]
    [XmlRoot("CIM_OrderedComponent", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_OrderedComponent", IsNullable=false)]
    public class CIM_OrderedComponent : CIM_Component
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CIM_OrderedComponent() 
        {
        }

        public CIM_OrderedComponent(string xml) : base(null)
        {
            this.Deserialize(xml);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="client">WsMan request helper</param>
        public CIM_OrderedComponent(IWSManClient client) : base(client)
        {
        }

        public virtual void RemoveAssignedSequence()
        {
            this.RemoveField("AssignedSequence");
        }

        public virtual bool AssignedSequenceExist
        {
            get
            {
                return this.ContainsField("AssignedSequence");
            }
        }

        /// <summary>
        /// Field AssignedSequence
        /// </summary>
        [CimField(false, false)]
        public virtual ulong AssignedSequence
        {
            get
            {
                // AssignedSequence is read as a 64-bit unsigned value, so a negative number in the
                // data throws instead of being accepted.
                return ulong.Parse( this["AssignedSequence"][0], CultureInfo.InvariantCulture);
            }
            set
            {
                // Writing with the invariant culture keeps the sequence text plain digits, so 12
                // is stored as "12".
                this.SetOrAddField("AssignedSequence", value.ToString(CultureInfo.InvariantCulture));
            }
        } 

        /// <summary>
        /// Enumerates all the instances of CIM_OrderedComponent
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        /// <param name="cimKeys">CimKeys used to select the collection to enumerate. Leave empty to enumerate all the collection</param>
        /// <returns></returns>		
        public static Collection<CIM_OrderedComponent> Enumerate(IWSManClient client, CimBase.CimKeys cimKeys) 
        {
            List<CIM_OrderedComponent> results = CimBase.Enumerate<CIM_OrderedComponent>(client, cimKeys);
            return new Collection<CIM_OrderedComponent>( results );
        }

        /// <summary>
        /// Enumerates all the instances of CIM_OrderedComponent
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        /// <returns></returns>
        public static Collection<CIM_OrderedComponent> Enumerate(IWSManClient client) 
        {
            List<CIM_OrderedComponent> results = CimBase.Enumerate<CIM_OrderedComponent>(client);
            return new Collection<CIM_OrderedComponent>( results );
        }

        /// <summary>
        /// Deletes all the CIM_OrderedComponent collection
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        public static void Delete(IWSManClient client)
        {
            CimBase.Delete<CIM_OrderedComponent>(client);
        }

        public new class CimKeys : CIM_Component.CimKeys
        {
            public CimKeys() : base()
            {
            }

        }
    }

    /// <summary>
    /// <para>OwningCollectionElement is an association that relates a System to a CIMCollection that is instantiated, managed and defined by the System.</para>
    /// </summary>
    [Serializable]
    [XmlType("CIM_OwningCollectionElement", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_OwningCollectionElement")]
    [XmlRoot("CIM_OwningCollectionElement", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_OwningCollectionElement", IsNullable=false)]
    public class CIM_OwningCollectionElement : CimBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CIM_OwningCollectionElement() 
        {
        }

        public CIM_OwningCollectionElement(string xml) : base(null)
        {
            this.Deserialize(xml);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="client">WsMan request helper</param>
        public CIM_OwningCollectionElement(IWSManClient client) : base(client)
        {
        }

        /// <summary>
        /// Field OwnedElement. 
        /// </summary>
        [CimField(true, false)]
        public virtual CimReference OwnedElement
        {
            get
            {
                // Index 0 is read directly, so reading this reference on an instance that lacks
                // the field fails instead of returning null.
                string node = this.GetField("OwnedElement")[0];
                // The reference takes this instance's XmlNamespace, so an instance built with the
                // parameterless or xml constructor carries whatever namespace the base class
                // assigns.
                CimReference cimRef = new CimReference("OwnedElement", XmlNamespace, node);
                return cimRef;
            }
            set
            {
                // A null value throws because Serialize is called on it; there is no Remove method
                // for this key field.
                this.SetOrAddField("OwnedElement",value.Serialize(false));
            }
        }

        /// <summary>
        /// Field OwningElement. The System that instantiates and manages the associated CIMCollection.
        /// </summary>
        [CimField(true, false)]
        public virtual CimReference OwningElement
        {
            get
            {
                string node = this.GetField("OwningElement")[0];
                CimReference cimRef = new CimReference("OwningElement", XmlNamespace, node);
                return cimRef;
            }
            set
            {
                this.SetOrAddField("OwningElement",value.Serialize(false));
            }
        }

        /// <summary>
        /// Enumerates all the instances of CIM_OwningCollectionElement
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        /// <param name="cimKeys">CimKeys used to select the collection to enumerate. Leave empty to enumerate all the collection</param>
        /// <returns></returns>		
        public static Collection<CIM_OwningCollectionElement> Enumerate(IWSManClient client, CimBase.CimKeys cimKeys) 
        {
            List<CIM_OwningCollectionElement> results = CimBase.Enumerate<CIM_OwningCollectionElement>(client, cimKeys);
            return new Collection<CIM_OwningCollectionElement>( results );
        }

        /// <summary>
        /// Enumerates all the instances of CIM_OwningCollectionElement
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        /// <returns></returns>
        public static Collection<CIM_OwningCollectionElement> Enumerate(IWSManClient client) 
        {
            List<CIM_OwningCollectionElement> results = CimBase.Enumerate<CIM_OwningCollectionElement>(client);
            return new Collection<CIM_OwningCollectionElement>( results );
        }

        /// <summary>
        /// Deletes all the CIM_OwningCollectionElement collection
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        public static void Delete(IWSManClient client)
        {
            CimBase.Delete<CIM_OwningCollectionElement>(client);
        }

        public new class CimKeys : CimBase.CimKeys
        {
            /// <summary>
            /// Field OwnedElement. 
            /// </summary>
            public virtual CimReference OwnedElement
            {
                get
                {
                    string node = this.GetKey("OwnedElement");
                    // Keys store the reference in the form written by Serialize(true) below and
                    // are read back with CimReference.Deserialize, unlike the field getters that
                    // wrap the raw node in a new CimReference.
                    CimReference cimRef = CimReference.Deserialize(node);
                    return cimRef;
                }
                set
                {
                    // A null value throws here because Serialize is called on it, so a key can be
                    // replaced but not cleared through this setter.
                    this.SetOrAddKey("OwnedElement", value.Serialize(true));
                }
            }  

            /// <summary>
            /// Field OwningElement. The System that instantiates and manages the associated CIMCollection.
            /// </summary>
            public virtual CimReference OwningElement
            {
                get
                {
                    string node = this.GetKey("OwningElement");
                    CimReference cimRef = CimReference.Deserialize(node);
                    return cimRef;
                }
                set
                {
                    this.SetOrAddKey("OwningElement", value.Serialize(true));
                }
            }  

            /// <summary>
            /// The key class starts with no keys set, and each key is added only when its setter is
            /// used.
            /// </summary>
            public CimKeys() : base()
            {
            }

        }
    }

    /// <summary>
    /// <para>OwningJobElement is an aggregation that represents the relationship between a job and its scoping ManagedElement.</para>
    /// </summary>
    [Serializable]
    [XmlType("CIM_OwningJobElement", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_OwningJobElement")]
    [XmlRoot("CIM_OwningJobElement", Namespace="http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/CIM_OwningJobElement", IsNullable=false)]
    public class CIM_OwningJobElement : CimBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public CIM_OwningJobElement() 
        {
        }

        public CIM_OwningJobElement(string xml) : base(null)
        {
            this.Deserialize(xml);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="client">WsMan request helper</param>
        public CIM_OwningJobElement(IWSManClient client) : base(client)
        {
        }

        /// <summary>
        /// Field OwnedElement. 
        /// </summary>
        [CimField(true, false)]
        public virtual CimReference OwnedElement
        {
            get
            {
                string node = this.GetField("OwnedElement")[0];
                // Index 0 is read without a check, so this getter fails on an instance that lacks
                // the OwnedElement field.
                CimReference cimRef = new CimReference("OwnedElement", XmlNamespace, node);
                return cimRef;
            }
            set
            {
                this.SetOrAddField("OwnedElement",value.Serialize(false));
            }
        }

        /// <summary>
        /// Field OwningElement. The ManagedElement within the context of which the Job is instantiated and executes.
        /// </summary>
        [CimField(true, false)]
        public virtual CimReference OwningElement
        {
            get
            {
                string node = this.GetField("OwningElement")[0];
                CimReference cimRef = new CimReference("OwningElement", XmlNamespace, node);
                return cimRef;
            }
            set
            {
                this.SetOrAddField("OwningElement",value.Serialize(false));
            }
        }

        /// <summary>
        /// Enumerates all the instances of CIM_OwningJobElement
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        /// <param name="cimKeys">CimKeys used to select the collection to enumerate. Leave empty to enumerate all the collection</param>
        /// <returns></returns>		
        public static Collection<CIM_OwningJobElement> Enumerate(IWSManClient client, CimBase.CimKeys cimKeys) 
        {
            List<CIM_OwningJobElement> results = CimBase.Enumerate<CIM_OwningJobElement>(client, cimKeys);
            return new Collection<CIM_OwningJobElement>( results );
        }

        /// <summary>
        /// Enumerates all the instances of CIM_OwningJobElement
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        /// <returns></returns>
        public static Collection<CIM_OwningJobElement> Enumerate(IWSManClient client) 
        {
            List<CIM_OwningJobElement> results = CimBase.Enumerate<CIM_OwningJobElement>(client);
            return new Collection<CIM_OwningJobElement>( results );
        }

        /// <summary>
        /// Deletes all the CIM_OwningJobElement collection
        /// </summary>
        /// <param name="client">The WsMan client used to perform the operation</param>
        public static void Delete(IWSManClient client)
        {
            CimBase.Delete<CIM_OwningJobElement>(client);
        }

        public new class CimKeys : CimBase.CimKeys
        {
            /// <summary>
            /// Field OwnedElement. 
            /// </summary>
            public virtual CimReference OwnedElement
            {
                get
                {
                    string node = this.GetKey("OwnedElement");
                    // Key text is parsed back with CimReference.Deserialize, which matches the
                    // Serialize(true) form written by the setter.
                    CimReference cimRef = CimReference.Deserialize(node);
                    return cimRef;
                }
                set
                {
                    // A null value throws here because Serialize is called on it.
                    this.SetOrAddKey("OwnedElement", value.Serialize(true));
                }
            }  

            /// <summary>
            /// Field OwningElement. The ManagedElement within the context of which the Job is instantiated and executes.
            /// </summary>
            public virtual CimReference OwningElement
            {
                get
                {
                    string node = this.GetKey("OwningElement");
                    CimReference cimRef = CimReference.Deserialize(node);
                    return cimRef;
                }
                set
                {
                    this.SetOrAddKey("OwningElement", value.Serialize(true));
                }
            }  

            public CimKeys() : base()
            {
            }

        }
    }
}
