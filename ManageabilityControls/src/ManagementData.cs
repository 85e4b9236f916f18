using System;
using System.Collections;
using System.Management;
using System.Xml;
using System.Security;
using System.Text;
using ManageabilityStack;

namespace ManageabilityControls
{
	/// <summary>
	/// This is a very simple class and is used to abstract the use of data structures internal to the Manageability stack.
	/// It holds the query that was run, the time it was run and the resulting value tables, and converts them to and from xml.
	/// </summary>
	/// 
	public class ManagementData
	{
		public string	Query;
		public DateTime Time;
		public Hashtable [] Data;
		public ManagementData (string query, DateTime time, Hashtable [] data)
		{
			Query = query; Time = time; Data = data;
		}

		/// <summary>
		/// Helper function to convert an array of ManagementData to an equivalent xml data
		/// </summary>
		/// <param name="managementData">array of ManagementData objects</param>
		/// <returns>xml string that represent the specified ManagementData</returns>
		public static string ToXml (ManagementData [] managementData)
		{
			// We do not use ToXml() on each managementData instance because that gives out a long document with repeated <?xml..> every time
			StringBuilder sb = new StringBuilder ("<?xml version=\"1.0\" encoding=\"utf-8\" ?><DiagnosticInfo>");
			// Each item contributes only its query element, so the document has one declaration
			// and one DiagnosticInfo root however many items there are.
			foreach (ManagementData data in managementData)
				sb.Append (data.ToXmlNoHeader ());

			sb.Append ("</DiagnosticInfo>");
			return sb.ToString ();
		}

		/// <summary>
		/// Helper function to convert an array of ManagementData to an equivalent zipped xml byte array
		/// </summary>
		/// <param name="managementData">array of ManagementData objects</param>
		/// <returns>zipped xml byte array that represent the specified ManagementData</returns>
		public static byte [] ToBinary (ManagementData [] managementData)
		{
			return ManageabilityStack.Utils.Compress (Encoding.UTF8.GetBytes (ManagementData.ToXml (managementData)));
		}

		/// <summary>
		/// Helper function to convert zipped xml string data to an array of ManagementData
		/// </summary>
		/// <param name="data">the byte array to be converted</param>
		/// <returns>array of ManagementData objects being converted from xml string</returns>
		public static ManagementData [] GetFromBinary (byte [] data)
		{
			byte [] unzip = ManageabilityStack.Utils.Decompress (data);
			// A null result from Decompress is passed on as null rather than as an empty array, so
			// callers must handle both.
			if (unzip == null)
				return null;
			return GetFromXml (System.Text.Encoding.UTF8.GetString (unzip));
		}

		/// <summary>
		/// Helper function to convert xml string data to an array of ManagementData
		/// </summary>
		/// <param name="xml">xml string to be converted</param>
		/// <returns>array of ManagementData objects being converted from xml string</returns>
		public static ManagementData [] GetFromXml (string xml)
		{
			ArrayList managementData = new ArrayList ();

			XmlDocument doc = new XmlDocument ();
			doc.LoadXml (xml);
			// Query elements are found anywhere in the document, not only under DiagnosticInfo, so
			// one or many serialized queries parse the same way.
			XmlNodeList queryNodeList = doc.GetElementsByTagName ("query");
			if (queryNodeList.Count == 0)
				return new ManagementData [] { };

			foreach (XmlNode queryNode in queryNodeList) {
				ArrayList hashtableArray = new ArrayList ();
				foreach (XmlNode valueArrayNode in queryNode.ChildNodes) {
					Hashtable hash = new Hashtable ();
					foreach (XmlNode valueNode in valueArrayNode.ChildNodes) {
						// Each value element must carry a name attribute; a later element with the
						// same name overwrites the earlier one within the same table.
						hash [valueNode.Attributes ["name"].InnerText] = valueNode.InnerText;
					}
					hashtableArray.Add (hash);
				}
				// Every query element must have name and timeStamp attributes, and every child
				// node is treated as a valueArray, so whitespace or comment nodes between elements
				// would also become tables.
				ManagementData data = new ManagementData (queryNode.Attributes ["name"].InnerText, DateTime.Parse (queryNode.Attributes ["timeStamp"].InnerText), (Hashtable []) hashtableArray.ToArray (typeof (Hashtable)));
				managementData.Add (data);
			}
			return (ManagementData []) managementData.ToArray (typeof (ManagementData));
		}
		/// <summary>
		///	Quick helper to access the first part of Query item. E.g. Request type - WMI / CMD
		/// </summary>
		public string QueryType { 
			get { 
				string [] queryComponents = this.Query.Split ('|');
				// Split always returns at least one element, so QueryType never returns null here
				// and returns the whole Query when it holds no pipe.
				if (queryComponents.Length < 1)
					return null;
				return queryComponents [0];
			}
		}
		/// <summary>
		/// Quick helper to access the second part of Query item. E.g. Request Data - WMI Namespace (\root\cimv2) / Command to be executed (ipconfig /all)
		/// </summary>
		public string QueryDetail { 
			get { 
				string [] queryComponents = this.Query.Split ('|');
				if (queryComponents.Length < 2)
					return null;
				return queryComponents [1];
			}
		}
		/// <summary>
		/// Quick helper to access the second part of Query item in case of WMI request. E.g. Request Data - WMI Namespace (\root\cimv2)
		/// </summary>
		public string WimScope { 
			get { 
				string [] queryComponents = this.Query.Split ('|');
				// Returns null for anything but a three-part WMI query, matching the check
				// GetWmiQuery applies before running it.
				if (queryComponents.Length != 3 || queryComponents [0] != "WMI")
					return null;
				return queryComponents [1];
			}
		}
		/// <summary>
		/// Quick helper to access the third part of Query item in case of WMI request. E.g. Request Data - WMI Query (Select * from __SystemSecurity)
		/// </summary>
		public string WmiQuery
		{
			get {
				string [] queryComponents = this.Query.Split ('|');
				if (queryComponents.Length != 3 || queryComponents [0] != "WMI")
					return null;
				return queryComponents [2];
			}
		}

