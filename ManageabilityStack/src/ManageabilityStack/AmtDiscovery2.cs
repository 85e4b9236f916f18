using System;
using System.Collections;
using System.Threading;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Net.NetworkInformation;

namespace ManageabilityStack
{
    public class AmtDiscovery
    {
        public enum AmtDiscoveryEvent
        {
            DiscoveryStarted = 1,
            ResponseReceived = 2,
            RequestTimeout = 3,
            DiscoveryCompleted = 4
        };
        public delegate void AmtDiscoveryEventHandler(AmtDiscovery amtDiscovery, IPEndPoint ep, AmtDiscoveryEvent e, AmtDiscoveredComputer computer);
        public event AmtDiscoveryEventHandler OnDiscoveryEvent;

       const int MAX_ADAPTER_NAME_LENGTH = 256;
        const int MAX_ADAPTER_DESCRIPTION_LENGTH = 128;
        const int MAX_ADAPTER_ADDRESS_LENGTH = 8;

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct IP_ADDRESS_STRING
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
            public string Address;
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct IP_ADDR_STRING
        {
            public System.IntPtr Next;
            public IP_ADDRESS_STRING IpAddress;
            public IP_ADDRESS_STRING IpMask;
            public int Context;
        }
        
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct IP_ADAPTER_INFO
        {
            public IntPtr Next;
            public Int32 ComboIndex;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_ADAPTER_NAME_LENGTH + 4)]
            public string AdapterName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_ADAPTER_DESCRIPTION_LENGTH + 4)]
            public string AdapterDescription;
            public UInt32 AddressLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_ADAPTER_ADDRESS_LENGTH)]
            public byte[] Address;
            public Int32 Index;
            public UInt32 Type;
            public UInt32 DhcpEnabled;
            public IntPtr CurrentIpAddress;
            public IP_ADDR_STRING IpAddressList;
            public IP_ADDR_STRING GatewayList;
            public IP_ADDR_STRING DhcpServer;
            public bool HaveWins;
            public IP_ADDR_STRING PrimaryWinsServer;
            public IP_ADDR_STRING SecondaryWinsServer;
            public Int32 LeaseObtained;
            public Int32 LeaseExpires;
        }

        [DllImport("iphlpapi.dll", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
        public static extern int GetAdaptersInfo(IntPtr pAdapterInfo, ref Int64 pBufOutLen);

        [DllImport("iphlpapi.dll", ExactSpelling = true)]
        static extern int SendARP(Int32 DestIP, Int32 SrcIP, byte[] pMacAddr, ref Int32 PhyAddrLen);

        private Hashtable socketTable = new Hashtable();
        private int timeout = 4000;
        public IPAddress start, end;
        private IPAddress current, local;
        private ushort port;
        private Thread timerThread;
        private string[] ipCurrentSubnet;
        private string[] CurrSubnetMask;

        private struct DiscoverySocketInfo
        {
            public Socket s;
            public IPEndPoint ep;
            public IAsyncResult async;
            public DateTime t;
            public bool stopped;
        }

        public class AmtDiscoveredComputer
        {
                public string Hostname;
            public IPEndPoint EndPoint;
            public string Info;
            public bool UseTls;
            public IPHostEntry Entry;
            public UInt32 AmtRev = 0;
            public UInt32 AmtRevMin = 0;
            public string IpAddress = null;

            public AmtDiscoveredComputer(string hostname, IPEndPoint endPoint, string info, bool useTls, IPHostEntry entry, UInt32 amtRev, UInt32 amtRevMin, string strIpAddress)
            {
                Hostname = hostname;
                EndPoint = endPoint;
                Info = info;
                UseTls = useTls;
                Entry = entry;
                AmtRev = amtRev;
                AmtRevMin = amtRevMin;
                IpAddress = strIpAddress;
            }

            public bool IsMobile // return true if this is a mobile support version of AMT
            {
                get
                {
                    return (((AmtRev == 2) && (AmtRevMin >= 5))); // test 2.5.x
                }
            }
        }

        public AmtDiscovery()
        {
        }

        public bool IsRunning
        {
            get
            {
                return (timerThread != null);
            }
        }

        private IPAddress GetNextAddress(IPAddress addr)
        {
            byte[] bytes = addr.GetAddressBytes();
            bool inc;
            if ((++bytes[bytes.Length - 1]) == 0) inc = true; else inc = false;
            for (int i = bytes.Length - 1; i > 0; i--)
            {
                if (inc)
                {
                    if ((++bytes[i - 1]) == 0) inc = true; else inc = false;
                }
            }
            return new IPAddress(bytes);
        }

        public static bool IsSameAddress(IPAddress a1, IPAddress a2)
        {
            byte[] bytes1 = a1.GetAddressBytes();
            byte[] bytes2 = a2.GetAddressBytes();
            if (bytes1.Length != bytes2.Length) return false;
            for (int i = 0; i < bytes1.Length; i++) if (bytes1[i] != bytes2[i]) return false;
            return true;
        }

        public static long GetAddressDiff(IPAddress a1, IPAddress a2)
        {
            byte[] bytes1 = a1.GetAddressBytes();
            byte[] bytes2 = a2.GetAddressBytes();
            if (bytes1.Length != bytes2.Length) return -1;
            int borrow = 0;
            long diff = 0;
            int se = bytes1.Length - 1;
            for (int i = se; i >= 0; i--)
            {
                int res = bytes2[i] - borrow - bytes1[i];
                if (res < 0)
                {
                    borrow = 1;
                    diff += (res << ((se - i) * 8));
                }
                else
                {
                    borrow = 0;
                    diff += (res << ((se - i) * 8));
                }
            }
            return diff + 1;
        }

        public void Dispose()
        {
            Stop();
        }
        public long CalcNoOfMachines()
        {
            bool bIsSubnetNameWithWIFI = false;
            bool bIsSubnetNameWithoutWIFI = false;
            string subnetName = null;
            byte[] ByteIpStrt = new byte[4];
            byte[] ByteIpEnd = new byte[4];

            foreach (NetworkInterface nif in NetworkInterface.GetAllNetworkInterfaces())
            {
                if ((!nif.Description.ToLower().Contains("wireless")) &&                                                    // Reject Wireless devices
                    (nif.NetworkInterfaceType == NetworkInterfaceType.Ethernet) &&                                          // Accept Ethernet devices, bypass loopback
                    (nif.OperationalStatus == OperationalStatus.Up))                                                        // Accept devices in operational state
                {
                    foreach (UnicastIPAddressInformation uai in nif.GetIPProperties().UnicastAddresses)
                    {
                        local = uai.Address;
                        if (local.IsIPv6LinkLocal) // reject IPv6 link local address
                        {
                            continue;
                        }
                        else
                        {
                            subnetName = local.ToString();
                            CurrSubnetMask = uai.IPv4Mask.ToString().Split('.');
                            ipCurrentSubnet = subnetName.Split('.');
                            bIsSubnetNameWithoutWIFI = true;
                            break;
                        }
                    }
                    if (bIsSubnetNameWithoutWIFI) // Found the subnet name
                    {
                        break;
                    }
                }
            }
            if (!bIsSubnetNameWithoutWIFI)
            {
                foreach (NetworkInterface nif in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if ((nif.Description.ToLower().Contains("wireless")) &&
                        ((nif.NetworkInterfaceType == NetworkInterfaceType.Ethernet) || (nif.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)) &&
                        (nif.OperationalStatus == OperationalStatus.Up))
                    {
                        foreach (UnicastIPAddressInformation uai in nif.GetIPProperties().UnicastAddresses)
                        {
                            local = uai.Address;
                            if (local.IsIPv6LinkLocal) // reject IPv6 link local address
                            {
                                continue;
                            }
                            else
                            {
                                subnetName = local.ToString();
                                CurrSubnetMask = uai.IPv4Mask.ToString().Split('.');
                                ipCurrentSubnet = subnetName.Split('.');
                                bIsSubnetNameWithWIFI = true;
                                break;
                            }
                        }
                        if (bIsSubnetNameWithWIFI) // Found the subnet name
                        {
                            break;
                        }
                    }
                }
            }
            if (!bIsSubnetNameWithWIFI && !bIsSubnetNameWithoutWIFI)
                return (-1);

            if ((CurrSubnetMask == null) || (CurrSubnetMask.Length != 4) ||
                (ipCurrentSubnet == null) || (ipCurrentSubnet.Length != 4) ||
                (ByteIpStrt == null) || (ByteIpStrt.Length != 4) ||
                (ByteIpEnd == null) || (ByteIpEnd.Length != 4))
            {
                return (-1);
            }

            for (int i = 0; i <= 3; i++)
            {
                byte subnetmask = 0;
                byte baseip = 0;
                byte.TryParse(CurrSubnetMask[i], out subnetmask);
                byte.TryParse(ipCurrentSubnet[i], out baseip);
                int ip = subnetmask & baseip;

                ByteIpStrt[i] = ByteIpEnd[i] = baseip;
                if (ip == 0)
                {
                    ByteIpStrt[i] = 1;
                    ByteIpEnd[i] = 254;
                }
                else if (subnetmask != 255)
                {
                    ByteIpStrt[i] = (byte)(ip + 1);
                    ByteIpEnd[i] = 254;
                }
            }
            start = new IPAddress(ByteIpStrt);
            end = new IPAddress(ByteIpEnd);
            return GetAddressDiff(start, end);
        }

        public void Start(IPAddress start, IPAddress end, ushort port)
        {
            string hostName = Dns.GetHostName();
            string localIP = Dns.GetHostEntry(hostName).AddressList[0].ToString();
            ipCurrentSubnet = localIP.Split('.');

            if (timerThread != null) return;

            this.start = start;
            this.end = end;
            this.port = port;
            current = start;
                        
            Int64 buflen = Marshal.SizeOf(typeof(IP_ADAPTER_INFO));
            IntPtr mem = Marshal.AllocHGlobal(new IntPtr(buflen));
            int res = GetAdaptersInfo(mem, ref buflen);
            if (res == 111)
            {
                mem = Marshal.ReAllocHGlobal(mem, new IntPtr(buflen));
                res = GetAdaptersInfo(mem, ref buflen);
            }

            IntPtr mem1 = mem;

            IP_ADAPTER_INFO adapter = (IP_ADAPTER_INFO)Marshal.PtrToStructure(mem1, typeof(IP_ADAPTER_INFO));

            CurrSubnetMask = adapter.IpAddressList.IpMask.Address.ToString().Split('.');

            LaunchOneSocket(new IPEndPoint(current, port));

            timerThread = new Thread(new ParameterizedThreadStart(TimerThread));
            timerThread.Start(this);

            for (int i = 0; i < 50; i++)
            {
                LaunchNextSocket();
            }
        }

        public void Start(ushort port)
        {
            this.port = port;
            current = start;
                        
            if (timerThread != null) return;

            LaunchOneSocket(new IPEndPoint(current, port));

            timerThread = new Thread(new ParameterizedThreadStart(TimerThread));
            timerThread.Start(this);

            for (int i = 0; i < 5; i++)
            {
                LaunchNextSocket();
            }
        }

        private void TimerThread(Object x)
        {
            try
            {
                ArrayList destroylist = new ArrayList();
                while (true)
                {
                    Thread.Sleep(500);
                    DateTime now = DateTime.Now;
                    lock (socketTable)
                    {
                        foreach (Socket s in socketTable.Keys)
                        {
                            DiscoverySocketInfo st = (DiscoverySocketInfo)socketTable[s];
                            int cmp = st.t.CompareTo(now);
                            if (cmp < 0)
                            {
                                // Timeout
                                try { s.Close(); }
                                catch (SocketException) { }
                                st.stopped = true;
                                destroylist.Add(st);
                            }
                        }
                    }
                    destroylist.Clear();

                    if ((socketTable.Count == 0) && (IsSameAddress(current, end)))
                    {
                        // Finished
                        timerThread = null;
                        if (OnDiscoveryEvent != null) OnDiscoveryEvent(this, null, AmtDiscoveryEvent.DiscoveryCompleted, null);
                        break;
                    }
                }
            }
            catch (ThreadInterruptedException) { }
        }

        private void LaunchOneSocket(IPEndPoint ep)
        {
            string[] ipTarget = ep.Address.ToString().Split('.');

            if (OnDiscoveryEvent != null) OnDiscoveryEvent(this, null, AmtDiscoveryEvent.DiscoveryStarted, null);

            if (((Convert.ToByte(CurrSubnetMask[0]) & Convert.ToByte(ipCurrentSubnet[0])) == ((Convert.ToByte(ipTarget[0]) & (Convert.ToByte(CurrSubnetMask[0]))))) &&
                ((Convert.ToByte(CurrSubnetMask[1]) & Convert.ToByte(ipCurrentSubnet[1])) == ((Convert.ToByte(ipTarget[1]) & Convert.ToByte(CurrSubnetMask[1]))))
                    && ((Convert.ToByte(CurrSubnetMask[2]) & Convert.ToByte(ipCurrentSubnet[2])) == ((Convert.ToByte(ipTarget[2]) & Convert.ToByte(CurrSubnetMask[2])))))
            {
                byte[] MacAddr = new byte[6];
                Int32 MacAddrLen = MacAddr.Length;
                Int32 MacDestIPInt32;
                Int32 res = 0;

                MacDestIPInt32 = BitConverter.ToInt32(IPAddress.Parse(ep.Address.ToString()).GetAddressBytes(), 0);
                res = SendARP(MacDestIPInt32, 0, MacAddr, ref MacAddrLen); // C# equiv of C++ SendARP call

                if (res != 0) // if destination IP is host not reachable; this happens when the IP is unassigned or on different network
                { 
                    if (OnDiscoveryEvent != null) OnDiscoveryEvent(this, null, AmtDiscoveryEvent.RequestTimeout, null);
                    LaunchNextSocket();
                    return;
                }
            }

            Socket sock = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            sock.Ttl = 2;
            sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.DontLinger, true);            
            sock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            DiscoverySocketInfo si = new DiscoverySocketInfo();
            si.ep = ep;
            si.s = sock;
            si.t = DateTime.Now.AddMilliseconds(timeout);
            lock (socketTable) { socketTable.Add(sock, si); }
            si.async = sock.BeginConnect(ep, new AsyncCallback(SocketConnectCallback), sock);
        }

        private void SocketConnectCallback(IAsyncResult result)
        {
            bool connected = true;
            DiscoverySocketInfo si;

            Socket sock = (Socket)result.AsyncState;
            lock (socketTable)
            {
                if (socketTable[sock] == null) return;
                si = (DiscoverySocketInfo)socketTable[sock];
                socketTable.Remove(sock);
                try { sock.EndConnect(result); }
                catch (SocketException) { connected = false; }
                catch (ObjectDisposedException) { connected = false; }
            }

            try
            {
                if (OnDiscoveryEvent != null)
                {
                    if (connected)
                    {
                        uint amtRev = 0;
                        uint amtRevMin = 0;
                        // Something is connecting on port 16992, we need to check if it's an Intel AMT device and get the version information.
                        IPEndPoint ep = null;
                        string info = null;
                        TcpClient cl = new TcpClient();
                        try
                        {
                            ep = (IPEndPoint)sock.RemoteEndPoint;
                            cl.Connect(ep);
                        }
                        catch (System.Exception) { cl = null; }

                        if (cl != null)
                        {
                            // Get the HTTP header
                            NetworkStream n = cl.GetStream();
                            DateTime tx = DateTime.Now.AddSeconds(5);
                            byte[] str = Encoding.UTF8.GetBytes("HEAD / HTTP/1.1\r\nHost: AmtDiscovery\r\n\r\n");
                            n.Write(str, 0, str.Length);
                            byte[] buf = new byte[2000];
                            int buflen = 0;
                            string resp = "";
                            try
                            {
                                while (DateTime.Now.CompareTo(tx) < 0)
                                {
                                    Thread.Sleep(500);
                                    buflen += n.Read(buf, buflen, 2000 - buflen);
                                    resp = Encoding.UTF8.GetString(buf, 0, buflen);
                                    if (resp.IndexOf("\r\n\r\n") >= 0) break;
                                }
                            }
                            catch (System.Exception) { }
                            cl.Close();
                            cl = null;

                            if (resp.IndexOf("\r\n\r\n") > 0)
                            {
                                int j = resp.IndexOf("\r\nServer: ");
                                if (j >= 0)
                                {
                                    info = resp.Substring(j + 10);
                                    j = info.IndexOf("\r\n");
                                    info = info.Substring(0, j);
                                }

                                if (info == null)
                                {
                                    info = "Unknown Network Node";
                                }
                                else if (info.Equals("Intel(R) Active Management Technology"))
                                {
                                    info = "Intel(R) Active Management Technology 1.0";
                                    amtRev = 1;
                                    amtRevMin = 0;
                                }
                                else if (info.StartsWith("Intel(R) Active Management Technology 2."))
                                {
                                    amtRev = 2;
                                    try
                                    {
                                        amtRevMin = UInt32.Parse(info.Substring(40, 1));
                                    }
                                    catch (System.Exception) { }
                                }
                                else if (info.StartsWith("Intel(R) Active Management Technology 3."))
                                {
                                    amtRev = 3;
                                    try
                                    {
                                        amtRevMin = UInt32.Parse(info.Substring(40, 1));
                                    }
                                    catch (System.Exception) { }
                                }
                                else if (info.StartsWith("Intel(R) Active Management Technology 4."))
                                {
                                    amtRev = 4;
                                    try
                                    {
                                        amtRevMin = UInt32.Parse(info.Substring(40, 1));
                                    }
                                    catch (System.Exception) { }
                                }
                            }
                        }
                        else
                        {
                            info = "Active refusal of TCP connection.";
                            LaunchNextSocket();
                            return;
                        }

                        bool useTls = false;
                        if (info == null)
                        {
                            // Provide additional support to indicate if it is an AMT 1.0 device programmed with TLS
                            cl = new TcpClient();
                            try { cl.Connect(ep.Address, 16993); useTls = true; cl.Close(); }
                            catch (System.Exception) { }
                            if (useTls) info = "Intel(R) AMT with TLS or not configured";
                            cl = null;
                        }

                        if (info == null) { info = Properties.Resources.Discovery_DiscoveryEvent; }
                        else { info = Utils.FilterStr(info); }

                        string hostname = si.ep.Address.ToString();
                        IPHostEntry entry = null;
                        try { entry = System.Net.Dns.GetHostEntry(si.ep.Address); }
                        catch (System.Exception) { }
                        if ((entry != null) && (entry.HostName != si.ep.Address.ToString())) { hostname = entry.HostName; OnDiscoveryEvent(this, si.ep, AmtDiscoveryEvent.ResponseReceived, new AmtDiscoveredComputer(hostname, si.ep, info, useTls, entry, amtRev, amtRevMin, si.ep.Address.ToString())); }
                        else OnDiscoveryEvent(this, si.ep, AmtDiscoveryEvent.ResponseReceived, new AmtDiscoveredComputer(hostname, si.ep, info, useTls, entry, amtRev, amtRevMin, null));
                    }
                    else
                    {
                        // Provide additional support to indicate if it is an AMT 1.0 device programmed with TLS
                        string info = null;
                        bool tlsSupport = false;
                        TcpClient cl = new TcpClient();
                        try { IPEndPoint ep = si.ep; cl.Connect(ep.Address, 16993); tlsSupport = true; cl.Close(); }
                        catch (System.Exception) { }

                        if (tlsSupport)
                        {
                            info = "Intel(R) AMT with TLS configured";
                            cl = null;

                            if (info == null) { info = Properties.Resources.Discovery_DiscoveryEvent; }
                            else { info = Utils.FilterStr(info); }

                            string hostname = si.ep.Address.ToString();
                            IPHostEntry entry = null;
                            try { entry = System.Net.Dns.GetHostEntry(si.ep.Address); }
                            catch (System.Exception) { }
                            if ((entry != null) && (entry.HostName != si.ep.Address.ToString())) { hostname = entry.HostName; OnDiscoveryEvent(this, si.ep, AmtDiscoveryEvent.ResponseReceived, new AmtDiscoveredComputer(hostname, si.ep, info, tlsSupport, entry, 0, 0, si.ep.Address.ToString())); }
                            else OnDiscoveryEvent(this, si.ep, AmtDiscoveryEvent.ResponseReceived, new AmtDiscoveredComputer(hostname, si.ep, info, tlsSupport, entry, 0, 0, null));
                        }
                        else 
                        {
                            OnDiscoveryEvent(this, si.ep, AmtDiscoveryEvent.RequestTimeout, null);
                        }
                    }
                }
            }
            catch (System.Exception) { }

            // Launch the next
            LaunchNextSocket();
        }

        private void LaunchNextSocket()
        {
            if(current == null) return;
            lock (socketTable) { if (socketTable.Count > 5) return; } // Do not run more than 5 sockets
            if (!IsSameAddress(current, end))
            {
                current = GetNextAddress(current);
                if (!current.Equals(local)) LaunchOneSocket(new IPEndPoint(current, port));
            }
        }

        public void Stop()
        {
            try
            {
                if (timerThread != null)
                {
                    timerThread.Interrupt();
                    timerThread.Abort();
                }
                timerThread = null;
            }
            catch (System.Exception) { }
            lock (socketTable)
            {
                if (socketTable.Count > 0)
                {
                    foreach (Socket s in socketTable.Keys)
                    {
                        DiscoverySocketInfo st = (DiscoverySocketInfo)socketTable[s];
                        try
                        {
                            st.stopped = true;
                            s.Close();
                        }
                        catch (SocketException) { }
                    }
                    socketTable.Clear();
                }
            }
        }
    }
}
