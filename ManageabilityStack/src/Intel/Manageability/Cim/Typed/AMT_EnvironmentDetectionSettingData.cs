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
	/// The data for environment detection.
	/// </summary>
	[Serializable]
	[XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EnvironmentDetectionSettingData")]
	[XmlRoot("AMT_EnvironmentDetectionSettingData", Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EnvironmentDetectionSettingData", IsNullable = false)]
	public class AMT_EnvironmentDetectionSettingData : Intel.Manageability.Cim.Typed.CIM_SettingData
	{
		/// <summary>
		/// Initializes a new instance of the AMT_EnvironmentDetectionSettingData class.
		/// Necessary for serialization.
		/// </summary>
		public AMT_EnvironmentDetectionSettingData(): base() {}

        /// <summary>
        /// Overload constructor from string
        /// Deserialize a CIM class (or an Enumeration element) and stores result in this instance 
        /// of CIM class.
        /// </summary>
        /// <param name="xml">
        ///     XML doc that represent the data in DASH XML format for the class 
        ///     (or an Enumeration element).
        /// </param>
        public AMT_EnvironmentDetectionSettingData( string xml ):base((Intel.Manageability.WSManagement.IWSManClient)null)
        {
            // Null client, as in the other string constructors.
            Deserialize( xml );
        }

        /// <summary>
        /// Constructor that sets the ManageabilityClient
        /// </summary>
        /// <param name="client">client implementing IWSManClient to set this object's client</param>
        public AMT_EnvironmentDetectionSettingData(Intel.Manageability.WSManagement.IWSManClient client):base(client) 
        {
        }
        #region Properties

				
		/// <summary>
		/// Sets / Gets DetectionAlgorithm.
		/// The value sent to AMT to manage how the device detects network
		/// connectivity.
		/// </summary>
		[CimField(false,true)]
		public virtual System.UInt16 DetectionAlgorithm
		{ 
			set{
				SetOrAddField("DetectionAlgorithm", value.ToString(CultureInfo.InvariantCulture));
			}
			get {
				// Throws if DetectionAlgorithm is absent or not a 16-bit unsigned number.
				return System.UInt16.Parse(this["DetectionAlgorithm"][0], CultureInfo.InvariantCulture);
			}
		}
				
		/// <summary>
		/// Sets / Gets DetectionIPv6LocalPrefixes.
		/// An array of strings, each of which is an IPv6 local prefix used for detection.
		/// </summary>
		[CimField(false,false)]
		public virtual System.String[] DetectionIPv6LocalPrefixes
		{ 
			set{
				// Each array element becomes one repeated field value.
				System.String[] val_string = CimTypesUtils.ArrayToStringArray<System.String>(value);
				SetOrAddField("DetectionIPv6LocalPrefixes", val_string);
			}
			get {
				// Reads every value of the field, not only the first, so the array keeps its order
				// and length.
				System.String[] retVal = CimTypesUtils.StringArrayToArray<System.String>(this["DetectionIPv6LocalPrefixes"]);
				return retVal;
			}
		}
		/// <summary>
		/// Remove DetectionIPv6LocalPrefixes field
		/// </summary>
		public virtual void RemoveDetectionIPv6LocalPrefixes()
		{
			// Removing differs from setting an empty array: the field is dropped from the next
			// write.
			this.RemoveField("DetectionIPv6LocalPrefixes");
		}
		/// <summary>
		/// Checks if DetectionIPv6LocalPrefixes field has been set
		/// </summary>
		public virtual bool DetectionIPv6LocalPrefixesExist
		{
			get{return this.ContainsField("DetectionIPv6LocalPrefixes");}
		}
				
		/// <summary>
		/// Sets / Gets DetectionStrings.
		/// An Array of strings used for detection.
		/// </summary>
		[CimField(false,false)]
		public virtual System.String[] DetectionStrings
		{ 
			set{
				// Same repeated-value encoding as DetectionIPv6LocalPrefixes.
				System.String[] val_string = CimTypesUtils.ArrayToStringArray<System.String>(value);
				SetOrAddField("DetectionStrings", val_string);
			}
			get {
				System.String[] retVal = CimTypesUtils.StringArrayToArray<System.String>(this["DetectionStrings"]);
				return retVal;
			}
		}
		/// <summary>
		/// Remove DetectionStrings field
		/// </summary>
		public virtual void RemoveDetectionStrings()
		{
			this.RemoveField("DetectionStrings");
		}
		/// <summary>
		/// Checks if DetectionStrings field has been set
		/// </summary>
		public virtual bool DetectionStringsExist
		{
			get{return this.ContainsField("DetectionStrings");}
		}
		#endregion Properties
		#region Methods

		/// <summary>
		/// The method is used to add, modify or delete the environment detection policy for System
		/// Defense.
		/// </summary>
		/// <param name="inPolicy">This is either a PolicyAction element (
		/// AMT_EnvironmentDetectionInterfacePolicy ) which is added to the defined
		/// System Defense set, or NULL which causes the set to be cleared.
		/// </param>
		public virtual uint SetSystemDefensePolicy(Intel.Manageability.Cim.CimReference inPolicy)
		{
			SetSystemDefensePolicy_INPUT input = new SetSystemDefensePolicy_INPUT(XmlNamespace);
			// A null reference leaves Policy out of the request, which the method describes as
			// clearing the System Defense set.
			if(inPolicy != null)input.Policy = inPolicy;
			SetSystemDefensePolicy_OUTPUT response = new SetSystemDefensePolicy_OUTPUT();
			uint retVal= this.Invoke<SetSystemDefensePolicy_INPUT, SetSystemDefensePolicy_OUTPUT>("SetSystemDefensePolicy", input, out response);
			return retVal;
			 

		}
		/// <summary>
		/// The method enables Active Management Technology to forward requests from the
		/// host so that they are routed through the VPN, so the user can access
		/// enterprise applications.
		/// </summary>
		/// <param name="inEnable">if True, AMT will forward requests from the host OS so they are routed through the VPN.
		/// </param>
		public virtual uint EnableVpnRouting(System.Nullable<System.Boolean> inEnable)
		{
			EnableVpnRouting_INPUT input = new EnableVpnRouting_INPUT(XmlNamespace);
			// A null argument sends no Enable field rather than false.
			if(inEnable.HasValue)input.Enable = inEnable.Value;
			EnableVpnRouting_OUTPUT response = new EnableVpnRouting_OUTPUT();
			uint retVal= this.Invoke<EnableVpnRouting_INPUT, EnableVpnRouting_OUTPUT>("EnableVpnRouting", input, out response);
			return retVal;
			 

		}
		#endregion

		#region stub methods
			

        static new public Collection<AMT_EnvironmentDetectionSettingData> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys)
        {
            List<AMT_EnvironmentDetectionSettingData> list =Enumerate<AMT_EnvironmentDetectionSettingData>(client, cimKeys);
            return new Collection<AMT_EnvironmentDetectionSettingData>(list);
        }
        static new public Collection<AMT_EnvironmentDetectionSettingData> Enumerate(Intel.Manageability.WSManagement.IWSManClient client)
        {
            List<AMT_EnvironmentDetectionSettingData> list = Enumerate<AMT_EnvironmentDetectionSettingData>(client);
            return new Collection<AMT_EnvironmentDetectionSettingData>(list);
        }
        static new public void Delete(Intel.Manageability.WSManagement.IWSManClient client)
        {
            Delete<AMT_EnvironmentDetectionSettingData>(client);
        }

        #endregion

				#region nested classes
				/// <summary>
        /// Strongely Typed class for SetSystemDefensePolicy_INPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EnvironmentDetectionSettingData", IsNullable = false)]
		    private class SetSystemDefensePolicy_INPUT: CimParams {
            public SetSystemDefensePolicy_INPUT(string ns):base(ns){}
				
		/// <summary>
		/// Sets / Gets  Policy.
		/// This is either a PolicyAction element (
		/// AMT_EnvironmentDetectionInterfacePolicy ) which is added to the defined
		/// System Defense set, or NULL which causes the set to be cleared.
		/// </summary>
			[CimField(false,false)]
			public virtual CimReference Policy
			{
				set{
					// Serialize(false) matches the field form used for the references in
					// AMT_EACCredentialContext.
					SetOrAddField("Policy", value.Serialize(false));
				}
			}
		}
			

				/// <summary>
        /// Strongely Typed class for SetSystemDefensePolicy_OUTPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EnvironmentDetectionSettingData", IsNullable = false)]
		    private class SetSystemDefensePolicy_OUTPUT: CimParams {
        	  public SetSystemDefensePolicy_OUTPUT():base(""){}
		}
			

				/// <summary>
        /// Strongely Typed class for EnableVpnRouting_INPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EnvironmentDetectionSettingData", IsNullable = false)]
		    private class EnableVpnRouting_INPUT: CimParams {
            public EnableVpnRouting_INPUT(string ns):base(ns){}
				
		/// <summary>
		/// Sets / Gets  Enable.
		/// if True, AMT will forward requests from the host OS so they are routed through the VPN.
		/// </summary>
			[CimField(false,true)]
			public virtual System.Boolean Enable
			{
				set{
					// Lower-cased so the wire sees "true" or "false" rather than "True" or
					// "False".
					SetOrAddField("Enable", value.ToString().ToLower(CultureInfo.InvariantCulture));
				}
			}
		}
			

				/// <summary>
        /// Strongely Typed class for EnableVpnRouting_OUTPUT
        /// </summary>
		[Serializable]
        [XmlType(AnonymousType = true)]
        [XmlRoot(Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EnvironmentDetectionSettingData", IsNullable = false)]
		    private class EnableVpnRouting_OUTPUT: CimParams {
        	  public EnableVpnRouting_OUTPUT():base(""){}
		}
			#endregion
        /// <summary>
        /// CimKeys class for AMT_EnvironmentDetectionSettingData
        /// </summary>
        public new class CimKeys: CIM_SettingData.CimKeys
        {
        }
	}
}
