using System;
using System.Collections.Generic;
using System.Security;
using System.Text;
using System.Xml;

namespace Intel.Manageability.Cim.Untyped
{
    /// <summary>
    /// Field store shared by CIM instances (typed and untyped) and method parameters: each field
    /// keeps its values as text, in the order they were read or set. A value that holds child
    /// elements (a reference or a datetime) is kept as that inner XML and written back as is.
    /// </summary>
    [Serializable]
    public abstract class CimData
    {
        private List<string> fieldNames = new List<string>();
        private Dictionary<string, string[]> fields = new Dictionary<string, string[]>();

        /// <summary>
        /// Class name taken from a resource URI: its last segment.
        /// </summary>
        public static string GetClassNameFromNamespace(string uri)
        {
            return uri.Substring(uri.TrimEnd('/').LastIndexOf('/') + 1).TrimEnd('/');
        }

        /// <summary>
        /// Resource URI of the data (the namespace of its elements).
        /// </summary>
        public abstract string XmlNamespace { get; }

        /// <summary>
        /// All values of a field, or null when the field is absent.
        /// </summary>
        public string[] this[string name]
        {
            get { return GetField(name); }
        }

        public string[] GetField(string name)
        {
            string[] values;
            return fields.TryGetValue(name, out values) ? values : null;
        }

        public bool ContainsField(string name)
        {
            return fields.ContainsKey(name);
        }

        public void SetOrAddField(string name, string value)
        {
            SetOrAddField(name, new string[] { value });
        }

        public void SetOrAddField(string name, string[] values)
        {
            if (!fields.ContainsKey(name)) fieldNames.Add(name);
            fields[name] = values;
        }

        public void RemoveField(string name)
        {
            fieldNames.Remove(name);
            fields.Remove(name);
        }

        /// <summary>
        /// One pair per value, in field order.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> Properties
        {
            get
            {
                foreach (string name in fieldNames)
                    foreach (string value in fields[name])
                        yield return new KeyValuePair<string, string>(name, value);
            }
        }

        /// <summary>
        /// Fills the fields from one instance element, or from an enumeration item holding one.
        /// Repeated elements become the values of a multi-valued field; nil elements are skipped.
        /// </summary>
        public virtual void Deserialize(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlElement root = doc.DocumentElement;
            if (root.LocalName == "Item" && root.FirstChild is XmlElement) root = (XmlElement)root.FirstChild;
            fieldNames.Clear();
            fields.Clear();
            Dictionary<string, List<string>> read = new Dictionary<string, List<string>>();
            foreach (XmlNode node in root.ChildNodes)
            {
                XmlElement child = node as XmlElement;
                if (child == null || child.GetAttribute("nil", "http://www.w3.org/2001/XMLSchema-instance") == "true") continue;
                List<string> values;
                if (!read.TryGetValue(child.LocalName, out values)) { read[child.LocalName] = values = new List<string>(); fieldNames.Add(child.LocalName); }
                values.Add(child.FirstChild is XmlElement ? child.InnerXml : child.InnerText);
            }
            foreach (KeyValuePair<string, List<string>> pair in read) fields[pair.Key] = pair.Value.ToArray();
        }

        /// <summary>
        /// Writes the fields as an element named elementName in XmlNamespace, one child per value.
        /// </summary>
        public string Serialize(string elementName)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<p:").Append(elementName).Append(" xmlns:p=\"").Append(SecurityElement.Escape(XmlNamespace)).Append("\">");
            foreach (KeyValuePair<string, string> pair in Properties)
                sb.Append("<p:").Append(pair.Key).Append('>').Append(ValueXml(pair.Value)).Append("</p:").Append(pair.Key).Append('>');
            return sb.Append("</p:").Append(elementName).Append('>').ToString();
        }

        /// <summary>
        /// A value that parses as an XML fragment starting with an element is written raw; any
        /// other value is escaped text.
        /// </summary>
        public static string ValueXml(string value)
        {
            if (value == null) return string.Empty;
            if (value.StartsWith("<"))
            {
                try
                {
                    new XmlDocument().LoadXml("<r>" + value + "</r>");
                    return value;
                }
                catch (XmlException) { }
            }
            return SecurityElement.Escape(value);
        }
    }

    /// <summary>
    /// An untyped CIM instance: a class name, its resource URI and its fields.
    /// </summary>
    [Serializable]
    public class CimObject : CimData
    {
        private string className;
        private string resourceUri;

        public CimObject(string className, string resourceUri)
        {
            this.className = className;
            this.resourceUri = resourceUri;
        }

        public override string XmlNamespace
        {
            get { return resourceUri; }
        }

        public string ClassName
        {
            get { return className; }
        }

        public override string ToString()
        {
            foreach (string key in new string[] { "InstanceID", "Name", "DeviceID", "ElementName" })
                if (ContainsField(key)) return className + " (" + this[key][0] + ")";
            return className;
        }
    }
}
