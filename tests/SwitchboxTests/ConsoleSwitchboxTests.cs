using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ManageabilityControls;
using ManageabilityStack;
using ManageabilitySwitchbox;
using SwitchboxMonitorStandIn;
using Xunit;
using MainForm = ManageabilityCommanderTool.MainForm;
using SwitchboxPanel = ManageabilityCommanderTool.Panels.ManageabilitySwitchboxControllerTool;

/// <summary>
/// 003's switchbox panel, on a tree node holding a switchbox pointed at 016's relay server and the
/// monitor-port stand-in (in-process, free ports), and 015's interceptor window it opens. Needs a
/// display (xvfb-run -a).
/// </summary>
public class ConsoleSwitchboxTests
{
    [Fact]
    public void PanelConnectsAndInterceptorShowsEvents()
    {
        TcpListener l = new TcpListener(IPAddress.Loopback, 0);
        l.Start();
        SwitchboxServer server = new SwitchboxServer();
        server.HttpPort = ((IPEndPoint)l.LocalEndpoint).Port;
        l.Stop();
        server.Start();
        SwitchboxMonitor monitor = new SwitchboxMonitor(0, "admin", "secret", null);
        object settings = typeof(MainForm).Assembly.GetType("ManageabilityCommanderTool.Properties.Settings").GetProperty("Default").GetValue(null);
        settings.GetType().GetProperty("MainSettings").SetValue(settings, "");
        MainForm form = new MainForm(new string[0]);
        form.Show();
        try
        {
            AmtSwitchBox box = new AmtSwitchBox("127.0.0.1", server.HttpPort, monitor.Port, "admin", "secret", false, false);
            TreeNode node = new TreeNode("box");
            node.Tag = box;
            Priv.Get<TreeNode>(form, "rootNode").Nodes.Add(node);
            form.GetTreeView().SelectedNode = node;
            SwitchboxPanel panel = Priv.Get<SwitchboxPanel>(form, "CurrentPanelControl");
            Priv.Call(panel, "sbConnectButton_Click", panel, EventArgs.Empty);
            Priv.Pump(() => box.state == AmtSwitchBox.AmtSwitchBoxObjState.Connected);
            form.UpdateTreeView();
            Assert.Equal("Disconnect", Priv.Get<Button>(panel, "sbConnectButton").Text);
            Assert.Equal("Switchbox monitor stand-in 1.0", Priv.Get<Label>(panel, "switchboxVersionLabel").Text);
            Assert.True(Priv.Get<Button>(panel, "sbInterceptorButton").Enabled);

            Priv.Call(panel, "sbInterceptorButton_Click", panel, EventArgs.Empty);
            SwitchBoxInterceptorForm interceptor = Application.OpenForms.OfType<SwitchBoxInterceptorForm>().Single();
            Assert.True(box.SetCertificate(CertificateOperations.CreateSelfSignedCert("switchbox", null, null, 1024, CertificateOperations.SignatureAlgorithm.SHA256)));
            ListView list = Priv.Get<ListView>(interceptor, "mainListView");
            Priv.Pump(() => list.Items.Cast<ListViewItem>().Any(i => i.SubItems[1].Text == "Event" && i.SubItems[2].Text == "TLS certificate set: CN=switchbox"));
            interceptor.Close();
            box.Disconnect();
        }
        finally
        {
            form.Dispose();
            server.Stop();
            monitor.Stop();
        }
    }
}
