/*
 * Describes the relay servers a client can connect to: a fixed set of built-in static entries plus
 * user-added entries saved as hex-encoded binary data under the current user's registry. Each
 * entry is addressed by one of host and port, an IPEndPoint, or a WebSocket URI, and carries a
 * hash string used to match entries. It may also carry tunnel details (CiraInformation) holding a
 * root certificate and a relay host and port. KnownServices rebuilds its merged list from the
 * registry on every access, and the add and remove helpers each read, edit by name, then write the
 * whole list back.
 */
using System;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Net;
using System.Web;
using System.Windows.Forms;

namespace MeshInterface
{
    /// <summary>
    /// Marked serializable because SetCustomServices stores arrays of these through
    /// MeshUtils.SerializeBinary. The nested CiraInformation is marked too, so it is stored along
    /// with its owning entry.
    /// </summary>
    [Serializable()]
    public class MeshServiceInfo
    {
        [Serializable()]
        public class CiraInformation
        {
            public X509Certificate2 RootCertificate = null;
            public System.Net.IPAddress Address = null;
            public string Hostname = null;
            public int Port = 0;
            
            /// <summary>
            /// The hex text is turned into bytes by MeshUtils.HexToBytes and parsed immediately.
            /// Bad input throws here, and for the static entries below that would fail the whole
            /// type's initialization.
            /// </summary>
            public CiraInformation(string RootCertificateHex, System.Net.IPAddress Address, string Hostname, int Port)
            {
                this.RootCertificate = new X509Certificate2(MeshUtils.HexToBytes(RootCertificateHex));
                this.Address = Address;
                this.Hostname = Hostname;
                this.Port = Port;
            }
        }

        public string Name;
        public string Host;
        public int Port;
        /// <summary>
        /// Stays null when neither the caller nor the fallback lookup in the constructors supplies
        /// tunnel details.
        /// </summary>
        public CiraInformation CiraInfo = null;
        /// <summary>
        /// Only one of EndPoint, WebSocketPath or Host/Port is set, depending on which constructor
        /// built the entry.
        /// </summary>
        public System.Net.IPEndPoint EndPoint;
        public Uri WebSocketPath;
        public string Hash;
        public Uri Url;
        public bool DomainAuth;
        public string Proxy = null;

        public override string ToString()
        {
            return Name;
        }

        public string ToFullString()
        {
            if (WebSocketPath != null) { return Name + " - " + WebSocketPath.ToString(); }
            if (EndPoint != null) { return Name + " - " + EndPoint.Address.ToString() + ":" + EndPoint.Port; }
            return Name + " - " + Host + ":" + Port;
        }

