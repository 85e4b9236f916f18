using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Net;
using AmtDevice;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Typed;
using Intel.Manageability.Exceptions;
using Intel.Manageability.Utils;
using ManageabilityStack;
using Xunit;

namespace StackTests
{
    /// <summary>
    /// The typed CIM classes and the WS-Management client against the device stand-in, started
    /// in-process on a free port for each test.
    /// </summary>
    public class CimFrameworkTests : IDisposable
    {
        private DeviceServer device;
        private WsManCore core;

        public CimFrameworkTests()
        {
            device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            device.Start();
            core = WsManCore.CreateWsManCore(null, "127.0.0.1", (ushort)device.Port, "admin", "P@ssw0rd", false, null, null, null);
        }

        public void Dispose()
        {
            device.Stop();
        }

        [Fact]
        public void GetReadsSingleton()
        {
            AMT_GeneralSettings settings = new AMT_GeneralSettings(core.Client);
            settings.Get();
            Assert.Equal("standin", settings.HostName);
            Assert.Equal(900u, settings.DDNSTTL);
            Assert.True(settings.SharedFQDNExist);
        }

        [Fact]
        public void PutThenGetShowsChangeAndRemovedField()
        {
            AMT_EthernetPortSettings port = AMT_EthernetPortSettings.Enumerate(core.Client)[0];
            port.RemoveIPAddress();
            port.DHCPEnabled = false;
            port.Put();

            AMT_EthernetPortSettings again = AMT_EthernetPortSettings.Enumerate(core.Client)[0];
            Assert.False(again.DHCPEnabled);
            Assert.False(again.ContainsField("IPAddress"));
            Assert.Equal("255.0.0.0", again.GetField("SubnetMask")[0]);
        }

        [Fact]
        public void EnumerateReturnsEveryInstance()
        {
            Collection<CIM_SoftwareIdentity> ids = CIM_SoftwareIdentity.Enumerate(core.Client);
            Assert.Equal(8, ids.Count);
            Assert.Equal("Flash", ids[0].InstanceID);
            Assert.Equal("9.0.30", ids[0].VersionString);
        }

        [Fact]
        public void AssociationLeadsToTypedInstance()
        {
            CIM_Processor cpu = CIM_Processor.Enumerate(core.Client)[0];
            CIM_Chip chip = (CIM_Chip)AssociationTraversalTypedUtils.GetAssociated(core.Client, cpu.Reference, typeof(CIM_Chip), typeof(CIM_Realizes), "Dependent", null);
            Assert.Equal("Stand-in CPU Maker", chip.Manufacturer);
        }

        [Fact]
        public void MissingInstanceRaisesWsManFault()
        {
            CIM_ComputerSystem.CimKeys keys = new CIM_ComputerSystem.CimKeys();
            keys.Name = "NoSuchSystem";
            WSManException e = Assert.Throws<WSManException>(() => new CIM_ComputerSystem(core.Client).Get(keys));
            Assert.Equal("a:DestinationUnreachable", e.WSManFault.Code.Subcode.Value);
        }
    }
}
