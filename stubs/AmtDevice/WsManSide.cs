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
        // A stored certificate's InstanceID is this prefix and its handle, on both sides.
        private const string CertPrefix = "Intel(r) AMT Certificate: Handle: ";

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
        /// The sent representation replaces the instance; fields left out are removed. Boot
        /// settings with an option the device does not support are refused.
        /// </summary>
        private string Put(string cls, Dictionary<string, string> instance, XmlElement input)
        {
            Dictionary<string, string> props = ReadProperties(input);
            string unsupported = cls == "AMT_BootSettingData" ? UnsupportedBootOption(props) : null;
            if (unsupported != null) throw new WsManFault("s:Sender", "w:InvalidRepresentation", "The device does not support the boot option " + unsupported + ".", "http://schemas.dmtf.org/wbem/wsman/1/wsman/faultDetail/InvalidValues");
            instance.Clear();
            foreach (KeyValuePair<string, string> p in props) instance[p.Key] = p.Value;
            return InstanceXml(cls, instance);
        }

        private string Create(string cls, XmlElement input)
        {
            Dictionary<string, string> instance = ReadProperties(input);
            // The firmware names a new certificate hash or stored certificate itself, by the next handle.
            if ((cls == "AMT_ProvisioningCertificateHash" || cls == "AMT_PublicKeyCertificate") && !instance.ContainsKey("InstanceID"))
                return "<t:ResourceCreated xmlns:t=\"" + TransferNs + "\">" + ValueXml(AddNumbered(cls, "InstanceID", cls == "AMT_PublicKeyCertificate" ? CertPrefix : "Intel(r) AMT: Certificate Hash ", instance)) + "</t:ResourceCreated>";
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
        /// Serves a method from the state: the state change and outputs of a method in Act below
        /// (power, enabled state, logs, provisioning, agents, clock, boot, remote access,
        /// third-party storage), or the outputs the data file gives for Class/Method; ReturnValue
        /// is 0 unless Act set another. Any other method faults: the action is not supported.
        /// </summary>
        private string Invoke(string cls, Dictionary<string, string> instance, string method, XmlElement input)
        {
            Dictionary<string, string> args = ReadProperties(input), outputs = State.Get(cls + "/" + method);
            Dictionary<string, string> output = new Dictionary<string, string>(outputs ?? new Dictionary<string, string>());
            if (!Act(cls, instance, method, args, output) && outputs == null) throw new WsManFault("s:Sender", "a:ActionNotSupported", "The action is not supported: " + cls + "/" + method, "");
            if (!output.ContainsKey("ReturnValue")) output["ReturnValue"] = "0";
            string xml = InstanceXml(method + "_OUTPUT", output);
            return xml.Replace(ResourceUri(method + "_OUTPUT"), ResourceUri(cls));
        }

        /// <summary>
        /// The state change and outputs of a method the device serves; false for any other.
        /// </summary>
        private bool Act(string cls, Dictionary<string, string> instance, string method, Dictionary<string, string> args, Dictionary<string, string> output)
        {
            Func<string, int> number = name => args.ContainsKey(name) ? int.Parse(args[name]) : 0;
            switch (cls + "/" + method)
            {
                // The power state the next Get of CIM_AssociatedPowerManagementService shows
                // (cycles and resets end powered on).
                case "CIM_PowerManagementService/RequestPowerStateChange":
                    string state = args.ContainsKey("PowerState") ? args["PowerState"] : null;
                    if (state == "5" || state == "9" || state == "10" || state == "11" || state == "14") state = "2";
                    else if (state == "12") state = "8";
                    else if (state == "13") state = "6";
                    if (state != null) State.Set("CIM_AssociatedPowerManagementService", "PowerState", state);
                    break;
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
                // timeout); AssertPresence and AssertShutdown must bear the session's next number
                // (else 36, invalid parameter).
                case "AMT_AgentPresenceWatchdog/RegisterAgent":
                    output["SessionSequenceNumber"] = StartAgentSession(instance).ToString();
                    output["TimeoutInterval"] = instance.ContainsKey("TimeoutInterval") ? instance["TimeoutInterval"] : "0";
                    break;
                case "AMT_AgentPresenceWatchdog/AssertPresence":
                case "AMT_AgentPresenceWatchdog/AssertShutdown":
                    if (!AgentBeat(instance, args.ContainsKey("SequenceNumber") ? args["SequenceNumber"] : null)) output["ReturnValue"] = INVALID_PARAMETER.ToString();
                    else if (method == "AssertShutdown") instance["CurrentState"] = "2";
                    break;
                case "AMT_TimeSynchronizationService/GetLowAccuracyTimeSynch":
                    output["Ta0"] = DeviceClock().ToString();
                    break;
                case "AMT_TimeSynchronizationService/SetHighAccuracyTimeSynch":
                    if (args.ContainsKey("Tm1")) SetDeviceClock(args["Tm1"]);
                    break;
                // Settings take effect when made, and no connection to a presence server is ever
                // open: nothing to commit or close.
                case "AMT_SetupAndConfigurationService/CommitChanges":
                case "AMT_RemoteAccessService/CloseRemoteAccessConnection":
                    break;
                case "CIM_BootConfigSetting/ChangeBootOrder":
                    if (!ChangeBootOrder(DeviceState.Ref(cls, new Dictionary<string, string> { { "InstanceID", instance["InstanceID"] } }), args.ContainsKey("Source") ? args["Source"].Split('\n') : new string[0])) output["ReturnValue"] = INVALID_PARAMETER.ToString();
                    break;
                // The role (0 default, 1 next) of a boot configuration the device has, in its
                // CIM_ElementSettingData.
                case "CIM_BootService/SetBootConfigRole":
                    Dictionary<string, string> role = State.Find("CIM_ElementSettingData").FirstOrDefault(e => args.ContainsKey("BootConfigSetting") && e["SettingData"] == args["BootConfigSetting"]);
                    if (role == null || !args.ContainsKey("Role") || number("Role") > 1) output["ReturnValue"] = INVALID_PARAMETER.ToString();
                    else role[number("Role") == 0 ? "IsDefault" : "IsNext"] = "1";
                    break;
                case "AMT_ThirdPartyDataStorageAdministrationService/GetGlobalStorageAttributes":
                    break;
                case "AMT_ThirdPartyDataStorageAdministrationService/SetGlobalStorageAttributes":
                    foreach (KeyValuePair<string, string> a in args) State.Set(cls + "/GetGlobalStorageAttributes", a.Key, a.Value);
                    break;
                case "AMT_RemoteAccessService/AddMpServer":
                    output["MpServer"] = AddMpServer(args);
                    break;
                case "AMT_RemoteAccessService/AddRemoteAccessPolicyRule":
                    string rule = AddNumbered("AMT_RemoteAccessPolicyRule", "PolicyRuleName", "Intel(r) AMT:Remote Access Policy ", args.Where(a => a.Key != "MpServer").ToDictionary(a => a.Key, a => a.Value));
                    LinkPolicy(rule, args.ContainsKey("MpServer") ? args["MpServer"].Split('\n') : new string[0]);
                    output["PolicyRule"] = rule;
                    break;
                default:
                    if (method != "RequestStateChange") return cls == "AMT_ThirdPartyDataStorageAdministrationService" && StorageCall(method, args, output);
                    if (args.ContainsKey("RequestedState")) instance["EnabledState"] = args["RequestedState"];
                    break;
            }
            return true;
        }

        /// <summary>
        /// A heartbeat or shutdown of a running agent: its number must be the session's next one
        /// (after RegisterAgent the number it gave, then one more at each); true when accepted.
        /// </summary>
        private bool AgentBeat(Dictionary<string, string> agent, string number)
        {
            if (agent["CurrentState"] != "4" || number == null || number != State.Get("AgentSession", agent["DeviceID"])) return false;
            State.Set("AgentSession", agent["DeviceID"], (uint.Parse(number) + 1).ToString());
            return true;
        }

        /// <summary>
        /// The device clock (seconds since 1970): the time last set (at first the data file's Ta0,
        /// or the host's clock without one) and the seconds since it was set.
        /// </summary>
        private uint DeviceClock()
        {
            string set = State.Get(ClockEntry, "Ta0");
            return set == null ? Clock() : uint.Parse(set) + (uint)(DateTime.UtcNow - clockSet).TotalSeconds;
        }

        /// <summary>
        /// The host's clock in seconds since 1970.
        /// </summary>
        private static uint Clock() { return (uint)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds; }

        private void SetDeviceClock(string time)
        {
            State.Set(ClockEntry, "Ta0", time);
            clockSet = DateTime.UtcNow;
        }

        private const string ClockEntry = "AMT_TimeSynchronizationService/GetLowAccuracyTimeSynch";
        private DateTime clockSet = DateTime.UtcNow;

        /// <summary>
        /// The boot order of a boot configuration: CIM_OrderedComponent associations to the boot
        /// sources named, in their order. False, with nothing changed, when one is not a boot
        /// source the device has.
        /// </summary>
        private bool ChangeBootOrder(string configuration, string[] sources)
        {
            string cls;
            if (sources.Any(s => State.Get("CIM_BootSourceSetting", DeviceState.ParseRef(s, out cls)) == null || cls != "CIM_BootSourceSetting")) return false;
            foreach (Dictionary<string, string> o in State.Find("CIM_OrderedComponent").Where(o => o["GroupComponent"] == configuration)) State.Remove("CIM_OrderedComponent", o);
            for (int i = 0; i < sources.Length; i++)
                State.Add("CIM_OrderedComponent", new Dictionary<string, string> { { "GroupComponent", configuration }, { "PartComponent", sources[i] }, { "AssignedSequence", (i + 1).ToString() } });
            return true;
        }

        /// <summary>
        /// The first boot option set in AMT_BootSettingData's terms that AMT_BootCapabilities says
        /// the device does not support, or null.
        /// </summary>
        private string UnsupportedBootOption(Dictionary<string, string> settings)
        {
            return settings.Select(s => s.Key == "FirmwareVerbosity" ? s.Key + s.Value : s.Value == "true" ? s.Key : null)
                .FirstOrDefault(o => o != null && BootNeeds.ContainsKey(o) && State.Get("AMT_BootCapabilities", BootNeeds[o]) != "true");
        }

        // The AMT_BootCapabilities property each boot option needs (FirmwareVerbosity by value).
        private static readonly Dictionary<string, string> BootNeeds = new Dictionary<string, string> {
            { "UseSafeMode", "ForceHardDriveSafeModeBoot" }, { "UseSOL", "SOL" }, { "SecureErase", "SecureErase" }, { "UseIDER", "IDER" }, { "ReflashBIOS", "BIOSReflash" },
            { "BIOSPause", "BIOSPause" }, { "BIOSSetup", "BIOSSetup" }, { "LockPowerButton", "PowerButtonLock" }, { "LockResetButton", "ResetButtonLock" },
            { "LockKeyboard", "KeyboardLock" }, { "LockSleepButton", "SleepButtonLock" }, { "UserPasswordBypass", "UserPasswordBypass" },
            { "ForcedProgressEvents", "ForcedProgressEvents" }, { "ConfigurationDataReset", "ConfigurationDataReset" }, { "EnforceSecureBoot", "BIOSSecureBoot" },
            { "FirmwareVerbosity1", "VerbosityQuiet" }, { "FirmwareVerbosity2", "VerbosityVerbose" }, { "FirmwareVerbosity3", "VerbosityScreenBlank" } };

        /// <summary>
        /// An MPS server is an AMT_ManagementPresenceRemoteSAP tied to its certificate, or to its
        /// user name and password (an AMT_MPSUsernamePassword), by an
        /// AMT_RemoteAccessCredentialContext; returns its reference.
        /// </summary>
        private string AddMpServer(Dictionary<string, string> args)
        {
            Func<string, string> value = name => args.ContainsKey(name) ? args[name] : null;
            string server = AddNumbered("AMT_ManagementPresenceRemoteSAP", "Name", "Intel(r) AMT:Management Presence Server ",
                new Dictionary<string, string> { { "AccessInfo", value("AccessInfo") }, { "InfoFormat", value("InfoFormat") }, { "Port", value("Port") }, { "CN", value("CN") } });
            State.Add("AMT_RemoteAccessCredentialContext", new Dictionary<string, string> { { "ElementInContext", MpsCredential(args) }, { "ElementProvidingContext", server } });
            return server;
        }

        private string MpsCredential(Dictionary<string, string> args)
        {
            return args.ContainsKey("Certificate") ? args["Certificate"] : AddNumbered("AMT_MPSUsernamePassword", "InstanceID", "Intel(r) AMT:MPS Username Password ",
                new Dictionary<string, string> { { "RemoteID", args.ContainsKey("Username") ? args["Username"] : null }, { "Secret", args.ContainsKey("Password") ? args["Password"] : null } });
        }

        /// <summary>
        /// A remote access policy is an AMT_RemoteAccessPolicyRule tied to each of its servers, in
        /// order, by an AMT_RemoteAccessPolicyAppliesToMPS; these replace the ones it had.
        /// </summary>
        private void LinkPolicy(string rule, string[] servers)
        {
            foreach (Dictionary<string, string> link in State.Find("AMT_RemoteAccessPolicyAppliesToMPS").Where(l => l["PolicySet"] == rule)) State.Remove("AMT_RemoteAccessPolicyAppliesToMPS", link);
            for (int i = 0; i < servers.Length; i++)
                State.Add("AMT_RemoteAccessPolicyAppliesToMPS", new Dictionary<string, string> { { "PolicySet", rule }, { "ManagedElement", servers[i] }, { "OrderOfAccess", i.ToString() }, { "MpsType", "2" } });
        }

        /// <summary>
        /// The reference of an instance AddNumbered made.
        /// </summary>
        private static string NumberedRef(string cls, string key, Dictionary<string, string> instance)
        {
            return DeviceState.Ref(cls, instance.Where(p => p.Key == key || p.Key == "CreationClassName" || p.Key == "SystemCreationClassName" || p.Key == "SystemName").ToDictionary(p => p.Key, p => p.Value));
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
        /// the wrapper's values, a UUID in base64, no empty value); false when it serves none.
        /// </summary>
        private bool StorageCall(string method, Dictionary<string, string> args, Dictionary<string, string> output)
        {
            XNamespace ns = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01";
            Func<string, XElement> arg = name => args.ContainsKey(name) ? new XElement(ns + name, args[name]) : null;
            XElement op = new XElement(ns + method,
                method == "AddStorageEaclEntry" ? new XElement(ns + "Entry", arg("EnterpriseName")) :
                method == "AddStorageFpaclEntry" ? new XElement(ns + "Entry", arg("AttrType"), new XElement(ns + "StorageAllocSnrpEntry", arg("ApplicationName"), arg("VendorName")), arg("IsPartner"), arg("TotalAllocationSize")) :
                (object)args.Select(a => new XElement(ns + a.Key, a.Value)).ToList());
            SoapCall call = new SoapCall { Server = this, Service = "StorageAdministrationService", Op = op, Ns = ns };
            try { output["ReturnValue"] = call.Answer().ToString(); }
            catch (NotSupportedException) { return false; }
            foreach (XElement e in call.Outs.Cast<XElement>().SelectMany(o => o.DescendantsAndSelf()).Where(e => e.Name.LocalName != "Byte" && e.Value != "" && e.Elements().All(c => c.Name.LocalName == "Byte")))
            {
                string name = e.Name.LocalName == "Handle" && e.Parent != null ? e.Parent.Name.LocalName : e.Name.LocalName;
                string value = e.HasElements ? Convert.ToBase64String(e.Elements().Select(b => byte.Parse(b.Value)).ToArray()) : e.Value;
                output[name] = output.ContainsKey(name) ? output[name] + "\n" + value : value;
            }
            return true;
        }
    }
}
