using System;
using System.IO;
using System.Linq;
using System.Threading;
using AmtDevice;
using ManageabilityStack;
using Xunit;

namespace StackTests
{
    /// <summary>
    /// The stack's wrappers over the device's SOAP services (no WS-Management), against the
    /// device stand-in started in-process on a free port for each test.
    /// </summary>
    public class SoapServiceTests : IDisposable
    {
        private DeviceServer device;
        private AmtSystem system;

        public SoapServiceTests()
        {
            device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            device.Start();
            ManualResetEvent settled = new ManualResetEvent(false);
            system = new AmtSystem("127.0.0.1", device.Port, "admin", "P@ssw0rd", false, false);
            system.AutoFetchCache = false;
            system.OnStateChanged += delegate (AmtSystem s) { if (s.State == AmtSystemObjState.Ready || s.State == AmtSystemObjState.AmtSystemFailed) settled.Set(); };
            system.Connect();
            Assert.True(settled.WaitOne(60000));
            Assert.Equal(AmtSystemObjState.Ready, system.State);
            Assert.Null(system.WsMan);
        }

        public void Dispose()
        {
            system.Disconnect();
            device.Stop();
        }

        [Fact]
        public void GeneralInfoReadsVersionAndProvisioningState()
        {
            Assert.Equal("9.0.30", system.Info.GetCoreVersion());
            Assert.Equal(ProvisioningStateType.ProvisioningStatePost, system.Info.GetProvisioningState());
        }

        [Fact]
        public void CircuitBreakerCreatesListsAndRemovesFilter()
        {
            CircuitBreakerFilterType filter = new CircuitBreakerFilterType();
            filter.FilterName = "block telnet";
            filter.FilterDirection = EnterpriseNetworkTrafficDirection.RX;
            filter.FilterPacket = new CircuitBreakerPacketType();
            filter.FilterPacket.Item = new CircuitBreakerPacketETHType { EthernetFrameType = 0x0800 };

            uint handle = system.CircuitBreaker.CircuitBreakerCreateFilter(filter);
            CircuitBreakerFilterInfoType[] filters = system.CircuitBreaker.GetCircuitBreakerFilters();
            Assert.Equal(handle, filters.Single().FilterCreationHandle);
            Assert.Equal("block telnet", system.CircuitBreaker.GetFilterName(handle));
            Assert.Equal(0x0800, ((CircuitBreakerPacketETHType)filters[0].Filter.FilterPacket.Item).EthernetFrameType);

            system.CircuitBreaker.CircuitBreakerRemoveFilter(handle);
            Assert.Empty(system.CircuitBreaker.GetCircuitBreakerFilters() ?? new CircuitBreakerFilterInfoType[0]);
        }

        [Fact]
        public void AuditPolicySetIsReadBack()
        {
            AuditPolicyType policy = new AuditPolicyType { AuditedAppID = 17, EventId = 3, Flag = 1, FlagSpecified = true };
            Assert.Equal(AmtCallStatus.SUCCESS, system.AuditLog.SetAuditPolicy(true, policy));
            AuditPolicyType[] records;
            Assert.Equal(AmtCallStatus.SUCCESS, system.Info.GetAuditPolicy(out records));
            Assert.Contains(records, r => r.AuditedAppID == 17 && r.EventId == 3 && r.Flag == 1);

            Assert.Equal(AmtCallStatus.SUCCESS, system.AuditLog.SetAuditPolicy(false, policy));
            Assert.Equal(AmtCallStatus.SUCCESS, system.Info.GetAuditPolicy(out records));
            Assert.DoesNotContain(records, r => r.AuditedAppID == 17 && r.EventId == 3);
        }
    }
}
