using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Intel.Manageability.Cim.Untyped;
using Intel.Manageability.WSManagement;

namespace Intel.Manageability.Cim
{
    /// <summary>
    /// Marks a property of a typed CIM class as a CIM field; keys make up the selector set that
    /// addresses an instance.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CimFieldAttribute : Attribute
    {
        private bool isKey;
        private bool isRequired;

        public CimFieldAttribute(bool isKey, bool isRequired)
        {
            this.isKey = isKey;
            this.isRequired = isRequired;
        }

        public bool IsKey { get { return isKey; } }
        public bool IsRequired { get { return isRequired; } }
    }

    /// <summary>
    /// Base of every typed CIM class. Fields live in the CimData store; Get, Put, Invoke,
    /// Enumerate and Delete go through the WS-Management client the instance was built with.
    /// </summary>
    [Serializable]
    public abstract class CimBase : CimData
    {
        [NonSerialized]
        private IWSManClient wsmanClient;
        // The address this instance was read from; Put and Invoke keep using it even when a key
        // field changes afterwards.
        private CimReference reference;

        protected CimBase()
        {
        }

        protected CimBase(IWSManClient client)
        {
            this.wsmanClient = client;
        }

        /// <summary>
        /// Resource URI of the runtime class, from its XmlType namespace.
        /// </summary>
        public override string XmlNamespace
        {
            get { return ResourceUriOf(GetType()); }
        }

        internal static string ResourceUriOf(Type t)
        {
            XmlTypeAttribute[] attrs = (XmlTypeAttribute[])t.GetCustomAttributes(typeof(XmlTypeAttribute), false);
            return attrs[0].Namespace;
        }

        private static string ClassNameOf(Type t)
        {
            XmlRootAttribute[] roots = (XmlRootAttribute[])t.GetCustomAttributes(typeof(XmlRootAttribute), false);
            return (roots.Length > 0 && !string.IsNullOrEmpty(roots[0].ElementName)) ? roots[0].ElementName : t.Name;
        }

        /// <summary>
        /// Address of this instance: the one it was read from, or else one built from the key
        /// fields that are set.
        /// </summary>
        public CimReference Reference
        {
            get { return reference != null ? reference : KeyReference(); }
        }

        private CimReference KeyReference()
        {
            CimReference r = new CimReference(XmlNamespace);
            foreach (PropertyInfo p in GetType().GetProperties())
            {
                CimFieldAttribute a = (CimFieldAttribute)Attribute.GetCustomAttribute(p, typeof(CimFieldAttribute), true);
                if (a != null && a.IsKey && ContainsField(p.Name) && !r.Selectors.ContainsKey(p.Name))
                    r.Selectors.Add(p.Name, SelectorValue(GetField(p.Name)[0]));
            }
            return r;
        }

        // A reference key is sent as a whole EndpointReference; other keys as text.
        private static string SelectorValue(string value)
        {
            return value.StartsWith("<") ? new CimReference("", "", value).Serialize(true) : value;
        }

        private IWSManClient Client
        {
            get
            {
                if (wsmanClient == null) throw new InvalidOperationException("No WS-Management client is set on this instance");
                return wsmanClient;
            }
        }

        /// <summary>
        /// Reads the instance addressed by the key fields that are set (none for a singleton).
        /// </summary>
        public void Get()
        {
            Get(KeyReference());
        }

        public void Get(CimKeys keys)
        {
            CimReference r = new CimReference(XmlNamespace);
            foreach (KeyValuePair<string, string> key in keys.keys) r.Selectors.Add(key.Key, key.Value);
            Get(r);
        }

        public void Get(CimReference epr)
        {
            Deserialize(Client.Get(epr).OuterXml);
            reference = epr.Selectors.Count > 0 ? epr : KeyReference();
        }

        /// <summary>
        /// Writes the present fields back to the instance this one was read from.
        /// </summary>
        public void Put()
        {
            Client.Put(Reference, Serialize(ClassNameOf(GetType())));
        }

        /// <summary>
        /// Invokes a method on this instance; output is filled from the reply and the ReturnValue
        /// is returned.
        /// </summary>
        protected uint Invoke<TIn, TOut>(string methodName, TIn input, out TOut output)
            where TIn : CimParams
            where TOut : CimParams, new()
        {
            XmlElement reply = Client.Invoke(Reference, methodName, input.Serialize(methodName + "_INPUT"));
            output = new TOut();
            output.Deserialize(reply.OuterXml);
            return uint.Parse(output["ReturnValue"][0], CultureInfo.InvariantCulture);
        }

        public static List<T> Enumerate<T>(IWSManClient client) where T : CimBase, new()
        {
            return Enumerate<T>(client, null);
        }

        /// <summary>
        /// Enumerates the instances of T; the keys that are set filter the result.
        /// </summary>
        public static List<T> Enumerate<T>(IWSManClient client, CimKeys cimKeys) where T : CimBase, new()
        {
            List<T> list = new List<T>();
            Uri uri = new Uri(ResourceUriOf(typeof(T)));
            foreach (XmlElement item in client.Enumerate(uri, cimKeys == null ? null : cimKeys.keys, null))
            {
                T t = new T();
                t.wsmanClient = client;
                t.Deserialize(item.OuterXml);
                t.reference = t.KeyReference();
                list.Add(t);
            }
            return list;
        }

        /// <summary>
        /// Deletes the instance of T addressed without selectors.
        /// </summary>
        public static void Delete<T>(IWSManClient client) where T : CimBase
        {
            client.Delete(new CimReference(ResourceUriOf(typeof(T))));
        }

