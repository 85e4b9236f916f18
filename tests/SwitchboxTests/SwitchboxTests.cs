using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Net.Security;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using AmtDevice;
using Intel.Manageability.Cim.Typed;
using ManageabilityStack;
using ManageabilitySwitchbox;
using ManageabilitySwitchboxControllerTool;
using SwitchboxMonitorStandIn;
using Xunit;

/// <summary>
/// The console's switchbox client against 016's relay server, started in-process on a free port,
/// and the monitor-port stand-in. The tunnels dialog test needs a display (xvfb-run -a).
/// </summary>
public class SwitchboxTests : IDisposable
{
    private SwitchboxServer server = new SwitchboxServer();
    private SwitchboxMonitor monitor = new SwitchboxMonitor(0, "admin", "secret", null);

    public SwitchboxTests()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        server.HttpPort = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
    }

    public void Dispose()
    {
        server.Stop();
        SwitchboxServer.WebServerCertificate = null;
        monitor.Stop();
    }

    static void WaitFor(Func<bool> condition)
    {
        for (int i = 0; i < 100 && !condition(); i++) Thread.Sleep(100);
        Assert.True(condition());
    }

    private AmtSwitchBox Connected(string password, bool tls)
    {
        server.Start();
        AmtSwitchBox box = new AmtSwitchBox("127.0.0.1", server.HttpPort, monitor.Port, "admin", password, false, tls);
        box.Connect();
        WaitFor(() => box.state != AmtSwitchBox.AmtSwitchBoxObjState.Connecting);
        return box;
    }

    [Fact]
    public void ConnectReadsCertificateAndVersion()
    {
        X509Certificate2 cert = CertificateOperations.CreateSelfSignedCert("127.0.0.1", "Test", "US", 2048, CertificateOperations.SignatureAlgorithm.SHA256);
        SwitchboxServer.WebServerCertificate = cert;
        AmtSwitchBox box = Connected("secret", true);
        Assert.Equal(AmtSwitchBox.AmtSwitchBoxObjState.Connected, box.state);
        Assert.Equal(cert.Thumbprint, box.GetTlsCertificates()[0].Thumbprint);
        Assert.NotEqual(0, (int)(box.Warnings & AmtSwitchBox.AmtConnectWarnings.CertificateNotTrusted));
        Assert.Equal("Switchbox monitor stand-in 1.0", box.VersionString);
        box.Disconnect();
        Assert.Equal(AmtSwitchBox.AmtSwitchBoxObjState.Disconnected, box.state);
    }

    [Fact]
    public void WrongPasswordLeavesBoxDisconnected()
    {
        AmtSwitchBox box = Connected("wrong", false);
        Assert.Equal(AmtSwitchBox.AmtSwitchBoxObjState.Disconnected, box.state);
    }

    [Fact]
    public void InterceptorReceivesEventsAndCertificateIsSet()
    {
        string file = Path.GetTempFileName();
        monitor.Stop();
        monitor = new SwitchboxMonitor(0, "admin", "secret", file);
        List<string> events = new List<string>();
        server.Start();
        AmtSwitchBox box = new AmtSwitchBox("127.0.0.1", server.HttpPort, monitor.Port, "admin", "secret", false, false);
        box.OnEvent += delegate (int type, string header, string msg, int icon, byte[] buf) { lock (events) events.Add(type + " " + header); };
        box.UpdateEventFilter(true, true, false, false, false);
        box.Connect();
        WaitFor(() => { lock (events) return events.Count > 0; });
        Assert.StartsWith("2 admin logged in from 127.0.0.1:", events[0]);

        X509Certificate2 cert = CertificateOperations.CreateSelfSignedCert("switchbox", null, null, 1024, CertificateOperations.SignatureAlgorithm.SHA256);
        Assert.True(box.SetCertificate(cert));
        WaitFor(() => { lock (events) return events.Contains("1 TLS certificate set: CN=switchbox"); });
        Assert.Equal(cert.Thumbprint, new X509Certificate2(file).Thumbprint);
        box.Disconnect();
        File.Delete(file);
    }

    [Fact]
    public void TunnelsDialogListsSessionThroughMonitor()
    {
        DeviceServer device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
        device.Start();
        AmtSwitchBox box = Connected("secret", false);
        RemoteTunnelsForm form = new RemoteTunnelsForm(box);
        ListView list = Priv.Get<ListView>(form, "tunnelsListView");
        Priv.Call(form, "refreshTimer_Tick", null, EventArgs.Empty);
        Assert.Single(list.Items);
        // A serial-over-LAN start through the monitor to the device's redirection port: 6 bytes
        // out, the 36 byte start reply (after the 25 bytes of prompts) back.
        TcpClient c = new TcpClient("127.0.0.1", monitor.Port) { ReceiveTimeout = 10000 };
        byte[] b = Encoding.ASCII.GetBytes("admin\nsecret\n127.0.0.1:" + (device.Port + 2) + "\n\x10\x00\x03SOL");
        c.GetStream().Write(b, 0, b.Length);
        for (int n = 0; n < 61; ) n += c.GetStream().Read(new byte[61], 0, 61 - n);
        Priv.Call(form, "refreshTimer_Tick", null, EventArgs.Empty);
        Assert.Equal("6 / 36", list.Items[0].SubItems[1].Text);
        Assert.Equal((device.Port + 2).ToString(), list.Items[2].Text);
        c.Close();
        form.Dispose();
        box.Disconnect();
        device.Stop();
    }

    [Fact]
    public void WebRelayCarriesWsManToDevice()
    {
        DeviceServer device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
        device.Start();
        server.Start();
        WsManCore core = WsManCore.CreateWsManCore(null, "127.0.0.1", (ushort)Bridge(server.HttpPort, device.Port), "admin", "P@ssw0rd", false, null, null, null);
        AMT_GeneralSettings settings = new AMT_GeneralSettings(core.Client);
        settings.Get();
        Assert.Equal("standin", settings.HostName);
        device.Stop();
    }

    [Fact]
    public void RedirectionRelayLogsInForBrowser()
    {
        DeviceServer device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
        device.Start();
        server.Start();
        ClientWebSocket ws = new ClientWebSocket();
        ws.ConnectAsync(new Uri("ws://127.0.0.1:" + server.HttpPort + "/webrelay.ashx?host=127.0.0.1&port=" + (device.Port + 2) + "&tls=0&p=2&serverauth=1&user=admin&pass=P@ssw0rd"), CancellationToken.None).Wait();
        byte[] b = new byte[4096];
        Task<WebSocketReceiveResult> r = ws.ReceiveAsync(new ArraySegment<byte>(b), CancellationToken.None);
        Assert.True(r.Wait(10000));
        Assert.Contains("serial console", Encoding.ASCII.GetString(b, 3, r.Result.Count - 3));
        ws.Abort();
        device.Stop();
    }

    [Fact]
    public void WsManRelayLogsInForBrowser()
    {
        DeviceServer device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
        device.Start();
        server.Start();
        // Two Gets with no credentials on one relay get the device's answers; a wrong pass its 401.
        ClientWebSocket ws = WsManRelay(device.Port, "P@ssw0rd");
        for (int i = 0; i < 2; i++) Assert.Matches("(?s)^HTTP/1.1 200 .*HostName>standin<", GetSettings(ws, "Envelope>"));
        Assert.StartsWith("HTTP/1.1 401", GetSettings(WsManRelay(device.Port, "wrong"), "\r\n\r\n"));
        device.Stop();
    }

    [Fact]
    public void TlsRelayRefusesADeviceCertificateThatIsNotTrusted()
    {
        server.Start();
        X509Certificate2 certificate = CertificateOperations.CreateSelfSignedCert("127.0.0.1", null, null, 2048, CertificateOperations.SignatureAlgorithm.SHA256);
        TcpListener device = new TcpListener(IPAddress.Loopback, 0);
        device.Start();
        Task.Run(() =>
        {
            using (TcpClient c = device.AcceptTcpClient())
            using (SslStream ssl = new SslStream(c.GetStream()))
            {
                try { ssl.AuthenticateAsServer(certificate); ssl.Write(Encoding.ASCII.GetBytes("device data")); Thread.Sleep(2000); } catch (Exception) { }
            }
        });
        ClientWebSocket ws = new ClientWebSocket();
        ws.ConnectAsync(new Uri("ws://127.0.0.1:" + server.HttpPort + "/webrelay.ashx?host=127.0.0.1&port=" + ((IPEndPoint)device.LocalEndpoint).Port + "&tls=1"), CancellationToken.None).Wait();
        byte[] b = new byte[4096];
        string received = "";
        try { received = Encoding.ASCII.GetString(b, 0, ws.ReceiveAsync(new ArraySegment<byte>(b), new CancellationTokenSource(5000).Token).Result.Count); } catch (AggregateException) { }
        Assert.DoesNotContain("device data", received);
        ws.Abort();
        device.Stop();
    }

    ClientWebSocket WsManRelay(int port, string pass)
    {
        ClientWebSocket ws = new ClientWebSocket();
        ws.ConnectAsync(new Uri("ws://127.0.0.1:" + server.HttpPort + "/webrelay.ashx?host=127.0.0.1&port=" + port + "&tls=0&p=1&serverauth=1&user=admin&pass=" + pass), CancellationToken.None).Wait();
        return ws;
    }

    // Sends a Get of AMT_GeneralSettings as a browser page would and returns the answer up to end.
    static string GetSettings(ClientWebSocket ws, string end)
    {
        string body = "<Envelope xmlns=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:a=\"http://schemas.xmlsoap.org/ws/2004/08/addressing\" xmlns:w=\"http://schemas.dmtf.org/wbem/wsman/1/wsman.xsd\"><Header><a:Action>http://schemas.xmlsoap.org/ws/2004/09/transfer/Get</a:Action><w:ResourceURI>http://intel.com/wbem/wscim/1/amt-schema/1/AMT_GeneralSettings</w:ResourceURI></Header><Body/></Envelope>";
        byte[] b = Encoding.ASCII.GetBytes("POST /wsman HTTP/1.1\r\nHost: 127.0.0.1\r\nContent-Type: application/soap+xml\r\nContent-Length: " + body.Length + "\r\n\r\n" + body);
        ws.SendAsync(new ArraySegment<byte>(b), WebSocketMessageType.Binary, true, CancellationToken.None).Wait();
        string answer = "";
        b = new byte[65536];
        while (!answer.Contains(end))
        {
            Task<WebSocketReceiveResult> r = ws.ReceiveAsync(new ArraySegment<byte>(b), CancellationToken.None);
            Assert.True(r.Wait(10000));
            answer += Encoding.ASCII.GetString(b, 0, r.Result.Count);
        }
        return answer;
    }

    // A local port whose connections are each carried over a WebSocket of the switchbox's
    // /webrelay.ashx to 127.0.0.1:target, as a browser page would.
    static int Bridge(int relayPort, int target)
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        new Thread(() => { while (true) { TcpClient c = l.AcceptTcpClient(); new Thread(() => Carry(c, relayPort, target)) { IsBackground = true }.Start(); } }) { IsBackground = true }.Start();
        return ((IPEndPoint)l.LocalEndpoint).Port;
    }

    static void Carry(TcpClient c, int relayPort, int target)
    {
        ClientWebSocket ws = new ClientWebSocket();
        ws.ConnectAsync(new Uri("ws://127.0.0.1:" + relayPort + "/webrelay.ashx?host=127.0.0.1&port=" + target + "&tls=0"), CancellationToken.None).Wait();
        NetworkStream s = c.GetStream();
        new Thread(() =>
        {
            byte[] b = new byte[65536];
            try { while (true) { WebSocketReceiveResult r = ws.ReceiveAsync(new ArraySegment<byte>(b), CancellationToken.None).Result; if (r.MessageType == WebSocketMessageType.Close) break; s.Write(b, 0, r.Count); } } catch (Exception) { }
            c.Close();
        }) { IsBackground = true }.Start();
        byte[] buf = new byte[65536];
        int n;
        try { while ((n = s.Read(buf, 0, buf.Length)) > 0) ws.SendAsync(new ArraySegment<byte>(buf, 0, n), WebSocketMessageType.Binary, true, CancellationToken.None).Wait(); } catch (Exception) { }
        ws.Abort();
    }
}
