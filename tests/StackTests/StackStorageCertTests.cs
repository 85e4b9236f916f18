using System;
using System.IO;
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
        public void CertificateIsCreatedAndIssued()
        {
            X509Certificate2 root = CertificateOperations.CreateSelfSignedCert("Test Root", "Test Org", "US", 1024, CertificateOperations.SignatureAlgorithm.SHA256);
            X509Certificate2 cert = CertificateOperations.IssueSignedCert(root, new string[] { "host", "host.example", "10.0.0.5" }, "Test Org", "US", 1024, CertificateOperations.IssueCertType.TlsServer);

            Assert.Equal("CN=Test Root, O=Test Org, C=US", root.Subject);
            Assert.Equal(root.Subject, cert.Issuer);
            Assert.Equal("host", CertificateOperations.GetCertificateString(cert.Subject));
            Assert.True(cert.HasPrivateKey);
            Assert.True(CertificateOperations.IsKeyExportable(cert));
            Assert.False(CertificateOperations.IsAmtRemoteConfig(cert));

            X509Chain chain = new X509Chain();
            chain.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
            chain.ChainPolicy.VerificationFlags = X509VerificationFlags.AllowUnknownCertificateAuthority;
            chain.ChainPolicy.ExtraStore.Add(root);
            Assert.True(chain.Build(cert));
            Assert.Equal(2, chain.ChainElements.Count);
        }

        [Fact]
        public void RemoteConfigCertificateIsRecognised()
        {
            X509Certificate2 root = CertificateOperations.CreateSelfSignedCert("Test Root", null, null, 1024, CertificateOperations.SignatureAlgorithm.SHA384);
            X509Certificate2 cert = CertificateOperations.IssueSignedCert(root, "server", null, null, 1024, CertificateOperations.IssueCertType.AmtServer, CertificateOperations.SignatureAlgorithm.SHA384);
            Assert.True(CertificateOperations.IsAmtRemoteConfig(cert));
            Assert.Equal("sha384RSA", cert.SignatureAlgorithm.FriendlyName);
            // An untrusted self-made root has no trusted root to return.
            Assert.Null(CertificateOperations.GetTrustedRootCert(cert));
            Assert.NotEqual(X509ChainStatusFlags.NoError, CertificateOperations.CheckCertificate(cert));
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
