using System;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using AmtDevice;
using ManageabilityStack;
using Xunit;

namespace StackTests
{
    public class StackStorageCertTests
    {
        [Fact]
        public void IssuedCertificateIsExportedWithItsChainAsPem()
        {
            X509Certificate2 root = CertificateOperations.CreateSelfSignedCert("Chain Root " + Guid.NewGuid().ToString("N"), null, null, 1024, CertificateOperations.SignatureAlgorithm.SHA256);
            X509Certificate2 cert = CertificateOperations.IssueSignedCert(root, new[] { "host.example" }, null, null, 1024, CertificateOperations.IssueCertType.TlsServer);
            // The chain is found through the user's stores, where the Director keeps its roots.
            X509Store store = new X509Store(StoreName.CertificateAuthority, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            store.Add(new X509Certificate2(root.RawData));
            string file = Path.GetTempFileName();
            try
            {
                X509Chain chain = CertificateOperations.BuildChain(cert);
                Assert.Equal(new[] { cert.Thumbprint, root.Thumbprint }, chain.ChainElements.Cast<X509ChainElement>().Select(e => e.Certificate.Thumbprint));
                CertificateOperations.ChainAndKeyToPemFile(chain, file);
                string pem = File.ReadAllText(file);
                Assert.Equal(2, pem.Split(new[] { "-----BEGIN CERTIFICATE-----" }, StringSplitOptions.None).Length - 1);
                Assert.Contains("-----BEGIN RSA PRIVATE KEY-----", pem);
                Assert.Contains(Convert.ToBase64String(cert.RawData).Substring(0, 64), pem);
            }
            finally
            {
                store.Remove(new X509Certificate2(root.RawData));
                store.Close();
                File.Delete(file);
            }
        }

        [Fact]
        public void FileStorageRecordsOnlyChangesAndKeepsThemAcrossOpen()
        {
            string file = Path.Combine(Path.GetTempPath(), "StackTimeline" + Guid.NewGuid().ToString("N"));
            Guid platform = Guid.NewGuid();
            AmtStorageInterface.AmtStoredEventType power = AmtStorageInterface.AmtStoredEventType.PowerState;
            try
            {
                AmtStorageInterface store = new AmtSimpleFileStorage();
                store.Open(file);
                Assert.Null(store.GetPastState(platform, power, DateTime.Today, DateTime.Today.AddDays(1)));
                Assert.True(store.SetCurrentState(platform, power, "0", false));
                Assert.False(store.SetCurrentState(platform, power, "0", false));
                Assert.False(store.SetCurrentState(platform, power, "0", true));
                Assert.True(store.SetCurrentState(platform, power, "5", false));
                store.Close();

                store = new AmtSimpleFileStorage();
                store.Open(file);
                AmtStorageInterface.AmtStoredEvent[] events = store.GetPastState(platform, power, DateTime.Today, DateTime.Today.AddDays(1));
                // The forced record is kept, the unchanged unforced one is not.
                Assert.Equal(new string[] { "0", "0", "5" }, Array.ConvertAll(events, e => e.EventValue));
                Assert.False(store.SetCurrentState(platform, power, "5", false));
                Assert.Null(store.GetPastState(platform, power, DateTime.Today.AddDays(1), DateTime.Today.AddDays(2)));
                store.Close();
            }
            finally
            {
                File.Delete(file + ".dat");
            }
        }

        [Fact]
        public void HelloMessageIsReceived()
        {
            AmtHelloServer server = new AmtHelloServer(0);
            AmtHelloServer.AmtHello hello = null;
            ManualResetEvent received = new ManualResetEvent(false);
            server.HelloEvent += delegate(AmtHelloServer sender, AmtHelloServer.AmtHello msg) { hello = msg; received.Set(); };
            server.Start();
            try
            {
                Assert.True(server.IsListening);
                Guid uuid = Guid.NewGuid();
                byte[] message = new byte[28];
                message[0] = 1;
                System.Text.Encoding.ASCII.GetBytes("ABCD1234").CopyTo(message, 4);
                uuid.ToByteArray().CopyTo(message, 12);
                using (TcpClient client = new TcpClient("127.0.0.1", server.ListenPort)) client.GetStream().Write(message, 0, message.Length);

                Assert.True(received.WaitOne(10000));
                Assert.Equal("ABCD-1234", hello.Pid);
                Assert.Equal(uuid, hello.Uuid);
                Assert.Equal("127.0.0.1", hello.Address);
            }
            finally
            {
                server.Stop();
            }
            Assert.False(server.IsListening);
        }
        [Fact]
        public void StorageBlockIsWrittenAndRead()
        {
            DeviceServer device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            device.Start();
            try
            {
                ManualResetEvent settled = new ManualResetEvent(false);
                AmtSystem system = new AmtSystem("127.0.0.1", device.Port, "admin", "P@ssw0rd", false, true);
                system.AutoFetchCache = false;
                system.OnStateChanged += delegate (AmtSystem s) { if (s.State == AmtSystemObjState.Ready || s.State == AmtSystemObjState.AmtSystemFailed) settled.Set(); };
                system.Connect();
                Assert.True(settled.WaitOne(60000));
                Assert.Equal(AmtSystemObjState.Ready, system.State);

                AmtStorageWrapper wrapper = new AmtStorageWrapper(system, "Test Enterprise", "Test Vendor", "Test Application", Guid.NewGuid());
                Assert.Equal(AmtStorageWrapper.AmtStorageStatus.SUCCESS, wrapper.Connect());
                AmtStorageBlock block;
                Assert.Equal(AmtStorageWrapper.AmtStorageStatus.SUCCESS, wrapper.AllocateBlock("TestBlock", 16, out block));
                Assert.Equal(AmtStorageWrapper.AmtStorageStatus.SUCCESS, block.WriteBlock(System.Text.Encoding.ASCII.GetBytes("stored")));

                AmtStorageBlock[] blocks = wrapper.GetBlockList(wrapper.GetHandle());
                Assert.Single(blocks);
                Assert.Equal("TestBlock", blocks[0].Name);
                Assert.Equal(16u, blocks[0].Size);
                Assert.Equal("stored", System.Text.Encoding.ASCII.GetString(blocks[0].ReadBlock()).TrimEnd('\0'));

                // A block the device does not know: its status comes back and nothing is read.
                AmtStorageBlock unknown = new AmtStorageBlock(wrapper, 9999, "Unknown", 4);
                Assert.NotEqual(AmtStorageWrapper.AmtStorageStatus.SUCCESS, unknown.WriteBlock(new byte[4]));
                Assert.Null(unknown.ReadBlock());
                wrapper.Dispose();
                system.Disconnect();
                system.Dispose();
            }
            finally
            {
                device.Stop();
            }
        }
    }
}