        /// <summary>
        /// Certificate bytes in hex, shared by all four static tunnel entries below. Each entry
        /// parses its own copy.
        /// </summary>
        public static string MeshcentralMasterRootHex = "308202E2308201CA020900F0CED1D911C8459B300D06092A864886F70D01010505003033310B3009060355040613027573310F300D060355040A130673616D706C65311330110603550403130A4D6173746572526F6F74301E170D3039313132343030313034355A170D3239313131393030313034355A3033310B3009060355040613027573310F300D060355040A130673616D706C65311330110603550403130A4D6173746572526F6F7430820122300D06092A864886F70D01010105000382010F003082010A0282010100E2CC50FACA4D15EE9495707739A3B4AACDB3CADD3539AECD85B2E60A6A2555BEF264E4602CF636C71D18A2B1637F9ABF27C67C128C09271F203F870FB6A3BE3C9A43337491869575510AE14F6189E6D2AC8782F4488B144FDFA0D5F86E22F4F841A5731492628F5B113C3060B9F6759977FFEEE1BA66FB777ABBE86B973F33C66E0048782A3856C71A4D3A6C1E4AD097DC0E6C2E27F3B0883B9FF13A45025112CB5D0014C1E550D524034D40F7A537CB54A78C9A6EF7EE2D10DE336E27FB6030768D9964816448DBB74EF3C0DB0CD22D70C80004D707ACFCB3F4F72EA2B12C4FF99DDCCF9C5FA9F3856EAA7C9D9FD07709E910A1F724EA014B76902C3512678B0203010001300D06092A864886F70D010105050003820101006868448657A361D1078DB91872AC3C421D69DE179FCE5735EF40BA1F506FCEDAFE89D383FAC3856EFD76602B1F5C57F49917ABCF2AD30AB60A23A3BA960E4024C3732809160294E01D824824ADAC6EB7E4CD36CFCA40FA929F95BF784859FD1DF22EE9242C0F4AA61CE81F2C8DD77387EB375E9CED516D69DF5FB377170E71DAADB46D1A54BB7D1980F7ED37E0C176A4830CC887E9242F78E699BC52EA7235DFBB39DD880D62A20D885131E8460B51848AD59EE7E239EC18C32E4B95B06519B651EC0693CEAB66CBD598DCEFF29B62AB91866938A2FB4A9A4186B6B6D7E690F7A21E5189432F8300945C72D3F657D62ABCF71B3758BFB7C7A39FE7F72C383E74";
        /// <summary>
        /// Static fields initialize in textual order, so these tunnel entries exist before the
        /// service entries that reference them.
        /// </summary>
        public static CiraInformation MeshCentralCira = new CiraInformation(MeshcentralMasterRootHex, null, "relay-one.example", 8080);
        public static CiraInformation MeshCentralExCira = new CiraInformation(MeshcentralMasterRootHex, null, "gw.relay-one.example", 443);
        public static CiraInformation MeshCentralIntelCira = new CiraInformation(MeshcentralMasterRootHex, null, "relay-two.example", 8080);
        public static CiraInformation MeshCentralDevCira = new CiraInformation(MeshcentralMasterRootHex, null, "dev.relay-two.example", 8080);

        /// <summary>
        /// While these run, KnownServicesEx2 is still null because it is declared further down. The
        /// constructors therefore skip their fallback lookup, which is why each entry passes its
        /// CiraInfo explicitly.
        /// </summary>
        public static MeshServiceInfo MeshCentral = new MeshServiceInfo("Relay-one.example (8080)", "relay-one.example", 8080, "4A7B79B4819C42D976DFE81A7889D11CE666E3D8882F53A7271A1BAE39E0D8E4", new Uri("https://relay-one.example"), false, MeshCentralCira);
        public static MeshServiceInfo MeshCentralEx = new MeshServiceInfo("Relay-one.example (443)", "gw.relay-one.example", 443, "4A7B79B4819C42D976DFE81A7889D11CE666E3D8882F53A7271A1BAE39E0D8E4", new Uri("https://relay-one.example"), false, MeshCentralExCira);
        public static MeshServiceInfo MeshCentralIntel = new MeshServiceInfo("Relay-two.example", "relay-two.example", 8080, "4A7B79B4819C42D976DFE81A7889D11CE666E3D8882F53A7271A1BAE39E0D8E4", new Uri("https://relay-two.example"), true, MeshCentralIntelCira);
        public static MeshServiceInfo MeshCentralDev = new MeshServiceInfo("Meshcentral (Dev)", "dev.relay-one.example", 8080, "EAE73BA54A745670DE651A6312A4D62AECD7299A9D7A5A3F829B23FE65F62958", new Uri("http://dev.relay-one.example"), false, MeshCentralDevCira);
        public static MeshServiceInfo MeshCentralDevWS = new MeshServiceInfo("Meshcentral (Dev/WebSocket)", new Uri("ws://dev.relay-one.example/swarm/"), "EAE73BA54A745670DE651A6312A4D62AECD7299A9D7A5A3F829B23FE65F62958", new Uri("http://dev.relay-one.example"), false, MeshCentralDevCira);

        public static bool ShowDebugService = false;
        /// <summary>
        /// Ex1 is the default list, Ex2 adds the port-443 and second relay entries, and Ex3 also
        /// holds both dev entries.
        /// </summary>
        internal static MeshServiceInfo[] KnownServicesEx1 = new MeshServiceInfo[] { MeshCentral };
        internal static MeshServiceInfo[] KnownServicesEx2 = new MeshServiceInfo[] { MeshCentral, MeshCentralEx, MeshCentralIntel };
        internal static MeshServiceInfo[] KnownServicesEx3 = new MeshServiceInfo[] { MeshCentral, MeshCentralEx, MeshCentralIntel, MeshCentralDev, MeshCentralDevWS };
        
