// The WS-Management side of the device stand-in: WS-Transfer Get/Put/Create/Delete,
// WS-Enumeration Enumerate/Pull/Release and method invocation on the DeviceState instances.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace AmtDevice
{
    public partial class DeviceServer
    {
        public const string SoapNs = "http://www.w3.org/2003/05/soap-envelope";
        private const string AddressingNs = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        private const string WsManNs = "http://schemas.dmtf.org/wbem/wsman/1/wsman.xsd";
        private const string TransferNs = "http://schemas.xmlsoap.org/ws/2004/09/transfer";
        private const string EnumerationNs = "http://schemas.xmlsoap.org/ws/2004/09/enumeration";

        private Dictionary<string, Queue<string>> enumerations = new Dictionary<string, Queue<string>>();

        /// <summary>
        /// Resource URI of a class, by its prefix.
        /// </summary>
        public static string ResourceUri(string cls)
        {
            if (cls.StartsWith("AMT_")) return "http://intel.com/wbem/wscim/1/amt-schema/1/" + cls;
            if (cls.StartsWith("IPS_")) return "http://intel.com/wbem/wscim/1/ips-schema/1/" + cls;
            return "http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/" + cls;
        }

        private class WsManFault : Exception
        {
            public string Code, Subcode, Detail;
            public WsManFault(string code, string subcode, string reason, string detail) : base(reason) { Code = code; Subcode = subcode; Detail = detail; }
        }

        private string HandleWsMan(string request)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(request);
            XmlElement header = doc.DocumentElement["Header", SoapNs], body = doc.DocumentElement["Body", SoapNs];
            string action = header["Action", AddressingNs].InnerText.Trim();
            string uri = header["ResourceURI", WsManNs].InnerText.Trim();
            string cls = uri.Substring(uri.LastIndexOf('/') + 1);
            Dictionary<string, string> selectors = ReadSelectors(header["SelectorSet", WsManNs]);
            XmlElement input = body.ChildNodes.OfType<XmlElement>().FirstOrDefault();
            try
            {
                string reply;
                lock (State)
                {
                    if (action == TransferNs + "/Get") reply = InstanceXml(cls, Find(cls, selectors));
                    else if (action == TransferNs + "/Put") reply = Put(cls, Find(cls, selectors), input);
                    else if (action == TransferNs + "/Create") reply = Create(cls, input);
                    else if (action == TransferNs + "/Delete") { Delete(cls, selectors); reply = ""; }
                    else if (action == EnumerationNs + "/Enumerate") reply = Enumerate(cls, input);
                    else if (action == EnumerationNs + "/Pull") reply = Pull(input);
                    else if (action == EnumerationNs + "/Release") { lock (enumerations) enumerations.Remove(Child(input, "EnumerationContext").InnerText); reply = "<n:ReleaseResponse xmlns:n=\"" + EnumerationNs + "\"/>"; }
                    else if (action.StartsWith(uri + "/")) reply = Invoke(cls, Find(cls, selectors), action.Substring(uri.Length + 1), input);
                    else throw new WsManFault("s:Sender", "a:ActionNotSupported", "The action is not supported: " + action, "");
                }
                return Envelope(action + "Response", reply);
            }
            catch (WsManFault f)
            {
                return Envelope(AddressingNs + "/fault",
                    "<s:Fault><s:Code><s:Value>" + f.Code + "</s:Value><s:Subcode><s:Value>" + f.Subcode + "</s:Value></s:Subcode></s:Code>" +
                    "<s:Reason><s:Text xml:lang=\"en-US\">" + SecurityElement.Escape(f.Message) + "</s:Text></s:Reason>" +
                    "<s:Detail><w:FaultDetail>" + f.Detail + "</w:FaultDetail></s:Detail></s:Fault>");
            }
        }

        private static string Envelope(string action, string body)
        {
            return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><s:Envelope xmlns:s=\"" + SoapNs + "\" xmlns:a=\"" + AddressingNs + "\" xmlns:w=\"" + WsManNs + "\">" +
                "<s:Header><a:To>" + AddressingNs + "/role/anonymous</a:To><a:Action s:mustUnderstand=\"true\">" + SecurityElement.Escape(action) + "</a:Action>" +
                "<a:MessageID>uuid:" + Guid.NewGuid() + "</a:MessageID></s:Header><s:Body>" + body + "</s:Body></s:Envelope>";
        }

        private static XmlElement Child(XmlElement parent, string localName)
        {
            return parent == null ? null : parent.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == localName);
        }

        /// <summary>
        /// Selector name -> value; a selector holding an EndpointReference becomes a reference in
        /// the store's form.
        /// </summary>
        private static Dictionary<string, string> ReadSelectors(XmlElement set)
        {
            Dictionary<string, string> selectors = new Dictionary<string, string>();
            if (set != null)
                foreach (XmlElement s in set.ChildNodes.OfType<XmlElement>())
                    selectors[s.GetAttribute("Name")] = s.FirstChild is XmlElement ? ToRef((XmlElement)s.FirstChild) : s.InnerText.Trim();
            return selectors;
        }

        /// <summary>
        /// An EndpointReference (or the element holding its Address and ReferenceParameters) in the
        /// store's form.
        /// </summary>
        private static string ToRef(XmlElement epr)
        {
            XmlElement parameters = epr.LocalName == "ReferenceParameters" ? epr : Child(epr, "ReferenceParameters") ?? Child(epr.ParentNode as XmlElement, "ReferenceParameters");
            string uri = Child(parameters, "ResourceURI").InnerText.Trim();
            return DeviceState.Ref(uri.Substring(uri.LastIndexOf('/') + 1), ReadSelectors(Child(parameters, "SelectorSet")));
        }

        private Dictionary<string, string> Find(string cls, Dictionary<string, string> selectors)
        {
            if (!State.HasClass(cls)) throw new WsManFault("s:Sender", "a:DestinationUnreachable", "No route can be determined to reach the destination role defined by the WS-Addressing To.", "http://schemas.dmtf.org/wbem/wsman/1/wsman/faultDetail/InvalidResourceURI");
            Dictionary<string, string> instance = State.Get(cls, selectors);
            if (instance == null) throw new WsManFault("s:Sender", "a:DestinationUnreachable", "No instance of " + cls + " matches the selectors.", "http://schemas.dmtf.org/wbem/wsman/1/wsman/faultDetail/InvalidResourceURI");
            return instance;
        }

        private static string ValueXml(string value)
        {
            if (value.StartsWith("@"))
            {
                string cls;
                Dictionary<string, string> selectors = DeviceState.ParseRef(value, out cls);
                return "<a:Address>" + AddressingNs + "/role/anonymous</a:Address><a:ReferenceParameters><w:ResourceURI>" + ResourceUri(cls) + "</w:ResourceURI><w:SelectorSet>" +
                    string.Concat(selectors.Select(s => "<w:Selector Name=\"" + SecurityElement.Escape(s.Key) + "\">" + (s.Value.StartsWith("@") ? "<a:EndpointReference>" + ValueXml(s.Value) + "</a:EndpointReference>" : SecurityElement.Escape(s.Value)) + "</w:Selector>")) +
                    "</w:SelectorSet></a:ReferenceParameters>";
            }
            return value.StartsWith("<") ? value : SecurityElement.Escape(value);
        }

        private static string InstanceXml(string cls, Dictionary<string, string> instance)
        {
            StringBuilder sb = new StringBuilder("<p:" + cls + " xmlns:p=\"" + ResourceUri(cls) + "\">");
            foreach (KeyValuePair<string, string> prop in instance)
                foreach (string value in prop.Value.Split('\n'))
                    sb.Append("<p:" + prop.Key + ">" + ValueXml(value) + "</p:" + prop.Key + ">");
            return sb.Append("</p:" + cls + ">").ToString();
        }

        /// <summary>
        /// Properties of a body element: text, references in the store's form, or other XML as is.
        /// </summary>
        private static Dictionary<string, string> ReadProperties(XmlElement element)
        {
            Dictionary<string, string> props = new Dictionary<string, string>();
            if (element != null)
                foreach (XmlElement e in element.ChildNodes.OfType<XmlElement>())
                {
                    string value = Child(e, "ReferenceParameters") != null ? ToRef(e) : e.FirstChild is XmlElement ? e.InnerXml : e.InnerText;
                    props[e.LocalName] = props.ContainsKey(e.LocalName) ? props[e.LocalName] + "\n" + value : value;
                }
            return props;
        }

        /// <summary>
        /// The sent representation replaces the instance; fields left out are removed.
        /// </summary>
        private string Put(string cls, Dictionary<string, string> instance, XmlElement input)
        {
            Dictionary<string, string> props = ReadProperties(input);
            instance.Clear();
            foreach (KeyValuePair<string, string> p in props) instance[p.Key] = p.Value;
            return InstanceXml(cls, instance);
        }

        private string Create(string cls, XmlElement input)
        {
            Dictionary<string, string> instance = ReadProperties(input);
            State.Add(cls, instance);
            Dictionary<string, string> keys = instance.Where(p => p.Key == "InstanceID" || p.Key == "Name" || p.Key == "DeviceID").ToDictionary(p => p.Key, p => p.Value);
            return "<t:ResourceCreated xmlns:t=\"" + TransferNs + "\">" + ValueXml(DeviceState.Ref(cls, keys)) + "</t:ResourceCreated>";
        }

        private string Enumerate(string cls, XmlElement input)
        {
            if (!State.HasClass(cls)) Find(cls, null);
            XmlElement filter = Child(input, "Filter");
            Dictionary<string, string> selectors = ReadSelectors(Child(filter, "SelectorSet"));
            Queue<string> items = new Queue<string>(State.Find(cls).Where(i => selectors.All(s => i.ContainsKey(s.Key) && i[s.Key] == s.Value)).Select(i => InstanceXml(cls, i)));
            string context = "uuid:" + Guid.NewGuid();
            lock (enumerations) enumerations[context] = items;
            return "<n:EnumerateResponse xmlns:n=\"" + EnumerationNs + "\"><n:EnumerationContext>" + context + "</n:EnumerationContext></n:EnumerateResponse>";
        }

        private string Pull(XmlElement input)
        {
            string context = Child(input, "EnumerationContext").InnerText.Trim();
            XmlElement max = Child(input, "MaxElements");
            int count = max == null ? 1 : int.Parse(max.InnerText);
            Queue<string> items;
            lock (enumerations)
                if (!enumerations.TryGetValue(context, out items)) throw new WsManFault("s:Sender", "n:InvalidEnumerationContext", "The enumeration context is not valid.", "");
            StringBuilder sb = new StringBuilder("<n:PullResponse xmlns:n=\"" + EnumerationNs + "\">");
            sb.Append("<n:EnumerationContext>" + context + "</n:EnumerationContext><n:Items>");
            for (int i = 0; i < count && items.Count > 0; i++) sb.Append(items.Dequeue());
            sb.Append("</n:Items>");
            if (items.Count == 0)
            {
                sb.Append("<n:EndOfSequence/>");
                lock (enumerations) enumerations.Remove(context);
            }
            return sb.Append("</n:PullResponse>").ToString();
        }

        /// <summary>
        /// Returns ReturnValue 0 plus the outputs the data file gives for Class/Method, after the
        /// state change the method makes: RequestPowerStateChange sets the power state the next Get
        /// of CIM_AssociatedPowerManagementService shows (cycles and resets end powered on),
        /// RequestStateChange sets the instance's EnabledState, and the methods in Act below act on
        /// the logs, provisioning, agents, clock and third-party storage.
        /// </summary>
        private string Invoke(string cls, Dictionary<string, string> instance, string method, XmlElement input)
        {
            Dictionary<string, string> args = ReadProperties(input);
            if (method == "RequestPowerStateChange" && args.ContainsKey("PowerState"))
            {
                string state = args["PowerState"];
                if (state == "5" || state == "9" || state == "10" || state == "11" || state == "14") state = "2";
                else if (state == "12") state = "8";
                else if (state == "13") state = "6";
                State.Set("CIM_AssociatedPowerManagementService", "PowerState", state);
            }
            if (method == "RequestStateChange" && args.ContainsKey("RequestedState")) instance["EnabledState"] = args["RequestedState"];
            Dictionary<string, string> output = new Dictionary<string, string>(State.Get(cls + "/" + method) ?? new Dictionary<string, string>());
            Act(cls, instance, method, args, output);
            if (!output.ContainsKey("ReturnValue")) output["ReturnValue"] = "0";
            string xml = InstanceXml(method + "_OUTPUT", output);
            return xml.Replace(ResourceUri(method + "_OUTPUT"), ResourceUri(cls));
        }

        private void Act(string cls, Dictionary<string, string> instance, string method, Dictionary<string, string> args, Dictionary<string, string> output)
        {
            Func<string, int> number = name => args.ContainsKey(name) ? int.Parse(args[name]) : 0;
            switch (cls + "/" + method)
            {
                // The audit log from StartIndex (1 is the first) on; the event log from
                // IterationIdentifier on, at most MaxReadRecords at a time.
                case "AMT_AuditLog/ReadRecords":
                    List<string> audit = LogRecords(cls), records = audit.Skip(Math.Max(1, number("StartIndex")) - 1).ToList();
                    output["TotalRecordCount"] = audit.Count.ToString();
                    output["RecordsReturned"] = records.Count.ToString();
                    if (records.Count > 0) output["EventRecords"] = string.Join("\n", records);
                    break;
                case "AMT_MessageLog/PositionToFirstRecord":
                    output["IterationIdentifier"] = "1";
                    break;
                case "AMT_MessageLog/GetRecords":
                    List<string> events = LogRecords(cls);
                    int from = Math.Max(1, number("IterationIdentifier")) - 1;
                    List<string> page = events.Skip(from).Take(args.ContainsKey("MaxReadRecords") ? number("MaxReadRecords") : events.Count).ToList();
                    output["IterationIdentifier"] = (from + page.Count + 1).ToString();
                    output["NoMoreRecords"] = (from + page.Count >= events.Count).ToString().ToLowerInvariant();
                    if (page.Count > 0) output["RecordArray"] = string.Join("\n", page);
                    break;
                case "AMT_MessageLog/ClearLog":
                case "AMT_AuditLog/ClearLog":
                    ClearLog(cls);
                    break;
                // Unprovisioning returns the device to pre-provisioning (in the mode asked for).
                case "AMT_SetupAndConfigurationService/Unprovision":
                case "AMT_SetupAndConfigurationService/PartialUnprovision":
                    instance["ProvisioningState"] = "0";
                    if (args.ContainsKey("ProvisioningMode")) instance["ProvisioningMode"] = args["ProvisioningMode"];
                    break;
                // An agent's session: RegisterAgent starts one (a new sequence number, the agent's
                // timeout); AssertPresence and AssertShutdown must name it (else 36, invalid parameter).
                case "AMT_AgentPresenceWatchdog/RegisterAgent":
                    output["SessionSequenceNumber"] = StartAgentSession(instance).ToString();
                    output["TimeoutInterval"] = instance.ContainsKey("TimeoutInterval") ? instance["TimeoutInterval"] : "0";
                    break;
                case "AMT_AgentPresenceWatchdog/AssertPresence":
                case "AMT_AgentPresenceWatchdog/AssertShutdown":
                    if (instance["CurrentState"] != "4" || !args.ContainsKey("SequenceNumber") || args["SequenceNumber"] != State.Get("AgentSession", instance["DeviceID"])) output["ReturnValue"] = "36";
                    else if (method == "AssertShutdown") instance["CurrentState"] = "2";
                    break;
                case "AMT_TimeSynchronizationService/SetHighAccuracyTimeSynch":
                    if (args.ContainsKey("Tm1")) State.Set(cls + "/GetLowAccuracyTimeSynch", "Ta0", args["Tm1"]);
                    break;
                case "AMT_ThirdPartyDataStorageAdministrationService/GetGlobalStorageAttributes":
                    break;
                case "AMT_ThirdPartyDataStorageAdministrationService/SetGlobalStorageAttributes":
                    foreach (KeyValuePair<string, string> a in args) State.Set(cls + "/GetGlobalStorageAttributes", a.Key, a.Value);
                    break;
                // An MPS server is an AMT_ManagementPresenceRemoteSAP tied to its user name and
                // password (or certificate) by an AMT_RemoteAccessCredentialContext; a remote access
                // policy an AMT_RemoteAccessPolicyRule tied to each of its servers by an
                // AMT_RemoteAccessPolicyAppliesToMPS.
                case "AMT_RemoteAccessService/AddMpServer":
                    Func<string, string> value = name => args.ContainsKey(name) ? args[name] : null;
                    string server = AddNumbered("AMT_ManagementPresenceRemoteSAP", "Name", "Intel(r) AMT:Management Presence Server ",
                        new Dictionary<string, string> { { "AccessInfo", value("AccessInfo") }, { "InfoFormat", value("InfoFormat") }, { "Port", value("Port") }, { "CN", value("CN") } });
                    string credential = value("Certificate") ?? AddNumbered("AMT_MPSUsernamePassword", "InstanceID", "Intel(r) AMT:MPS Username Password ",
                        new Dictionary<string, string> { { "RemoteID", value("Username") }, { "Secret", value("Password") } });
                    State.Add("AMT_RemoteAccessCredentialContext", new Dictionary<string, string> { { "ElementInContext", credential }, { "ElementProvidingContext", server } });
                    output["MpServer"] = server;
                    break;
                case "AMT_RemoteAccessService/AddRemoteAccessPolicyRule":
                    string rule = AddNumbered("AMT_RemoteAccessPolicyRule", "PolicyRuleName", "Intel(r) AMT:Remote Access Policy ", args.Where(a => a.Key != "MpServer").ToDictionary(a => a.Key, a => a.Value));
                    string[] servers = args.ContainsKey("MpServer") ? args["MpServer"].Split('\n') : new string[0];
                    for (int i = 0; i < servers.Length; i++)
                        State.Add("AMT_RemoteAccessPolicyAppliesToMPS", new Dictionary<string, string> { { "PolicySet", rule }, { "ManagedElement", servers[i] }, { "OrderOfAccess", i.ToString() }, { "MpsType", "2" } });
                    output["PolicyRule"] = rule;
                    break;
                default:
                    if (cls == "AMT_ThirdPartyDataStorageAdministrationService") StorageCall(method, args, output);
                    break;
            }
        }

        /// <summary>
        /// Adds an instance whose key ends in the next free number; returns its reference.
        /// </summary>
        private string AddNumbered(string cls, string key, string prefix, Dictionary<string, string> properties)
        {
            int number = State.Find(cls).Select(i => int.Parse("0" + System.Text.RegularExpressions.Regex.Match(i.ContainsKey(key) ? i[key] : "", "\\d*$").Value)).DefaultIfEmpty(0).Max() + 1;
            Dictionary<string, string> keys = new Dictionary<string, string> { { "CreationClassName", cls }, { key, prefix + number }, { "SystemCreationClassName", "CIM_ComputerSystem" }, { "SystemName", "Intel(r) AMT" } };
            Dictionary<string, string> instance = new Dictionary<string, string>(keys);
            foreach (KeyValuePair<string, string> p in properties) if (p.Value != null) instance[p.Key] = p.Value;
            State.Add(cls, instance);
            return DeviceState.Ref(cls, keys);
        }

        /// <summary>
        /// Removes an instance and the associations that refer to it.
        /// </summary>
        private void Delete(string cls, Dictionary<string, string> selectors)
        {
            State.Remove(cls, Find(cls, selectors));
            string reference = DeviceState.Ref(cls, selectors);
            foreach (KeyValuePair<string, List<Dictionary<string, string>>> c in State.Classes.ToList())
                foreach (Dictionary<string, string> i in c.Value.Where(i => i.ContainsValue(reference)).ToList()) State.Remove(c.Key, i);
        }

        /// <summary>
        /// The other third-party storage methods act on the SOAP storage administration service's
        /// tables: the same call is made there and its outputs are given flat (a list of handles as
        /// the wrapper's values, a UUID in base64, no empty value).
        /// </summary>
        private void StorageCall(string method, Dictionary<string, string> args, Dictionary<string, string> output)
        {
            XNamespace ns = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01";
            Func<string, XElement> arg = name => args.ContainsKey(name) ? new XElement(ns + name, args[name]) : null;
            XElement op = new XElement(ns + method,
                method == "AddStorageEaclEntry" ? new XElement(ns + "Entry", arg("EnterpriseName")) :
                method == "AddStorageFpaclEntry" ? new XElement(ns + "Entry", arg("AttrType"), new XElement(ns + "StorageAllocSnrpEntry", arg("ApplicationName"), arg("VendorName")), arg("IsPartner"), arg("TotalAllocationSize")) :
                (object)args.Select(a => new XElement(ns + a.Key, a.Value)).ToList());
            SoapCall call = new SoapCall { Server = this, Service = "StorageAdministrationService", Op = op, Ns = ns };
            output["ReturnValue"] = call.Answer().ToString();
            foreach (XElement e in call.Outs.Cast<XElement>().SelectMany(o => o.DescendantsAndSelf()).Where(e => e.Name.LocalName != "Byte" && e.Value != "" && e.Elements().All(c => c.Name.LocalName == "Byte")))
            {
                string name = e.Name.LocalName == "Handle" && e.Parent != null ? e.Parent.Name.LocalName : e.Name.LocalName;
                string value = e.HasElements ? Convert.ToBase64String(e.Elements().Select(b => byte.Parse(b.Value)).ToArray()) : e.Value;
                output[name] = output.ContainsKey(name) ? output[name] + "\n" + value : value;
            }
        }
    }
}
