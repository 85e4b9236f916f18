using System;

namespace ManageabilityStack.Wsman
{
    /// <summary>
    /// A management service provider a device can enroll with: its name as shown to the user
    /// and the gateway the device reaches it through.
    /// </summary>
    [Serializable]
    public class MspProfile
    {
        public string FriendlyName;
        public string GatewayFqdn;
        public int Port;

        public MspProfile() { }

        public MspProfile(string friendlyName, string gatewayFqdn, int port)
        {
            FriendlyName = friendlyName;
            GatewayFqdn = gatewayFqdn;
            Port = port;
        }
    }
}
