using System;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using MeshInterface;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The service list and a tunnel to a node the mesh stand-in does not know.
/// </summary>
public class MeshJobTests
{
    [Fact]
    public void ServiceListHoldsTheCustomServices()
    {
        RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\Open Source\Meshcentral");
        MeshServiceInfo custom = new MeshServiceInfo("Own service", "127.0.0.1", 4433, null, new Uri("http://127.0.0.1/"), false, null);
        key.SetValue("CustomServers", MeshUtils.BytesToHex(MeshUtils.SerializeBinary(new[] { custom })));
        try
        {
            MeshServiceInfo[] services = MeshServiceInfo.KnownServices;
            Assert.Equal("Own service", services.Last().Name);
            Assert.Equal(4433, services.Last().Port);
            Assert.Contains(services, s => s.Name == MeshServiceInfo.MeshCentral.Name);
        }
        finally { key.DeleteValue("CustomServers", false); }
        Assert.DoesNotContain(MeshServiceInfo.KnownServices, s => s.Name == "Own service");
    }

    [Fact]
    public void TunnelToAnUnknownNodeIsRefused()
    {
        MeshServiceStandIn.MeshServiceStandIn standin = new MeshServiceStandIn.MeshServiceStandIn(0, "user", "pass", 16992);
        ManualResetEvent listed = new ManualResetEvent(false);
        MeshSwarmServer server = new MeshSwarmServer(new MeshServiceInfo("Mesh stand-in", "127.0.0.1", standin.Port, null, new Uri("http://127.0.0.1/"), false, null), "user", "pass");
        server.AutoUpdateMeshs = server.AutoUpdateNodes = true;
        server.OnNodeListChanged += delegate { listed.Set(); };
        server.Connect();
        Assert.True(listed.WaitOne(10000));
        MeshTcpTunnel tunnel = new MeshTcpTunnel(server, new byte[32], 0, 16992, false, false);
        Assert.True(tunnel.Start());
        using (TcpClient client = new TcpClient("127.0.0.1", tunnel.localport))
        {
            client.ReceiveTimeout = 10000;
            // The relay's refusal closes the local connection.
            Assert.Equal(0, client.GetStream().Read(new byte[16], 0, 16));
        }
        // The count is taken back on the relay's thread after it closed the local connection.
        SpinWait.SpinUntil(() => tunnel.TunnelCount == 0, 10000);
        Assert.Equal(0, tunnel.TunnelCount);
        tunnel.Close();
        server.Disconnect();
        standin.Stop();
    }
}
