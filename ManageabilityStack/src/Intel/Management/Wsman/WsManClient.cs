using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Common;
using Intel.Manageability.Exceptions;
using Intel.Manageability.WSManagement;

namespace Intel.Management.Wsman
{
    /// <summary>
    /// WS-Management client over HTTP or HTTPS: SOAP 1.2 envelopes POSTed to the device's /wsman
    /// endpoint with HTTP Digest authentication.
    /// </summary>
    public class WsManClient : IWSManClient
    {
        private const string SoapNs = "http://www.w3.org/2003/05/soap-envelope";
        private const string TransferNs = "http://schemas.xmlsoap.org/ws/2004/09/transfer";
        private const string EnumerationNs = "http://schemas.xmlsoap.org/ws/2004/09/enumeration";

        private Uri url;
        private ICredentials credentials;
        private WebProxy proxy;
        private X509Certificate clientCertificate;

        /// <summary>
        /// Enumerations kept by resource URI, filled by FetchCache and dropped by ClearCache or by
        /// any call that may change the device.
        /// </summary>
        private Dictionary<string, XmlElement[]> cache = new Dictionary<string, XmlElement[]>();

        public WsManClient(string host, ushort port, string user, string pass, bool tls, X509Certificate clientCertificate, WebProxy proxy)
        {
            this.url = new Uri((tls ? "https://" : "http://") + (host.Contains(":") && !host.StartsWith("[") ? "[" + host + "]" : host) + ":" + port + "/wsman");
            CredentialCache cc = new CredentialCache();
            cc.Add(url, "Digest", new NetworkCredential(user, pass));
            this.credentials = cc;
            this.proxy = proxy;
            this.clientCertificate = clientCertificate;
        }

        public Uri Url
        {
            get { return url; }
        }

        public void ClearCache()
        {
            lock (cache) cache.Clear();
        }

        public void FetchCache(Uri resourceUri)
        {
            XmlElement[] items = Enumerate(resourceUri, null, null);
            lock (cache) cache[resourceUri.ToString()] = items;
        }

        public XmlElement Get(CimReference epr)
        {
            return FirstChild(Send(TransferNs + "/Get", epr, null));
        }

        public XmlElement Put(CimReference epr, string instanceXml)
        {
            ClearCache();
            return FirstChild(Send(TransferNs + "/Put", epr, instanceXml));
        }

        public void Delete(CimReference epr)
        {
            ClearCache();
            Send(TransferNs + "/Delete", epr, null);
        }

        public XmlElement Create(Uri resourceUri, string instanceXml)
        {
            ClearCache();
            return FirstChild(Send(TransferNs + "/Create", new CimReference(resourceUri.ToString()), instanceXml));
        }

        public XmlElement Invoke(CimReference epr, string methodName, string inputXml)
        {
            ClearCache();
            return FirstChild(Send(epr.referenceParameters.ResourceURI + "/" + methodName, epr, inputXml));
        }

        public XmlElement[] Enumerate(Uri resourceUri)
        {
            return Enumerate(resourceUri, null, null);
        }

        public XmlElement[] Enumerate(Uri resourceUri, IDictionary<string, string> selectors, XmlElement filter)
        {
            XmlElement[] cached;
            lock (cache)
                if (selectors == null && filter == null && cache.TryGetValue(resourceUri.ToString(), out cached)) return cached;

            CimReference epr = new CimReference(resourceUri.ToString());
            string body = "<n:Enumerate xmlns:n=\"" + EnumerationNs + "\">";
            if (selectors != null && selectors.Count > 0)
            {
                CimReference filterSet = new CimReference(resourceUri.ToString());
                foreach (KeyValuePair<string, string> s in selectors) filterSet.Selectors.Add(s.Key, s.Value);
                body += "<w:Filter xmlns:w=\"" + CimReference.WsManNs + "\" Dialect=\"http://schemas.dmtf.org/wbem/wsman/1/wsman/SelectorFilter\">" + filterSet.SelectorSetXml() + "</w:Filter>";
            }
            else if (filter != null) body += filter.OuterXml;
            body += "</n:Enumerate>";
            string context = Child(FirstChild(Send(EnumerationNs + "/Enumerate", epr, body)), "EnumerationContext").InnerText;

            List<XmlElement> items = new List<XmlElement>();
            while (true)
            {
                XmlElement pull = FirstChild(Send(EnumerationNs + "/Pull", epr, "<n:Pull xmlns:n=\"" + EnumerationNs + "\"><n:EnumerationContext>" + SecurityElement.Escape(context) + "</n:EnumerationContext><n:MaxElements>20</n:MaxElements></n:Pull>"));
                XmlElement list = Child(pull, "Items");
                if (list != null)
                    foreach (XmlNode n in list.ChildNodes)
                        if (n is XmlElement) items.Add((XmlElement)n);
                if (Child(pull, "EndOfSequence") != null) break;
                XmlElement next = Child(pull, "EnumerationContext");
                if (next != null) context = next.InnerText;
            }
            return items.ToArray();
        }

