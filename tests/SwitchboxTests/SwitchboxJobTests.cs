using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ManageabilitySwitchbox;
using Xunit;

/// <summary>
/// 016's relay server: a file from web/, two relays at once, its settings across a restart.
/// </summary>
public class SwitchboxJobTests
{
    static int FreePort()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        int port = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        return port;
    }

    static HttpStatusCode Get(string url, string password, out string body)
    {
        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
        if (password != null) request.Credentials = new NetworkCredential("admin", password);
        body = null;
        try { using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) { body = new StreamReader(response.GetResponseStream()).ReadToEnd(); return response.StatusCode; } }
        catch (WebException ex) { return ((HttpWebResponse)ex.Response).StatusCode; }
    }

    [Fact]
    public void StaticFileIsServedFromWeb()
    {
        string web = Path.Combine(new FileInfo(Application.ExecutablePath).DirectoryName, "web");
        Directory.CreateDirectory(web);
        string name = "page" + Guid.NewGuid().ToString("N") + ".htm";
        File.WriteAllText(Path.Combine(web, name), "<html>served</html>");
        SwitchboxServer server = new SwitchboxServer();
        server.HttpPort = FreePort();
        server.Start();
        try
        {
            string body;
            Assert.Equal(HttpStatusCode.OK, Get("http://127.0.0.1:" + server.HttpPort + "/" + name, null, out body));
            Assert.Equal("<html>served</html>", body);
            Assert.Equal(HttpStatusCode.NotFound, Get("http://127.0.0.1:" + server.HttpPort + "/missing.htm", null, out body));
        }
        finally { server.Stop(); File.Delete(Path.Combine(web, name)); }
    }

    [Fact]
    public void TwoRelaysCarryTheirOwnDataAtOnce()
    {
        SwitchboxServer server = new SwitchboxServer();
        server.HttpPort = FreePort();
        server.Start();
        try
        {
            ClientWebSocket[] relays = new ClientWebSocket[2];
            for (int i = 0; i < 2; i++)
            {
                TcpListener echo = new TcpListener(IPAddress.Loopback, 0);
                echo.Start();
                new Thread(() => { TcpClient c = echo.AcceptTcpClient(); byte[] b = new byte[100]; int n; try { while ((n = c.GetStream().Read(b, 0, b.Length)) > 0) c.GetStream().Write(b, 0, n); } catch (Exception) { } }) { IsBackground = true }.Start();
                relays[i] = new ClientWebSocket();
                relays[i].ConnectAsync(new Uri("ws://127.0.0.1:" + server.HttpPort + "/webrelay.ashx?host=127.0.0.1&port=" + ((IPEndPoint)echo.LocalEndpoint).Port + "&tls=0"), CancellationToken.None).Wait();
            }
            string[] sent = { "first relay", "second relay" };
            for (int i = 0; i < 2; i++) relays[i].SendAsync(new ArraySegment<byte>(Encoding.ASCII.GetBytes(sent[i])), WebSocketMessageType.Binary, true, CancellationToken.None).Wait();
            for (int i = 1; i >= 0; i--)
            {
                byte[] b = new byte[100];
                Assert.True(relays[i].ReceiveAsync(new ArraySegment<byte>(b), CancellationToken.None).Wait(10000));
                Assert.Equal(sent[i], Encoding.ASCII.GetString(b, 0, sent[i].Length));
            }
            foreach (ClientWebSocket relay in relays) relay.Abort();
        }
        finally { server.Stop(); }
    }

    [Fact]
    public void SettingsAreKeptForTheNextStart()
    {
        int port = FreePort();
        string body;
        using (MainForm first = new MainForm(new[] { "-port:" + port, "-digest:", "-digest:admin:secret" })) Priv.Call(first, "MainForm_FormClosing", first, new FormClosingEventArgs(CloseReason.UserClosing, false));
        using (MainForm second = new MainForm(new string[0]))
        {
            Assert.Equal(HttpStatusCode.Unauthorized, Get("http://127.0.0.1:" + port + "/missing.htm", "wrong", out body));
            Assert.Equal(HttpStatusCode.NotFound, Get("http://127.0.0.1:" + port + "/missing.htm", "secret", out body));
            Priv.Call(second, "MainForm_FormClosing", second, new FormClosingEventArgs(CloseReason.UserClosing, false));
        }
        using (MainForm reset = new MainForm(new[] { "-digest:" })) Priv.Call(reset, "MainForm_FormClosing", reset, new FormClosingEventArgs(CloseReason.UserClosing, false));
    }
}
