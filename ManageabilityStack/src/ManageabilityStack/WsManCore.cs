using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;
using Intel.Manageability.WSManagement;
using Intel.Management.Wsman;

namespace ManageabilityStack
{
    /// <summary>
    /// The WS-Management side of one managed system: its client, the error sink of the stack's
    /// WS-Man calls, and the enumeration cache.
    /// </summary>
    public class WsManCore
    {
        /// <summary>
        /// Cleared by the -nowsman switch; CreateWsManCore then returns null and the stack uses
        /// SOAP only.
        /// </summary>
        public static bool WsManActive = true;

        private WsManClient client;
        private object owner;

        private WsManCore(object owner, WsManClient client)
        {
            this.owner = owner;
            this.client = client;
        }

        /// <summary>
        /// A core talking to http(s)://host:port/wsman with Digest authentication. certificate,
        /// when an X509Certificate, is offered as the TLS client certificate; reserved is unused.
        /// </summary>
        public static WsManCore CreateWsManCore(object owner, string host, ushort port, string user, string pass, bool tls, object certificate, WebProxy proxy, object reserved)
        {
            if (!WsManActive) return null;
            return new WsManCore(owner, new WsManClient(host, port, user, pass, tls, certificate as X509Certificate, proxy));
        }

        public IWSManClient Client
        {
            get { return client; }
        }

        /// <summary>
        /// Logs a failed WS-Man call to the stack's debug log.
        /// </summary>
        public void WsmanException(Exception ex)
        {
            AmtDebugForm.LogException(owner != null ? owner : this, ex);
        }

        public void ClearCache()
        {
            client.ClearCache();
        }

        /// <summary>
        /// Enumerates every typed CIM class once and keeps the results, so later enumerations of
        /// those classes are answered from the cache until it is cleared or a change is sent.
        /// </summary>
        public void FetchAllCache()
        {
            foreach (Type t in typeof(WsManCore).Assembly.GetTypes())
            {
                if (t.Namespace != "Intel.Manageability.Cim.Typed" || t.IsAbstract || !(t.Name.StartsWith("CIM_") || t.Name.StartsWith("AMT_") || t.Name.StartsWith("IPS_"))) continue;
                XmlTypeAttribute[] attrs = (XmlTypeAttribute[])t.GetCustomAttributes(typeof(XmlTypeAttribute), false);
                if (attrs.Length == 0 || attrs[0].Namespace == null) continue;
                try { client.FetchCache(new Uri(attrs[0].Namespace)); }
                catch (Exception ex) { WsmanException(ex); }
            }
        }
    }
}
