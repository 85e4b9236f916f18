// SOAP side of the device stand-in: the document/literal SOAP 1.1 services of the stack's clients
// (one URL per service, e.g. /CircuitBreakerService), answered from the same DeviceState as the
// WS-Management side. Where both sides describe one thing the SOAP side reads and writes the CIM
// class the WS-Management side uses (host name, versions, provisioning, audit policy, listener,
// power state, device clock, system defense capabilities); what only SOAP has is kept in classes
// named "Soap:<Service>" (settings: property = element name, value = its XML) and
// "Soap:<Service>/<Table>" (entries: Handle plus the XML of the entry's elements).
// A Set stores, a Get or Enumerate returns, a Delete removes; an unknown handle or name gets
// INVALID_HANDLE (0x803). Status codes are plain numbers, 0 for success. An operation the device
// does not serve gets a SOAP fault.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace AmtDevice
{
    public partial class DeviceServer
    {
        private const uint INVALID_HANDLE = 0x803, INVALID_PARAMETER = 36;
        private static readonly XNamespace SoapEnv = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace CommonNs = "http://schemas.intel.com/platform/client/Common/2006/01";
        private static readonly XNamespace AuditNs = "http://schemas.intel.com/platform/client/AuditLog/2008/01";

        partial void HandleSoap(string path, string soapAction, string body, ref string response, ref bool handled)
        {
            XElement op = XDocument.Parse(body).Root.Element(SoapEnv + "Body").Elements().First();
            SoapCall c = new SoapCall { Server = this, Service = path.Trim('/'), Op = op, Ns = op.Name.Namespace };
            uint status;
            XElement reply;
            try
            {
                lock (State) status = c.Answer();
                reply = new XElement(c.Ns + (op.Name.LocalName + "Response"), new XElement(c.Ns + "StatusCode", status), c.Outs);
            }
            catch (NotSupportedException e)
            {
                reply = new XElement(SoapEnv + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", e.Message), new XElement("detail"));
            }
            response = new XDocument(new XDeclaration("1.0", "utf-8", null), new XElement(SoapEnv + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", SoapEnv), new XElement(SoapEnv + "Body", reply))).ToString(SaveOptions.DisableFormatting);
            handled = true;
        }

        private class SoapCall
        {
            public DeviceServer Server;
            public string Service;
            public XElement Op;
            public XNamespace Ns;
            public List<object> Outs = new List<object>();
            private DeviceState S { get { return Server.State; } }

            // --- request and reply helpers ---
            private string In(string name) { XElement e = Op.Element(Ns + name); return e == null ? null : e.Value; }
            private uint InU(string name) { string v = In(name); return v == null ? 0 : uint.Parse(v); }
            private IEnumerable<XElement> Ins(params string[] skip) { return Op.Elements().Where(e => !skip.Contains(e.Name.LocalName)); }
            private void Out(string name, object value) { Outs.Add(new XElement(Ns + name, value is bool ? ((bool)value ? "true" : "false") : value)); }
            // XML from the state; elements written without a namespace (device.txt) take the service's.
            private void OutXml(string xml)
            {
                if (xml == null) return;
                List<XElement> elements = Parse(xml).ToList();
                foreach (XElement e in elements.SelectMany(e => e.DescendantsAndSelf()).Where(e => e.Name.Namespace == XNamespace.None)) e.Name = Ns + e.Name.LocalName;
                Outs.AddRange(elements);
            }
            private static string Xml(IEnumerable<XElement> elements) { return string.Concat(elements.Select(e => e.ToString(SaveOptions.DisableFormatting))); }
            private static IEnumerable<XElement> Parse(string xml) { return XElement.Parse("<r>" + xml + "</r>").Elements().ToList(); }

            // --- SOAP-only settings: Set<X> stores its elements, Get<X> returns them ---
            private string Setting(string name) { return S.Get("Soap:" + Service, name); }
            private void Store(string name, IEnumerable<XElement> elements) { S.Set("Soap:" + Service, name, Xml(elements)); }
            private void Get(string name, string defaults) { OutXml(Setting(name) ?? defaults); }

            // --- CIM values shared with the WS-Management side ---
            private string Cim(string cls, string property, string fallback) { return S.Get(cls, property) ?? fallback; }
            private void SetCim(string cls, string property, string value) { S.Set(cls, property, value); }

            // --- SOAP-only tables of entries with handles ---
            private string Table(string table) { return "Soap:" + Service + "/" + table; }
            private Dictionary<string, string> Entry(string table, string key, string value)
            {
                return S.Find(Table(table)).FirstOrDefault(e => e[key] == value);
            }
            private uint Add(string table, IEnumerable<XElement> elements, string handleOut, string key = "Handle", string keyValue = null)
            {
                uint handle = (uint)S.Find(Table(table)).Select(e => (int)uint.Parse(e["Handle"])).DefaultIfEmpty(0).Max() + 1;
                Dictionary<string, string> entry = new Dictionary<string, string> { { "Handle", handle.ToString() }, { "Xml", Xml(elements) } };
                if (keyValue != null) entry[key] = keyValue;
                S.Add(Table(table), entry);
                if (handleOut != null) Out(handleOut, handle);
                return 0;
            }
            private uint GetEntry(string table, string value, string key = "Handle")
            {
                Dictionary<string, string> e = Entry(table, key, value);
                if (e == null) return INVALID_HANDLE;
                OutXml(e["Xml"]);
                return 0;
            }
            private uint Update(string table, string value, IEnumerable<XElement> elements, string key = "Handle")
            {
                Dictionary<string, string> e = Entry(table, key, value);
                if (e == null) return INVALID_HANDLE;
                e["Xml"] = Xml(elements);
                return 0;
            }
            private uint Remove(string table, string value, string key = "Handle")
            {
                Dictionary<string, string> e = Entry(table, key, value);
                return e != null && S.Remove(Table(table), e) ? 0 : INVALID_HANDLE;
            }
            private List<string> Handles(string table) { return S.Find(Table(table)).Select(e => e["Handle"]).ToList(); }
            // The handle list as repeated elements ("Handles") or in one wrapper element ("Handles/Handle").
            private uint Enumerate(string table, string element, string item = null, string totalCount = null, string count = null)
            {
                List<string> handles = Handles(table);
                if (totalCount != null) Out(totalCount, handles.Count);
                if (count != null) Out(count, handles.Count);
                if (item == null) foreach (string h in handles) Out(element, h);
                else Outs.Add(new XElement(Ns + element, handles.Select(h => new XElement(Ns + item, h))));
                return 0;
            }

            public uint Answer()
            {
                string name = Op.Name.LocalName;
                switch (Service + "/" + name)
                {
                    // ----- general information -----
                    case "GeneralInfoService/GetCoreVersion":
                    case "SecurityAdministrationService/GetCoreVersion":
                        Out("Version", Server.AmtVersion("8.1.0")); return 0;
                    case "GeneralInfoService/GetCodeVersions":
                        Out("BiosVersion", Cim("CIM_BIOSElement", "Version", ""));
                        foreach (Dictionary<string, string> v in S.Find("CIM_SoftwareIdentity"))
                            Outs.Add(new XElement(Ns + "Versions", new XElement(Ns + "Description", v.ContainsKey("InstanceID") ? v["InstanceID"] : ""), new XElement(Ns + "Version", v.ContainsKey("VersionString") ? v["VersionString"] : "")));
                        return 0;
                    case "GeneralInfoService/GetProvisioningMode":
                    case "SecurityAdministrationService/GetProvisioningMode":
                        Out("ProvisioningMode", Cim("AMT_SetupAndConfigurationService", "ProvisioningMode", "1")); return 0;
                    case "GeneralInfoService/GetProvisioningState":
                        Out("ProvisioningState", ProvisioningState()); return 0;
                    case "GeneralInfoService/GetHostName":
                    case "NetworkAdministrationService/GetHostName":
                        Out("HostName", Cim("AMT_GeneralSettings", "HostName", "")); return 0;
                    case "NetworkAdministrationService/GetDomainName":
                        Out("DomainName", Cim("AMT_GeneralSettings", "DomainName", "")); return 0;
                    case "GeneralInfoService/GetPasswordModel":
                        Out("PasswordModel", new[] { "PasswordModelCoupled", "PasswordModelSeperate", "PasswordModelSeperateHash" }[int.Parse(Cim("AMT_SetupAndConfigurationService", "PasswordModel", "1"))]); return 0;
                    case "GeneralInfoService/GetEnabledInterfaces":
                    case "SecurityAdministrationService/GetEnabledInterfaces":
                        foreach (string i in EnabledInterfaces()) Out("EnabledInterfaces", i);
                        return 0;
                    case "SecurityAdministrationService/SetEnabledInterfaces":
                        List<string> names = Ins().Select(e => e.Value).ToList();
                        SetCim("AMT_WebUIService", "EnabledState", names.Contains("WebUI") ? "2" : "3");
                        SetCim("AMT_RedirectionService", "EnabledState", (32768 + (names.Contains("IdeRedirection") ? 1 : 0) + (names.Contains("SerialOverLAN") ? 2 : 0)).ToString());
                        return 0;
                    case "GeneralInfoService/GetNetworkState":
                        Out("IsEnabled", Cim("AMT_GeneralSettings", "NetworkInterfaceEnabled", "true") == "true"); return 0;
                    case "GeneralInfoService/GetVlanParameters":
                    case "NetworkAdministrationService/GetVlanParameters":
                        if (InU("InterfaceHandle") > 1) return INVALID_HANDLE;
                        OutXml(S.Get("Soap:Vlan", In("InterfaceHandle") ?? "0") ?? "<VlanMode>false</VlanMode><VlanTag>0</VlanTag>");
                        Outs = Outs.Cast<XElement>().Select(e => (object)new XElement(Ns + e.Name.LocalName, e.Value)).ToList();
                        return 0;
                    case "NetworkAdministrationService/SetVlanParameters":
                        if (InU("InterfaceHandle") > 1) return INVALID_HANDLE;
                        S.Set("Soap:Vlan", In("InterfaceHandle") ?? "0", Xml(Ins("InterfaceHandle"))); return 0;
                    case "GeneralInfoService/GetSecurityParameters":
                        Out("EnterpriseMode", Cim("AMT_SetupAndConfigurationService", "ProvisioningMode", "1") == "1");
                        Out("TlsEnabled", Setting("TlsEnabled") == "true"); Out("HwCryptoEnabled", Setting("HwCryptoEnabled") == "true");
                        Out("ProvisioningState", ProvisioningState());
                        Out("NetworkInterfaceEnabled", Cim("AMT_GeneralSettings", "NetworkInterfaceEnabled", "true") == "true");
                        Out("SOLEnabled", EnabledInterfaces().Contains("SerialOverLAN"));
                        Out("IDEREnabled", EnabledInterfaces().Contains("IdeRedirection"));
                        Out("FWUpdateEnabled", Setting("FWUpdateEnabled") == "true"); Out("LinkIsUp", S.Find("AMT_EthernetPortSettings").Any(e => e.ContainsKey("LinkIsUp") && e["LinkIsUp"] == "true"));
                        return 0;
                    case "GeneralInfoService/GetIderSessionLog":
                    case "RedirectionService/GetIderSessionLog":
                        OutXml(S.Get("Soap:RedirectionService", "IderSessionLog")); return 0;
                    case "GeneralInfoService/GetUuid":
                        byte[] uuid = Convert.FromBase64String(Cim("AMT_SetupAndConfigurationService/GetUuid", "UUID", Convert.ToBase64String(new byte[16])));
                        Outs.Add(new XElement(Ns + "UUID", uuid.Select(b => new XElement(CommonNs + "Byte", b))));
                        return 0;

                    // ----- audit log; the policy is AMT_AuditPolicyRule's, as on the WS-Management side -----
                    case "GeneralInfoService/GetAuditPolicy":
                        List<string> ids = Lines(Cim("AMT_AuditPolicyRule", "AuditApplicationEventID", "")), types = Lines(Cim("AMT_AuditPolicyRule", "PolicyType", ""));
                        Outs.Add(new XElement(Ns + "AuditPolicyRecords", ids.Select((id, i) => new XElement(AuditNs + "AuditPolicyRecords",
                            new XElement(AuditNs + "AuditedAppID", uint.Parse(id) >> 16), new XElement(AuditNs + "EventId", uint.Parse(id) & 0xffff), new XElement(AuditNs + "Flag", i < types.Count ? types[i] : "0")))));
                        return 0;
                    case "AuditLogService/SetAuditPolicy":
                        return SetAuditPolicy();
                    case "GeneralInfoService/GetAuditLogStatus":
                        List<string> audit = Server.LogRecords("AMT_AuditLog");
                        Out("PercentageFree", Cim("AMT_AuditLog", "PercentageFree", "100")); Out("NumberOfRecords", audit.Count);
                        Out("TimeOfLastRecord", AuditClock(audit.LastOrDefault())); Out("State", AuditState()); Out("MaxAllowedAuditors", Cim("AMT_AuditLog", "MaxAllowedAuditors", "1"));
                        return 0;
                    case "GeneralInfoService/ReadAuditLogRecords":
                        // Records from StartIndex (1 is the first) on.
                        List<string> records = Server.LogRecords("AMT_AuditLog");
                        Out("TotalRecordCount", records.Count);
                        foreach (string r in records.Skip((int)Math.Max(1, InU("StartIndex")) - 1)) Out("EventRecords", r);
                        return 0;
                    // AMT_AuditLog.AuditState bits: 1 disabled, 2 locked, 0x10 no signing key.
                    case "AuditLogService/EnableAuditing":
                        SetCim("AMT_AuditLog", "AuditState", (In("Enable") == "true" ? AuditState() & ~1u : AuditState() | 1).ToString()); return 0;
                    case "AuditLogService/SetSigningKeyingMaterial":
                        SetCim("AMT_AuditLog", "AuditState", (AuditState() & ~0x10u).ToString());
                        Store("SigningKeyingMaterial", Ins()); return 0;
                    case "AuditLogService/SetAuditLogStoragePolicy":
                        Store("AuditLogStoragePolicy", Ins()); return 0;
                    case "AuditLogService/LockAuditLog":
                        // Flag 0 locks for LockTimeoutInSeconds and hands out a new handle, 1 unlocks with that handle.
                        if (InU("Flag") == 0)
                        {
                            string handle = (uint.Parse(Setting("LockHandle") ?? "0") + 1).ToString();
                            S.Set("Soap:" + Service, "LockHandle", handle);
                            SetCim("AMT_AuditLog", "AuditState", (AuditState() | 2).ToString());
                            System.Threading.Tasks.Task.Delay((int)Math.Min(int.MaxValue, InU("LockTimeoutInSeconds") * 1000L)).ContinueWith(_ => { lock (S) if (Setting("LockHandle") == handle) SetCim("AMT_AuditLog", "AuditState", (AuditState() & ~2u).ToString()); });
                            Out("Handle", handle); return 0;
                        }
                        if ((AuditState() & 2) == 0 || In("Handle") != Setting("LockHandle")) return INVALID_HANDLE;
                        SetCim("AMT_AuditLog", "AuditState", (AuditState() & ~2u).ToString()); return 0;
                    case "AuditLogService/ClearAuditLog":
                        Server.ClearLog("AMT_AuditLog"); return 0;
                    case "AuditLogService/ExportAuditLogSignature":
                        Outs.Add(new XElement(Ns + "AuditSignature", new XElement(Ns + "TotalRecordCount", Server.LogRecords("AMT_AuditLog").Count))); return 0;

                    // ----- system defense -----
                    case "CircuitBreakerService/CbQueryCapabilities":
                        Out("MaxSupportedPolicies", Cim("AMT_GeneralSystemDefenseCapabilities", "GlobalMaxSupportedPolicies", "4"));
                        Out("MaxSupportedFilters", Cim("AMT_GeneralSystemDefenseCapabilities", "GlobalMaxSupportedFilters", "32"));
                        uint hw = 0;
                        foreach (Dictionary<string, string> cap in CbPorts())
                            Outs.Add(new XElement(Ns + "Capabilities", new XElement(Ns + "HardwareDescription", hw == 0 ? "Wired" : "Wireless"), new XElement(Ns + "HardwareID", hw++),
                                cap.Where(p => p.Key.StartsWith("IPv")).Select(p => new XElement(Ns + (p.Key == "IPv6_to_IPv4_Ratio" ? "IPv6_To_IPv4_Ratio" : p.Key), p.Value))));
                        return 0;
                    case "CircuitBreakerService/CbFilterCreate": return Add("Filter", Ins(), "FilterCreationHandle");
                    case "CircuitBreakerService/CbFilterDelete": return Remove("Filter", In("FilterCreationHandle"));
                    case "CircuitBreakerService/CbFilterEnumerate":
                        foreach (Dictionary<string, string> e in S.Find(Table("Filter")))
                            Outs.Add(new XElement(Ns + "Filters", Parse(e["Xml"]), new XElement(Ns + "FilterCreationHandle", e["Handle"])));
                        return 0;
                    case "CircuitBreakerService/CbPolicyCreate":
                        XElement policy = Op.Element(Ns + "Policy");
                        if (policy.Elements(Ns + "FilterCreationHandles").Any(h => Entry("Filter", "Handle", h.Value) == null)) return INVALID_HANDLE;
                        return Add("Policy", Ins(), "PolicyCreationHandle");
                    case "CircuitBreakerService/CbPolicyDelete":
                        S.Find(Table("Enabled")).Where(e => e["Handle"] == In("PolicyCreationHandle")).ToList().ForEach(e => S.Remove(Table("Enabled"), e));
                        return Remove("Policy", In("PolicyCreationHandle"));
                    case "CircuitBreakerService/CbPolicyEnumerate":
                        foreach (Dictionary<string, string> e in S.Find(Table("Policy")))
                            Outs.Add(new XElement(Ns + "Policies", Parse(e["Xml"]), new XElement(Ns + "PolicyCreationHandle", e["Handle"])));
                        return 0;
                    case "CircuitBreakerService/CbPolicyEnable":
                        foreach (XElement p in Op.Elements(Ns + "EnablePolicies"))
                        {
                            string h = p.Element(Ns + "PolicyCreationHandle").Value, id = p.Element(Ns + "HardwareID").Value;
                            if (Entry("Policy", "Handle", h) == null || uint.Parse(id) >= CbPorts().Count) return INVALID_HANDLE;
                            S.Find(Table("Enabled")).Where(e => e["HardwareID"] == id).ToList().ForEach(e => S.Remove(Table("Enabled"), e));
                            S.Add(Table("Enabled"), new Dictionary<string, string> { { "Handle", h }, { "HardwareID", id }, { "Time", Clock().ToString() } });
                        }
                        EnabledPolicies("ActivePolicies", null); return 0;
                    case "CircuitBreakerService/CbPolicyDisable":
                        S.Find(Table("Enabled")).Where(e => In("HardwareID") == null || e["HardwareID"] == In("HardwareID")).ToList().ForEach(e => S.Remove(Table("Enabled"), e));
                        return 0;
                    case "CircuitBreakerService/CbPolicyGetEnabled":
                        EnabledPolicies("HwPolicies", In("HardwareID")); return 0;
                    case "CircuitBreakerService/CbPolicyGetActiveStatistics":
                        Dictionary<string, string> active = S.Find(Table("Enabled")).FirstOrDefault(e => e["HardwareID"] == In("HardwareID"));
                        if (active == null) return INVALID_HANDLE;
                        Out("PolicyCreationHandle", active["Handle"]); Out("ActivationTime", active["Time"]); Out("LastResetTime", active["Time"]);
                        // One count per filter of the policy; no traffic passes a stand-in, so each is 0.
                        foreach (XElement h in Parse(Entry("Policy", "Handle", active["Handle"])["Xml"]).Descendants(Ns + "FilterCreationHandles"))
                            Outs.Add(new XElement(Ns + "Statistics", new XElement(Ns + "FilterCreationHandle", h.Value), new XElement(Ns + "ReadCount", 0)));
                        return 0;
                    case "CircuitBreakerService/SetHcbOptions":
                        if (InU("InterfaceHandle") >= CbPorts().Count) return INVALID_HANDLE;
                        S.Set("Soap:Hcb", In("InterfaceHandle"), Xml(Ins("InterfaceHandle"))); return 0;
                    case "CircuitBreakerService/GetHcbOptions":
                        if (InU("InterfaceHandle") >= CbPorts().Count) return INVALID_HANDLE;
                        OutXml(S.Get("Soap:Hcb", In("InterfaceHandle")) ?? "<HcbOptions xmlns=\"" + Ns + "\" />"); return 0;
                    case "CircuitBreakerService/GetHcbState":
                        if (InU("InterfaceHandle") >= CbPorts().Count) return INVALID_HANDLE;
                        Get("HcbState", null); return 0;
                    case "CircuitBreakerService/ClearHcbState":
                        return InU("InterfaceHandle") >= CbPorts().Count ? INVALID_HANDLE : 0;

                    // ----- network -----
                    case "NetworkAdministrationService/GetTcpIpParameters":
                        Dictionary<string, string> eth = Ethernet(0);
                        Out("DhcpMode", eth != null && eth.ContainsKey("DHCPEnabled") && eth["DHCPEnabled"] == "false" ? 1 : 2);
                        OutXml(Setting("TcpIpParameters") ?? Xml(new[] { new XElement(Ns + "StaticIPv4Parameters", IPv4(eth), new XElement(Ns + "DomainName", Cim("AMT_GeneralSettings", "DomainName", ""))) }));
                        return 0;
                    case "NetworkAdministrationService/SetTcpIpParameters":
                        Store("TcpIpParameters", Ins("DhcpMode")); return 0;
                    case "NetworkAdministrationService/GetInterfaceSettings":
                        Dictionary<string, string> port = Ethernet(InU("InterfaceHandle"));
                        if (port == null) return INVALID_HANDLE;
                        Outs.Add(new XElement(Ns + "InterfaceDescriptor", new XElement(Ns + "HardwareAddressDescription", InU("InterfaceHandle") == 0 ? "Wired" : "Wireless"),
                            new XElement(Ns + "MACAddress", port.ContainsKey("MACAddress") ? port["MACAddress"] : ""), new XElement(Ns + "InterfaceMode", port.ContainsKey("SharedMAC") && port["SharedMAC"] == "false" ? "SEPARATE_MAC_ADDRESS" : "SHARED_MAC_ADDRESS"),
                            new XElement(Ns + "DhcpEnabled", !port.ContainsKey("DHCPEnabled") || port["DHCPEnabled"] != "false"), new XElement(Ns + "IPv4Parameters", IPv4(port))));
                        return 0;
                    case "NetworkAdministrationService/SetInterfaceSettings":
                        Dictionary<string, string> target = Ethernet(InU("InterfaceHandle"));
                        if (target == null) return INVALID_HANDLE;
                        XElement p4 = Op.Element(Ns + "InterfaceDescriptor").Element(Ns + "IPv4Parameters");
                        if (p4 != null)
                            foreach (string[] f in new[] { new[] { "LocalAddress", "IPAddress" }, new[] { "SubnetMask", "SubnetMask" }, new[] { "DefaultGatewayAddress", "DefaultGateway" }, new[] { "PrimaryDnsAddress", "PrimaryDNS" }, new[] { "SecondaryDnsAddress", "SecondaryDNS" } })
                                target[f[1]] = IPv4Text(uint.Parse(p4.Element(Ns + f[0]).Value));
                        target["DHCPEnabled"] = p4 == null ? "true" : "false";
                        return 0;
                    case "NetworkAdministrationService/Get8021XWiredProfile":
                        if (Ethernet(InU("InterfaceHandle")) == null) return INVALID_HANDLE;
                        OutXml(S.Get("Soap:8021X", In("InterfaceHandle"))); return 0;
                    case "NetworkAdministrationService/Set8021XWiredProfile":
                        if (Ethernet(InU("InterfaceHandle")) == null) return INVALID_HANDLE;
                        S.Set("Soap:8021X", In("InterfaceHandle"), Xml(Ins("InterfaceHandle"))); return 0;

                    // ----- device clock: the WS-Management side's -----
                    case "NetworkTimeService/GetLowAccuracyTimeSynch":
                        Out("Ta0", Server.DeviceClock()); return 0;
                    case "NetworkTimeService/SetHighAccuracyTimeSynch":
                        Server.SetDeviceClock(In("Tm1")); return 0;

                    // ----- redirection and power -----
                    case "RedirectionService/GetRedirectionListenerState":
                        Out("Enabled", Cim("AMT_RedirectionService", "ListenerEnabled", "true") == "true"); return 0;
                    case "RedirectionService/SetRedirectionListenerState":
                        SetCim("AMT_RedirectionService", "ListenerEnabled", In("Enabled")); return 0;
                    case "RemoteControlService/RemoteControl":
                        uint command = InU("Command");
                        if (command < 16 || (command > 19 && command != 33)) return INVALID_HANDLE;
                        if (!KeepBootOptions()) return INVALID_PARAMETER;
                        if (command != 33) SetCim("CIM_AssociatedPowerManagementService", "PowerState", command == 18 ? "8" : "2");
                        return 0;
                    case "RemoteControlService/GetSystemPowerState":
                        // CIM PowerState -> system power state, as the stack pairs them: 2 S0, 3 S1, 4 S3, 7 S4,
                        // 5 and 8 S5, 6 and 9 mechanical off; any other state unknown (14).
                        int soapState;
                        Out("SystemPowerState", new Dictionary<string, int> { { "2", 0 }, { "3", 1 }, { "4", 3 }, { "7", 4 }, { "5", 5 }, { "8", 5 }, { "6", 7 }, { "9", 7 } }
                            .TryGetValue(Cim("CIM_AssociatedPowerManagementService", "PowerState", "2"), out soapState) ? soapState : 14); return 0;
                    case "RemoteControlService/SetAlarmWakeUp":
                        Store("AlarmWakeUp", new[] { new XElement(Ns + "AlarmState", In("Command")) }.Concat(Ins("Command").Select(e => e.Name.LocalName == "StartTime" ? new XElement(Ns + "NextAlarmTime", e.Elements()) : e)));
                        return 0;
                    case "RemoteControlService/GetAlarmWakeUp":
                        Get("AlarmWakeUp", "<AlarmState xmlns=\"" + Ns + "\">0</AlarmState>"); return 0;

                    // ----- agent presence (watchdogs) -----
                    // The agents are the WS-Management side's AMT_AgentPresenceWatchdog instances
                    // (DeviceID = agent ID in base64; CurrentState 1 not started, 2 stopped, 4 running).
                    case "AgentWatchdogRemoteService/ConsoleWatchdogCreate":
                        if (Agent() != null) return INVALID_HANDLE;
                        S.Add("AMT_AgentPresenceWatchdog", new Dictionary<string, string> { { "CreationClassName", "AMT_AgentPresenceWatchdog" }, { "DeviceID", In("AgentID") },
                            { "SystemCreationClassName", "CIM_ComputerSystem" }, { "SystemName", "Intel(r) AMT" }, { "CurrentState", "1" }, { "ElementName", In("AgentDescription") },
                            { "TimeoutInterval", In("AgentHeartbeatTime") }, { "StartupInterval", In("AgentStartupTime") } });
                        return 0;
                    case "AgentWatchdogRemoteService/ConsoleWatchdogDelete":
                        return Agent() != null && S.Remove("AMT_AgentPresenceWatchdog", Agent()) ? 0 : INVALID_HANDLE;
                    case "AgentWatchdogRemoteService/ConsoleWatchdogEnumerate":
                        foreach (Dictionary<string, string> e in S.Find("AMT_AgentPresenceWatchdog"))
                        {
                            Func<string, string> f = k => e.ContainsKey(k) ? e[k] : "0";
                            Outs.Add(new XElement(Ns + "ConsoleWatchdogEntries", new XElement(Ns + "AgentID", e["DeviceID"]), new XElement(Ns + "AgentDescription", e.ContainsKey("ElementName") ? e["ElementName"] : ""),
                                new XElement(Ns + "AgentHeartbeatTime", f("TimeoutInterval")), new XElement(Ns + "AgentStartupTime", f("StartupInterval")),
                                new XElement(Ns + "NumActions", Parse(S.Get("Soap:WatchdogActions", e["DeviceID"]) ?? "").Count()), new XElement(Ns + "State", f("CurrentState"))));
                        }
                        return 0;
                    case "AgentWatchdogRemoteService/ConsoleWatchdogSetActions":
                        if (Agent() == null) return INVALID_HANDLE;
                        S.Set("Soap:WatchdogActions", In("AgentID"), Xml(Ins("AgentID"))); return 0;
                    case "AgentWatchdogRemoteService/ConsoleWatchdogGetActions":
                        if (Agent() == null) return INVALID_HANDLE;
                        OutXml(S.Get("Soap:WatchdogActions", In("AgentID"))); return 0;
                    case "AgentWatchdogRemoteService/ConsoleWatchdogSetCbPolicy":
                        Store("CbPolicy", Ins()); return 0;
                    case "AgentWatchdogRemoteService/ConsoleWatchdogGetCbPolicy":
                        Get("CbPolicy", null); return 0;
                    case "AgentWatchdogRemoteService/ConsoleWatchdogQueryCapabilities":
                        Get("Capabilities", null); return 0;
                    case "AgentWatchdogLocalService/AgentWatchdogRegister":
                        return LocalAgent(true);
                    case "AgentWatchdogLocalService/AgentWatchdogHeartbeat":
                    case "AgentWatchdogLocalService/AgentWatchdogShutdown":
                        return LocalAgent(false);

                    // ----- wireless -----
                    case "WirelessConfigurationService/AddWirelessProfile":
                        string pn = Op.Element(Ns + "Profile").Element(Ns + "ProfileName").Value;
                        if (Entry("Profile", "ProfileName", pn) != null) return INVALID_HANDLE;
                        return Add("Profile", Ins(), null, "ProfileName", pn);
                    case "WirelessConfigurationService/UpdateWirelessProfile":
                        return Update("Profile", Op.Element(Ns + "Profile").Element(Ns + "ProfileName").Value, Ins(), "ProfileName");
                    case "WirelessConfigurationService/RemoveWirelessProfile":
                        return Remove("Profile", In("ProfileName"), "ProfileName");
                    case "WirelessConfigurationService/GetWirelessProfile":
                        return GetEntry("Profile", In("ProfileName"), "ProfileName");
                    case "WirelessConfigurationService/EnumerateWirelessProfiles":
                        foreach (Dictionary<string, string> e in S.Find(Table("Profile"))) Out("ProfilesNames", e["ProfileName"]);
                        return 0;
                    case "WirelessConfigurationService/GetWirelessSettings":
                        Dictionary<string, string> first = S.Find(Table("Profile")).FirstOrDefault();
                        Outs.Add(new XElement(Ns + "WirelessSettings", new XElement(Ns + "RadioOn", Setting("RadioOn") == "true"), first == null ? null : new XElement(Ns + "ActiveProfile", first["ProfileName"])));
                        return 0;

                    // ----- endpoint access control (one status for both services) -----
                    case "EndpointAccessControlService/GetEACStatus":
                    case "EndpointAccessControlAdminService/GetEACStatus":
                        Out("Enabled", S.Get("Soap:EAC", "Enabled") == "true"); return 0;
                    case "EndpointAccessControlAdminService/EnableEAC":
                        S.Set("Soap:EAC", "Enabled", In("Enabled")); return 0;
                    case "EndpointAccessControlService/GetPosture":
                        if (S.Get("Soap:EAC", "Enabled") != "true") return INVALID_HANDLE;
                        Get("Posture", null); return 0;
                    case "EndpointAccessControlService/GetPostureHash":
                        if (S.Get("Soap:EAC", "Enabled") != "true") return INVALID_HANDLE;
                        OutXml(Parse(Setting("Posture")).Where(e => e.Name.LocalName == "PostureChangeHash").Select(e => e.ToString()).FirstOrDefault()); return 0;
                    case "EndpointAccessControlAdminService/UpdatePostureState":
                        return 0;
                    case "EndpointAccessControlAdminService/SetPostureSigner":
                        Store("PostureSigner", Ins().Select(e => new XElement(Ns + "CertHandle", e.Value))); return 0;
                    case "EndpointAccessControlAdminService/GetPostureSigner":
                        Get("PostureSigner", null); return 0;

                    // ----- event log: the WS-Management side's AMT_MessageLog records (21 bytes: clock,
                    // nine event bytes, eight bytes of event data), from StartIndex (1 is the first) on -----
                    case "EventManagerService/ReadEventLogRecords":
                        List<byte[]> events = Server.LogRecords("AMT_MessageLog").Skip((int)Math.Max(1, InU("StartIndex")) - 1).Select(Convert.FromBase64String).ToList();
                        Out("RemainingEntries", 0);
                        string[] fields = { "DeviceAddress", "EventSensorType", "EventType", "EventOffset", "EventSourceType", "EventSeverity", "SensorNumber", "Entity", "EntityInstance" };
                        foreach (byte[] r in events)
                            Outs.Add(new XElement(Ns + "EventRecords", new XElement(Ns + "TimeStamp", BitConverter.ToUInt32(r, 0)), fields.Select((f, i) => new XElement(Ns + f, r[4 + i])),
                                new XElement(Ns + "EventData", Convert.ToBase64String(r, 13, r.Length - 13))));
                        return 0;
                    case "EventManagerService/ClearEventLog":
                        Server.ClearLog("AMT_MessageLog"); return 0;

                    // ----- hardware assets: the entries of the requested type (AssetType, AssetData in base64) -----
                    case "HardwareAssetService/GetAssetData":
                        List<Dictionary<string, string>> assets = S.Find(Table("Asset")).Where(e => e["AssetType"] == In("AssetType")).ToList();
                        Out("Count", assets.Count);
                        foreach (Dictionary<string, string> e in assets)
                            Outs.Add(new XElement(Ns + "AssetData", new XElement(Ns + "AssetSize", Convert.FromBase64String(e["AssetData"]).Length), new XElement(Ns + "AssetData", e["AssetData"])));
                        return 0;

                    // ----- third-party storage administration -----
                    case "StorageAdministrationService/GetGlobalStorageAttributes":
                        Outs.Add(new XElement(Ns + "Attributes", (S.Get(StorageAttributes) ?? new Dictionary<string, string>()).Select(p => new XElement(Ns + p.Key, p.Value))));
                        return 0;
                    case "StorageAdministrationService/SetGlobalStorageAttributes":
                        foreach (XElement e in Ins()) SetCim(StorageAttributes, e.Name.LocalName, e.Value);
                        return 0;
                    case "StorageAdministrationService/AdminGetRegisteredApplications":
                        return Enumerate("Application", "ApplicationHandles", "Handle", "TotalCount", "HandlesCount");
                    case "StorageAdministrationService/AdminGetApplicationAttributes": return GetEntry("Application", In("Handle"));
                    case "StorageAdministrationService/AdminRemoveApplication": return Remove("Application", In("Handle"));
                    case "StorageAdministrationService/AddStorageEaclEntry": return Add("Eacl", Ins(), "Handle");
                    case "StorageAdministrationService/GetStorageEaclEntry": return GetEntry("Eacl", In("Handle"));
                    case "StorageAdministrationService/RemoveStorageEaclEntry": return Remove("Eacl", In("Handle"));
                    case "StorageAdministrationService/EnumerateStorageEaclEntries": return Enumerate("Eacl", "Handles", "Handle", "TotalCount", "HandlesCount");
                    case "StorageAdministrationService/AddStorageFpaclEntry": return Add("Alloc", Ins(), "Handle");
                    case "StorageAdministrationService/GetStorageAllocEntry": return GetEntry("Alloc", In("Handle"));
                    case "StorageAdministrationService/RemoveStorageFpaclEntry": return Remove("Alloc", In("Handle"));
                    case "StorageAdministrationService/EnumerateStorageAllocEntries": return Enumerate("Alloc", "Handles", "Handle", "TotalCount", "HandlesCount");
                    case "StorageAdministrationService/UpdateStorageFpaclEntry":
                        Dictionary<string, string> alloc = Entry("Alloc", "Handle", In("Handle"));
                        if (alloc == null) return INVALID_HANDLE;
                        XElement entry = Parse(alloc["Xml"]).First();
                        entry.SetElementValue(Ns + "TotalAllocationSize", In("NewAllocationSize"));
                        alloc["Xml"] = Xml(new[] { entry }); return 0;

                    // ----- third-party storage: applications register as the administration service's
                    // applications; blocks are entries of "Soap:StorageService/Block" -----
                    case "StorageService/RegisterApplication":
                        XNamespace adm = "http://schemas.intel.com/platform/client/StorageAdministration/2004/01";
                        string appTable = "Soap:StorageAdministrationService/Application";
                        Dictionary<string, string> app = S.Find(appTable).FirstOrDefault(e => e["Name"] == In("VendorName") + "/" + In("ApplicationName"));
                        if (app == null)
                        {
                            app = new Dictionary<string, string> { { "Handle", (S.Find(appTable).Select(e => uint.Parse(e["Handle"])).DefaultIfEmpty(0u).Max() + 1).ToString() }, { "Name", In("VendorName") + "/" + In("ApplicationName") } };
                            app["Xml"] = Xml(new[] { new XElement(adm + "Attributes", new XElement(adm + "AttrType", 0), new XElement(adm + "ApplicationAttr",
                                new XElement(adm + "UUID", Convert.FromBase64String(In("UUID")).Select(b => new XElement(CommonNs + "Byte", b))), new XElement(adm + "VendorName", In("VendorName")),
                                new XElement(adm + "ApplicationName", In("ApplicationName")), new XElement(adm + "EnterpriseName", In("EnterpriseName"))),
                                new XElement(adm + "CurrentAllocationSize", 0), new XElement(adm + "ActiveSession", true), new XElement(adm + "Partner", false)) });
                            S.Add(appTable, app);
                        }
                        S.Set("Soap:StorageSessions", app["Handle"], app["Handle"]);
                        Out("SessionHandle", app["Handle"]); return 0;
                    case "StorageService/UnregisterApplication":
                        if (S.Get("Soap:StorageSessions", In("SessionHandle")) == null) return INVALID_HANDLE;
                        S.Set("Soap:StorageSessions", In("SessionHandle"), null); return 0;
                    case "StorageService/GetCurrentApplicationHandle":
                        if (S.Get("Soap:StorageSessions", In("SessionHandle")) == null) return INVALID_HANDLE;
                        Out("ApplicationHandle", S.Get("Soap:StorageSessions", In("SessionHandle"))); return 0;
                    case "StorageService/GetRegisteredApplications":
                        List<string> apps = S.Find("Soap:StorageAdministrationService/Application").Select(e => e["Handle"]).ToList();
                        Out("TotalCount", apps.Count); Out("HandlesCount", apps.Count);
                        Outs.Add(new XElement(Ns + "ApplicationHandles", apps.Select(h => new XElement(Ns + "Handle", h)))); return 0;
                    case "StorageService/GetApplicationAttributes":
                        Dictionary<string, string> reg = S.Find("Soap:StorageAdministrationService/Application").FirstOrDefault(e => e["Handle"] == In("Handle"));
                        if (reg == null) return INVALID_HANDLE;
                        foreach (XElement e in Parse(reg["Xml"]).First().Descendants().Where(d => d.Name.LocalName.EndsWith("Name"))) Out(e.Name.LocalName, e.Value);
                        return 0;
                    case "StorageService/AllocateBlock":
                        if (S.Get("Soap:StorageSessions", In("SessionHandle")) == null) return INVALID_HANDLE;
                        Add("Block", new[] { new XElement(Ns + "BlockSize", In("BlockSize")), new XElement(Ns + "BlockHidden", In("BlockHidden")), new XElement(Ns + "BlockName", In("BlockName")) }, "BlockHandle", "App", In("SessionHandle"));
                        Entry("Block", "Handle", ((XElement)Outs.Last()).Value)["Data"] = Convert.ToBase64String(new byte[InU("BlockSize")]);
                        return 0;
                    case "StorageService/GetAllocatedBlocks":
                        List<string> blocks = S.Find(Table("Block")).Where(e => e["App"] == In("BlockOwnerApplication")).Select(e => e["Handle"]).ToList();
                        Out("TotalCount", blocks.Count); Out("HandlesCount", blocks.Count);
                        Outs.Add(new XElement(Ns + "BlockHandles", blocks.Select(h => new XElement(Ns + "Handle", h)))); return 0;
                    case "StorageService/GetBlockAttributes": return GetEntry("Block", In("BlockHandle"));
                    case "StorageService/DeallocateBlock":
                        if (S.Get("Soap:StorageSessions", In("SessionHandle")) == null) return INVALID_HANDLE;
                        return Remove("Block", In("BlockHandle"));
                    case "StorageService/ReadBlock":
                        Dictionary<string, string> rb = Entry("Block", "Handle", In("BlockHandle"));
                        if (rb == null) return INVALID_HANDLE;
                        Out("Data", Convert.ToBase64String(Convert.FromBase64String(rb["Data"]).Skip((int)InU("ByteOffset")).Take((int)InU("ByteCount")).ToArray())); return 0;
                    case "StorageService/WriteBlock":
                        Dictionary<string, string> wb = Entry("Block", "Handle", In("BlockHandle"));
                        if (wb == null) return INVALID_HANDLE;
                        byte[] data = Convert.FromBase64String(wb["Data"]), write = Convert.FromBase64String(In("Data"));
                        int count = Math.Max(0, Math.Min(write.Length, data.Length - (int)InU("ByteOffset")));
                        Array.Copy(write, 0, data, (int)InU("ByteOffset"), count);
                        wb["Data"] = Convert.ToBase64String(data);
                        Out("BytesWritten", count); return 0;

                    // ----- remote access (CIRA): the servers and policies are the WS-Management side's
                    // instances (see its AddMpServer and LinkPolicy); a handle is the number ending
                    // the instance's name -----
                    case "RemoteAccessAdminService/AddMpServer":
                        Out("Handle", Handle(Server.AddMpServer(MpServerArgs()), "Name")); return 0;
                    case "RemoteAccessAdminService/GetMpServer":
                        Dictionary<string, string> mps = Numbered(MpsClass, "Name", In("Handle"));
                        if (mps == null) return INVALID_HANDLE;
                        Func<string, string> m = k => mps.ContainsKey(k) ? mps[k] : null;
                        Outs.Add(new XElement(Ns + "Address", m("InfoFormat") == "201" ? new XElement(Ns + "String", m("AccessInfo")) :
                            new XElement(Ns + "IpAddress", new XElement(Ns + "Ip", new XElement(Ns + (m("InfoFormat") == "4" ? "IPv6Address" : "IPv4Address"), m("AccessInfo"))), m("CN") == null ? null : new XElement(Ns + "CN", m("CN")))));
                        Out("Port", m("Port"));
                        string credentialClass, credential = MpsContext(mps)["ElementInContext"];
                        Dictionary<string, string> password = S.Get("AMT_MPSUsernamePassword", DeviceState.ParseRef(credential, out credentialClass));
                        Outs.Add(new XElement(Ns + "Authentication", credentialClass != "AMT_MPSUsernamePassword" ? new XElement(Ns + "MutualAuth", new XElement(Ns + "TlsCertHandle", Handle(credential, "InstanceID"))) :
                            new XElement(Ns + "UserNamePwd", new XElement(Ns + "UserName", password.ContainsKey("RemoteID") ? password["RemoteID"] : ""), new XElement(Ns + "Password", password.ContainsKey("Secret") ? password["Secret"] : ""))));
                        return 0;
                    case "RemoteAccessAdminService/UpdateMpServer":
                        Dictionary<string, string> update = Numbered(MpsClass, "Name", In("Handle")), mpsArgs = MpServerArgs();
                        if (update == null) return INVALID_HANDLE;
                        foreach (string k in new[] { "AccessInfo", "InfoFormat", "Port", "CN" })
                            if (mpsArgs[k] == null) update.Remove(k); else update[k] = mpsArgs[k];
                        string userClass;
                        Dictionary<string, string> context = MpsContext(update), user = S.Get("AMT_MPSUsernamePassword", DeviceState.ParseRef(context["ElementInContext"], out userClass));
                        if (userClass == "AMT_MPSUsernamePassword" && !mpsArgs.ContainsKey("Certificate")) { user["RemoteID"] = mpsArgs["Username"]; user["Secret"] = mpsArgs["Password"]; }
                        else context["ElementInContext"] = Server.MpsCredential(mpsArgs);
                        return 0;
                    case "RemoteAccessAdminService/RemoveMpServer":
                        return Delete(MpsClass, "Name", In("Handle"));
                    case "RemoteAccessAdminService/EnumerateMpServers":
                        foreach (Dictionary<string, string> e in S.Find(MpsClass)) Out("Handles", Handle(e["Name"]));
                        return 0;
                    case "RemoteAccessAdminService/AddRemoteAccessPolicy":
                    case "RemoteAccessAdminService/UpdateRemoteAccessPolicy":
                        List<Dictionary<string, string>> servers = Op.Elements(Ns + "MpsHandles").Select(h => Numbered(MpsClass, "Name", h.Value)).ToList();
                        Dictionary<string, string> rule = name.StartsWith("Add") ? new Dictionary<string, string>() : Numbered(RuleClass, "PolicyRuleName", In("PolicyHandle"));
                        if (rule == null || servers.Contains(null)) return INVALID_HANDLE;
                        foreach (string k in new[] { "Trigger", "TunnelLifeTime", "ExtendedData" }) if (In(k) != null) rule[k] = In(k);
                        string ruleRef = name.StartsWith("Add") ? Server.AddNumbered(RuleClass, "PolicyRuleName", "Intel(r) AMT:Remote Access Policy ", rule) : NumberedRef(RuleClass, "PolicyRuleName", rule);
                        Server.LinkPolicy(ruleRef, servers.Select(e => NumberedRef(MpsClass, "Name", e)).ToArray());
                        if (name.StartsWith("Add")) Out("Handle", Handle(ruleRef, "PolicyRuleName"));
                        return 0;
                    case "RemoteAccessAdminService/GetRemoteAccessPolicy":
                        Dictionary<string, string> policyRule = Numbered(RuleClass, "PolicyRuleName", In("PolicyHandle"));
                        if (policyRule == null) return INVALID_HANDLE;
                        Out("TunnelLifeTime", policyRule.ContainsKey("TunnelLifeTime") ? policyRule["TunnelLifeTime"] : "0"); Out("Trigger", policyRule.ContainsKey("Trigger") ? policyRule["Trigger"] : "0");
                        foreach (Dictionary<string, string> link in S.Find("AMT_RemoteAccessPolicyAppliesToMPS").Where(l => l["PolicySet"] == NumberedRef(RuleClass, "PolicyRuleName", policyRule)).OrderBy(l => int.Parse(l["OrderOfAccess"])))
                            Out("MpsHandles", Handle(link["ManagedElement"], "Name"));
                        if (policyRule.ContainsKey("ExtendedData")) Out("ExtendedData", policyRule["ExtendedData"]);
                        return 0;
                    case "RemoteAccessAdminService/RemoveRemoteAccessPolicy":
                        return Delete(RuleClass, "PolicyRuleName", In("Handle"));
                    case "RemoteAccessAdminService/EnumerateRemoteAccessPolicies":
                        foreach (Dictionary<string, string> e in S.Find(RuleClass)) Out("Handles", Handle(e["PolicyRuleName"]));
                        return 0;
                    case "RemoteAccessAdminService/CloseRemoteAccessConnection": return 0;
                    // The user-initiated interfaces are AMT_UserInitiatedConnectionService's state:
                    // 32768 plus 1 for source 0 and 2 for source 1.
                    case "RemoteAccessAdminService/EnableUserInitiatedInterface":
                        if (InU("Source") > 1) return INVALID_HANDLE;
                        uint bit = 1u << (int)InU("Source"), enabled = uint.Parse(Cim(UserInitiatedClass, "EnabledState", "32768"));
                        SetCim(UserInitiatedClass, "EnabledState", (In("IsEnabled") == "true" ? enabled | bit : enabled & ~bit).ToString()); return 0;
                    case "RemoteAccessAdminService/GetUserInitiatedInterfaceConfiguration":
                        if (InU("Source") > 1) return INVALID_HANDLE;
                        Out("IsEnabled", (uint.Parse(Cim(UserInitiatedClass, "EnabledState", "32768")) & (1u << (int)InU("Source"))) != 0); return 0;

                    // ----- security administration -----
                    case "SecurityAdministrationService/GetAdminAclEntry":
                        Out("Username", Server.User); return 0;
                    case "SecurityAdministrationService/AddUserAclEntryEx": return Add("UserAcl", Ins(), "Handle");
                    case "SecurityAdministrationService/GetUserAclEntryEx": return GetEntry("UserAcl", In("Handle"));
                    case "SecurityAdministrationService/UpdateUserAclEntryEx": return Update("UserAcl", In("Handle"), Ins("Handle"));
                    case "SecurityAdministrationService/RemoveUserAclEntry": return Remove("UserAcl", In("Handle"));
                    case "SecurityAdministrationService/EnumerateUserAclEntries": return Enumerate("UserAcl", "Handles", "Handle", "TotalCount", "HandleCount");
                    // Certificate hashes are the WS-Management side's AMT_ProvisioningCertificateHash
                    // instances; the handle is the number ending the InstanceID.
                    case "SecurityAdministrationService/AddCertificateHashEntry":
                        XElement added = Op.Element(Ns + "CertHashEntry");
                        string hashRef = Server.AddNumbered(CertHashClass, "InstanceID", "Intel(r) AMT: Certificate Hash ", new Dictionary<string, string> { { "ElementName", "Intel(r) AMT: Certificate Hash" },
                            { "Description", added.Element(Ns + "Name").Value }, { "HashType", "1" }, { "IsDefault", "false" }, { "Enabled", (added.Element(Ns + "IsActive").Value == "TRUE").ToString().ToLowerInvariant() } }), hashClass;
                        Out("Handle", CertHashHandle(DeviceState.ParseRef(hashRef, out hashClass))); return 0;
                    case "SecurityAdministrationService/GetCertificateHashEntry":
                        Dictionary<string, string> hash = CertHash();
                        if (hash == null) return INVALID_HANDLE;
                        Outs.Add(new XElement(Ns + "CertHashEntry", new XAttribute("Algorithm", "SHA1"), new XElement(Ns + "Name", hash.ContainsKey("Description") ? hash["Description"] : ""),
                            new XElement(Ns + "BaselineCertificate", hash["IsDefault"] == "true" ? "TRUE" : "FALSE"), new XElement(Ns + "IsActive", hash["Enabled"] == "true" ? "TRUE" : "FALSE")));
                        return 0;
                    case "SecurityAdministrationService/DeleteCertificateHashEntry":
                        return CertHash() != null && S.Remove(CertHashClass, CertHash()) ? 0 : INVALID_HANDLE;
                    case "SecurityAdministrationService/EnumerateCertificateHashEntries":
                        foreach (Dictionary<string, string> h in CertHashes()) Out("Handles", CertHashHandle(h));
                        return 0;
                    case "SecurityAdministrationService/EnableCertificateHashEntry":
                        if (CertHash() == null) return INVALID_HANDLE;
                        CertHash()["Enabled"] = In("Enabled"); return 0;
                    // Stored certificates are the WS-Management side's AMT_PublicKeyCertificate
                    // instances, trusted roots or not by TrustedRootCertficate; the handle is the
                    // number ending the InstanceID.
                    case "SecurityAdministrationService/AddTrustedRootCertificate":
                    case "SecurityAdministrationService/CertStoreAddCertificate":
                        string certRef = Server.AddNumbered(CertClass, "InstanceID", CertPrefix, new Dictionary<string, string> { { "ElementName", "Intel(r) AMT Certificate" },
                            { "X509Certificate", Op.Element(Ns + "Certificate").Element(Ns + "X509cert").Value }, { "TrustedRootCertficate", (name == "AddTrustedRootCertificate").ToString().ToLowerInvariant() }, { "ReadOnlyCertificate", "false" } });
                        Out("CertHandle", Handle(certRef, "InstanceID")); return 0;
                    case "SecurityAdministrationService/GetTrustedRootCertificate":
                    case "SecurityAdministrationService/CertStoreGetCertificate":
                        if (StoredCert() == null) return INVALID_HANDLE;
                        Outs.Add(new XElement(Ns + "Certificate", new XElement(Ns + "X509cert", StoredCert()["X509Certificate"]))); return 0;
                    case "SecurityAdministrationService/CertStoreUpdateCertificate":
                        if (StoredCert() == null) return INVALID_HANDLE;
                        StoredCert()["X509Certificate"] = Op.Element(Ns + "Certificate").Element(Ns + "X509cert").Value; return 0;
                    case "SecurityAdministrationService/DeleteTrustedRootCertificate":
                    case "SecurityAdministrationService/CertStoreRemoveCertificate":
                        return StoredCert() == null ? INVALID_HANDLE : Delete(CertClass, "InstanceID", In("CertHandle"));
                    case "SecurityAdministrationService/EnumerateTrustedRootCertificates":
                    case "SecurityAdministrationService/CertStoreEnumerateCertificates":
                        foreach (Dictionary<string, string> c in StoredCerts()) Out(name == "EnumerateTrustedRootCertificates" ? "CertHandle" : "CertHandles", Handle(c["InstanceID"]));
                        return 0;
                    case "SecurityAdministrationService/CertStoreAddKey": return Add("Key", Ins(), "KeyPairHandle");
                    case "SecurityAdministrationService/CertStoreGetKey":
                        uint ks = GetEntry("Key", In("KeyPairHandle"));
                        Outs = Outs.Cast<XElement>().Select(e => (object)new XElement(Ns + "PublicKey", e.Elements())).ToList();
                        return ks;
                    case "SecurityAdministrationService/CertStoreRemoveKey": return Remove("Key", In("KeyPairHandle"));
                    case "SecurityAdministrationService/CertStoreEnumerateKeys": return Enumerate("Key", "KeyPairHandles");
                    case "SecurityAdministrationService/GetZeroTouchConfigurationMode":
                        Out("Enabled", Cim("AMT_SetupAndConfigurationService", "ZeroTouchConfigurationEnabled", "false") == "true"); return 0;
                    case "SecurityAdministrationService/SetZeroTouchConfigurationMode":
                        SetCim("AMT_SetupAndConfigurationService", "ZeroTouchConfigurationEnabled", In("Enabled")); return 0;
                    case "SecurityAdministrationService/GetDigestRealm":
                        Out("DigestRealm", Server.Realm); return 0;
                    // Unprovisioning returns the device to pre-provisioning, in the mode asked for.
                    case "SecurityAdministrationService/Unprovision":
                        SetCim("AMT_SetupAndConfigurationService", "ProvisioningState", "0");
                        if (In("ProvisioningMode") != null) SetCim("AMT_SetupAndConfigurationService", "ProvisioningMode", In("ProvisioningMode"));
                        return 0;
                    // Settings take effect when made: nothing to commit.
                    case "SecurityAdministrationService/CommitChanges":
                        return 0;
                }
                // The remaining settings of a service, those the state has: Set<X> stores, Get<X>
                // returns what was stored.
                string setting = name.Substring(Math.Min(3, name.Length));
                if (Setting(setting) == null || !name.StartsWith("Set") && !name.StartsWith("Get")) throw new NotSupportedException("The device does not serve " + Service + "/" + name + ".");
                if (name.StartsWith("Set")) Store(setting, Ins());
                else Get(setting, null);
                return 0;
            }

            // --- values shared with the WS-Management side ---
            private string ProvisioningState()
            {
                return new[] { "ProvisioningStatePre", "ProvisioningStateIn", "ProvisioningStatePost" }[int.Parse(Cim("AMT_SetupAndConfigurationService", "ProvisioningState", "2"))];
            }
            // The enabled interfaces are the WS-Management side's states: AMT_WebUIService 2 is the
            // web interface on; AMT_RedirectionService 32768 plus 1 for IDE redirection and 2 for
            // serial-over-LAN (or 2 both, 3 neither).
            private List<string> EnabledInterfaces()
            {
                string redirection = Cim("AMT_RedirectionService", "EnabledState", "32771");
                int on = redirection == "2" ? 3 : redirection == "3" ? 0 : int.Parse(redirection) & 3;
                return new[] { Cim("AMT_WebUIService", "EnabledState", "2") == "2" ? "WebUI" : null, (on & 2) != 0 ? "SerialOverLAN" : null, (on & 1) != 0 ? "IdeRedirection" : null }.Where(i => i != null).ToList();
            }
            private static List<string> Lines(string value) { return value.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).ToList(); }
            private uint SetAuditPolicy()
            {
                XElement p = Op.Element(Ns + "AuditPolicy");
                uint id = (uint.Parse(p.Element(Ns + "AuditedAppID").Value) << 16) | uint.Parse(p.Element(Ns + "EventId").Value);
                List<string> ids = Lines(Cim("AMT_AuditPolicyRule", "AuditApplicationEventID", "")), types = Lines(Cim("AMT_AuditPolicyRule", "PolicyType", ""));
                int at = ids.IndexOf(id.ToString());
                if (at >= 0) { ids.RemoveAt(at); if (at < types.Count) types.RemoveAt(at); }
                if (In("Enable") == "true") { ids.Add(id.ToString()); types.Add(p.Element(Ns + "Flag") == null ? "0" : p.Element(Ns + "Flag").Value); }
                SetCim("AMT_AuditPolicyRule", "AuditApplicationEventID", string.Join("\n", ids));
                SetCim("AMT_AuditPolicyRule", "PolicyType", string.Join("\n", types));
                return 0;
            }
            private List<Dictionary<string, string>> CbPorts()
            {
                List<Dictionary<string, string>> ports = S.Find("AMT_NetworkPortSystemDefenseCapabilities");
                return ports.Count > 0 ? ports : new List<Dictionary<string, string>> { new Dictionary<string, string>() };
            }
            private void EnabledPolicies(string element, string hardwareId)
            {
                foreach (Dictionary<string, string> e in S.Find(Table("Enabled")).Where(e => hardwareId == null || e["HardwareID"] == hardwareId))
                    Outs.Add(new XElement(Ns + element, new XElement(Ns + "HardwareID", e["HardwareID"]), new XElement(Ns + "PolicyCreationHandle", e["Handle"])));
            }
            private Dictionary<string, string> Ethernet(uint handle)
            {
                return S.Find("AMT_EthernetPortSettings").FirstOrDefault(e => e.ContainsKey("InstanceID") && e["InstanceID"].EndsWith(" " + handle));
            }
            // Addresses as the stack packs them: the first octet in the high byte.
            private static uint IPv4Uint(string text)
            {
                System.Net.IPAddress a;
                if (text == null || !System.Net.IPAddress.TryParse(text, out a)) return 0;
                byte[] b = a.GetAddressBytes();
                return ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
            }
            private static string IPv4Text(uint v) { return (v >> 24) + "." + ((v >> 16) & 255) + "." + ((v >> 8) & 255) + "." + (v & 255); }
            private IEnumerable<XElement> IPv4(Dictionary<string, string> eth)
            {
                Func<string, string> f = k => eth != null && eth.ContainsKey(k) ? eth[k] : null;
                return new[] { new XElement(Ns + "LocalAddress", IPv4Uint(f("IPAddress"))), new XElement(Ns + "SubnetMask", IPv4Uint(f("SubnetMask"))), new XElement(Ns + "DefaultGatewayAddress", IPv4Uint(f("DefaultGateway"))),
                    new XElement(Ns + "PrimaryDnsAddress", IPv4Uint(f("PrimaryDNS"))), new XElement(Ns + "SecondaryDnsAddress", IPv4Uint(f("SecondaryDNS"))) };
            }
            private Dictionary<string, string> Agent()
            {
                return S.Find("AMT_AgentPresenceWatchdog").FirstOrDefault(e => e.ContainsKey("DeviceID") && e["DeviceID"] == In("AgentID"));
            }
            // An agent registers once the console created it; heartbeats and shutdown need a running
            // one and the session's next number.
            private uint LocalAgent(bool register)
            {
                Dictionary<string, string> agent = Agent();
                if (agent == null || (!register && !Server.AgentBeat(agent, In("SessionSequenceNumber")))) return INVALID_HANDLE;
                if (!register) agent["CurrentState"] = Op.Name.LocalName == "AgentWatchdogShutdown" ? "2" : "4";
                if (register)
                {
                    Out("SessionSequenceNumber", Server.StartAgentSession(agent));
                    Out("AgentHeartbeatTime", agent.ContainsKey("TimeoutInterval") ? agent["TimeoutInterval"] : "0");
                }
                return 0;
            }
            private uint AuditState() { return uint.Parse(Cim("AMT_AuditLog", "AuditState", "0")); }
            private const string CertHashClass = "AMT_ProvisioningCertificateHash";
            private List<Dictionary<string, string>> CertHashes() { return S.Find(CertHashClass); }
            private static uint CertHashHandle(Dictionary<string, string> hash) { return uint.Parse(Handle(hash["InstanceID"])); }
            private Dictionary<string, string> CertHash() { return CertHashes().FirstOrDefault(h => CertHashHandle(h).ToString() == In("Handle")); }
            // The stored certificates the operation is about: the trusted roots for the
            // TrustedRoot operations, the others for the CertStore ones; one of them by CertHandle.
            private const string CertClass = "AMT_PublicKeyCertificate";
            private List<Dictionary<string, string>> StoredCerts() { return S.Find(CertClass).Where(c => (c.ContainsKey("TrustedRootCertficate") && c["TrustedRootCertficate"] == "true") == Op.Name.LocalName.Contains("TrustedRoot")).ToList(); }
            private Dictionary<string, string> StoredCert() { return StoredCerts().FirstOrDefault(c => Handle(c["InstanceID"]) == In("CertHandle")); }
            // Boot options sent with a remote-control command become the WS-Management side's
            // AMT_BootSettingData (bits as the stack's AmtRemoteControl sends them), the special
            // command's boot source (1 network, 2 hard drive, 4 diagnostics, 5 CD/DVD; 3 is the
            // hard drive in safe mode) the boot order; false, with nothing kept, when the device
            // does not support an option or have the source.
            private bool KeepBootOptions()
            {
                uint options = InU("BootOptions"), parameter = InU("SpecialCommandParameter"), special = InU("SpecialCommand");
                Func<uint, uint, string> bit = (v, b) => ((v & b) != 0).ToString().ToLowerInvariant();
                Dictionary<string, string> settings = new Dictionary<string, string> { { "LockPowerButton", bit(options, 0x2) }, { "LockResetButton", bit(options, 0x4) }, { "LockKeyboard", bit(options, 0x20) },
                    { "LockSleepButton", bit(options, 0x40) }, { "UserPasswordBypass", bit(options, 0x800) }, { "ForcedProgressEvents", bit(options, 0x1000) }, { "FirmwareVerbosity", ((options >> 13) & 3).ToString() },
                    { "ConfigurationDataReset", bit(options, 0x8000) }, { "UseSOL", bit(parameter, 0x1) }, { "ReflashBIOS", bit(parameter, 0x4) }, { "BIOSSetup", bit(parameter, 0x8) }, { "BIOSPause", bit(parameter, 0x10) },
                    { "UseSafeMode", (special == 3).ToString().ToLowerInvariant() } };
                string[] sources = new[] { null, "Force PXE Boot", "Force Hard-drive Boot", null, "Force Diagnostic Boot", "Force CD/DVD Boot" }.Where((source, i) => source != null && i == special)
                    .Select(source => DeviceState.Ref("CIM_BootSourceSetting", new Dictionary<string, string> { { "InstanceID", "Intel(r) AMT: " + source } })).ToArray();
                Dictionary<string, string> configuration = S.Get("CIM_BootConfigSetting");
                if (Server.UnsupportedBootOption(settings) != null || configuration == null || !Server.ChangeBootOrder(DeviceState.Ref("CIM_BootConfigSetting", new Dictionary<string, string> { { "InstanceID", configuration["InstanceID"] } }), sources)) return false;
                foreach (KeyValuePair<string, string> p in settings) SetCim("AMT_BootSettingData", p.Key, p.Value);
                return true;
            }
            private Dictionary<string, string> MpServerArgs()
            {
                XElement address = Op.Element(Ns + "Address"), ip = address.Element(Ns + "IpAddress"), node = ip == null ? null : ip.Element(Ns + "Ip").Elements().First();
                XElement auth = Op.Element(Ns + "Authentication"), user = auth.Element(Ns + "UserNamePwd"), certificate = auth.Descendants(Ns + "TlsCertHandle").FirstOrDefault();
                Dictionary<string, string> args = new Dictionary<string, string> { { "AccessInfo", ip == null ? address.Value : node.Value }, { "InfoFormat", ip == null ? "201" : node.Name.LocalName == "IPv6Address" ? "4" : "3" },
                    { "CN", ip == null ? null : (string)ip.Element(Ns + "CN") }, { "Port", In("Port") }, { "Username", user == null ? null : (string)user.Element(Ns + "UserName") }, { "Password", user == null ? null : (string)user.Element(Ns + "Password") } };
                if (certificate != null) args["Certificate"] = DeviceState.Ref("AMT_PublicKeyCertificate", new Dictionary<string, string> { { "InstanceID", CertPrefix + certificate.Value } });
                return args;
            }
            private Dictionary<string, string> MpsContext(Dictionary<string, string> server)
            {
                return S.Find("AMT_RemoteAccessCredentialContext").First(c => c["ElementProvidingContext"] == NumberedRef(MpsClass, "Name", server));
            }
            // An instance by the number ending its key (its handle); the handle of a name, or of a
            // reference by its key.
            private Dictionary<string, string> Numbered(string cls, string key, string handle)
            {
                return S.Find(cls).FirstOrDefault(e => e.ContainsKey(key) && Handle(e[key]) == handle);
            }
            private static string Handle(string name) { return System.Text.RegularExpressions.Regex.Match(name, "\\d*$").Value; }
            private static string Handle(string reference, string key) { string cls; return Handle(DeviceState.ParseRef(reference, out cls)[key]); }
            private uint Delete(string cls, string key, string handle)
            {
                Dictionary<string, string> e = Numbered(cls, key, handle);
                if (e == null) return INVALID_HANDLE;
                Server.Delete(cls, DeviceState.ParseRef(NumberedRef(cls, key, e), out cls));
                return 0;
            }
            private const string MpsClass = "AMT_ManagementPresenceRemoteSAP", RuleClass = "AMT_RemoteAccessPolicyRule", UserInitiatedClass = "AMT_UserInitiatedConnectionService";
            private const string StorageAttributes = "AMT_ThirdPartyDataStorageAdministrationService/GetGlobalStorageAttributes";
        }
    }
}
