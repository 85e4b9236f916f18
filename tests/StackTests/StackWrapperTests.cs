using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using AmtDevice;
using ManageabilityStack;
using Xunit;

namespace StackTests
{
    /// <summary>
    /// The audit log, the event log and alert decoding, through AmtSystem against the device
    /// stand-in.
    /// </summary>
    public class StackWrapperTests : IDisposable
    {
        private DeviceServer device;
        private bool started;

        public StackWrapperTests()
        {
            device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
        }

        public void Dispose()
        {
            if (started) device.Stop();
        }

        private AmtSystem Connect()
        {
            device.Start();
            started = true;
            ManualResetEvent settled = new ManualResetEvent(false);
            AmtSystem system = new AmtSystem("127.0.0.1", device.Port, "admin", "P@ssw0rd", false, true);
            system.AutoFetchCache = false;
            system.OnStateChanged += delegate (AmtSystem s) { if (s.State == AmtSystemObjState.Ready || s.State == AmtSystemObjState.AmtSystemFailed) settled.Set(); };
            system.Connect();
            Assert.True(settled.WaitOne(60000));
            Assert.Equal(AmtSystemObjState.Ready, system.State);
            return system;
        }

        private static byte[] Tlv(byte tag, params byte[][] parts)
        {
            List<byte> content = new List<byte>();
            foreach (byte[] p in parts) content.AddRange(p);
            List<byte> r = new List<byte> { tag };
            if (content.Count >= 128) r.Add(0x81);
            r.Add((byte)content.Count);
            r.AddRange(content);
            return r.ToArray();
        }

        [Fact]
        public void ReadsAuditLog()
        {
            // Security admin (16) event 1 by digest user "admin" from 127.0.0.1, no extended data.
            uint clock = 1388534400;
            List<byte> record = new List<byte> { 0, 16, 0, 1, 0, 5 };
            record.AddRange(System.Text.Encoding.UTF8.GetBytes("admin"));
            record.AddRange(new byte[] { (byte)(clock >> 24), (byte)(clock >> 16), (byte)(clock >> 8), (byte)clock, 0, 9 });
            record.AddRange(System.Text.Encoding.UTF8.GetBytes("127.0.0.1"));
            record.Add(0);
            device.State.Classes["AMT_AuditLog:Record"] = new List<Dictionary<string, string>> { new Dictionary<string, string> { { "Record", Convert.ToBase64String(record.ToArray()) } } };
            AmtSystem system = Connect();

            AmtGeneralInfo.AmtAuditLogRecord[] records;
            Assert.Equal(AmtCallStatus.SUCCESS, system.Info.ReadAuditLog(out records));
            Assert.Single(records);
            Assert.Equal(AmtAuditLog.AmtAuditApplicationName.SecurityAdmin, records[0].AuditAppID);
            Assert.Equal(AmtAuditLog.AmtAuditEventName.ProvisioningCompleted, records[0].EventID);
            Assert.Equal("admin", records[0].HttpDigestUsername);
            Assert.Equal("127.0.0.1", records[0].Address);
            Assert.Equal(Utils.ClockToDate(clock), records[0].TimeStamp);
            system.Dispose();
        }

        [Fact]
        public void ReadsEventLogNewestFirst()
        {
            // Firmware progress "starting OS boot" from the BIOS, then a later critical processor
            // temperature crossing its upper critical threshold.
            byte[] boot = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x0F, 0x6F, 0x02, 0x00, 0x02, 0x00, 0x22, 0x00, 0x00, 0x13, 0, 0, 0, 0, 0, 0 };
            byte[] heat = { 0x00, 0x00, 0x00, 0x00, 0x20, 0x01, 0x01, 0x09, 0x68, 0x10, 0x03, 0x03, 0x01, 0x5A, 0x00, 0x55, 0, 0, 0, 0, 0 };
            BitConverter.GetBytes((uint)1388534400).CopyTo(boot, 0);
            BitConverter.GetBytes((uint)1388538000).CopyTo(heat, 0);
            device.State.Classes["AMT_MessageLog:Record"] = new List<Dictionary<string, string>> { new Dictionary<string, string> { { "Record", Convert.ToBase64String(boot) } }, new Dictionary<string, string> { { "Record", Convert.ToBase64String(heat) } } };
            AmtSystem system = Connect();