        private static XmlElement Child(XmlElement parent, string localName)
        {
            if (parent == null) return null;
            foreach (XmlNode n in parent.ChildNodes)
                if (n is XmlElement && n.LocalName == localName) return (XmlElement)n;
            return null;
        }

        private static XmlElement FirstChild(XmlElement body)
        {
            foreach (XmlNode n in body.ChildNodes)
                if (n is XmlElement) return (XmlElement)n;
            return null;
        }

        /// <summary>
        /// Sends one request to the instance at epr and returns the reply's Body element. A SOAP
        /// fault is raised as CimException when its detail holds a CIM_Error, else as
        /// WSManException; transport and authentication failures raise WebException.
        /// </summary>
        private XmlElement Send(string action, CimReference epr, string body)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<s:Envelope xmlns:s=\"" + SoapNs + "\" xmlns:a=\"" + CimReference.AddressingNs + "\" xmlns:w=\"" + CimReference.WsManNs + "\"><s:Header>");
            sb.Append("<a:To>").Append(SecurityElement.Escape(url.ToString())).Append("</a:To>");
            sb.Append("<w:ResourceURI s:mustUnderstand=\"true\">").Append(SecurityElement.Escape(epr.referenceParameters.ResourceURI)).Append("</w:ResourceURI>");
            sb.Append("<a:ReplyTo><a:Address s:mustUnderstand=\"true\">" + CimReference.Anonymous + "</a:Address></a:ReplyTo>");
            sb.Append("<a:Action s:mustUnderstand=\"true\">").Append(SecurityElement.Escape(action)).Append("</a:Action>");
            sb.Append("<w:MaxEnvelopeSize s:mustUnderstand=\"true\">153600</w:MaxEnvelopeSize>");
            sb.Append("<a:MessageID>uuid:").Append(Guid.NewGuid().ToString().ToUpperInvariant()).Append("</a:MessageID>");
            sb.Append("<w:OperationTimeout>PT60S</w:OperationTimeout>");
            sb.Append(epr.SelectorSetXml());
            sb.Append("</s:Header><s:Body>").Append(body).Append("</s:Body></s:Envelope>");
            byte[] data = Encoding.UTF8.GetBytes(sb.ToString());

            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/soap+xml;charset=UTF-8";
            request.Credentials = credentials;
            if (proxy != null) request.Proxy = proxy;
            if (clientCertificate != null) request.ClientCertificates.Add(clientCertificate);
            request.ContentLength = data.Length;
            using (Stream s = request.GetRequestStream()) s.Write(data, 0, data.Length);

            XmlDocument reply = new XmlDocument();
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (Stream s = response.GetResponseStream()) reply.Load(s);
            }
            catch (WebException e)
            {
                HttpWebResponse response = e.Response as HttpWebResponse;
                if (response == null || response.StatusCode == HttpStatusCode.Unauthorized || !response.ContentType.Contains("soap")) throw;
                using (Stream s = response.GetResponseStream()) reply.Load(s);
            }
            XmlElement bodyElement = reply.DocumentElement["Body", SoapNs];
            XmlElement fault = bodyElement["Fault", SoapNs];
            if (fault != null)
            {
                if (fault.GetElementsByTagName("CIM_Error", "*").Count > 0) throw new CimException(new SoapFault(fault));
                throw new WSManException(new SoapFault(fault));
            }
            return bodyElement;
        }
    }
}