        /// <summary>
        /// Reads the registry on every get. When GetCustomServices returns an empty array, the
        /// combining branch still runs and simply adds nothing after the built-in entries.
        /// </summary>
        public static MeshServiceInfo[] KnownServices
        {
            get
            {
                MeshServiceInfo[] customservices = GetCustomServices();
                if (customservices == null) {
                    if (MeshUtils.IsIntelIntranet() || ShowDebugService) return MeshServiceInfo.KnownServicesEx2;
                    return KnownServicesEx1;
                }
                else
                {
                    // combine
                    List<MeshServiceInfo> list = new List<MeshServiceInfo>();
                    // Built-in entries always come first, so custom entries follow them even when
                    // names collide.
                    if (MeshUtils.IsIntelIntranet() || ShowDebugService) list.AddRange(KnownServicesEx2);
                    else list.AddRange(KnownServicesEx1);
                    list.AddRange(customservices);
                    return list.ToArray();
                }
            }
        }

        /// <summary>
        /// Keyed by entry instance; no Equals override is shown, so lookups match by reference. A
        /// missing key makes the Hashtable indexer return null, and GetCertChain passes that null
        /// through.
        /// </summary>
        public static Hashtable SwarmServerCertChains = new Hashtable();

        public static X509Chain GetCertChain(MeshServiceInfo service)
        {
            return (X509Chain)SwarmServerCertChains[service];
        }

        /// <summary>
        /// Two passes over KnownServicesEx2 only: first hash plus case-insensitive host, then hash
        /// alone. With the shared 4A7B… hash, dns "relay-two.example" returns MeshCentralIntel,
        /// while an unknown dns falls back to the first hash match, MeshCentral.
        /// </summary>
        public static MeshServiceInfo GetServiceInfoFromHash(string hash, string dns)
        {
            foreach (MeshServiceInfo service in KnownServicesEx2)
            {
                if ((service.Hash == hash) && (string.Compare(dns, service.Host, true) == 0)) return service;
            }
            foreach (MeshServiceInfo service in KnownServicesEx2)
            {
                if (service.Hash == hash) return service;
            }
            return null;
        }

        /// <summary>
        /// When no CiraInfo is given, it is copied from a built-in entry with the same hash and the
        /// same exact-case host. The loop has no break, so the last match wins.
        /// </summary>
        public MeshServiceInfo(string name, string host, int port, string hash, Uri url, bool domainauth, CiraInformation CiraInfo)
        {
            Name = name;
            Host = host;
            Port = port;
            Hash = hash;
            Url = url;
            DomainAuth = domainauth;
            this.CiraInfo = CiraInfo;
            if ((this.CiraInfo == null) && (MeshServiceInfo.KnownServicesEx2 != null))
            {
                foreach (MeshServiceInfo s in MeshServiceInfo.KnownServicesEx2)
                {
                    if ((s.Hash == hash) && (s.Host == host))
                    {
                        this.CiraInfo = s.CiraInfo;
                    }
                }
            }
        }

        /// <summary>
        /// The fallback match here uses hash and the Url's string form, because an endpoint entry
        /// has no Host.
        /// </summary>
        public MeshServiceInfo(string name, System.Net.IPEndPoint endPoint, string hash, Uri url, bool domainauth, CiraInformation CiraInfo)
        {
            Name = name;
            EndPoint = endPoint;
            Hash = hash;
            Url = url;
            DomainAuth = domainauth;
            this.CiraInfo = CiraInfo;
            if ((this.CiraInfo == null) && (MeshServiceInfo.KnownServicesEx2 != null))
            {
                foreach (MeshServiceInfo s in MeshServiceInfo.KnownServicesEx2)
                {
                    if ((s.Hash == hash) && (s.Url.ToString() == url.ToString()))
                    {
                        this.CiraInfo = s.CiraInfo;
                    }
                }
            }
        }