		/// <summary>
		/// Helper function to convert ManagementData to an equivalent zipped xml string byte array
		/// </summary>
		/// <returns>zipped xml byte array that represent the ManagementData</returns>
		public byte [] ToBinary ()
		{
			return ManageabilityStack.Utils.Compress (Encoding.UTF8.GetBytes (this.ToXml ()));
		}


		/// <summary>
		/// Used to convert ManagementData to an equivalent xml string
		/// </summary>
		/// <returns>xml string that represents the ManagementData</returns>
		public string ToXml ()
		{
			return string.Format ("<?xml version=\"1.0\" encoding=\"utf-8\" ?>" +
								  "<DiagnosticInfo>{0}</DiagnosticInfo>", this.ToXmlNoHeader ());
		}

		/// <summary>
		/// xml without header and footer
		/// </summary>
		/// <returns>xml fragment holding the query element</returns>
		private string ToXmlNoHeader ()
		{
			StringBuilder data = new StringBuilder ();

			// The timestamp is written with the current culture's default DateTime format and
			// local time, and GetFromXml reads it back with DateTime.Parse, so both ends must
			// share a culture for the round trip to work.
			data.AppendFormat ("<query name=\"{0}\" timeStamp=\"{1}\">", SecurityElement.Escape (Query), Time.ToLocalTime ());
			foreach (Hashtable vArray in Data) {
				data.Append ("<valueArray>");
				// Hashtable enumeration order is not defined, so the order of value elements may
				// differ between runs for the same data.
				foreach (string key in vArray.Keys) {
					data.AppendFormat ("<value name=\"{0}\">{1}</value>",
										SecurityElement.Escape (key),
										SecurityElement.Escape (vArray [key].ToString ()));
				}
				data.Append ("</valueArray>");
			}
			data.Append ("</query>");
			return data.ToString ();
		}

		/// <summary>
		/// Runs a WMI query on the machine this code executes on.
		/// Passed query has following format WMI|\root\cimv2|Select * from Win32_BIOS
		/// </summary>
		/// <param name="query">query in the format WMI|scope|query</param>
		/// <returns>the query results, or null if the query is not a WMI query or fails</returns>
		public static ManagementData GetWmiQuery (string query)
		{
			try {
				string [] queryComponents = query.Split ('|');
				// The query must split into exactly three parts, for example
				// WMI|\root\cimv2|Select * from Win32_BIOS, so a WMI statement containing a pipe
				// is rejected.
				if (queryComponents.Length != 3 || queryComponents [0] != "WMI")
					return null;

				string scope = queryComponents [1];
				string wmiContent = queryComponents [2];
				ManagementObjectSearcher searcher = new ManagementObjectSearcher (scope, wmiContent);
				ManagementObjectCollection managementObjectCollection = searcher.Get ();
				ArrayList data = new ArrayList ();

				foreach (ManagementBaseObject mgmtBaseObj in managementObjectCollection) {
					Hashtable hash = new Hashtable ();
					// Properties with a null value are left out, so rows of the same query can
					// hold different key sets.
					foreach (PropertyData p in mgmtBaseObj.Properties) if (p.Name != null && p.Value != null) {
						hash [p.Name] = p.Value.ToString ();
					}
					data.Add (hash);
				}
				// The time is stored as local time; ToXmlNoHeader converts it to local time again
				// before writing it.
				return new ManagementData (query, DateTime.Now, (Hashtable []) data.ToArray (typeof (Hashtable)));
			}
			catch (ManagementException) {
				return null;
			}
		}
	}
}
