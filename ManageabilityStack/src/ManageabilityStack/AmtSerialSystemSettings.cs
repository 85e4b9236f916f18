/*
 * Holds a serializable snapshot of how to reach one system, either directly or through an MPS
 * (switchbox) entry, and rebuilds the live object from it. For an MPS entry, Hostname holds a
 * fixed marker string and Username carries the serialized server text. GetMPS checks for that
 * marker and unserializes the server. When the password was not remembered, GetSystem rebuilds
 * only a minimal system.
 */
using System;
using System.Net;

namespace ManageabilityStack
{
    [Serializable]
    public class AmtSerialSystemSettings
    {
        public UInt32 AmtRev = 0;
        public UInt32 AmtRevMin = 0;

        public Boolean Switchbox;
        public String Hostname;
        public int Port;
        public String Username;
        public String Password;
        public Boolean Tls;
        public Guid PlatformId;
        public string ProxyHost;
        public int ProxyPort;
        public AmtRedirectorWrapper.SOCKSProxy SocksProxy;

        public AmtSerialSystemSettings()
        {
        }

        public AmtSerialSystemSettings(AmtSystem s)
        {
            Switchbox = false;
            Hostname = s.HostName;
            Port = s.Port;
            Username = s.Username;
            // The password is kept only when RememberPassword is set; a null here later sends
            // GetSystem down its minimal path.
            Password = s.RememberPassword ? s.Password : null;
            Tls = s.UseTls;
            PlatformId = s.PlatformId;
            AmtRev = s.AmtRev;
            AmtRevMin = s.AmtRevMin;
            // Only the host and port of the HTTP proxy address are kept, so GetSystem rebuilds a
            // plain WebProxy from just those two values.
            if (s.HttpProxy != null)
            {
                ProxyHost = s.HttpProxy.Address.Host;
                ProxyPort = s.HttpProxy.Address.Port;
            }
            SocksProxy = s.SocksProxy;
        }

        public AmtSerialSystemSettings(AmtMpsServer m)
        {
            Switchbox = true;
            // This marker is what GetMPS tests for to tell an MPS entry from a direct system.
            Hostname = "~~MPS~~";
            Port = 0;
            Username = m.Serialize();
            Password = "";
            Tls = false;
        }

        public AmtSystem GetSystem()
        {
            // With no stored password, PlatformId, AmtRev, AmtRevMin, Tls and both proxies are not
            // restored on the returned system.
            if (Password == null) return new AmtSystem(Hostname, Port, Username, null, false, false);
            AmtSystem s = new AmtSystem(Hostname, Port, Username, Password, true, false);
            s.PlatformId = PlatformId;
            s.AmtRev = AmtRev;
            s.AmtRevMin = AmtRevMin;
            s.UseTls = Tls;
            if (ProxyHost != null) s.HttpProxy = new WebProxy(ProxyHost, ProxyPort);
            s.SocksProxy = SocksProxy;
            return s;
        }

        public AmtMpsServer GetMPS()
        {
            // Any entry not created from an AmtMpsServer returns null here.
            if (!Hostname.Equals("~~MPS~~")) return null;
            return AmtMpsServer.UnSerialize(Username);
        }
    }
}
