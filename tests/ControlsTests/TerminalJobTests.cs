using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using AmtDevice;
using ManageabilityControls;
using ManageabilityStack;
using Xunit;

namespace ControlsTests
{
    /// <summary>
    /// The terminal window's power command and its relay port, against the device stand-in.
    /// </summary>
    public class TerminalJobTests : IDisposable
    {
        private DeviceServer device = new DeviceServer(0, "admin", "P@ssw0rd", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
        private TerminalForm form;

        public TerminalJobTests()
        {
            device.Start();
            form = new TerminalForm("127.0.0.1", (ushort)device.Port, "admin", "P@ssw0rd", "Test");
            form.Show();
            Priv.Pump(() => new string(form.screen, 0, form.terminalControl.TermWidth).StartsWith("Stand-in device serial console"));
        }

        public void Dispose()
        {
            form.Close();
            device.Stop();
        }

        // Answers the next message box of the window.
        static void Answer(DialogResult result)
        {
            Modal.Steps(() =>
            {
                Form box = Modal.Shown<Form>("MessageBoxForm");
                if (box != null) box.DialogResult = result;
                return box != null;
            });
        }

        [Fact]
        public void PowerDownReachesTheDevice()
        {
            AmtSystem computer = Priv.Get<AmtSystem>(form, "computer");
            Priv.Pump(() => computer.Remote != null);
            Answer(DialogResult.Yes);
            Priv.Call(form, "powerDownToolStripMenuItem_Click", form, EventArgs.Empty);
            Assert.Equal("8", device.State.Get("CIM_AssociatedPowerManagementService", "PowerState"));
        }

        [Fact]
        public void CaptureWritesWhatTheDeviceSends()
        {
            // The capture menu item asks for a file (Mono's save dialog is a managed form): its
            // file name box gets a new path and its Save button is clicked.
            string file = Modal.NewFile(".txt");
            Modal.Steps(() =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
                if (dialog == null) return false;
                Control[] all = Modal.Descendants(dialog).ToArray();
                all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick();
                return true;
            });
            Priv.Get<ToolStripMenuItem>(form, "captureTerminalDataToolStripMenuItem").PerformClick();
            Priv.Get<SerialHighDriver>(form, "serial").Write("ver\r");
            Priv.Pump(() => new string(form.screen, 2 * form.terminalControl.TermWidth, 23) == "Stand-in OS version 1.0");
            Priv.Get<ToolStripMenuItem>(form, "captureTerminalDataToolStripMenuItem").PerformClick();
            Assert.Contains("ver\r\nStand-in OS version 1.0", File.ReadAllText(file));
            File.Delete(file);
        }

        [Fact]
        public void RelayPortCarriesTheSession()
        {
            // No Telnet client here: its launch fails and says so; the relay port stays open.
            Answer(DialogResult.OK);
            Priv.Call(form, "launchDefaultTelnetToolStripMenuItem_Click", form, EventArgs.Empty);
            int port = ((IPEndPoint)Priv.Get<TcpListener>(form, "relayListener").LocalEndpoint).Port;
            using (TcpClient client = new TcpClient("127.0.0.1", port))
            {
                client.ReceiveTimeout = 10000;
                StringBuilder received = new StringBuilder();
                System.Threading.Thread.Sleep(200);
                client.GetStream().Write(Encoding.ASCII.GetBytes("ver\r"), 0, 4);
                byte[] buf = new byte[256];
                while (!received.ToString().Contains("Stand-in OS version 1.0"))
                {
                    Priv.Pump(() => client.Available > 0);
                    int n = client.GetStream().Read(buf, 0, buf.Length);
                    received.Append(Encoding.ASCII.GetString(buf, 0, n));
                }
            }
        }
    }
}
