using System;
using System.Collections;
using System.Net;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
    /// <summary>
    /// The hardware event log of a managed system and the network alerts (platform event traps)
    /// it has sent to this console.
    /// </summary>
    public class AmtEventLog
    {
        private AmtSystem system;
        private EventManagerService service;
        private AmtEvent[] EventLogCache = null;
        private ArrayList alerts = new ArrayList();
        private bool listening = false;

        /// <summary>
        /// Alerts arrive through the shared trap listener, which is started here and stopped in
        /// Dispose. If the trap port cannot be bound, the alert list simply stays empty.
        /// </summary>
        public AmtEventLog(AmtSystem system)
        {
            this.system = system;
            service = system.CreateService<EventManagerService>();
            AmtTrapListener.TrapListener.AmtNetworkEvent += new AmtTrapListener.AmtNetworkEventHandler(TrapHandler);
            listening = AmtTrapListener.TrapListener.Start();
        }

        public void Dispose()
        {
            AmtTrapListener.TrapListener.AmtNetworkEvent -= new AmtTrapListener.AmtNetworkEventHandler(TrapHandler);
            if (listening) AmtTrapListener.TrapListener.Stop();
            listening = false;
            if (service != null) service.Dispose();
            service = null;
        }

        /// <summary>
        /// Event filters, subscriptions, sensors and log clearing are refused on the local
        /// (loopback) interface, so they are only offered for remote connections.
        /// </summary>
        public bool LocalAccessOnly
        {
            get
            {
                IPAddress addr;
                if (string.Compare(system.HostName, "localhost", true) == 0) return true;
                return IPAddress.TryParse(system.HostName, out addr) && IPAddress.IsLoopback(addr);
            }
        }

        /// <summary>
        /// Keeps the alerts that come from this system: same platform GUID, or sent from the
        /// address the system is reached at.
        /// </summary>
        private void TrapHandler(IPEndPoint endpoint, AmtAlert alert)
        {
            if ((system.PlatformId != Guid.Empty && alert.PlatformGuid.Equals(system.PlatformId)) || endpoint.Address.ToString() == system.HostName)
            {
                lock (alerts) alerts.Insert(0, alert);
            }
        }

        /// <summary>
        /// Newest alert first.
        /// </summary>
        public AmtAlert[] GetAlerts()
        {
            lock (alerts) return (AmtAlert[])alerts.ToArray(typeof(AmtAlert));
        }

        public void ClearAlerts()
        {
            lock (alerts) alerts.Clear();
        }

        public bool IsCached()
        {
            return (EventLogCache != null);
        }

        public void ClearCache()
        {
            EventLogCache = null;
        }

        public void FetchCache()
        {
            try { GetEventLog(); }
            catch (Exception ex) { AmtDebugForm.LogException(this, ex); }
        }

        /// <summary>
        /// Reads every record of the hardware event log, newest first, and caches the result until
        /// ClearCache. Returns null if the log cannot be read.
        /// </summary>
        public AmtEvent[] GetEventLog()
        {
            if (EventLogCache != null) return EventLogCache;
            ArrayList records = new ArrayList();

            if (system.WsMan != null)
            {
                try
                {
                    AMT_MessageLog log = new AMT_MessageLog(system.WsMan.Client);
                    int iteration;
                    bool noMoreRecords = false;
                    if (log.PositionToFirstRecord(out iteration) != 0) return null;
                    while (noMoreRecords == false)
                    {
                        string[] recordArray;
                        if (log.GetRecords(iteration, 390, out iteration, out noMoreRecords, out recordArray) != 0) return null;
                        if (recordArray != null) foreach (string record in recordArray) records.Add(new AmtEvent(Convert.FromBase64String(record)));
                    }
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return null;
                }
            }
            else
            {
                // Records are read in pages; RemainingEntries tells how many are left after each.
                uint startIndex = 1, remaining;
                do
                {
                    EventLogRecordType[] page;
                    if ((AmtCallStatus)service.ReadEventLogRecords(startIndex, out remaining, out page) != AmtCallStatus.SUCCESS) return null;
                    if (page == null || page.Length == 0) break;
                    startIndex += (uint)page.Length;
                    foreach (EventLogRecordType r in page) records.Add(new AmtEvent(Utils.ClockToDate(r.TimeStamp), r.DeviceAddress, r.EventSensorType, r.EventType, r.EventOffset, r.EventSourceType, r.EventSeverity, r.SensorNumber, r.Entity, r.EntityInstance, r.EventData));
                }
                while (remaining > 0);
            }

            AmtEvent[] events = (AmtEvent[])records.ToArray(typeof(AmtEvent));
            Array.Sort(events, delegate(AmtEvent x, AmtEvent y) { return y.TimeStamp.CompareTo(x.TimeStamp); });
            EventLogCache = events;
            return EventLogCache;
        }

        /// <summary>
        /// Clears the device log and the cache.
        /// </summary>
        public AmtCallStatus ClearLog()
        {
            EventLogCache = null;
            if (system.WsMan != null)
            {
                try { return (AmtCallStatus)new AMT_MessageLog(system.WsMan.Client).ClearLog(); }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            return (AmtCallStatus)service.ClearEventLog();
        }
    }

    /// <summary>
    /// One platform event, from the event log or carried by an alert, with its fields decoded to
    /// text (IPMI sensor, event and entity codes; PET source and severity codes).
    /// </summary>
    public class AmtEvent
    {
        public DateTime TimeStamp;
        public byte DeviceAddress;
        public byte EventSensorType;
        public byte EventType;
        public byte EventOffset;
        public byte EventSourceType;
        /// <summary>
        /// PET severity: 1 monitor, 2 information, 4 OK, 8 non-critical, 16 critical, 32
        /// non-recoverable.
        /// </summary>
        public byte EventSeverity;
        public byte SensorDevice;
        public byte Entity;
        public byte EntityInstance;
        public byte[] EventData;
        public string EventSensorTypeStr;
        public string EventTypesStr;
        public string EventOffsetStr;
        public string EventSourceStr;
        public string EventSeverityStr;
        public string EntityTypeStr;
        public string EventDataStr;
        public string EventDetailStr;

        static readonly string[] SensorTypes = { "Reserved", "Temperature", "Voltage", "Current", "Fan", "Physical Security", "Platform Security Violation", "Processor", "Power Supply", "Power Unit", "Cooling Device", "Other Units-based Sensor", "Memory", "Drive Slot", "POST Memory Resize", "System Firmware Progress", "Event Logging Disabled", "Watchdog 1", "System Event", "Critical Interrupt", "Button / Switch", "Module / Board", "Microcontroller / Coprocessor", "Add-in Card", "Chassis", "Chip Set", "Other FRU", "Cable / Interconnect", "Terminator", "System Boot Initiated", "Boot Error", "OS Boot", "OS Critical Stop", "Slot / Connector", "System ACPI Power State", "Watchdog 2", "Platform Alert", "Entity Presence", "Monitor ASIC / IC", "LAN", "Management Subsystem Health", "Battery", "Session Audit", "Version Change", "FRU State" };
        static readonly string[] Entities = { "Unspecified", "Other", "Unknown", "Processor", "Disk", "Peripheral Bay", "System Management Module", "System Board", "Memory Module", "Processor Module", "Power Supply", "Add-in Card", "Front Panel Board", "Back Panel Board", "Power System Board", "Drive Backplane", "System Internal Expansion Board", "Other System Board", "Processor Board", "Power Unit", "Power Module", "Power Management", "Chassis Back Panel Board", "System Chassis", "Sub-Chassis", "Other Chassis Board", "Disk Drive Bay", "Peripheral Bay", "Device Bay", "Fan / Cooling Device", "Cooling Unit", "Cable / Interconnect", "Memory Device", "System Management Software", "BIOS", "Operating System", "System Bus", "Group", "Remote Management Communication Device", "External Environment", "Battery", "Processing Blade", "Connectivity Switch", "Processor / Memory Module", "I/O Module", "Processor / IO Module", "Management Controller Firmware" };
        static readonly string[] Sources = { "Platform Firmware", "SMI Handler", "ISV System Management Software", "Alert ASIC", "IPMI", "BIOS Vendor", "System Board Set Vendor", "System Integrator", "Third Party Add-in", "OSV", "NIC", "System Management Card" };
        static readonly string[] Severities = { "Monitor", "Information", "OK", "Non-critical", "Critical", "Non-recoverable" };
        static readonly string[] EventTypes = { "Unspecified", "Threshold", "Usage State", "Digital State", "Predictive Failure", "Limit", "Performance", "Severity", "Device Presence", "Device Enabled", "Availability State", "Redundancy", "ACPI Device Power State" };
        static readonly string[] Thresholds = { "Lower Non-critical - going low", "Lower Non-critical - going high", "Lower Critical - going low", "Lower Critical - going high", "Lower Non-recoverable - going low", "Lower Non-recoverable - going high", "Upper Non-critical - going low", "Upper Non-critical - going high", "Upper Critical - going low", "Upper Critical - going high", "Upper Non-recoverable - going low", "Upper Non-recoverable - going high" };
        static readonly string[] FirmwareStates = { "System Firmware Error", "System Firmware Hang", "System Firmware Progress" };
        static readonly string[] FirmwareErrors = { "Unspecified", "No system memory installed", "No usable system memory", "Unrecoverable hard-disk failure", "Unrecoverable system-board failure", "Unrecoverable diskette failure", "Unrecoverable hard-disk controller failure", "Unrecoverable keyboard failure", "Removable boot media not found", "Unrecoverable video controller failure", "No video device detected", "Firmware ROM corruption detected", "CPU voltage mismatch", "CPU speed matching failure" };
        static readonly string[] FirmwareProgress = { "Unspecified", "Memory initialization", "Hard-disk initialization", "Secondary processor initialization", "User authentication", "User-initiated system setup", "USB resource configuration", "PCI resource configuration", "Option ROM initialization", "Video initialization", "Cache initialization", "SM Bus initialization", "Keyboard controller initialization", "Management controller initialization", "Docking station attachment", "Enabling docking station", "Docking station ejection", "Disabling docking station", "Calling operating system wake-up vector", "Starting operating system boot process", "Baseboard initialization", "Reserved", "Floppy initialization", "Keyboard test", "Pointing device test", "Primary processor initialization" };

        /// <summary>
        /// Decodes a 21-byte event log record: time stamp (4 bytes, little-endian seconds since
        /// 1970), device address, sensor type, event type, event offset, source type, severity,
        /// sensor number, entity, entity instance, then 8 bytes of event data.
        /// </summary>
        public AmtEvent(byte[] r)
            : this(Utils.ClockToDate(BitConverter.ToUInt32(r, 0)), r[4], r[5], r[6], r[7], r[8], r[9], r[10], r[11], r[12], Sub(r, 13, 8))
        {
        }

        public AmtEvent(DateTime time, byte deviceAddress, byte sensorType, byte eventType, byte eventOffset, byte sourceType, byte severity, byte sensorDevice, byte entity, byte entityInstance, byte[] data)
        {
            TimeStamp = time;
            DeviceAddress = deviceAddress;
            EventSensorType = sensorType;
            EventType = eventType;
            EventOffset = eventOffset;
            EventSourceType = sourceType;
            EventSeverity = severity;
            SensorDevice = sensorDevice;
            Entity = entity;
            EntityInstance = entityInstance;
            EventData = (data == null) ? new byte[0] : data;

            EventSensorTypeStr = Name(SensorTypes, sensorType, "OEM sensor type 0x" + sensorType.ToString("X2"));
            if (eventType == 0x6F) EventTypesStr = "Sensor-specific";
            else if (eventType >= 0x70 && eventType <= 0x7F) EventTypesStr = "OEM";
            else EventTypesStr = Name(EventTypes, eventType, "Event type 0x" + eventType.ToString("X2"));
            // Bit 7 of the offset marks a deassertion; the low bits select the state.
            int offset = eventOffset & 0x7F;
            EventOffsetStr = "";
            if (eventType == 0x01) EventOffsetStr = Name(Thresholds, offset, "");
            else if (eventType == 0x6F && sensorType == 0x0F) EventOffsetStr = Name(FirmwareStates, offset, "");
            else if (eventType == 0x6F && sensorType == 0x25) EventOffsetStr = (offset == 0) ? "Entity Present" : "Entity Absent";
            else if (eventType == 0x6F && sensorType == 0x05 && offset == 0) EventOffsetStr = "General Chassis Intrusion";
            if (EventOffsetStr.Length == 0) EventOffsetStr = "Offset " + offset;
            if ((eventOffset & 0x80) != 0) EventOffsetStr += " (Deasserted)";
            EventSourceStr = ((sourceType & 7) == 0) ? Name(Sources, sourceType >> 3, "Source 0x" + sourceType.ToString("X2")) : "Source 0x" + sourceType.ToString("X2");
            EventSeverityStr = "Unspecified";
            for (int i = 0; i < Severities.Length; i++) if (severity == (1 << i)) EventSeverityStr = Severities[i];
            EntityTypeStr = Name(Entities, entity, "Entity 0x" + entity.ToString("X2"));
            if (entityInstance != 0) EntityTypeStr += " " + entityInstance;
            EventDataStr = Utils.BytesToHex(EventData);

            // Firmware errors and progress carry their code in the second data byte.
            EventDetailStr = EventSensorTypeStr + ", " + EventOffsetStr;
            if (eventType == 0x6F && sensorType == 0x0F && EventData.Length > 1)
            {
                if (offset == 0) EventDetailStr = Name(FirmwareErrors, EventData[1], EventDetailStr);
                if (offset == 2) EventDetailStr = Name(FirmwareProgress, EventData[1], EventDetailStr);
            }
        }

        private static string Name(string[] table, int index, string other)
        {
            return (index >= 0 && index < table.Length) ? table[index] : other;
        }

        internal static byte[] Sub(byte[] data, int off, int len)
        {
            byte[] r = new byte[len];
            Array.Copy(data, off, r, 0, len);
            return r;
        }

        public override string ToString()
        {
            return TimeStamp.ToString() + " " + EventDetailStr;
        }
    }

    /// <summary>
    /// A platform event trap (SNMPv1 trap carrying a PET variable binding) received from a
    /// managed system.
    /// </summary>
    public class AmtAlert
    {
        public DateTime ReceivedTime;
        public int TrapVersion;
        public string Community;
        /// <summary>
        /// Agent address of the trap, in the form IPAddress.Address uses.
        /// </summary>
        public long TrapSource;
        public int SpecificTrap;
        /// <summary>
        /// SNMP time-ticks of the trap.
        /// </summary>
        public uint TimeStamp2;
        public Guid PlatformGuid;
        public ushort SequenceNumber;
        /// <summary>
        /// PET local time stamp (seconds since 1998-01-01); the receive time when unspecified.
        /// </summary>
        public DateTime TimeStamp;
        /// <summary>
        /// Minutes from UTC.
        /// </summary>
        public short UtcOffset;
        public AmtEvent amtEvent;

        /// <summary>
        /// Decodes a trap. The PET binding is GUID (16), sequence number (2), local time stamp
        /// (4), UTC offset (2), trap source type, event source type, severity, sensor device,
        /// sensor number, entity, entity instance (1 each) and event data (8); multi-byte values
        /// are big-endian. The specific trap number holds sensor type, event type and offset in
        /// its three low bytes. Returns null for anything that is not such a trap.
        /// </summary>
        public static AmtAlert DecodeAlert(byte[] data, int off, int len)
        {
            BerSEQUENCE packet = BerSEQUENCE.DecodeBER(data, off, len);
            if (packet.sequence.Count < 1 || !(packet.sequence[0] is BerSEQUENCE)) return null;
            ArrayList msg = ((BerSEQUENCE)packet.sequence[0]).sequence;
            if (msg.Count < 3 || !(msg[0] is int) || !(msg[1] is BerOCTETS) || !(msg[2] is BerSEQUENCE)) return null;
            ArrayList pdu = ((BerSEQUENCE)msg[2]).sequence;
            if (pdu.Count < 6 || !(pdu[1] is IPAddress) || !(pdu[3] is int) || !(pdu[4] is uint) || !(pdu[5] is BerSEQUENCE)) return null;
            ArrayList bindings = ((BerSEQUENCE)pdu[5]).sequence;
            if (bindings.Count < 1 || !(bindings[0] is BerSEQUENCE)) return null;
            ArrayList binding = ((BerSEQUENCE)bindings[0]).sequence;
            if (binding.Count < 2 || !(binding[1] is BerOCTETS)) return null;
            byte[] pet = ((BerOCTETS)binding[1]).octets;
            if (pet.Length < 39) return null;

            AmtAlert alert = new AmtAlert();
            alert.ReceivedTime = DateTime.Now;
            alert.TrapVersion = (int)msg[0];
            alert.Community = ((BerOCTETS)msg[1]).GetString();
            alert.TrapSource = BitConverter.ToUInt32(((IPAddress)pdu[1]).GetAddressBytes(), 0);
            alert.SpecificTrap = (int)pdu[3];
            alert.TimeStamp2 = (uint)pdu[4];
            alert.PlatformGuid = new Guid(AmtEvent.Sub(pet, 0, 16));
            alert.SequenceNumber = (ushort)((pet[16] << 8) + pet[17]);
            uint localTime = (uint)((pet[18] << 24) + (pet[19] << 16) + (pet[20] << 8) + pet[21]);
            alert.TimeStamp = (localTime == 0) ? alert.ReceivedTime : new DateTime(1998, 1, 1).AddSeconds(localTime);
            alert.UtcOffset = (short)((pet[22] << 8) + pet[23]);
            int trap = alert.SpecificTrap;
            alert.amtEvent = new AmtEvent(alert.TimeStamp, pet[27], (byte)(trap >> 16), (byte)(trap >> 8), (byte)trap, pet[25], pet[26], pet[28], pet[29], pet[30], AmtEvent.Sub(pet, 31, 8));
            return alert;
        }
    }
}