            Assert.False(system.Events.IsCached());
            system.Events.FetchCache();
            Assert.True(system.Events.IsCached());
            AmtEvent[] events = system.Events.GetEventLog();
            Assert.Equal(2, events.Length);
            Assert.Equal("Temperature", events[0].EventSensorTypeStr);
            Assert.Equal("Upper Critical - going high", events[0].EventOffsetStr);
            Assert.Equal("Critical", events[0].EventSeverityStr);
            Assert.Equal("Processor 1", events[0].EntityTypeStr);
            Assert.Equal(3, events[0].SensorDevice);
            Assert.Equal("Starting operating system boot process", events[1].EventDetailStr);
            Assert.Equal("BIOS", events[1].EntityTypeStr);
            Assert.Equal(Utils.ClockToDate(1388534400), events[1].TimeStamp);
            system.Dispose();
        }

        [Fact]
        public void DecodesPlatformEventTrap()
        {
            byte[] guid = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16 };
            uint seconds = 504921600; // 2014-01-01 from 1998-01-01
            List<byte> pet = new List<byte>(guid);
            pet.AddRange(new byte[] { 0, 7, (byte)(seconds >> 24), (byte)(seconds >> 16), (byte)(seconds >> 8), (byte)seconds, 0xFF, 0xC4 });
            pet.AddRange(new byte[] { 0x68, 0x68, 0x10, 0x20, 0x05, 0x17, 0x00, 0x40, 0x13, 0, 0, 0, 0, 0, 0, 0x19, 0, 0, 0x01, 0x57, 0, 0 });
            byte[] petOid = { 0x2B, 6, 1, 4, 1, 0x98, 0x6F, 1, 1, 1 };
            byte[] trap = Tlv(0x30,
                Tlv(0x02, new byte[] { 0 }),
                Tlv(0x04, System.Text.Encoding.ASCII.GetBytes("public")),
                Tlv(0xA4,
                    Tlv(0x06, new byte[] { 0x2B, 6, 1, 4, 1, 0x98, 0x6F, 1, 1 }),
                    Tlv(0x40, new byte[] { 10, 0, 0, 5 }),
                    Tlv(0x02, new byte[] { 6 }),
                    Tlv(0x02, new byte[] { 0x05, 0x6F, 0x00 }), // physical security, sensor-specific, offset 0
                    Tlv(0x43, new byte[] { 0, 0, 0x30, 0x39 }),
                    Tlv(0x30, Tlv(0x30, Tlv(0x06, petOid), Tlv(0x04, pet.ToArray())))));

            AmtAlert alert = AmtAlert.DecodeAlert(trap, 0, trap.Length);
            Assert.Equal("public", alert.Community);
            Assert.Equal(0, alert.TrapVersion);
            Assert.Equal("10.0.0.5", new IPEndPoint(alert.TrapSource, 0).Address.ToString());
            Assert.Equal(12345u, alert.TimeStamp2);
            Assert.Equal(new Guid(guid), alert.PlatformGuid);
            Assert.Equal(7, alert.SequenceNumber);
            Assert.Equal(-60, alert.UtcOffset);
            Assert.Equal(new DateTime(2014, 1, 1), alert.TimeStamp);
            Assert.Equal("Physical Security", alert.amtEvent.EventSensorTypeStr);
            Assert.Equal("General Chassis Intrusion", alert.amtEvent.EventOffsetStr);
            Assert.Equal("Critical", alert.amtEvent.EventSeverityStr);
            Assert.Equal("System Chassis", alert.amtEvent.EntityTypeStr);
            Assert.Equal(5, alert.amtEvent.SensorDevice);
        }

        [Fact]
        public void DecodeAlertRejectsOtherPackets()
        {
            byte[] notATrap = Tlv(0x30, Tlv(0x02, new byte[] { 0 }), Tlv(0x04, System.Text.Encoding.ASCII.GetBytes("public")));
            Assert.Null(AmtAlert.DecodeAlert(notATrap, 0, notATrap.Length));
        }
    }
}
