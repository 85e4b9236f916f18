using System;
using System.Net;
using System.Text;
using System.Threading;
using System.Collections;
using System.Net.Sockets;
using ManageabilitySwitchbox;
using MeshInterface;
using MeshServiceStandIn;
using Xunit;

public class MeshTests
{
    static MeshSwarmServer Login(MeshServiceStandIn.MeshServiceStandIn standin, string pass, ManualResetEvent done)
    {
        MeshServiceInfo service = new MeshServiceInfo("Mesh stand-in", "127.0.0.1", standin.Port, null, new Uri("http://127.0.0.1/"), false, null);
        MeshSwarmServer server = new MeshSwarmServer(service, "user", pass);
        server.AutoUpdateMeshs = server.AutoUpdateNodes = server.AutoLoadMeshBlocks = server.AutoLoadNodeBlocks = true;
        server.OnNodeListChanged += delegate { done.Set(); };
        server.OnError += delegate { done.Set(); };
        server.Connect();
        Assert.True(done.WaitOne(10000));
        return server;
    }

    // An echo server on 127.0.0.1 that answers each read with the same bytes; a reset ends it quietly.
    static int StartEcho()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        new Thread(() => { TcpClient c = l.AcceptTcpClient(); byte[] b = new byte[100]; int n; try { while ((n = c.GetStream().Read(b, 0, b.Length)) > 0) c.GetStream().Write(b, 0, n); } catch (Exception) { } }) { IsBackground = true }.Start();
        return ((IPEndPoint)l.LocalEndpoint).Port;
    }

    static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    [Fact]
    public void LoginListsMeshAndNodes()
    {
        MeshServiceStandIn.MeshServiceStandIn standin = new MeshServiceStandIn.MeshServiceStandIn(0, "user", "pass", 16992);
        MeshSwarmServer server = Login(standin, "pass", new ManualResetEvent(false));
        Assert.Equal(MeshSwarmServer.State.Connected, server.CurrentState);
        Assert.Equal("Stand-in mesh", server.Meshs[0].policy.Name);
        Assert.Equal(2, server.Meshs[0].nodes.Length);
        NodeTrak node = new NodeTrak(server.Meshs[0].nodes[0].pushblock);
        Assert.Equal("node-1", node.NodeInfo.ComputerInfo.Name);
        Assert.Equal("127.0.0.1", node.GetIntelAmtAddress().ToString());
        Assert.Equal(16992, node.NodeInfo.MeInfo.Port);
        server.Disconnect();
        standin.Stop();
    }

    [Fact]
    public void WrongPasswordIsRefused()
    {
        MeshServiceStandIn.MeshServiceStandIn standin = new MeshServiceStandIn.MeshServiceStandIn(0, "user", "pass", 16992);
        MeshErrorCodes code = MeshErrorCodes.UNKNOWN;
        ManualResetEvent done = new ManualResetEvent(false);
        MeshServiceInfo service = new MeshServiceInfo("Mesh stand-in", "127.0.0.1", standin.Port, null, new Uri("http://127.0.0.1/"), false, null);
        MeshSwarmServer server = new MeshSwarmServer(service, "user", "wrong");
        server.OnError += delegate (MeshSwarmServer s, MeshErrorCodes c, int extra) { code = c; };
        server.OnConnectionStateChanged += delegate (MeshSwarmServer s) { if (s.CurrentState == MeshSwarmServer.State.Disconnected) done.Set(); };
        server.Connect();
        Assert.True(done.WaitOne(10000));
        Assert.Equal(MeshErrorCodes.AUTHENTICATION_FAILED, code);
        standin.Stop();
    }

    [Fact]
    public void TcpTunnelReachesLocalPort()
    {
        MeshServiceStandIn.MeshServiceStandIn standin = new MeshServiceStandIn.MeshServiceStandIn(0, "user", "pass", 16992);
        MeshSwarmServer server = Login(standin, "pass", new ManualResetEvent(false));
        MeshTcpTunnel tunnel = new MeshTcpTunnel(server, server.Meshs[0].nodes[0].nodeid, 0, (ushort)StartEcho(), false, false);
        Assert.True(tunnel.Start());
        TcpClient c = new TcpClient("127.0.0.1", tunnel.localport);
        c.ReceiveTimeout = 10000;
        c.GetStream().Write(Encoding.ASCII.GetBytes("hello"), 0, 5);
        byte[] b = new byte[5];
        int n = 0;
        while (n < 5) n += c.GetStream().Read(b, n, 5 - n);
        Assert.Equal("hello", Encoding.ASCII.GetString(b));
        // A second tunnel on the port the first holds does not start, then or when asked again.
        MeshTcpTunnel second = new MeshTcpTunnel(server, server.Meshs[0].nodes[0].nodeid, tunnel.localport, 1, false, false);
        Assert.False(second.Start());
        Assert.False(second.Start());
        tunnel.Close();
        server.Disconnect();
        standin.Stop();
    }

    [Fact]
    public void SwitchboxDigestRefusesWrongPassword()
    {
        SwitchboxServer switchbox = new SwitchboxServer();
        switchbox.HttpPort = FreePort();
        switchbox.HttpDigestAccounts = new Hashtable();
        switchbox.HttpDigestAccounts["admin"] = MicroWebServerSession.Md5("admin:MicroWebServer:secret");
        switchbox.Start();
        Assert.Equal(HttpStatusCode.Unauthorized, Get(switchbox.HttpPort, "wrong"));
        Assert.Equal(HttpStatusCode.NotFound, Get(switchbox.HttpPort, "secret"));
        switchbox.Stop();
    }

    static HttpStatusCode Get(int port, string password)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:" + port + "/missing.htm");
        request.Credentials = new NetworkCredential("admin", password);
        try { using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) { return response.StatusCode; } }
        catch (WebException ex) { return ((HttpWebResponse)ex.Response).StatusCode; }
    }
}
