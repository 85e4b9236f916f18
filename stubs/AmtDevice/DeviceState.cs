using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace AmtDevice
{
    /// <summary>
    /// The device's state: class name -> instances, each instance property name -> value. All
    /// sides (WS-Management, SOAP, ...) read and change the same store; every helper locks the
    /// store, and a caller doing several steps may hold lock (state) around them.
    /// Values are text. A multi-valued property holds its values joined by '\n'. A reference to
    /// another instance is written "@Class?Key=Value&amp;Key2=Value2" (values URI-escaped, keys
    /// sorted). A value starting with '&lt;' is XML sent as is (e.g. a CIM datetime).
    /// The entry "Class/Method" holds the output values an Invoke of Method returns.
    /// </summary>
    public class DeviceState
    {
        public Dictionary<string, List<Dictionary<string, string>>> Classes = new Dictionary<string, List<Dictionary<string, string>>>();

        /// <summary>
        /// Reads the data file: "[Class]" starts an instance, "Name=Value" lines fill it (a repeated
        /// name adds a value; a "[Class]" with none only makes the class known, with no instance),
        /// lines starting with '#' and blank lines are skipped.
        /// </summary>
        public static DeviceState Load(string file)
        {
            DeviceState state = new DeviceState();
            Dictionary<string, string> current = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = new Dictionary<string, string>();
                    state.Add(line.Substring(1, line.Length - 2), current);
                    continue;
                }
                int eq = line.IndexOf('=');
                string name = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                if (value.StartsWith("@")) value = NormalizeRef(value);
                current[name] = current.ContainsKey(name) ? current[name] + "\n" + value : value;
            }
            foreach (List<Dictionary<string, string>> instances in state.Classes.Values) instances.RemoveAll(i => i.Count == 0);
            return state;
        }

        /// <summary>
        /// All instances of a class (a copy of the list; empty when there are none).
        /// </summary>
        public List<Dictionary<string, string>> Find(string cls)
        {
            lock (this)
            {
                List<Dictionary<string, string>> list;
                return Classes.TryGetValue(cls, out list) ? new List<Dictionary<string, string>>(list) : new List<Dictionary<string, string>>();
            }
        }

        /// <summary>
        /// The first instance of a class whose properties equal every given key (null or no keys:
        /// the first instance), or null.
        /// </summary>
        public Dictionary<string, string> Get(string cls, IDictionary<string, string> keys = null)
        {
            lock (this)
                return Find(cls).FirstOrDefault(i => keys == null || keys.All(k => i.ContainsKey(k.Key) && i[k.Key] == k.Value));
        }

        /// <summary>
        /// A property of the first instance of a class, or null.
        /// </summary>
        public string Get(string cls, string property)
        {
            lock (this)
            {
                Dictionary<string, string> i = Get(cls);
                return i != null && i.ContainsKey(property) ? i[property] : null;
            }
        }

        /// <summary>
        /// Sets a property of the first instance of a class, adding the instance when there is none.
        /// </summary>
        public void Set(string cls, string property, string value)
        {
            lock (this)
            {
                Dictionary<string, string> i = Get(cls);
                if (i == null) Add(cls, i = new Dictionary<string, string>());
                i[property] = value;
            }
        }

        public void Add(string cls, Dictionary<string, string> instance)
        {
            lock (this)
            {
                if (!Classes.ContainsKey(cls)) Classes[cls] = new List<Dictionary<string, string>>();
                Classes[cls].Add(instance);
            }
        }

        public bool Remove(string cls, Dictionary<string, string> instance)
        {
            lock (this)
                return Classes.ContainsKey(cls) && Classes[cls].Remove(instance);
        }

        public bool HasClass(string cls)
        {
            lock (this)
                return Classes.ContainsKey(cls);
        }

        /// <summary>
        /// A reference in the store's form: "@Class?Key=Value&amp;..." with keys sorted.
        /// </summary>
        public static string Ref(string cls, IDictionary<string, string> selectors)
        {
            return "@" + cls + "?" + string.Join("&", selectors.OrderBy(s => s.Key, StringComparer.Ordinal).Select(s => s.Key + "=" + Uri.EscapeDataString(s.Value)));
        }

        public static string NormalizeRef(string value)
        {
            string cls;
            Dictionary<string, string> selectors = ParseRef(value, out cls);
            return Ref(cls, selectors);
        }

        /// <summary>
        /// The selectors of a reference written "@Class?Key=Value&amp;...".
        /// </summary>
        public static Dictionary<string, string> ParseRef(string value, out string cls)
        {
            Dictionary<string, string> selectors = new Dictionary<string, string>();
            int q = value.IndexOf('?');
            cls = q < 0 ? value.Substring(1) : value.Substring(1, q - 1);
            if (q >= 0)
                foreach (string pair in value.Substring(q + 1).Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int eq = pair.IndexOf('=');
                    selectors[pair.Substring(0, eq)] = Uri.UnescapeDataString(pair.Substring(eq + 1));
                }
            return selectors;
        }
    }
}
