using System;
using System.Xml.Serialization;
using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Intel.Manageability.Cim.Typed
{
	/// <summary>
	/// Represents a CIM class that contains credentials needed to access endpoint platform access control.
	/// </summary>
	[Serializable]
	[XmlType(Namespace="http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EACCredentialContext")]
	[XmlRoot("AMT_EACCredentialContext", Namespace = "http://intel.com/wbem/wscim/1/amt-schema/1/AMT_EACCredentialContext", IsNullable = false)]
	public class AMT_EACCredentialContext : Intel.Manageability.Cim.Typed.CIM_CredentialContext
	{
		/// <summary>
		/// Initializes a new instance of the AMT_EACCredentialContext class.
		/// Necessary for serialization.
		/// </summary>
		public AMT_EACCredentialContext(): base() {}

        /// <summary>
        /// Overload constructor from string
        /// Deserialize a CIM class (or an Enumeration element) and stores result in this instance 
        /// of CIM class.
        /// </summary>
        /// <param name="xml">
        ///     XML doc that represent the data in DASH XML format for the class 
        ///     (or an Enumeration element).
        /// </param>
        public AMT_EACCredentialContext( string xml ):base((Intel.Manageability.WSManagement.IWSManClient)null)
        {
            // The client is passed as null, so this instance only holds parsed data until a client
            // is set elsewhere.
            Deserialize( xml );
        }

        /// <summary>
        /// Constructor that sets the ManageabilityClient
        /// </summary>
        /// <param name="client">client implementing IWSManClient to set this object's client</param>
        public AMT_EACCredentialContext(Intel.Manageability.WSManagement.IWSManClient client):base(client) 
        {
        }

        #region Properties

				
		/// <summary>
		/// Sets / Gets ElementInContext of type CIM_ManagedElement.
		/// A link to the element that is associated with the credential associated with
		/// the element defined by 'ElementNeedingCredential'. For this AMT instance of
		/// Endpoint Access Control, the instance of AMT_EACCredentialContext needs to be
		/// linked to the CIM_System class that models the operational platform of AMT.
		/// The reference is the Active Management Technology system class.
		/// </summary>
		[CimField(true, false)]
		public override CimReference ElementInContext
		{
			set{ 
				// Serialize(false) is used for the field body; the key form in CimKeys uses
				// Serialize(true) instead.
				string xml = value.Serialize(false);
				SetOrAddField("ElementInContext", xml);
			}
			get {
				// Only the first value of the field is read; if the field was never set, this
				// indexing depends on what GetField returns for a missing name.
				string value = this.GetField("ElementInContext")[0];
				// The reference is rebuilt from the stored XML on every get, so changes to the
				// returned object do not write back to this instance.
				CimReference retVal = new CimReference("ElementInContext", XmlNamespace, value);
				return retVal;
			}
		}
				
		/// <summary>
		/// Sets / Gets ElementProvidingContext of type CIM_ManagedElement.
		/// A link to the element that represents the credential service context that is
		/// associated with the element defined by 'ElementInContext'.  For this AMT
		/// instance of Endpoint Access Control, the instance of
		/// AMT_EACCredentialContext needs to be linked to the
		/// AMT_EndpointAccessControlService class that is associated with this instance
		/// of AMT Endpoint Access Control (through the instance of
		/// AMT_EndpointAccessControlAssociatedCredentialContext). The reference is the AMT
		/// Endpoint Access Control Service class.
		/// </summary>
		[CimField(true, false)]
		public override CimReference ElementProvidingContext
		{
			set{ 
				// Same serialization form as ElementInContext, so both references are stored in
				// the same shape.
				string xml = value.Serialize(false);
				SetOrAddField("ElementProvidingContext", xml);
			}
			get {
				string value = this.GetField("ElementProvidingContext")[0];
				CimReference retVal = new CimReference("ElementProvidingContext", XmlNamespace, value);
				return retVal;
			}
		}
		#endregion Properties
		#region stub methods
			

        /// <summary>
        /// Hides the base Enumerate so callers get a typed Collection instead of the generic List.
        /// </summary>
        static new public Collection<AMT_EACCredentialContext> Enumerate(Intel.Manageability.WSManagement.IWSManClient client, CimBase.CimKeys cimKeys)
        {
            List<AMT_EACCredentialContext> list =Enumerate<AMT_EACCredentialContext>(client, cimKeys);
            return new Collection<AMT_EACCredentialContext>(list);
        }
        static new public Collection<AMT_EACCredentialContext> Enumerate(Intel.Manageability.WSManagement.IWSManClient client)
        {
            List<AMT_EACCredentialContext> list = Enumerate<AMT_EACCredentialContext>(client);
            return new Collection<AMT_EACCredentialContext>(list);
        }
        /// <summary>
        /// Deletes through the client by class type; no instance fields are used.
        /// </summary>
        static new public void Delete(Intel.Manageability.WSManagement.IWSManClient client)
        {
            Delete<AMT_EACCredentialContext>(client);
        }

        #endregion
        /// <summary>
        /// CimKeys class for AMT_EACCredentialContext
        /// </summary>
        public new class CimKeys: CIM_CredentialContext.CimKeys
        {
        
		/// <summary>
		/// Sets / Gets ElementInContext of type CIM_ManagedElement.
		/// A link to the element that is associated with the credential associated with
		/// the element defined by 'ElementNeedingCredential'. For this AMT instance of
		/// Endpoint Access Control, the instance of AMT_EACCredentialContext needs to be
		/// linked to the CIM_System class that models the operational platform of AMT.
		/// The reference is the Active Management Technology system class.
		/// </summary>
		public virtual CimReference ElementInContext
		{
			set{ 
				// Keys are serialized with Serialize(true), unlike the property setter above,
				// because this value selects an instance rather than filling a field.
				string xml = value.Serialize(true);
				SetOrAddKey("ElementInContext", xml);
			}
			get{
				// The key is parsed from XML on each read, so the returned reference is a fresh
				// object.
				string xml = GetKey("ElementInContext");
				CimReference value = CimReference.Deserialize(xml);
				return value;
			}
		}
				
		/// <summary>
		/// Sets / Gets ElementProvidingContext of type CIM_ManagedElement.
		/// A link to the element that represents the credential service context that is
		/// associated with the element defined by 'ElementInContext'.  For this AMT
		/// instance of Endpoint Access Control, the instance of
		/// AMT_EACCredentialContext needs to be linked to the
		/// AMT_EndpointAccessControlService class that is associated with this instance
		/// of AMT Endpoint Access Control (through the instance of
		/// AMT_EndpointAccessControlAssociatedCredentialContext). The reference is the AMT
		/// Endpoint Access Control Service class.
		/// </summary>
		public virtual CimReference ElementProvidingContext
		{
			set{ 
				// Must use the same key form as ElementInContext so both keys match when selecting
				// an instance.
				string xml = value.Serialize(true);
				SetOrAddKey("ElementProvidingContext", xml);
			}
			get{
				string xml = GetKey("ElementProvidingContext");
				CimReference value = CimReference.Deserialize(xml);
				return value;
			}
		}
			}
	}
}
