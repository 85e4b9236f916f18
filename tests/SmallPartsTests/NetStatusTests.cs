using System;
using System.Net;
using System.Windows.Forms;
using ManageabilityNetStatusTool;
using Xunit;

namespace SmallPartsTests
{
    public class NetStatusTests
    {
        [Fact]
        public void TargetChoiceSetsTheEndPointAndStopRestores()
        {
            using (MainForm form = new MainForm())
            {
                Priv.Get<RadioButton>(form, "pingTargetRadioButton").Checked = true;
                Priv.Get<TextBox>(form, "hostNameTextBox").Text = "127.0.0.1";
                Priv.Call(form, "activeButton_Click", form, EventArgs.Empty);
                Assert.Equal(new IPEndPoint(IPAddress.Loopback, 0), Priv.Get<EndPoint>(form, "hostEndPoint"));
                Assert.False(Priv.Get<CheckBox>(form, "autoStartCheckBox").Enabled);
                Assert.True(Priv.Get<Timer>(form, "mainTimer").Enabled);
                Priv.Call(form, "activeButton_Click", form, EventArgs.Empty);
                Assert.True(Priv.Get<CheckBox>(form, "autoStartCheckBox").Enabled);
                Assert.False(Priv.Get<Timer>(form, "mainTimer").Enabled);

                // The gateway choice swaps the enabled text boxes.
                Priv.Get<RadioButton>(form, "pingGatewayRadioButton").Checked = true;
                Assert.False(Priv.Get<RadioButton>(form, "pingTargetRadioButton").Checked);
                Assert.False(Priv.Get<TextBox>(form, "hostNameTextBox").Enabled);
                Assert.True(Priv.Get<TextBox>(form, "gatewayAddrTextBox").Enabled);
            }
        }

        [Fact]
        public void ThirdFailedPingInARowRaisesTheWarning()
        {
            using (MainForm form = new MainForm())
            {
                NotifyIcon icon = Priv.Get<NotifyIcon>(form, "notifyIcon");
                icon.BalloonTipText = "";
                string activeText = icon.Text;
                Priv.Set(form, "failedPingsInRow", 0);
                // An IPv6 end point on the IPv4 raw socket fails at once: a failed ping with no traffic.
                Priv.Set(form, "hostEndPoint", new IPEndPoint(IPAddress.IPv6Loopback, 0));
                Priv.Call(form, "mainTimer_Tick", form, EventArgs.Empty);
                Priv.Call(form, "mainTimer_Tick", form, EventArgs.Empty);
                Assert.Equal("", icon.BalloonTipText);
                Priv.Call(form, "mainTimer_Tick", form, EventArgs.Empty);
                Assert.Equal(3, Priv.Get<int>(form, "failedPingsInRow"));
                Assert.Equal(ToolTipIcon.Warning, icon.BalloonTipIcon);
                Assert.NotEqual("", icon.BalloonTipText);
                Assert.NotEqual(activeText, icon.Text);
            }
        }
    }
}
