using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using Intel.Manageability.Cim.Untyped;
using System.Globalization;
using Intel.Manageability.WSManagement;
using System.Collections.Generic;
using Intel.Manageability.Exceptions;

namespace Intel.Manageability.Cim.Typed
{
	/// <summary>
	/// The class provides methods to manipulate endpoint access control posture.
	/// </summary>
	[Serializable]
	[XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EndpointAccessControlService")]
	[XmlRoot("AMT_EndpointAccessControlService", Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EndpointAccessControlService", IsNullable = false)]
	public class AMT_EndpointAccessControlService : Intel.Manageability.Cim.Typed.CIM_Service
	{
		/// <summary>
		/// Initializes a new instance of the AMT_EndpointAccessControlService class.
		/// Necessary for serialization.
		/// </summary>
		public AMT_EndpointAccessControlService(): base() {}

        /// <summary>
        /// Overload constructor from string
        /// Deserialize a CIM class (or an Enumeration element) and stores result in this instance 
        /// of CIM class.
        /// </summary>
        /// <param name="xml">
        ///     XML doc that represent the data in DASH XML format for the class 
        ///     (or an Enumeration element).
        /// </param>
        public AMT_EndpointAccessControlService( string xml ):base((Intel.Manageability.WSManagement.IWSManClient)null)
        {
            // The client is null here, so Invoke-based methods need a client before they can be
            // called.
            Deserialize( xml );
        }

        /// <summary>
        /// Constructor that sets the ManageabilityClient
        /// </summary>
        /// <param name="client">client implementing IWSManClient to set this object's client</param>
        public AMT_EndpointAccessControlService(Intel.Manageability.WSManagement.IWSManClient client):base(client) 
        {
        }
		#region Methods

		/// <summary>
		/// The method returns the current agent platform posture. The method returns
		/// information about one posture type.  If a posture type is not supported, the
		/// method returns an error code and all parameters are empty.
		/// </summary>
		/// <param name="inPostureType">Active Management Technology can send three types of posture.
		/// The input parameter requests the sending of one posture type.  This parameter
		/// maps to ODP_PostureType in the network packet formats section 2.2, where the
		/// enumeration values are stated.
		/// possible values:
		///<list type="bullet">
		///<item>0 = Manageability Engine (ME)</item>
		///<item>1 = OS Agent</item>
		///<item>2 = OS Agent Change Hash</item>
		///</list>
		/// </param>
		/// <param name="outSignedPosture">A base64-encoded array of bytes that represents the posture succession if more
		/// than one health statement is requested and the current posture is of a
		/// specified type.  A simple base64 decode will return the byte array that is
		/// described as an octet string in the PA-TNC message.  The posture is a
		/// concatenation of all posture messages for any applicable posture senders
		/// (agent, ME, BIOS).  The succession is created by all posture senders that have
		/// a handshake with the Active Management Technology. For example, when ME sends
		/// agent posture, the agent posture response will include an agent message as
		/// well as a Manageability Engine message,  The agent message replies with the
		/// hash of the Manageability Engine message.  The Manageability Engine message
		/// contains a set of IMV ID hash pairs (narrow messages).
		/// </param>
		/// <param name="outPostureChangeHash">A base64-encoded array of bytes that represents the current hash of all
		/// valid posture.  The only case where this hash is sent back is when the Input
		/// PostureType is ODP_CHANGE_HASH_ALGORITHM.  In this scenario, the NBPC is
		/// requesting the change hash only of all current posture.
		/// </param>
		public virtual uint GetPosture(System.UInt16? inPostureType, out System.Byte[] outSignedPosture, out System.Byte[] outPostureChangeHash)
		{
			// An unset nullable input leaves PostureType out of the request entirely instead of
			// sending 0, which would mean the ME posture type.
			GetPosture_INPUT input = new GetPosture_INPUT(XmlNamespace);
			if(inPostureType.HasValue)input.PostureType = inPostureType.Value;
			GetPosture_OUTPUT response = new GetPosture_OUTPUT();
			uint retVal= this.Invoke<GetPosture_INPUT, GetPosture_OUTPUT>("GetPosture", input, out response);
			// assigning output parameters
			outSignedPosture=null;
			outPostureChangeHash=null;
			if(retVal == 0) //No Error
			{
				// Each output is taken only when the response holds it; a success without
				// SignedPosture still leaves it null.
				if(response.ContainsField("SignedPosture"))outSignedPosture = (System.Byte[])response.SignedPosture;
				// PostureChangeHash is usually present only for the change-hash posture type, so
				// null here is normal for other types.
				if(response.ContainsField("PostureChangeHash"))outPostureChangeHash = (System.Byte[])response.PostureChangeHash;
			}
			return retVal; 
			 
		}
		/// <summary>
		/// The method returns the current agent platform posture hash. The method
		/// returns information about one posture type. If a posture type is not
		/// supported, the method returns an error code and all parameters are empty.
		/// </summary>
		/// <param name="inPostureType">Active Management Technology can send three types of posture.  The input
		/// parameter requests the sending of one posture type.  This parameter maps to
		/// ODP_PostureType in the network packet formats section 2.2, where the
		/// enumeration values are stated.
		/// possible values:
		///<list type="bullet">
		///<item>0 = Manageability Engine (ME)</item>
		///<item>1 = OS Agent</item>
		///<item>2 = OS Agent Change Hash</item>
		///</list>
		/// </param>
		/// <param name="outPostureChangeHash">A base64-encoded array of bytes that represents the current hash of all
		/// valid posture.  The only case where this hash is sent back is when the Input
		/// PostureType is ODP_CHANGE_HASH_ALGORITHM.  In this scenario, the NBPC is
		/// requesting the change hash only of all current posture.
		/// </param>
		public virtual uint GetPostureHash(System.UInt16? inPostureType, out System.Byte[] outPostureChangeHash)
		{
			GetPostureHash_INPUT input = new GetPostureHash_INPUT(XmlNamespace);
			// As in GetPosture, a null type omits the field rather than sending 0.
			if(inPostureType.HasValue)input.PostureType = inPostureType.Value;
			GetPostureHash_OUTPUT response = new GetPostureHash_OUTPUT();
			uint retVal= this.Invoke<GetPostureHash_INPUT, GetPostureHash_OUTPUT>("GetPostureHash", input, out response);
			// assigning output parameters
			outPostureChangeHash=null;
			if(retVal == 0) //No Error
			{
				if(response.ContainsField("PostureChangeHash"))outPostureChangeHash = (System.Byte[])response.PostureChangeHash;
			}
			return retVal; 
			 
		}
		/// <summary>
		/// The method forces Active Management Technology to request a new platform
		/// posture from the operating system. This calls the IF-M posture transport
		/// protocol, IF-M PTP to request the posture.
		/// </summary>
		/// <param name="inUpdateType">Active Management Technology requests posture based on event types. This
		/// parameter defines the event types related to posture requests.
		/// </param>
		public virtual uint UpdatePostureState(System.UInt16? inUpdateType)
		{
			UpdatePostureState_INPUT input = new UpdatePostureState_INPUT(XmlNamespace);
			// A null update type sends the request with no UpdateType field.
			if(inUpdateType.HasValue)input.UpdateType = inUpdateType.Value;
			UpdatePostureState_OUTPUT response = new UpdatePostureState_OUTPUT();
			// The output class has no fields; only the return code carries a result.
			uint retVal= this.Invoke<UpdatePostureState_INPUT, UpdatePostureState_OUTPUT>("UpdatePostureState", input, out response);
			return retVal;
			 

		}
		/// <summary>
		/// The method returns the posture transport tunnel options.
		/// </summary>
		/// <param name="outEacVendors">Active Management Technology can accept posture content from multiple
		/// vendors by implementing a Posture Broker (IF-IMC).  This parameter defines
		/// those vendors supported.  The method returns the vendors to which the service
		/// is currently configured to support (typically supports one) and the vendors
		/// available for posture between the registered set of IMV and IMC.
		/// </param>
		/// <param name="outPostureHashAlgorithm">The hash algorithm that defines how to hash posture.
		/// possible values:
		///<list type="bullet">
		///<item>0 = SHA-1</item>
		///<item>1 = SHA-256</item>
		///<item>2 = SHA-384</item>
		///</list>
		/// </param>
		public virtual uint GetEacOptions(out System.UInt32 outEacVendors, out System.UInt32 outPostureHashAlgorithm)
		{
			// No input fields are set; the request carries only the namespace.
			GetEacOptions_INPUT input = new GetEacOptions_INPUT(XmlNamespace);
			GetEacOptions_OUTPUT response = new GetEacOptions_OUTPUT();
			uint retVal= this.Invoke<GetEacOptions_INPUT, GetEacOptions_OUTPUT>("GetEacOptions", input, out response);
			// assigning output parameters
			outEacVendors=0;
			outPostureHashAlgorithm=0;
			if(retVal == 0) //No Error
			{
				// A missing field on success also leaves 0 rather than failing.
				if(response.ContainsField("EacVendors"))outEacVendors = (System.UInt32)response.EacVendors;
				if(response.ContainsField("PostureHashAlgorithm"))outPostureHashAlgorithm = (System.UInt32)response.PostureHashAlgorithm;
			}
			return retVal; 
			 
		}
		/// <summary>
		/// The method sets the posture transport tunnel options.
		/// </summary>
		/// <param name="inEacVendors">Active Management Technology can accept posture content from multiple
		/// vendors by implementing a Posture Broker (IF-IMC).  This parameter defines
		/// those vendors supported.  The method sets the vendors to which the service is
		/// currently configured to support and the vendors available for posture between
		/// the registered set of IMV and IMC.  If a vendor is not supported, the method
		/// returns an error.  If the vendor is 'All', the method returns an error if one
		/// is not configured.
		/// </param>
		/// <param name="inPostureHashAlgorithm">The hash algorithm that defines how to hash posture.
		/// possible values:
		///<list type="bullet">
		///<item>0 = SHA-1</item>
		///<item>1 = SHA-256</item>
		///<item>2 = SHA-384</item>
		///</list>
		/// </param>
		public virtual uint SetEacOptions(System.UInt32? inEacVendors, System.UInt32? inPostureHashAlgorithm)
		{
			SetEacOptions_INPUT input = new SetEacOptions_INPUT(XmlNamespace);
			// Each option is sent only if given, so one value can be changed without resending the
			// other.
			if(inEacVendors.HasValue)input.EacVendors = inEacVendors.Value;
			if(inPostureHashAlgorithm.HasValue)input.PostureHashAlgorithm = inPostureHashAlgorithm.Value;
			SetEacOptions_OUTPUT response = new SetEacOptions_OUTPUT();
			uint retVal= this.Invoke<SetEacOptions_INPUT, SetEacOptions_OUTPUT>("SetEacOptions", input, out response);
			return retVal;
			 

		}
		#endregion

		#region stub methods
			

        static new public Collection<AMT_EndpointAccessControlService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys)
        {
            List<AMT_EndpointAccessControlService> list =Enumerate<AMT_EndpointAccessControlService>(client, cimKeys);
            return new Collection<AMT_EndpointAccessControlService>(list);
        }
        static new public Collection<AMT_EndpointAccessControlService> Enumerate(Intel.Manageability.WSManagement.IWSManClient client)
        {
            List<AMT_EndpointAccessControlService> list = Enumerate<AMT_EndpointAccessControlService>(client);
            return new Collection<AMT_EndpointAccessControlService>(list);
        }
        static new public void Delete(Intel.Manageability.WSManagement.IWSManClient client)
        {
            Delete<AMT_EndpointAccessControlService>(client);
        }

        #endregion

				#region nested classes
				/// <summary>
        /// Strongely Typed class for GetPosture_INPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EndpointAccessControlService", IsNullable = false)]
		    private class GetPosture_INPUT: CimParams {
            /// <summary>
            /// The namespace passed in is the owning class's XmlNamespace, which ties the
            /// parameters to this method's schema.
            /// </summary>
            public GetPosture_INPUT(string ns):base(ns){}
				
		/// <summary>
		/// Sets / Gets  PostureType.
		/// Active Management Technology can send three types of posture.  The input
		/// parameter requests the sending of one posture type.  This parameter maps to
		/// ODP_PostureType in the network packet formats section 2.2, where the
		/// enumeration values are stated.
		/// possible values:
		///<list type="bullet">
		///<item>0 = Manageability Engine (ME)</item>
		///<item>1 = OS Agent</item>
		///<item>2 = OS Agent Change Hash</item>
		///</list>
		/// </summary>
			[CimField(false,true)]
			public virtual ushort PostureType
			{
				set{
					// Invariant culture keeps the number free of locale separators.
					SetOrAddField("PostureType", value.ToString(CultureInfo.InvariantCulture));
				}
			}
		}
			

				/// <summary>
        /// Strongely Typed class for GetPosture_OUTPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EndpointAccessControlService", IsNullable = false)]
		    private class GetPosture_OUTPUT: CimParams {
        	  /// <summary>
        	  /// Output parameters are filled from the response, so no namespace is given here.
        	  /// </summary>
        	  public GetPosture_OUTPUT():base(""){}
				
		/// <summary>
		/// Sets / Gets  SignedPosture.
		/// A base64-encoded array of bytes that represents the posture succession if more
		/// than one health statement is requested and the current posture is of a
		/// specified type.  A simple base64 decode will return the byte array that is
		/// described as an octet string in the PA-TNC message.  The posture is a
		/// concatenation of all posture messages for any applicable posture senders
		/// (agent, ME, BIOS).  The succession is created by all posture senders that have
		/// a handshake with the Active Management Technology. For example, when ME sends
		/// agent posture, the agent posture response will include an agent message as
		/// well as a Manageability Engine message,  The agent message replies with the
		/// hash of the Manageability Engine message.  The Manageability Engine message
		/// contains a set of IMV ID hash pairs (narrow messages).
		/// </summary>
			[CimField(false,false)]
			public virtual byte[] SignedPosture
			{
				get{
					// The wire value is base64; a malformed string makes Convert.FromBase64String
					// throw FormatException. Callers check ContainsField first so a missing field
					// is not read.
					return System.Convert.FromBase64String(this.GetField("SignedPosture")[0]);
				}
			}
				
		/// <summary>
		/// Sets / Gets  PostureChangeHash.
		/// A base64-encoded array of bytes that represents the current hash of all
		/// valid posture.  The only case where this hash is sent back is when the Input
		/// PostureType is ODP_CHANGE_HASH_ALGORITHM.  In this scenario, the NBPC is
		/// requesting the change hash only of all current posture.
		/// </summary>
			[CimField(false,false)]
			public virtual byte[] PostureChangeHash
			{
				get{
					// Same base64 decoding rule as SignedPosture.
					return System.Convert.FromBase64String(this.GetField("PostureChangeHash")[0]);
				}
			}
		}
			

				/// <summary>
        /// Strongely Typed class for GetPostureHash_INPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EndpointAccessControlService", IsNullable = false)]
		    private class GetPostureHash_INPUT: CimParams {
            public GetPostureHash_INPUT(string ns):base(ns){}
				
		/// <summary>
		/// Sets / Gets  PostureType.
		/// Active Management Technology can send three types of posture.  The input
		/// parameter requests the sending of one posture type.  This parameter maps to
		/// ODP_PostureType in the network packet formats section 2.2, where the
		/// enumeration values are stated.
		/// possible values:
		///<list type="bullet">
		///<item>0 = Manageability Engine (ME)</item>
		///<item>1 = OS Agent</item>
		///<item>2 = OS Agent Change Hash</item>
		///</list>
		/// </summary>
			[CimField(false,true)]
			public virtual ushort PostureType
			{
				set{
					SetOrAddField("PostureType", value.ToString(CultureInfo.InvariantCulture));
				}
			}
		}
			

				/// <summary>
        /// Strongely Typed class for GetPostureHash_OUTPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EndpointAccessControlService", IsNullable = false)]
		    private class GetPostureHash_OUTPUT: CimParams {
        	  public GetPostureHash_OUTPUT():base(""){}
				
		/// <summary>
		/// Sets / Gets  PostureChangeHash.
		/// A base64-encoded array of bytes that represents the current hash of all
		/// valid posture.  The only case where this hash is sent back is when the Input
		/// PostureType is ODP_CHANGE_HASH_ALGORITHM.  In this scenario, the NBPC is
		/// requesting the change hash only of all current posture.
		/// </summary>
			[CimField(false,false)]
			public virtual byte[] PostureChangeHash
			{
				get{
					// Only read after ContainsField succeeds in GetPostureHash.
					return System.Convert.FromBase64String(this.GetField("PostureChangeHash")[0]);
				}
			}
		}
			

				/// <summary>
        /// Strongely Typed class for UpdatePostureState_INPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EndpointAccessControlService", IsNullable = false)]
		    private class UpdatePostureState_INPUT: CimParams {
            public UpdatePostureState_INPUT(string ns):base(ns){}
				
		/// <summary>
		/// Sets / Gets  UpdateType.
		/// Active Management Technology requests posture based on event types. This
		/// parameter defines the event types related to posture requests.
		/// </summary>
			[CimField(false,true)]
			public virtual ushort UpdateType
			{
				set{
					// Invariant culture keeps the value as plain digits, e.g. 1 is sent as "1".
					SetOrAddField("UpdateType", value.ToString(CultureInfo.InvariantCulture));
				}
			}
		}
			

				/// <summary>
        /// Strongely Typed class for UpdatePostureState_OUTPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EndpointAccessControlService", IsNullable = false)]
		    private class UpdatePostureState_OUTPUT: CimParams {
        	  public UpdatePostureState_OUTPUT():base(""){}
		}
			

				/// <summary>
        /// Strongely Typed class for GetEacOptions_INPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EndpointAccessControlService", IsNullable = false)]
		    private class GetEacOptions_INPUT: CimParams {
            public GetEacOptions_INPUT(string ns):base(ns){}
		}
			

				/// <summary>
        /// Strongely Typed class for GetEacOptions_OUTPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EndpointAccessControlService", IsNullable = false)]
		    private class GetEacOptions_OUTPUT: CimParams {
        	  public GetEacOptions_OUTPUT():base(""){}
				
		/// <summary>
		/// Sets / Gets  EacVendors.
		/// Active Management Technology can accept posture content from multiple
		/// vendors by implementing a Posture Broker (IF-IMC).  This parameter defines
		/// those vendors supported.  The method returns the vendors to which the service
		/// is currently configured to support (typically supports one) and the vendors
		/// available for posture between the registered set of IMV and IMC.
		/// </summary>
			[CimField(false,false)]
			public virtual uint EacVendors
			{
				get{
					// uint.Parse throws if the field is missing or not a plain unsigned number;
					// GetEacOptions checks ContainsField before reading.
					return uint.Parse(this["EacVendors"][0],CultureInfo.InvariantCulture);
				}
			}
				
		/// <summary>
		/// Sets / Gets  PostureHashAlgorithm.
		/// The hash algorithm that defines how to hash posture.
		/// possible values:
		///<list type="bullet">
		///<item>0 = SHA-1</item>
		///<item>1 = SHA-256</item>
		///<item>2 = SHA-384</item>
		///</list>
		/// </summary>
			[CimField(false,false)]
			public virtual uint PostureHashAlgorithm
			{
				get{
					// The parsed value is 0, 1 or 2 for SHA-1, SHA-256 or SHA-384.
					return uint.Parse(this["PostureHashAlgorithm"][0],CultureInfo.InvariantCulture);
				}
			}
		}
			

				/// <summary>
        /// Strongely Typed class for SetEacOptions_INPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EndpointAccessControlService", IsNullable = false)]
		    private class SetEacOptions_INPUT: CimParams {
            public SetEacOptions_INPUT(string ns):base(ns){}
				
		/// <summary>
		/// Sets / Gets  EacVendors.
		/// Active Management Technology can accept posture content from multiple
		/// vendors by implementing a Posture Broker (IF-IMC).  This parameter defines
		/// those vendors supported.  The method sets the vendors to which the service is
		/// currently configured to support and the vendors available for posture between
		/// the registered set of IMV and IMC.  If a vendor is not supported, the method
		/// returns an error.  If the vendor is 'All', the method returns an error if one
		/// is not configured.
		/// </summary>
			[CimField(false,true)]
			public virtual uint EacVendors
			{
				set{
					// Written as invariant decimal digits.
					SetOrAddField("EacVendors", value.ToString(CultureInfo.InvariantCulture));
				}
			}
				
		/// <summary>
		/// Sets / Gets  PostureHashAlgorithm.
		/// The hash algorithm that defines how to hash posture.
		/// possible values:
		///<list type="bullet">
		///<item>0 = SHA-1</item>
		///<item>1 = SHA-256</item>
		///<item>2 = SHA-384</item>
		///</list>
		/// </summary>
			[CimField(false,true)]
			public virtual uint PostureHashAlgorithm
			{
				set{
					SetOrAddField("PostureHashAlgorithm", value.ToString(CultureInfo.InvariantCulture));
				}
			}
		}
			

				/// <summary>
        /// Strongely Typed class for SetEacOptions_OUTPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EndpointAccessControlService", IsNullable = false)]
		    private class SetEacOptions_OUTPUT: CimParams {
        	  public SetEacOptions_OUTPUT():base(""){}
		}
			#endregion
        /// <summary>
        /// CimKeys class for AMT_EndpointAccessControlService
        /// </summary>
        public new class CimKeys: CIM_Service.CimKeys
        {
        }
	}
}