        /// <summary>
        /// Key values that select instances (Get, Enumerate filter).
        /// </summary>
        public class CimKeys
        {
            internal Dictionary<string, string> keys = new Dictionary<string, string>();

            public CimKeys()
            {
            }

            protected string GetKey(string name)
            {
                string value;
                return keys.TryGetValue(name, out value) ? value : null;
            }

            protected void SetOrAddKey(string name, string value)
            {
                keys[name] = value;
            }
        }
    }

    /// <summary>
    /// Input or output parameters of a CIM method.
    /// </summary>
    [Serializable]
    public abstract class CimParams : CimData
    {
        private string ns;

        protected CimParams(string ns)
        {
            this.ns = ns;
        }

        public override string XmlNamespace
        {
            get { return ns; }
        }
    }

    /// <summary>
    /// A WS-Addressing endpoint reference to a CIM instance: address, resource URI and selectors.
    /// A selector value is text, or a whole EndpointReference element for a reference key.
    /// </summary>
    [Serializable]
    public class CimReference
    {
        public const string AddressingNs = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        public const string WsManNs = "http://schemas.dmtf.org/wbem/wsman/1/wsman.xsd";
        public const string Anonymous = "http://schemas.xmlsoap.org/ws/2004/08/addressing/role/anonymous";

        public string Address = Anonymous;
        public ReferenceParametersType referenceParameters = new ReferenceParametersType();

        [Serializable]
        public class ReferenceParametersType
        {
            public string ResourceURI;
            public Dictionary<string, string> SelectorSet = new Dictionary<string, string>();
        }

        public CimReference(string resourceUri)
        {
            referenceParameters.ResourceURI = resourceUri;
        }

        /// <summary>
        /// Builds the reference from a field's stored content (Address and ReferenceParameters,
        /// or a whole EndpointReference).
        /// </summary>
        public CimReference(string fieldName, string ns, string content)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml("<r>" + content + "</r>");
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Address", AddressingNs)) { Address = e.InnerText.Trim(); break; }
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("ResourceURI", WsManNs)) { referenceParameters.ResourceURI = e.InnerText.Trim(); break; }
            foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("SelectorSet", WsManNs))
            {
                foreach (XmlNode n in e.ChildNodes)
                {
                    XmlElement s = n as XmlElement;
                    if (s != null && s.LocalName == "Selector")
                        referenceParameters.SelectorSet[s.GetAttribute("Name")] = s.FirstChild is XmlElement ? s.InnerXml : s.InnerText;
                }
                break;
            }
        }

        public static CimReference Deserialize(string xml)
        {
            return new CimReference("", "", xml);
        }

        public Dictionary<string, string> Selectors
        {
            get { return referenceParameters.SelectorSet; }
        }

        /// <summary>
        /// false: the field content (Address and ReferenceParameters); true: a self-contained
        /// EndpointReference element, as used for a selector value.
        /// </summary>
        public string Serialize(bool wrapped)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("<a:Address xmlns:a=\"" + AddressingNs + "\">").Append(System.Security.SecurityElement.Escape(Address)).Append("</a:Address>");
            sb.Append("<a:ReferenceParameters xmlns:a=\"" + AddressingNs + "\" xmlns:w=\"" + WsManNs + "\"><w:ResourceURI>");
            sb.Append(System.Security.SecurityElement.Escape(referenceParameters.ResourceURI)).Append("</w:ResourceURI>");
            sb.Append(SelectorSetXml()).Append("</a:ReferenceParameters>");
            return wrapped ? "<a:EndpointReference xmlns:a=\"" + AddressingNs + "\">" + sb + "</a:EndpointReference>" : sb.ToString();
        }

        /// <summary>
        /// The w:SelectorSet element (the enclosing XML binds the prefix w); empty without selectors.
        /// </summary>
        internal string SelectorSetXml()
        {
            if (Selectors.Count == 0) return string.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder("<w:SelectorSet>");
            foreach (KeyValuePair<string, string> s in Selectors)
                sb.Append("<w:Selector Name=\"").Append(System.Security.SecurityElement.Escape(s.Key)).Append("\">").Append(CimData.ValueXml(s.Value)).Append("</w:Selector>");
            return sb.Append("</w:SelectorSet>").ToString();
        }

        /// <summary>
        /// The typed class named by the resource URI, or null when there is none.
        /// </summary>
        public Type GetReferenceType()
        {
            return typeof(CimBase).Assembly.GetType("Intel.Manageability.Cim.Typed." + CimData.GetClassNameFromNamespace(referenceParameters.ResourceURI));
        }

        public override string ToString()
        {
            return Serialize(false);
        }
    }

    /// <summary>
    /// Conversions between typed arrays and the text values of a field.
    /// </summary>
    public static class CimTypesUtils
    {
        public static string[] ArrayToStringArray<T>(T[] values)
        {
            string[] result = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                object v = values[i];
                result[i] = v is bool ? v.ToString().ToLower(CultureInfo.InvariantCulture) : Convert.ToString(v, CultureInfo.InvariantCulture);
            }
            return result;
        }

        public static T[] StringArrayToArray<T>(string[] values)
        {
            T[] result = new T[values.Length];
            for (int i = 0; i < values.Length; i++)
                result[i] = (T)Convert.ChangeType(values[i], typeof(T), CultureInfo.InvariantCulture);
            return result;
        }
    }
}