        /// <summary>
        /// Same fallback as the endpoint constructor: hash plus Url string.
        /// </summary>
        public MeshServiceInfo(string name, Uri websocketpath, string hash, Uri url, bool domainauth, CiraInformation CiraInfo)
        {
            Name = name;
            WebSocketPath = websocketpath;
            Hash = hash;
            Url = url;
            DomainAuth = domainauth;
            this.CiraInfo = CiraInfo;
            if ((this.CiraInfo == null) && (MeshServiceInfo.KnownServicesEx2 != null))
            {
                foreach (MeshServiceInfo s in MeshServiceInfo.KnownServicesEx2)
                {
                    if ((s.Hash == hash) && (s.Url.ToString() == url.ToString()))
                    {
                        this.CiraInfo = s.CiraInfo;
                    }
                }
            }
        }

        // Returns an array of all custom servers
        public static MeshServiceInfo[] GetCustomServices()
        {
            // CreateSubKey before each OpenSubKey makes sure the path exists, so OpenSubKey finds
            // the key. The first read therefore also creates the empty key path.
            RegistryKey softwareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true);
            softwareKey.CreateSubKey("Open Source");
            RegistryKey openSourceKey = softwareKey.OpenSubKey("Open Source", true);
            openSourceKey.CreateSubKey("Meshcentral");
            RegistryKey meshcentralKey = openSourceKey.OpenSubKey("Meshcentral", true);
            
            string customservers = (string)meshcentralKey.GetValue("CustomServers", null);
            // A missing or empty value yields an empty array rather than null.
            if (string.IsNullOrEmpty(customservers)) return new MeshServiceInfo[0]; // No custom servers
            // The stored text is hex of the serialized MeshServiceInfo array written by
            // SetCustomServices. A different stored type would make this cast throw.
            return (MeshServiceInfo[])MeshUtils.UnserializeBinary(MeshUtils.HexToBytes(customservers));

        }

        public static void SetCustomServices(MeshServiceInfo[] services)
        {
            // Serializes before touching the registry, so a serialization failure leaves the
            // stored value unchanged. The value is overwritten as a whole.
            string customservers = MeshUtils.BytesToHex(MeshUtils.SerializeBinary(services));

            RegistryKey softwareKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software", true);
            softwareKey.CreateSubKey("Open Source");
            RegistryKey openSourceKey = softwareKey.OpenSubKey("Open Source", true);
            openSourceKey.CreateSubKey("Meshcentral");
            RegistryKey meshcentralKey = openSourceKey.OpenSubKey("Meshcentral", true);

            meshcentralKey.SetValue("CustomServers", customservers);

            softwareKey.Close();
            openSourceKey.Close();
            meshcentralKey.Close();
        }

        /// <summary>
        /// Replaces by name, compared case-insensitively. For example, adding "lab" removes a
        /// stored "Lab". The new entry then goes to the end of the list rather than taking the old
        /// entry's position.
        /// </summary>
        public static void AddCustomService(MeshServiceInfo service)
        {
            List<MeshServiceInfo> list = new List<MeshServiceInfo>();
            MeshServiceInfo[] customservices = GetCustomServices();
            if (customservices != null) list.AddRange(customservices);
            
            MeshServiceInfo previous = null;
            foreach (MeshServiceInfo s in list)
            {
                // The loop has no break, so if several stored names match, only the last one is
                // removed.
                if (String.Compare(s.Name, service.Name, true) == 0) previous = s;
            }
            if (previous != null) list.Remove(previous);
            list.Add(service);

            SetCustomServices(list.ToArray());
        }

        public static void RemoveCustomService(MeshServiceInfo service)
        {
            List<MeshServiceInfo> list = new List<MeshServiceInfo>();
            MeshServiceInfo[] customservices = GetCustomServices();
            // GetCustomServices yields an empty array for an empty registry value. In that case
            // the list is still written back unchanged.
            if (customservices == null) return;
            list.AddRange(customservices);
            MeshServiceInfo previous = null;
            foreach (MeshServiceInfo s in list)
            {
                // Matching uses only the name, case-insensitively, so any entry with that name is
                // removed whatever its host or hash.
                if (String.Compare(s.Name, service.Name, true) == 0) previous = s;
            }
            if (previous != null) list.Remove(previous);
            SetCustomServices(list.ToArray());
        }

    }

}
