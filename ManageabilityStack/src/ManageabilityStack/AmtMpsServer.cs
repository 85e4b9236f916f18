using System;
using System.Collections;

namespace ManageabilityStack
{
    [Serializable]
    public class AmtMpsServer
    {
        public string Name;
        public ushort HttpPort;
        public ushort SocksPort;
        public ArrayList Computers = new ArrayList();

        [Serializable]
        public class AmtMpsServerSerialize
        {
            public string Name;
            public ushort HttpPort;
            public ushort SocksPort;
            public ArrayList computers;
        }

        public string Serialize()
        {
            AmtMpsServerSerialize x = new AmtMpsServerSerialize();
            x.Name = Name;
            x.HttpPort = HttpPort;
            x.SocksPort = SocksPort;
            x.computers = new ArrayList();
            foreach (AmtSystem c in Computers) x.computers.Add(new AmtSerialSystemSettings(c));
            return Utils.BytesToHex(Utils.SerializeBinary(x));
        }

        public static AmtMpsServer UnSerialize(string str)
        {
            AmtMpsServerSerialize x = (AmtMpsServerSerialize)Utils.UnserializeBinary(Utils.HexToBytes(str));
            if (x == null) return null;
            AmtMpsServer r = new AmtMpsServer(x.Name, x.HttpPort, x.SocksPort);
            r.Computers = new ArrayList();
            foreach (AmtSerialSystemSettings c in x.computers) r.Computers.Add(c.GetSystem());
            return r;
        }

        public AmtMpsServer()
        {
        }

        public AmtMpsServer(string name, ushort httpProxyPort, ushort socksProxyPort)
        {
            Name = name;
            HttpPort = httpProxyPort;
            SocksPort = socksProxyPort;
        }

        public void AddComputer(AmtSystem computer)
        {
            computer.HttpProxy = new System.Net.WebProxy(Name, (int)HttpPort);
            computer.SocksProxy = new AmtRedirectorWrapper.SOCKSProxy();
            computer.SocksProxy.server = Name;
            computer.SocksProxy.port = SocksPort;
            this.Computers.Add(computer);
        }

        public void SetProxy(AmtSystem computer)
        {
            computer.HttpProxy = new System.Net.WebProxy(Name, (int)HttpPort);
            computer.SocksProxy = new AmtRedirectorWrapper.SOCKSProxy();
            computer.SocksProxy.server = Name;
            computer.SocksProxy.port = SocksPort;

        }
        public bool RemoveComputer(AmtSystem computer)
        {
            if (!this.Computers.Contains(computer)) return false;
            this.Computers.Remove(computer);
            return true;
        }
    }
}
