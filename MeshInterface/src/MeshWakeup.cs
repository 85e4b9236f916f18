using System.Net;
using System.Net.Sockets;
using System.IO;

namespace MeshInterface
{
    public class MeshWakeup
    {
        private static UdpClient client4 = null;
        private static UdpClient client6 = null;

        private static byte[] WakeOnLanHeader = new byte[] { 255, 255, 255, 255, 255, 255 };
        private static IPEndPoint broadcastWakeEP = new IPEndPoint(IPAddress.Broadcast, 7);

        private static bool ipv6support = true;

        // SIO_UDP_CONNRESET (0x9800000C)
        private const int SIO_UDP_CONNRESET = -1744830452;

        /// <summary>
        /// Returns false when the store is not set up or the node id is unknown.
        /// </summary>
        public static bool WakeOnLan(string nodeid)
        {
            if (MeshStore.globalstore == null) { return false; }
            NodeTrak n = MeshStore.globalstore.GetNodeTrak(nodeid);
            if (n == null) return false;

            return WakeOnLan(n);
        }

        public static bool WakeOnLan(NodeTrak node)
        {
            byte[] dwIn = new byte[4] { 0, 0, 0, 0 };
            byte[] dwOut = new byte[4];
            if (node == null || node.NodeInfo == null || node.NodeInfo.LocalInterfaces == null) return false;


            // Create the UDP socket if needed
            if (client4 == null)
            {
                // Create the IPv4 socket
                client4 = new UdpClient(AddressFamily.InterNetwork);
                // Stops an ICMP port-unreachable reply from a previous send from surfacing as a
                // reset error on later sends from this shared socket (Windows only: elsewhere the
                // option is refused and the socket is used without it).
                try { client4.Client.IOControl(SIO_UDP_CONNRESET, dwIn, dwOut); }
                catch (SocketException) { }
            }

            // Create the UDP socket if needed
            if (client6 == null && ipv6support)
            {
                // If the IPv6 socket can't be created, IPv6 is switched off for the life of the
                // process and every later call sends IPv4 only.
                try
                {
                    // Create the IPv6 socket
                    client6 = new UdpClient(AddressFamily.InterNetworkV6);
                    client6.Client.IOControl(SIO_UDP_CONNRESET, dwIn, dwOut);
                }
                catch (SocketException) { ipv6support = false; }
            }


            // Do local wake on all interfaces
            foreach (LocalInterfaceStruct lis in node.NodeInfo.LocalInterfaces)
            {
                // Unicast only: each adapter's MAC is sent to that adapter's own IPv4 and IPv6
                // addresses, never as a broadcast.
                if (lis.Address != null) WakeOnLan(lis.mac, null, lis.Address, true);
                if (lis.Address6 != null)
                {
                    WakeOnLan(lis.mac, null, lis.Address6, true);
                }
            }

            // Returns true once the node's details are present, even if every send failed or
            // nothing was sent.
            return true;
        }

        public static bool WakeOnLan(byte[] targetMac, byte[] password, IPAddress ipTarget, bool UnicastOnly)
        {
            MemoryStream sWolPacket = new MemoryStream();
            sWolPacket.Write(WakeOnLanHeader, 0, WakeOnLanHeader.Length);
            // Magic packet: six 0xFF bytes, then the MAC repeated 16 times; a 6-byte MAC gives 6 +
            // 96 = 102 bytes before any password.
            for (int i = 0; i < 16; i++) { sWolPacket.Write(targetMac, 0, targetMac.Length); }

            // Append any password here
            if (password != null) sWolPacket.Write(password, 0, password.Length);

            // Wake UP any devices on this node
            byte[] wolPacket = sWolPacket.ToArray();

            // Broadcast wake on IPv4
            if (client4 != null && !UnicastOnly)
            {
                try
                {
                    // UDP gives no delivery guarantee, so each packet is sent three times.
                    client4.Send(wolPacket, wolPacket.Length, broadcastWakeEP);
                    client4.Send(wolPacket, wolPacket.Length, broadcastWakeEP);
                    client4.Send(wolPacket, wolPacket.Length, broadcastWakeEP);
                }
                catch (SocketException) { }
            }

            // Unicast wake on the target IP
            if (ipTarget != null)
            {
                // Port 7 is used for both the unicast and broadcast sends.
                IPEndPoint wakeEP = new IPEndPoint(ipTarget, 7);
                try
                {
                    // Each address goes only through the socket of its own family; with IPv6 off,
                    // IPv6 targets are skipped without any error.
                    if (client4 != null && ipTarget.AddressFamily == AddressFamily.InterNetwork)
                    {
                        client4.Send(wolPacket, wolPacket.Length, wakeEP);
                        client4.Send(wolPacket, wolPacket.Length, wakeEP);
                        client4.Send(wolPacket, wolPacket.Length, wakeEP);
                    }
                    if (client6 != null && ipTarget.AddressFamily == AddressFamily.InterNetworkV6)
                    {
                        client6.Send(wolPacket, wolPacket.Length, wakeEP);
                        client6.Send(wolPacket, wolPacket.Length, wakeEP);
                        client6.Send(wolPacket, wolPacket.Length, wakeEP);
                    }
                }
                catch (SocketException) { }
            }

            return true;
        }
    }
}
