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
    /// AmtSystem against the device stand-in, started in-process on a free port for each test.
    /// </summary>
    public class AmtSystemTests : IDisposable
    {
        private DeviceServer device;
        private List<AmtSystemObjState> states = new List<AmtSystemObjState>();
        private ManualResetEvent settled = new ManualResetEvent(false);

        public AmtSystemTests()
        {
            device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            device.Start();
        }

        public void Dispose()
        {
            device.Stop();
        }

        private AmtSystem Connect(string password)
        {
            AmtSystem system = new AmtSystem("127.0.0.1", device.Port, "admin", password, false, true);
            system.AutoFetchCache = false;
            system.OnStateChanged += delegate (AmtSystem s)
            {
                lock (states) states.Add(s.State);
                if (s.State == AmtSystemObjState.Ready || s.State == AmtSystemObjState.AmtSystemFailed) settled.Set();
            };
            system.Connect();
            Assert.True(settled.WaitOne(60000));
            return system;
        }

        [Fact]
        public void ConnectReadsVersionsAndState()
        {
            AmtSystem system = Connect("P@ssw0rd");
            Assert.Equal(new[] { AmtSystemObjState.Initializing, AmtSystemObjState.Ready }, states.ToArray());
            Assert.Equal(9u, system.AmtRev);
            Assert.Equal(0u, system.AmtRevMin);
            Assert.Equal(9.0f, system.CoreVersion);
            Assert.Equal("9.0.30", system.Info.GetCoreVersion());
            Assert.NotNull(system.WsMan);
            Assert.False(system.LimitedFeatures);
            Assert.Equal(new Guid("44332211-6655-8877-99aa-bbccddeeff00"), system.PlatformId);
            Assert.Equal(SystemWarning.None, system.Warnings);

            system.Disconnect();
            Assert.Equal(AmtSystemObjState.NotConnected, states[states.Count - 1]);
            Assert.Null(system.Info);
        }

        [Fact]
        public void WrongPasswordEndsFailed()
        {
            AmtSystem system = Connect("wrong");
            Assert.Equal(new[] { AmtSystemObjState.Initializing, AmtSystemObjState.AmtSystemFailed }, states.ToArray());
            Assert.Null(system.Remote);
        }

        [Fact]
        public void PowerActionChangesPowerState()
        {
            AmtSystem system = Connect("P@ssw0rd");
            Assert.Equal(AmtRemoteControl.AmtPowerStates.S0_POWERED, system.Remote.GetSystemPowerState());
            // 18 is power down
            Assert.Equal(AmtCallStatus.SUCCESS, system.Remote.SendRemoteControl(18, 0, 0, 0, 0, 0));
            Assert.Equal(AmtRemoteControl.AmtPowerStates.S5_SOFT_OFF, system.Remote.GetSystemPowerState());
        }

        [Fact]
        public void AgentHeartbeatsAfterTheFirstAreAccepted()
        {
            AmtSystem system = Connect("P@ssw0rd");
            AmtWatchdogLocal local = new AmtWatchdogLocal(system, system.CreateService<AgentWatchdogLocalService>());
            // The agent of device.txt
            Guid agent = new Guid(Convert.FromBase64String("AAECAwQFBgcICQoLDA0ODw=="));
            uint number;
            ushort timeout;
            Assert.Equal(AmtCallStatus.SUCCESS, local.AgentWatchdogRegister(agent, out number, out timeout));
            Assert.Equal(AmtCallStatus.SUCCESS, local.AgentWatchdogHeartbeat(agent, number));
            Assert.Equal(AmtCallStatus.SUCCESS, local.AgentWatchdogHeartbeat(agent, number + 1));
        }

        [Fact]
        public void DeviceClockRunsOn()
        {
            AmtSystem system = Connect("P@ssw0rd");
            AmtNetworkTime time = new AmtNetworkTime(system.CreateService<NetworkTimeService>(), system);
            DateTime first, second;
            Assert.Equal(AmtCallStatus.SUCCESS, time.GetLowAccuracyTimeSynch(out first));
            Thread.Sleep(1100);
            Assert.Equal(AmtCallStatus.SUCCESS, time.GetLowAccuracyTimeSynch(out second));
            Assert.True(second > first);
        }

        [Fact]
        public void SerialSettingsRoundTrip()
        {
            AmtSystem system = new AmtSystem("host1", 16993, "admin", "P@ssw0rd", true, false);
            system.UseTls = true;
            system.PlatformId = Guid.NewGuid();
            system.AmtRev = 5;
            system.AmtRevMin = 1;
            system.HttpProxy = new WebProxy("proxy1", 8080);
            AmtMpsServer mps = new AmtMpsServer("mps1", 8080, 1080);
            mps.SetProxy(system);

            // The programs save their lists as XML (Monitor) or as hex of the binary form.
            AmtSerialSystemSettings[] list = { new AmtSerialSystemSettings(system) };
            string xml = Utils.Serialize(list, typeof(AmtSerialSystemSettings[]));
            AmtSerialSystemSettings fromXml = ((AmtSerialSystemSettings[])Utils.Unserialize(xml, typeof(AmtSerialSystemSettings[])))[0];
            AmtSerialSystemSettings fromBinary = ((AmtSerialSystemSettings[])Utils.UnserializeBinary(Utils.HexToBytes(Utils.BytesToHex(Utils.SerializeBinary(list)))))[0];

            foreach (AmtSerialSystemSettings settings in new[] { fromXml, fromBinary })
            {
                AmtSystem copy = settings.GetSystem();
                Assert.Null(settings.GetMPS());
                Assert.Equal("host1", copy.HostName);
                Assert.Equal(16993, copy.Port);
                Assert.Equal("admin", copy.Username);
                Assert.Equal("P@ssw0rd", copy.Password);
                Assert.True(copy.UseTls);
                Assert.Equal(system.PlatformId, copy.PlatformId);
                Assert.Equal(5u, copy.AmtRev);
                Assert.Equal(1u, copy.AmtRevMin);
                Assert.Equal("mps1", copy.HttpProxy.Address.Host);
                Assert.Equal(8080, copy.HttpProxy.Address.Port);
                Assert.Equal("mps1", copy.SocksProxy.server);
                Assert.Equal((ushort)1080, copy.SocksProxy.port);
            }
        }
    }
}
