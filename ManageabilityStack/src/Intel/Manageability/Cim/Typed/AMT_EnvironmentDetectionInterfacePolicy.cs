using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;

namespace Intel.Manageability.Cim.Typed
{
	/// <summary>
	/// This class manages the enabling of environment detection. It doesn't have a
	/// create method, and therefore it cannot create new policy actions.  It has a
	/// delete method, which can be used to delete unnecessary policies.
	/// </summary>
	[Serializable]
	[XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EnvironmentDetectionInterfacePolicy")]
	[XmlRoot("AMT_EnvironmentDetectionInterfacePolicy", Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EnvironmentDetectionInterfacePolicy", IsNullable = false)]
	public class AMT_EnvironmentDetectionInterfacePolicy : Intel.Manageability.Cim.Typed.AMT_InterfacePolicy
	{
		/// <summary>
		/// Initializes a new instance of the AMT_EnvironmentDetectionInterfacePolicy class.
		/// Necessary for serialization.
		/// </summary>
		public AMT_EnvironmentDetectionInterfacePolicy(): base() {}

        /// <summary>
        /// Overload constructor from string
        /// Deserialize a CIM class (or an Enumeration element) and stores result in this instance 
        /// of CIM class.
        /// </summary>
        /// <param name="xml">
        ///     XML doc that represent the data in DASH XML format for the class 
        ///     (or an Enumeration element).
        /// </param>
        public AMT_EnvironmentDetectionInterfacePolicy( string xml ):base((Intel.Manageability.WSManagement.IWSManClient)null)
        {
            // Null client: the parsed object cannot call the device until a client is set.
            Deserialize( xml );
        }

        /// <summary>
        /// Constructor that sets the ManageabilityClient
        /// </summary>
        /// <param name="client">client implementing IWSManClient to set this object's client</param>
        public AMT_EnvironmentDetectionInterfacePolicy(Intel.Manageability.WSManagement.IWSManClient client):base(client) 
        {
        }
        #region Properties

				
		/// <summary>
		/// Sets / Gets Enabled.
		/// If this is true, then the device attempts environment detection.  If this is
		/// false, the device does not attempt to detect the environment.
		/// </summary>
		[CimField(false,false)]
		public virtual System.Boolean Enabled
		{ 
			set{
				// bool.ToString gives "True" or "False"; lowering it gives the "true" or "false"
				// form the wire uses.
				SetOrAddField("Enabled", value.ToString().ToLower(CultureInfo.InvariantCulture));
			}
			get {
				// bool.Parse accepts the lower-case form written by the setter; it throws if the
				// field is missing.
				return System.Boolean.Parse(this["Enabled"][0]);
			}
		}
		/// <summary>
		/// Remove Enabled field
		/// </summary>
		public virtual void RemoveEnabled()
		{
			// Removing the field omits it from the next write, unlike setting it false.
			this.RemoveField("Enabled");
		}
		/// <summary>
		/// Checks if Enabled field has been set
		/// </summary>
		public virtual bool EnabledExist
		{
			get{return this.ContainsField("Enabled");}
		}
		#endregion Properties
		#region stub methods
			

        static new public Collection<AMT_EnvironmentDetectionInterfacePolicy> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys)
        {
            List<AMT_EnvironmentDetectionInterfacePolicy> list =Enumerate<AMT_EnvironmentDetectionInterfacePolicy>(client, cimKeys);
            return new Collection<AMT_EnvironmentDetectionInterfacePolicy>(list);
        }
        static new public Collection<AMT_EnvironmentDetectionInterfacePolicy> Enumerate(Intel.Manageability.WSManagement.IWSManClient client)
        {
            List<AMT_EnvironmentDetectionInterfacePolicy> list = Enumerate<AMT_EnvironmentDetectionInterfacePolicy>(client);
            return new Collection<AMT_EnvironmentDetectionInterfacePolicy>(list);
        }
        static new public void Delete(Intel.Manageability.WSManagement.IWSManClient client)
        {
            Delete<AMT_EnvironmentDetectionInterfacePolicy>(client);
        }

        #endregion
        /// <summary>
        /// CimKeys class for AMT_EnvironmentDetectionInterfacePolicy
        /// </summary>
        public new class CimKeys: AMT_InterfacePolicy.CimKeys
        {
        }
	}
}
