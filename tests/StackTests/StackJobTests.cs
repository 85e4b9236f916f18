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
    /// Discovery, network settings and user consent against the device stand-in, started
    /// in-process on a free port for each test.
    /// </summary>
    public class StackJobTests : IDisposable
    {
        private DeviceServer device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));

        public StackJobTests() { device.Start(); }
        public void Dispose() { device.Stop(); }

        private AmtSystem Connect()
        {
            ManualResetEvent settled = new ManualResetEvent(false);
            AmtSystem system = new AmtSystem("127.0.0.1", device.Port, "admin", "P@ssw0rd", false, true);
            system.AutoFetchCache = false;
            system.OnStateChanged += delegate (AmtSystem s) { if (s.State == AmtSystemObjState.Ready || s.State == AmtSystemObjState.AmtSystemFailed) settled.Set(); };
            system.Connect();
            Assert.True(settled.WaitOne(60000));
            Assert.Equal(AmtSystemObjState.Ready, system.State);
            return system;
        }

        [Fact]
        public void DiscoveryFindsTheDeviceInALocalRange()
        {
            AmtDiscovery discovery = new AmtDiscovery();
            List<AmtDiscovery.AmtDiscoveredComputer> found = new List<AmtDiscovery.AmtDiscoveredComputer>();
            ManualResetEvent received = new ManualResetEvent(false);
            discovery.OnDiscoveryEvent += delegate (AmtDiscovery d, IPEndPoint ep, AmtDiscovery.AmtDiscoveryEvent e, AmtDiscovery.AmtDiscoveredComputer c)
            {
                if (e == AmtDiscovery.AmtDiscoveryEvent.ResponseReceived) { lock (found) found.Add(c); received.Set(); }
            };
            // The local subnet is read first, then the range is narrowed to the loopback address.
            discovery.CalcNoOfMachines();
            discovery.start = discovery.end = IPAddress.Loopback;
            discovery.Start((ushort)device.Port);
            // The answer is read after the probe's connection is counted done: it may come after DiscoveryCompleted.
            Assert.True(received.WaitOne(30000));
            AmtDiscovery.AmtDiscoveredComputer computer = Assert.Single(found);
            Assert.Equal(device.Port, computer.EndPoint.Port);
            Assert.StartsWith("Intel(R) Active Management Technology", computer.Info);
            // The stand-in survived the probe.
            Connect().Disconnect();
        }

        [Fact]
        public void InterfaceSettingsAreReadAndSet()
        {
            AmtSystem system = Connect();
            AmtNetworkAdminInterface wired = new AmtNetworkAdminInterface(system, system.CreateService<NetworkAdministrationService>(), system.Network, 0);
            InterfaceDescriptorGetType settings = wired.GetInterfaceSettings();
            Assert.Equal("00-11-22-33-44-55", settings.MACAddress);
            Assert.True(settings.DhcpEnabled);
            Assert.Equal("Wired", settings.HardwareAddressDescription);
            Assert.Equal("Wireless", new AmtNetworkAdminInterface(system, system.CreateService<NetworkAdministrationService>(), system.Network, 1).GetInterfaceSettings().HardwareAddressDescription);

            // A static interface takes the addresses given.
            device.State.Set("AMT_EthernetPortSettings", "DHCPEnabled", "false");
            InterfaceDescriptorSetType descriptor = new InterfaceDescriptorSetType();
            descriptor.IPv4Parameters = new IPv4ParametersType { LocalAddress = 0x7F000002, SubnetMask = 0xFF000000, DefaultGatewayAddress = 0x7F000001 };
            Assert.Equal(AmtCallStatus.SUCCESS, wired.SetInterfaceSettings(descriptor));
            Assert.Equal("127.0.0.2", device.State.Get("AMT_EthernetPortSettings", "IPAddress"));
            Assert.Equal(0x7F000002u, wired.GetInterfaceSettings().IPv4Parameters.LocalAddress);
            // Without addresses it goes back to DHCP, and with them to static again.
            Assert.Equal(AmtCallStatus.SUCCESS, wired.SetInterfaceSettings(new InterfaceDescriptorSetType()));
            Assert.True(wired.GetInterfaceSettings().DhcpEnabled);
            Assert.Equal(AmtCallStatus.SUCCESS, wired.SetInterfaceSettings(descriptor));
            Assert.False(wired.GetInterfaceSettings().DhcpEnabled);
            system.Disconnect();
        }

        [Fact]
        public void UserConsentPolicyAndStateAreRead()
        {
            AmtSystem system = Connect();
            Assert.Equal(AmtUserConsent.OptInRequiredValues.KVM, system.UserConsent.OptInRequired);
            Assert.Equal(AmtUserConsent.OptInStates.NotStarted, system.UserConsent.OptInState);
            // The user at the computer gives consent: the state is read again, the policy kept.
            device.State.Set("IPS_OptInService", "OptInState", "3");
            device.State.Set("IPS_OptInService", "OptInRequired", "4294967295");
            Assert.Equal(AmtUserConsent.OptInStates.Received, system.UserConsent.OptInState);
            Assert.Equal(AmtUserConsent.OptInRequiredValues.KVM, system.UserConsent.OptInRequired);
            system.Disconnect();
        }
    }
}
