using System;
using System.Collections;
using Intel.Manageability.WSManagement;
using Intel.Manageability.Cim.Untyped;

namespace ManageabilityStack
{
    /// <summary>
    /// User consent (opt-in) state of a managed system, read from its opt-in service over
    /// WS-Management (firmware 6.0 and later).
    /// </summary>
    public class AmtUserConsent
    {
        public enum OptInRequiredValues : uint { None = 0, KVM = 1, All = 0xFFFFFFFF }
        public enum OptInStates : uint { NotStarted = 0, Requested = 1, Displayed = 2, Received = 3, InSession = 4 }

        const string OptInServiceUri = "http://intel.com/wbem/wscim/1/ips-schema/1/IPS_OptInService";
        private AmtSystem system;
        private OptInRequiredValues? OptInRequiredCache = null;

        public AmtUserConsent(AmtSystem system)
        {
            this.system = system;
        }

        public void ClearCache()
        {
            OptInRequiredCache = null;
        }

        /// <summary>
        /// The consent policy, kept once read; null when it cannot be read (no WS-Management or
        /// no opt-in service).
        /// </summary>
        public OptInRequiredValues? OptInRequired
        {
            get
            {
                if (OptInRequiredCache == null)
                {
                    string v = ReadField("OptInRequired");
                    if (v != null) OptInRequiredCache = (OptInRequiredValues)uint.Parse(v);
                }
                return OptInRequiredCache;
            }
        }

        /// <summary>
        /// Read from the device on every access, since it changes as consent is given. A state
        /// that cannot be read is NotStarted.
        /// </summary>
        public OptInStates OptInState
        {
            get
            {
                string v = ReadField("OptInState");
                return (v == null) ? OptInStates.NotStarted : (OptInStates)uint.Parse(v);
            }
        }

        private string ReadField(string name)
        {
            if (system.WsMan == null) return null;
            try
            {
                CimObject[] services = EnumerateUntyped(system.WsMan.Client, OptInServiceUri);
                if (services.Length == 0 || !services[0].ContainsField(name)) return null;
                return services[0][name][0];
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return null;
            }
        }

        /// <summary>
        /// All instances of a class the stack has no typed class for, read as untyped objects.
        /// </summary>
        internal static CimObject[] EnumerateUntyped(IWSManClient client, string uri)
        {
            ArrayList list = new ArrayList();
            foreach (System.Xml.XmlElement element in client.Enumerate(new Uri(uri)))
            {
                CimObject obj = new CimObject(CimData.GetClassNameFromNamespace(uri), uri);
                obj.Deserialize(element.OuterXml);
                list.Add(obj);
            }
            return (CimObject[])list.ToArray(typeof(CimObject));
        }
    }
}
