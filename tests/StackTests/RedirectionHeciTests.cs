using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using AmtDevice;
using ManageabilityStack;
using Xunit;

namespace StackTests
{
    public class RedirectionHeciTests
    {
        [Fact]
        public void SerialOverLanSessionAnswersTypedLine()
        {
            DeviceServer device = StartDevice();
            try
            {
                AmtSystem system = new AmtSystem("127.0.0.1", device.Port, "admin", "P@ssw0rd", false, false);
                SerialHighDriver serial = new SerialHighDriver(new AmtRedirectorWrapper(system));
                StringBuilder screen = new StringBuilder();
                serial.ProcessCharEvent += delegate(SerialHighDriver sender, byte c) { lock (screen) screen.Append((char)c); };
                Func<string> text = delegate() { lock (screen) return screen.ToString(); };
                try
                {
                    Assert.Equal(AmtRedirectorWrapper.IMRResult.SUCCESS, serial.Start());
                    serial.Write("ver\r");
                    for (int i = 0; i < 50 && !text().Contains("version 1.0"); i++) Thread.Sleep(100);
                    Assert.Contains("> ver\r\nStand-in OS version 1.0\r\n", text());
                }
                finally { serial.Dispose(); }
            }
            finally { device.Stop(); }
        }

        [Fact]
        public void WrongPasswordIsRefusedAndDeviceCloseIsReported()
        {
            DeviceServer device = StartDevice();
            try
            {
                AmtRedirectorWrapper wrapper = new AmtRedirectorWrapper(new AmtSystem("127.0.0.1", device.Port, "admin", "wrong", false, false));
                Assert.Equal(AmtRedirectorWrapper.IMRResult.IMR_RES_AUTH_FAILED, wrapper.StartSerialRedirect());

                wrapper = new AmtRedirectorWrapper(new AmtSystem("127.0.0.1", device.Port, "admin", "P@ssw0rd", false, false));
                ManualResetEvent closed = new ManualResetEvent(false);
                wrapper.SerialData += delegate(AmtRedirectorWrapper w, byte[] data, int length) { if (data == null) closed.Set(); };
                Assert.Equal(AmtRedirectorWrapper.IMRResult.SUCCESS, wrapper.StartSerialRedirect());
                wrapper.Write("exit\r");
                Assert.True(closed.WaitOne(5000));
                Assert.Null(wrapper.GetRedirectorStats());
            }
            finally { device.Stop(); }
        }

        [Fact]
        public void ManagementEngineVersionsAndStateAreRead()
        {
            HeciWrapper heci = new HeciWrapper();
            try
            {
                Assert.NotNull(heci.Versions);
                Assert.Equal("9.5.10", heci.Versions.Versions["AMT"]);
                Assert.Equal(9.5M, heci.GetVersion());
                Assert.Equal("9.5.2", heci.major + "." + heci.minor + "." + heci.hotfix);
                Assert.Equal(HeciMeInfo.ProvisioningStateEnum.POST_PROVISIONING, heci.MeInfo.GetProvisioningState());
                Assert.Equal(AmtSecurityAdmin.ProvisioningMode.Enterprise, heci.MeInfo.GetProvisioningMode().ProvisioningMode);
                Assert.Equal(3, heci.MeInfo.EnumerateHashHandles().Length);
            }
            finally { heci.Dispose(); }
        }

        [Fact]
        public void BridgeForwardsOneRequest()
        {
            HeciWrapper heci = new HeciWrapper();
            int port = FreePort();
            HeciBridgeClass bridge = new HeciBridgeClass(heci, (ushort)port);
            try
            {
                Assert.True(bridge.Start());
                using (TcpClient client = new TcpClient("127.0.0.1", port))
                {
                    // Get the control mode, sent in two pieces
                    byte[] request = { 1, 1, 0, 0, (byte)HeciWrapper.CMD_GET_CONTROL_MODE, 0, 0, 0, 0, 0, 0, 0 };
                    client.GetStream().Write(request, 0, 5);
                    Thread.Sleep(100);
                    client.GetStream().Write(request, 5, 7);
                    byte[] response = new byte[64];
                    int len = client.GetStream().Read(response, 0, response.Length);
                    Assert.Equal(len, HeciWrapper.GetHeciRequestMessageLength(response));
                    Assert.Equal(HeciWrapper.CMD_GET_CONTROL_MODE | HeciWrapper.RESPONSE_FLAG, BitConverter.ToUInt32(response, 4));
                    Assert.Equal(0u, BitConverter.ToUInt32(response, 12));
                    Assert.Equal(HostBasedSetup.CONTROL_MODE_CLIENT, response[16]);
                }
            }
            finally { bridge.Stop(); heci.Dispose(); }
        }

        // A device whose redirection port (its port + 2) is free too
        private static DeviceServer StartDevice()
        {
            int port;
            do { port = FreePort(); } while (!IsFree(port + 2));
            DeviceServer device = new DeviceServer(port, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            device.Start();
            return device;
        }

        private static bool IsFree(int port)
        {
            try { TcpListener l = new TcpListener(IPAddress.Loopback, port); l.Start(); l.Stop(); return true; }
            catch (SocketException) { return false; }
        }

        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
