using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using ManageabilityOutpostTool;
using Xunit;
using Driver = ManageabilityOutpostTool.SerialHighDriver;
using Permissions = ManageabilityOutpostTool.SerialAgentPermissionCtl.Permissions;

namespace OutpostTests
{
    [CollectionDefinition("Outpost registry", DisableParallelization = true)]
    public class OutpostRegistry
    {
        // The tests share the Outpost registry key; each starts and ends with it empty.
        public static void Clear()
        {
            RegistryKey key = RegistryCtlClass.OutpostDataRegistry;
            foreach (string name in key.GetValueNames()) key.DeleteValue(name);
        }
    }

    /// <summary>
    /// The serial agent on one end of a local link, a console of the same serial protocol on the
    /// other (the link is a socket pair: Mono's serial port cannot open a pseudo-terminal).
    /// </summary>
    [Collection("Outpost registry")]
    public class SerialAgentTests : IDisposable
    {
        private TcpClient agentEnd, consoleEnd;
        private AmtSerialAgent agent;
        private Driver console;
        private List<string> blocks = new List<string>();
        private StringBuilder screen = new StringBuilder();

        public SerialAgentTests()
        {
            OutpostRegistry.Clear();
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            consoleEnd = new TcpClient();
            consoleEnd.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            agentEnd = listener.AcceptTcpClient();
            listener.Stop();
            console = new Driver(consoleEnd.GetStream());
            console.ProcessDataBlockEvent += delegate (Driver s, string name, byte[] data) { lock (blocks) blocks.Add(name + ":" + ((data == null) ? "" : Encoding.UTF8.GetString(data))); };
            console.ProcessCharEvent += delegate (Driver s, byte c) { lock (screen) screen.Append((char)c); };
            agent = new AmtSerialAgent(new Driver(agentEnd.GetStream()));
        }

        public void Dispose()
        {
            console.Dispose();
            agent.Dispose();
            OutpostRegistry.Clear();
        }

        // The first block received (since the last Send) named one of the names, or null after 10 s
        private string Reply(params string[] names)
        {
            for (int i = 0; i < 200; i++, Thread.Sleep(50))
                lock (blocks) foreach (string b in blocks) foreach (string n in names) if (b.StartsWith(n + ":")) return b;
            return null;
        }

        private void Send(string name, byte[] data)
        {
            lock (blocks) blocks.Clear();
            console.WriteDataBlock(name, data);
        }

        private bool Shows(string text)
        {
            for (int i = 0; i < 200; i++, Thread.Sleep(50)) lock (screen) if (screen.ToString().Contains(text)) return true;
            return false;
        }

        [Fact]
        public void AnswersPingProcessListAndDeviceList()
        {
            Assert.True(Shows("[P] Process monitor"));
            Assert.NotNull(Reply("PING"));              // the menu pings, so the console turns to packets
            lock (blocks) blocks.Clear();
            console.Ping();
            Assert.NotNull(Reply("PONG"));

            console.Write((byte)'p');
            Assert.True(Shows("Remote Process Monitor"));
            console.Write((byte)3);                     // ^C, back to the menu
            Send("PROC", null);                         // the process monitor window's list
            string own = System.Diagnostics.Process.GetCurrentProcess().Id + "|";
            Assert.Contains(Reply("PROC").Substring(5).Split('\r'), line => line.StartsWith(own));

            SerialAgentPermissionCtl.SetPermission(Permissions.RemoteDeviceDriverManagement, 1);
            Send("DEVC", null);
            // The device list comes from setupapi; where there is none (Mono) the agent refuses
            bool windows = Type.GetType("Mono.Runtime") == null;
            Assert.StartsWith(windows ? "DEVC:" : "DENY:", Reply("DEVC", "DENY"));
        }

        [Fact]
        public void ChatsWithTheLocalUser()
        {
            console.Write((byte)'c');
            Assert.True(Shows("Remote Chat"));
            console.Write("hello\r");
            Assert.True(Shows("R> hello"));
            Assert.Equal("R> hello", agent.GetChatText(21));
            lock (screen) screen.Length = 0;
            console.Write((byte)3);                     // ^C, back to the menu
            Assert.True(Shows("[P] Process monitor"));
        }

        [Fact]
        public void WatchdogRequestsNeedTheConsolePermission()
        {
            Send("WGRQ", null);
            Assert.Equal("DENY:", Reply("WGRS", "DENY"));

            SerialAgentPermissionCtl.SetPermission(Permissions.ConsoleManagementCommands, 1);
            Guid id = Guid.NewGuid();
            Send("WGAD", Encoding.UTF8.GetBytes(id + "~Backup~backup~1~"));
            Assert.Equal("WGRS:" + id + "~Backup~backup~1~Not connected~", Reply("WGRS", "DENY"));
            Assert.Equal("backup", RegistryCtlClass.GetWatchdogs()[0].processCondition);

            Send("WGRM", id.ToByteArray());
            Assert.Equal("WGRS:", Reply("WGRS", "DENY"));
            Assert.Empty(RegistryCtlClass.GetWatchdogs());
        }
    }
}
