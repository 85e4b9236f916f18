/*
 * Wraps the IPS_IderSessionUsingPort association, which links two endpoints held as CimReference
 * values named Antecedent and Dependent. As instance fields, the references are stored with
 * Serialize(false) and rebuilt from the stored text with the instance's XmlNamespace. As keys in
 * the nested CimKeys, they are stored with Serialize(true) and rebuilt with
 * CimReference.Deserialize. The key form and the field form are therefore kept through different
 * calls.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim.Common;
using Intel.Manageability.Cim.Untyped;
using Intel.Manageability.Cim.Typed;

namespace Intel.Manageability.Cim.Typed
{
    [Serializable, XmlRoot(IsNullable = false, Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IderSessionUsingPort"), XmlType(Namespace = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_IderSessionUsingPort")]
	
	public class IPS_IderSessionUsingPort : IPS_SessionUsingPort
    {
	
	// Constructors
	
        public IPS_IderSessionUsingPort() : base()
        {
        }

        /// <summary>
        /// Builds a standalone instance from XML; the cast selects the IWSManClient base
        /// constructor for the null argument before Deserialize runs.
        /// </summary>
        public IPS_IderSessionUsingPort(string xml) : base((IWSManClient)null)
        {
            Deserialize(xml);
        }
        
        public IPS_IderSessionUsingPort(IWSManClient client) : base(client)
        {
        }
        
    
    
    
        [CimField(true, false)]
        public override CimReference Antecedent
        {
            get
            {
                // Only the first stored value is used; it becomes a new CimReference named
                // "Antecedent" in this instance's XmlNamespace.
                string str = GetField("Antecedent")[0];
			    var retVal = new CimReference("Antecedent", XmlNamespace, str);
			    return retVal;
            }

			set
            {
                // Stored with Serialize(false), which is the form the getter above reads back.
                SetOrAddField("Antecedent", value.Serialize(false));
			}
        }
            
        [CimField(true, false)]
        public override CimReference Dependent
        {
            get
            {
                // Built the same way as Antecedent, from the first stored value and the instance's
                // XmlNamespace.
                string str = GetField("Dependent")[0];
			    var retVal = new CimReference("Dependent", XmlNamespace, str);
			    return retVal;
            }

			set
            {
                SetOrAddField("Dependent", value.Serialize(false));
			}
        }
            
    
    
    
	/// <summary>
	/// Hides the inherited nested CimKeys and exposes both references as keys.
	/// </summary>
	new public class CimKeys : IPS_SessionUsingPort.CimKeys
	{
        public virtual CimReference Antecedent
        {
            get
            {
                // Key text is turned back into a reference with CimReference.Deserialize rather
                // than the constructor used by the field getter.
                string str = GetKey("Antecedent");
			    var retVal = CimReference.Deserialize(str);
			    return retVal;
            }

			set
            {
                // Keys use Serialize(true), unlike the field setters' Serialize(false), so the key
                // text pairs with Deserialize above.
                SetOrAddKey("Antecedent", value.Serialize(true));
			}
        }
            
        public virtual CimReference Dependent
        {
            get
            {
                string str = GetKey("Dependent");
			    var retVal = CimReference.Deserialize(str);
			    return retVal;
            }

			set
            {
                SetOrAddKey("Dependent", value.Serialize(true));
			}
        }
            
	}

	/// <summary>
	/// Wraps the inherited generic Enumerate result in a Collection.
	/// </summary>
	public static Collection<IPS_IderSessionUsingPort> Enumerate(IWSManClient client, CimBase.CimKeys cimKeys)
	{
	    var lst = Enumerate<IPS_IderSessionUsingPort>(client, cimKeys);
	    return new Collection<IPS_IderSessionUsingPort>(lst);
	}

	public static Collection<IPS_IderSessionUsingPort> Enumerate(IWSManClient client)
	{
	    var lst = Enumerate<IPS_IderSessionUsingPort>(client);
	    return new Collection<IPS_IderSessionUsingPort>(lst);
	}
	/// <summary>
	/// Forwards to the inherited generic Delete for this type, with only the client.
	/// </summary>
	public static void Delete(IWSManClient client)
	{
	    Delete<IPS_IderSessionUsingPort>(client);
	}
	    
    }
}
