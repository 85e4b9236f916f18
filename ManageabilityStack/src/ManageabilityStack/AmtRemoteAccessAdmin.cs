/*
 * Reads and changes a device's remote-access setup: the management servers it may connect to, the
 * policies that decide when it connects, and whether each of two user-initiated sources is
 * enabled. Every operation first checks the shared AmtSystem: if it has a WsMan client and
 * CoreVersion is at least 5.0, the WS-Management typed classes are used; otherwise the SOAP
 * RemoteAccessAdminService is called. Servers, policies and the two source flags are cached in
 * fields of this object. Reads fill the caches, and successful changes clear or update them, so
 * the next read goes back to the device. FetchCache fills all caches up front, and ClearCache
 * discards them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
    /// <summary>
    /// Class to administer AMT Remote Access capabilities
    /// </summary>
    public class AmtRemoteAccessAdmin
    {
        /// <summary>
        /// Shared system object. Its WsMan client and CoreVersion choose between the WS-Management
        /// and SOAP paths in every method, its LimitedFeatures flag short-cuts reads, and its
        /// SecurityAdmin resolves certificates for AddRemoteServer.
        /// </summary>
        private AmtSystem system;

        /// <summary>
        /// SOAP service, used only when the WS-Management path is not chosen. Dispose releases it
        /// and sets it to null.
        /// </summary>
        private RemoteAccessAdminService service;

        /// <summary>
        /// True only after FetchCache ran its four reads without an exception. ClearCache sets it
        /// back to false.
        /// </summary>
        public bool IsCached()
        {
            return cached;
        }
        
        /// <summary>
        /// Set only by FetchCache and reset only by ClearCache. The per-list caches below can be
        /// filled or emptied on their own without changing it.
        /// </summary>
        private bool cached = false;

        /// <summary>
        /// Null means not fetched yet, while an empty array means fetched and none found.
        /// GetRemoteServers fills it, and server add, remove and update clear it.
        /// </summary>
        private AmtRemoteAccessServer[] RemoteServersCache = null;
        /// <summary>
        /// Same null-versus-empty meaning as the server cache. GetRemoteAccessPolicies fills it,
        /// and policy changes clear it.
        /// </summary>
        private AmtRemoteAccessPolicy[] RemoteAccessPoliciesCache = null;
        /// <summary>
        /// Enabled state per user-initiated source, indexed by source 0 and 1. An entry is
        /// meaningful only where the matching Set flag is true.
        /// </summary>
        private bool[] UserInitiatedInterfaceConfigurationCache = new bool[2];
        /// <summary>
        /// Says which entries of the state array are valid. A false entry forces
        /// GetUserInitiatedInterfaceConfiguration to query the device for that source.
        /// </summary>
        private bool[] UserInitiatedInterfaceConfigurationCacheSet = new bool[2];

        /// <summary>
        /// Constructor for the AmtRemoteAccessAdmin class.
        /// </summary>
        /// <param name="system">System instance</param>
        /// <param name="service">Web service instance</param>
        public AmtRemoteAccessAdmin(AmtSystem system, RemoteAccessAdminService service)
        {
            // Only stores the two collaborators; nothing is fetched until a getter or FetchCache
            // runs.
            this.system = system;
            this.service = service;
        }

        /// <summary>
        /// Method that releases the web service instance.
        /// </summary>
        public void Dispose()
        {
            // Later SOAP-path calls need a service instance, so this object is not meant for
            // further use after Dispose.
            if (service != null)
                service.Dispose();
            service = null;
        }

        /// <summary>
        /// Method that clears this object's cache
        /// </summary>
        public void ClearCache()
        {
            // Fresh arrays replace the flag arrays, so both sources count as unfetched and the
            // next read of each source queries the device again.
            cached = false;
            RemoteServersCache = null;
            RemoteAccessPoliciesCache = null;
            UserInitiatedInterfaceConfigurationCache = new bool[2];
            UserInitiatedInterfaceConfigurationCacheSet = new bool[2];
        }

        /// <summary>
        /// Warms every cache by calling the four getters in turn. Their returned status is not
        /// checked, so a getter that fails without throwing still lets cached become true.
        /// </summary>
        public void FetchCache()
        {
            try
            {
                bool enabled;
                AmtRemoteAccessServer[] remoteServers;
                this.GetRemoteServers(out remoteServers);
                AmtRemoteAccessPolicy[] remotePolicies;
                this.GetRemoteAccessPolicies(out remotePolicies);
                // On the WS-Management path the source 0 read fills both entries, so the source 1
                // read that follows is answered from the cache.
                this.GetUserInitiatedInterfaceConfiguration(0, out enabled);
                this.GetUserInitiatedInterfaceConfiguration(1, out enabled);
                cached = true;
            }
            catch (Exception e)
            {
                // If this didn't work, we deal with it when ask for single fields.
            }
        }
  
        #region Public Structures
        /// <summary>
        /// Class we use to store Remote Access servers locally
        /// </summary>
        [Serializable()]
        public class AmtRemoteAccessServer
        {
            /// <summary>
            /// On the SOAP path this is the device's server handle. On the WS-Management path it is
            /// the trailing number of the access point's Name, via GetHandleFromString. Policy
            /// Servers arrays refer to servers by this value.
            /// </summary>
            public uint Handle;
            public string ServerName;
            /// <summary>
            /// When non-null it takes precedence over ServerName in the Address property and in
            /// AddRemoteServer. UpdateRemoteServer instead checks ServerName first.
            /// </summary>
            public IPAddress ServerAddress;
            public string ServerCommonName;
            public UInt16 Port;
            /// <summary>
            /// Used for mutual authentication whenever Username and Password are not both set. It
            /// defaults to 0.
            /// </summary>
            public UInt32 MutualAuthCertHandle;
            /// <summary>
            /// If set, AddRemoteServer takes its Endpoint directly, and UpdateRemoteServer's
            /// certificate branch reads it. If null, AddRemoteServer searches the certificate store
            /// for MutualAuthCertHandle.
            /// </summary>
            public AmtSecurityAdmin.AmtStoredCert MutualAuthCert;
            public string Username;
            public string Password;
            /// <summary>
            /// The credential-context association the server was read through. The WS-Management
            /// remove and update calls use it, so they need a server obtained from GetRemoteServers
            /// on that path.
            /// </summary>
            public AMT_RemoteAccessCredentialContext wsmanContext;

            /// <summary>
            /// Leaves every field at its default; callers set the public fields directly.
            /// </summary>
            public AmtRemoteAccessServer()
            {
            }

            /// <summary>
            /// Builds a server from a SOAP reply. The address item is either a name string or an
            /// IpAddressType, and the auth item is either mutual auth or username/password. Any
            /// other item type leaves those fields at their defaults.
            /// </summary>
            public AmtRemoteAccessServer(uint handle, MpsAddressType address, ushort port, AuthType auth)
            {
                this.Handle = handle;
                if (address.Item.GetType() == typeof(string))
                    this.ServerName = (string)address.Item;
                if (address.Item.GetType() == typeof(IpAddressType))
                {
                    IpAddressType ip = (IpAddressType)address.Item;
                    // IPAddress.Parse throws FormatException if the reply's address text is not a
                    // valid IP address.
                    this.ServerAddress = IPAddress.Parse(ip.Ip.Item);
                    this.ServerCommonName = ip.CN;
                }
                if (auth.Item.GetType() == typeof(MutualAuthType))
                {
                    MutualAuthType mutauth = (MutualAuthType)auth.Item;
                    this.MutualAuthCertHandle = mutauth.TlsCertHandle;
                }
                else if (auth.Item.GetType() == typeof(UserNamePwdType))
                {
                    UserNamePwdType pwd = (UserNamePwdType)auth.Item;
                    this.Username = pwd.UserName;
                    this.Password = pwd.Password;
                }
                this.Port = port;
            }

            /// <summary>
            /// Server given by host name, authenticated by username and password.
            /// </summary>
            public AmtRemoteAccessServer(uint handle, string serverName, ushort port, string username, string password)
            {
                this.Handle = handle;
                this.ServerName = serverName;
                this.Port = port;
                this.Username = username;
                this.Password = password;
            }
            /// <summary>
            /// Server given by IP address plus certificate common name, authenticated by username
            /// and password.
            /// </summary>
            public AmtRemoteAccessServer(uint handle, IPAddress serverAddress, string commonName, ushort port, string username, string password)
            {
                this.Handle = handle;
                this.ServerAddress = serverAddress;
                this.ServerCommonName = commonName;
                this.Port = port;
                this.Username = username;
                this.Password = password;
            }

            /// <summary>
            /// Server given by host name, authenticated by the certificate with this handle.
            /// </summary>
            public AmtRemoteAccessServer(uint handle, string serverName, ushort port, uint mutualAuthCertHandle)
            {
                this.Handle = handle;
                this.ServerName = serverName;
                this.Port = port;
                this.MutualAuthCertHandle = mutualAuthCertHandle;
            }
            /// <summary>
            /// Server given by IP address plus common name, authenticated by the certificate with
            /// this handle.
            /// </summary>
            public AmtRemoteAccessServer(uint handle, IPAddress serverAddress, string commonName, ushort port, uint mutualAuthCertHandle)
            {
                this.Handle = handle;
                this.ServerAddress = serverAddress;
                this.ServerCommonName = commonName;
                this.Port = port;
                this.MutualAuthCertHandle = mutualAuthCertHandle;
            }
            
            /// <summary>
            /// Method that constructs a SOAP struct with the current object's info
            /// </summary>
            public MpsAddressType Address
            {
                get
                {
                    MpsAddressType retval;
                    if (this.ServerAddress != null)
                    {
                        IpAddressType ip = new IpAddressType();
                        ip.Ip = new NodeAddressType();
                        ip.Ip.Item = this.ServerAddress.ToString();
                        ip.Ip.ItemElementName = EventItemChoiceType.IPv4Address;
                        ip.CN = this.ServerCommonName;
                        retval = new MpsAddressType();
                        retval.Item = ip;
                        return retval;
                    }
                    retval = new MpsAddressType();
                    retval.Item = this.ServerName;
                    return retval;
                }
            }

            public AuthType Authentication
            {
                get
                {
                    // Username/password is chosen only when both are non-null; an empty string
                    // still counts. Otherwise mutual auth is sent with MutualAuthCertHandle, even
                    // if that was never set and is 0.
                    if ((this.Username != null) && (this.Password != null))
                    {
                        UserNamePwdType uxp = new UserNamePwdType();
                        uxp.UserName = this.Username;
                        uxp.Password = this.Password;
                        AuthType retval = new AuthType();
                        retval.Item = uxp;
                        return retval;
                    }
                    else
                    {
                        MutualAuthType mat = new MutualAuthType();
                        mat.TlsCertHandle = this.MutualAuthCertHandle;
                        AuthType retval = new AuthType();
                        retval.Item = mat;
                        return retval;
                    }
                }
            }

        }
        
        /// <summary>
        /// Values are cast to and from the numeric trigger codes exchanged with the device, and
        /// GetRemoteAccessPolicies casts the WS-Management Trigger into this enum, so the numbers
        /// must not change.
        /// </summary>
        public enum AmtRemoteAccessTrigger
        {
            USERINITIATED = 0,
            ALERT = 1,
            PERIODIC = 2,
        }

        /// <summary>
        /// Class that represents an AMT remote access policy
        /// </summary>
        public class AmtRemoteAccessPolicy
        {
            /// <summary>
            /// The SOAP policy handle. On the WS-Management path GetRemoteAccessPolicies stores the
            /// rule's Trigger value here and uses it to group entries.
            /// </summary>
            public uint Handle;
            public uint TunnelLifeTime;
            public AmtRemoteAccessTrigger Trigger;
            /// <summary>
            /// Handles of the servers this policy applies to, matched against
            /// AmtRemoteAccessServer.Handle.
            /// </summary>
            public uint[] Servers;
            /// <summary>
            /// Set by the constructor and written by GetData only for PERIODIC policies; it stays 0
            /// for other triggers.
            /// </summary>
            public uint PeriodicTimer;

            /// <summary>
            /// The WS-Management rule this policy was read from. RemoveRemoteAccessPolicy deletes
            /// through its Reference, so it must be set before removing on that path.
            /// </summary>
            public AMT_RemoteAccessPolicyRule WsmanRef;
            /// <summary>
            /// Extended data carries the periodic timer in network byte order and is read only for
            /// PERIODIC triggers with non-null data of length 4 or 8. Any other length leaves
            /// PeriodicTimer at 0.
            /// </summary>
            public AmtRemoteAccessPolicy(uint handle, uint tunnelLifeTime, AmtRemoteAccessTrigger trigger, uint[] servers, byte[] data)
            {
                this.Handle = handle;
                this.TunnelLifeTime = tunnelLifeTime;
                this.Trigger = trigger;
                this.Servers = servers;

                if ((this.Trigger == AmtRemoteAccessTrigger.PERIODIC) && (data != null))
                {
                    // Example: bytes {0,0,0,60} read on a little-endian host as 0x3C000000, and
                    // NetworkToHostOrder swaps them to 60. The 8-byte form is read as a long,
                    // swapped, then cut down to uint by the cast.
                    if (data.Length == 4)
                    {
                        PeriodicTimer = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt32(data, 0));
                    }
                    else if (data.Length == 8)
                    {
                        PeriodicTimer = (uint)IPAddress.NetworkToHostOrder(BitConverter.ToInt64(data, 0));
                    }
                }
            }
            
            /// <summary>
            /// Method that converts the PeriodicTime to Network Order
            /// </summary>
            /// <returns>Network Order Periodic Time</returns>
            public byte[] GetData()
            {
                // A uint argument selects the long overload of HostToNetworkOrder, so a periodic
                // timer becomes 8 bytes: 60 gives {0,0,0,0,0,0,0,60}. The constructor's 8-byte
                // branch reads that back. Other triggers give an empty array.
                if (this.Trigger == AmtRemoteAccessTrigger.PERIODIC)
                    return BitConverter.GetBytes(IPAddress.HostToNetworkOrder(this.PeriodicTimer));
                else return new byte[0];
            }
        }
        #endregion

        #region Remote Access Control
        
        /// <summary>
        /// Method to enumerate the Remote Server configuration
        /// </summary>
        /// <returns>Call status</returns>
        public AmtCallStatus GetRemoteServers(out AmtRemoteAccessServer[] remoteServers)
        {
            // More efficient is we cashed this list
            if (RemoteServersCache != null)
            {
                // Returns the cached array instance itself, so every caller shares one array until
                // the cache is cleared.
                remoteServers = RemoteServersCache;
                return AmtCallStatus.SUCCESS;
            }
            else if (this.system.LimitedFeatures)
            {
                // With limited features no device call is made; an empty array is cached and
                // reported as success.
                RemoteServersCache = remoteServers = new AmtRemoteAccessServer[0];
                return AmtCallStatus.SUCCESS;
            }

            // Stays null on every failure return below. The cache also stays null, so a later call
            // retries.
            remoteServers = null;

            // This WsMan-and-version check decides the protocol. Every public operation in this
            // class repeats the same check.
            if ((this.system.WsMan != null) && (this.system.CoreVersion >= 5.0f))
            {
                // WSMAN
                Collection<AMT_RemoteAccessCredentialContext> credentials = null;
                try
                {
                    // If enumeration throws, the error goes to the WsMan handler and
                    // FAILED_WEB_CALL is returned without caching.
                    credentials = AMT_RemoteAccessCredentialContext.Enumerate(this.system.WsMan.Client);
                }
                catch (Exception e)
                {
                    if (this.system != null && this.system.WsMan != null)
                        this.system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }

                ArrayList al = new ArrayList();

                if ((credentials != null) && (credentials.Count > 0))
                {
                    // Each context links an access point (ElementProvidingContext) to its
                    // credential (ElementInContext), which is either a username/password object or
                    // a certificate.
                    foreach (AMT_RemoteAccessCredentialContext context in credentials)
                    {
                        AmtRemoteAccessServer ras = null;
                        AMT_ManagementPresenceRemoteSAP mprsap = null;
                        AMT_MPSUsernamePassword mpswithcreds = null;
                        AMT_PublicKeyCertificate cert = null;
                        
                        try
                        {
                            // Get the RSAP
                            mprsap = new AMT_ManagementPresenceRemoteSAP(this.system.WsMan.Client);
                            // Reads the access point that supplies the address, port, name and
                            // optional CN for this entry.
                            mprsap.Get(context.ElementProvidingContext);
                        
                            // If we're dealing with a MPS username/password
                            if (context.ElementInContext.referenceParameters.ResourceURI.Contains("AMT_MPSUsernamePassword"))
                            {
                                mpswithcreds = new AMT_MPSUsernamePassword(this.system.WsMan.Client);
                                mpswithcreds.Get(context.ElementInContext);
                            }
                            // Or if we're dealing with a certificate
                            else if (context.ElementInContext.referenceParameters.ResourceURI.Contains("AMT_PublicKeyCertificate"))
                            {
                                cert = new AMT_PublicKeyCertificate(this.system.WsMan.Client);
                                cert.Get(context.ElementInContext);
                            }
                        }
                        catch (Exception e)
                        {
                            if (this.system != null && this.system.WsMan != null)
                                this.system.WsMan.WsmanException(e);
                            // A failure on one context is reported and only that entry is skipped;
                            // the other servers are still collected.
                            continue;
                        }

                        // ras will store the result
                        if (!mprsap.CNExist)
                        {
                            // Without a CN, AccessInfo is kept as a server name; with a CN (second
                            // branch), it is parsed as an IP address. A missing RemoteID becomes a
                            // null username, and a missing Secret becomes an empty password.
                            if (mpswithcreds == null)
                                ras = new AmtRemoteAccessServer(GetHandleFromString(mprsap.Name),
                                    mprsap.AccessInfo,
                                    mprsap.Port,
                                    GetHandleFromString(cert.InstanceID));
                            else
                                ras = new AmtRemoteAccessServer(GetHandleFromString(mprsap.Name),
                                    mprsap.AccessInfo,
                                    mprsap.Port,
                                    mpswithcreds.RemoteIDExist?mpswithcreds.RemoteID : null,
                                    mpswithcreds.SecretExist?mpswithcreds.Secret : string.Empty);
                        }
                        else
                        {
                            // Same choice between username/password and certificate as above, but
                            // for an IP-addressed access point that carries a common name.
                            if (mpswithcreds == null)
                                ras = new AmtRemoteAccessServer(GetHandleFromString(mprsap.Name),
                                    IPAddress.Parse(mprsap.AccessInfo),
                                    mprsap.CN,
                                    mprsap.Port,
                                    GetHandleFromString(cert.InstanceID));
                            else
                                ras = new AmtRemoteAccessServer(GetHandleFromString(mprsap.Name),
                                    IPAddress.Parse(mprsap.AccessInfo),
                                    mprsap.CN,
                                    mprsap.Port,
                                    mpswithcreds.RemoteIDExist ? mpswithcreds.RemoteID : null,
                                    mpswithcreds.SecretExist ? mpswithcreds.Secret : string.Empty);
                        }
                        if (ras != null)
                        {
                            // Keeps the context so RemoveRemoteServer and UpdateRemoteServer can
                            // reach the device objects behind this server.
                            ras.wsmanContext = context;
                            al.Add(ras);
                        }
                    }
                }
                // Stuff the array into our cache, and then return the array to the user
                RemoteServersCache = (AmtRemoteAccessServer[])al.ToArray(typeof(AmtRemoteAccessServer));
                // An empty list is cached too, so a device with no servers is not queried again
                // until a change clears the cache.
                remoteServers = RemoteServersCache;
            }
            else
            {
                // SOAP
                uint[] handles;
                // If enumeration fails, its status is returned and nothing is cached.
                AmtCallStatus status = (AmtCallStatus)service.EnumerateMpServers(out handles);
                if (status != AmtCallStatus.SUCCESS) return status;
                ArrayList al = new ArrayList();
                if (handles != null)
                {
                    foreach (uint handle in handles)
                    {
                        MpsAddressType address;
                        UInt16 port;
                        AuthType auth;
                        // A server whose details cannot be read is left out without changing the
                        // overall SUCCESS result.
                        status = (AmtCallStatus)service.GetMpServer(handle, out address, out port, out auth);
                        if (status == AmtCallStatus.SUCCESS)
                            al.Add(new AmtRemoteAccessServer(handle, address, port, auth));
                    }
                }
                // Stuff the array into our cache, and then return the array to the user
                RemoteServersCache = (AmtRemoteAccessServer[])al.ToArray(typeof(AmtRemoteAccessServer));
                remoteServers = RemoteServersCache;
            }
            return AmtCallStatus.SUCCESS;
        }

        /// <summary>
        /// Method that returns the numeric handle at the end of a wsman Instance ID
        /// </summary>
        public uint GetHandleFromString(string str)
        {
            // Keeps only the text after the last ':' and then after the last space, and parses
            // what remains. Example: "Prefix:Item 3" becomes "Item 3", then "3", which gives 3. A
            // null string throws, and a remainder that is empty, non-numeric or too large for uint
            // makes UInt32.Parse throw.
            int index = str.IndexOf(':');
            while (index >= 0)
            {
                str = str.Substring(index+1);
                index = str.IndexOf(':');
            }
            index = str.IndexOf(' ');
            while (index >= 0)
            {
                str = str.Substring(index + 1);
                index = str.IndexOf(' ');
            }

            return UInt32.Parse(str);
        }

        /// <summary>
        /// Method to remove a Remote Server
        /// </summary>
        /// <param name="server">the server to remove</param>
        /// <returns>Call status</returns>
        public AmtCallStatus RemoveRemoteServer(AmtRemoteAccessServer server)
        {
            if ((this.system.WsMan != null) && (this.system.CoreVersion >= 5.0f))
            {
                try
                {
                    // Deletes the access point behind the server's context, so the server must
                    // come from the WS-Management GetRemoteServers.
                    this.system.WsMan.Client.Delete(server.wsmanContext.ElementProvidingContext);
                    // The cache is cleared only after a successful delete. A failed delete leaves
                    // the cached list in place.
                    RemoteServersCache = null;
                    return AmtCallStatus.SUCCESS;
                    
                }
                catch (Exception e)
                {
                    if (this.system != null && this.system.WsMan != null)
                        this.system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // The SOAP path removes by Handle and clears the cache only on SUCCESS.
                AmtCallStatus status = (AmtCallStatus)service.RemoveMpServer(server.Handle);
                if (status == AmtCallStatus.SUCCESS)
                    RemoteServersCache = null;
                return status;
            }
            
        }

        /// <summary>
        /// Method to add a Remote Server
        /// </summary>
        /// <param name="server">Remote Server Info</param>
        /// <returns>Call status</returns>
        public AmtCallStatus AddRemoteServer(AmtRemoteAccessServer server)
        {
            if ((this.system.WsMan != null) && (this.system.CoreVersion >= 5.0f))
            {
                // WSMAN
                try
                {
                    // The WS-Management add is a method call on the remote access service object.
                    // The address kind, authentication kind and certificate reference must be
                    // worked out first.
                    AMT_RemoteAccessService ras = new AMT_RemoteAccessService(this.system.WsMan.Client);
                    String accessInfo = null;
                    UInt16 infoFormat;
                    UInt32 authProtocol;
                    CimReference mutAuthCertRef = null;
                    String username = null, password = null;
                    String commonName = null;

                    //optionally store common name
                    if (!string.IsNullOrEmpty(server.ServerCommonName))
                        commonName = server.ServerCommonName;

                    // Determine authentication protocol
                    if (!string.IsNullOrEmpty(server.Username))
                    {
                        //active directory support
                        authProtocol = 2;
                        // A non-empty Username selects protocol code 2 and sends Username and
                        // Password. Otherwise code 1 is used and a certificate reference is
                        // required.
                        username = server.Username;
                        password = server.Password;
                    }
                    else
                    {
                        authProtocol = 1;
                        // A certificate object already attached to the server saves a trip to the
                        // certificate store.
                        if (server.MutualAuthCert != null)
                        {
                            //we already have the certificate object, just set the reference
                            mutAuthCertRef = server.MutualAuthCert.Endpoint;
                        }
                        else //we need get the certificate object before setting the reference
                        {
                            AmtSecurityAdmin.AmtStoredCert[] certs;

                            // Reads the certificate store through SecurityAdmin, which is a
                            // separate call that may query the device. Any failure there is
                            // reported as FAILED_WEB_CALL.
                            AmtCallStatus status =  this.system.SecurityAdmin.CertStoreGetCertificates(out certs);
                            if (status != AmtCallStatus.SUCCESS)
                                return AmtCallStatus.FAILED_WEB_CALL;
                            else
                            {
                                // Compares handles over the whole list, so if several certificates
                                // share the handle, the last one wins.
                                foreach (AmtSecurityAdmin.AmtStoredCert td in certs)
                                {
                                    if (server.MutualAuthCertHandle == td.Handle)
                                        mutAuthCertRef = td.Endpoint;
                                }
                                //if there is no match
                                if (mutAuthCertRef == null)
                                {
                                    // No certificate with the requested handle was found, so the
                                    // add is refused before any device call.
                                    return AmtCallStatus.FAILED_WEB_CALL;
                                }
                            }
                        }
                    }

                    if (server.ServerAddress != null)
                    {
                        // An IP address is sent as text with code 3, or 4 when the address family
                        // is InterNetworkV6. Only when no address is set is ServerName sent, with
                        // code 201.
                        infoFormat = 3;
                        if (server.ServerAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                            infoFormat = 4;
                        accessInfo = server.ServerAddress.ToString();
                    }
                    else 
                    {
                        infoFormat = 201;
                        accessInfo = server.ServerName;
                    }

                    CimReference ee;
                    // The reference to the new server comes back in ee but is not used, and
                    // server.Handle is left unchanged on this path.
                    AmtCallStatus retval = (AmtCallStatus)ras.AddMpServer(accessInfo,
                        infoFormat,
                        server.Port,
                        authProtocol,
                        mutAuthCertRef,
                        username,
                        password,
                        commonName,
                        out ee);
                    // The cache is cleared whatever retval is, so the next read reflects the
                    // device in either case.
                    RemoteServersCache = null;
                    return retval;
                }
                catch (Exception e)
                {
                    if (this.system != null && this.system.WsMan != null)
                        this.system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // SOAP
                AmtCallStatus status = (AmtCallStatus)service.AddMpServer(server.Address, server.Port, server.Authentication, out server.Handle);
                // The SOAP path writes the new handle into server.Handle and clears the cache
                // regardless of status.
                RemoteServersCache = null;
                return status;
            }
        }

        /// <summary>
        /// Method to update a Remote Server with New Info
        /// </summary>
        /// <param name="server">Remote Server Info</param>
        /// <returns>Call status</returns>
        public AmtCallStatus UpdateRemoteServer(AmtRemoteAccessServer server)
        {
            if ((this.system.WsMan != null) && (this.system.CoreVersion >= 5.0f))
            {
                // WSMAN
                Debug.Assert(server.wsmanContext != null);
                try
                {
                    //first, update the ManagementPresenceRemoteSAP object
                    AMT_ManagementPresenceRemoteSAP mpsrsap = new AMT_ManagementPresenceRemoteSAP(this.system.WsMan.Client);
                    // Reads the current access point first, so properties not set below keep their
                    // device values when Put writes it back.
                    mpsrsap.Get(server.wsmanContext.ElementProvidingContext);
                    // Here a non-empty ServerName takes precedence over ServerAddress, the reverse
                    // of AddRemoteServer. The address branch then needs ServerAddress to be
                    // non-null.
                    if (!string.IsNullOrEmpty(server.ServerName))
                    {
                        mpsrsap.InfoFormat = 201;
                        mpsrsap.AccessInfo = server.ServerName;
                    }
                    else 
                    {
                        Debug.Assert(!string.IsNullOrEmpty(server.ServerCommonName));
                        // Uses the same address codes as AddRemoteServer: 3, or 4 for
                        // InterNetworkV6 addresses.
                        mpsrsap.InfoFormat = 3;                        
                        if (server.ServerAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                            mpsrsap.InfoFormat = 4;
                        mpsrsap.AccessInfo = server.ServerAddress.ToString();
                        mpsrsap.CN = server.ServerCommonName;
                    }
                    
                    mpsrsap.Port = server.Port;
                    // This Put happens before the credential step. If that step fails or returns
                    // NOT_PERMITTED, the address and port change has already taken effect on the
                    // device.
                    mpsrsap.Put();
                    
                    //and now the MPS credentials object
                    if ((!string.IsNullOrEmpty(server.Username)) && (server.wsmanContext.ElementInContext.GetReferenceType() == typeof(AMT_MPSUsernamePassword)))
                    {
                        // Username/password updates are allowed only when the server already uses
                        // a username/password credential object. That object is read, changed and
                        // written back.
                        AMT_MPSUsernamePassword mpscredentials = new AMT_MPSUsernamePassword(this.system.WsMan.Client);                        
                        mpscredentials.Get(server.wsmanContext.ElementInContext);
                        mpscredentials.RemoteID = server.Username;
                        mpscredentials.Secret = server.Password;
                        mpscredentials.Put();
                        
                    }
                    else if ((string.IsNullOrEmpty(server.Username)) && (server.wsmanContext.ElementInContext.GetReferenceType() == typeof(AMT_PublicKeyCertificate)))
                    {
                        //we're just changing the certificate reference
                        AMT_PublicKeyCertificate cert = new AMT_PublicKeyCertificate(this.system.WsMan.Client);
                        // Requires server.MutualAuthCert to be set. Its endpoint is re-read to get
                        // a reference, and the context is repointed to that certificate.
                        cert.Get(server.MutualAuthCert.Endpoint);
                        server.wsmanContext.ElementInContext = cert.Reference;
                        server.wsmanContext.Put();
                    }
                    else
                    {
                        // Changing between username/password and certificate authentication is
                        // refused.
                        AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Warning, "Unable to change MPS authentication modes.");
                        return AmtCallStatus.NOT_PERMITTED;
                    }
                    // The cache is cleared only when the update reaches this point without an
                    // exception.
                    RemoteServersCache = null;
                    return AmtCallStatus.SUCCESS;

                }
                catch (Exception e)
                {
                    if (this.system != null && this.system.WsMan != null)
                        this.system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // The SOAP path sends the full address and authentication structures built by the
                // server's properties, and clears the cache only on SUCCESS.
                AmtCallStatus status = (AmtCallStatus)service.UpdateMpServer(server.Handle, server.Address, server.Port, server.Authentication);
                if (status == AmtCallStatus.SUCCESS)
                    RemoteServersCache = null;
                return status;
            }
        }

        /// <summary>
        /// Method to enumerate the Remote Access Policies
        /// </summary>
        /// <returns>Call status</returns>
        public AmtCallStatus GetRemoteAccessPolicies(out AmtRemoteAccessPolicy[] remotePolicies)
        {
            // More efficient is we cashed this list
            if (RemoteAccessPoliciesCache != null)
            {
                // Returns the shared cached array instance, as GetRemoteServers does.
                remotePolicies = RemoteAccessPoliciesCache;
                return AmtCallStatus.SUCCESS;
            }
            else if (this.system.LimitedFeatures)
            {
                // With limited features an empty policy list is cached and reported as success
                // without a device call.
                RemoteAccessPoliciesCache = remotePolicies = new AmtRemoteAccessPolicy[0];
                return AmtCallStatus.SUCCESS;
            }
            remotePolicies = null;
            // Both paths collect into this list, and the common code at the end turns it into the
            // cached array.
            ArrayList al = new ArrayList();
            if ((this.system.WsMan != null) && (this.system.CoreVersion >= 5.0f))
            {
                // WSMAN
                Collection<AMT_RemoteAccessPolicyAppliesToMPS> policities;
                try
                {
                    // If enumeration throws, FAILED_WEB_CALL is returned and the cache stays null.
                    policities = AMT_RemoteAccessPolicyAppliesToMPS.Enumerate(this.system.WsMan.Client);
                }
                catch (Exception e)
                {
                    if (this.system != null && this.system.WsMan != null)
                        this.system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }

                if ((policities != null) && (policities.Count > 0))
                {
                    // Each association links one policy rule to one access point. Associations
                    // whose rules share a Trigger value are merged into a single policy below.
                    foreach (AMT_RemoteAccessPolicyAppliesToMPS policity in policities)
                    {
                        //get policy and MPS data and add to array, if rule exists add server to exist rule
                        try
                        {
                            AMT_RemoteAccessPolicyRule policityData = new AMT_RemoteAccessPolicyRule(this.system.WsMan.Client);
                            policityData.Get(policity.PolicySet);
                            AMT_ManagementPresenceRemoteSAP policityMPS = new AMT_ManagementPresenceRemoteSAP(this.system.WsMan.Client);
                            policityMPS.Get(policity.ManagedElement);
                            // Looks up an existing entry whose Handle equals this rule's Trigger,
                            // because Trigger is what gets stored as Handle on this path.
                            int index = -1;
                            //check if policy rule is in our list
                            for (int i = 0; i < al.Count; i++)
                            {
                                if (((AmtRemoteAccessPolicy)al[i]).Handle == policityData.Trigger)
                                    index = i;
                            }
                            //add to server list
                            if (index >= 0)
                            {
                                AmtRemoteAccessPolicy rap = (AmtRemoteAccessPolicy)al[index];
                                // Grows Servers by one. Example: associations with trigger 2
                                // pointing at access points named "...:1" and "...:4" produce one
                                // policy with Handle 2 and Servers {1, 4}.
                                uint[] newServers = new uint[rap.Servers.Length+1];
                                rap.Servers.CopyTo(newServers, 0);
                                newServers[newServers.Length-1] = GetHandleFromString(policityMPS.Name);
                                rap.Servers = newServers;                                                                   
                            }
                            else
                            {
                                //create entry
                                AmtRemoteAccessPolicy rap = new AmtRemoteAccessPolicy(
                                    policityData.Trigger,
                                    policityData.TunnelLifeTime,
                                    (AmtRemoteAccessTrigger)policityData.Trigger,
                                    new uint[] { GetHandleFromString(policityMPS.Name) },
                                    policityData.ExtendedDataExist ? policityData.ExtendedData : new byte[0]
                                    );
                                // Only the first rule seen for each trigger is kept as WsmanRef,
                                // so RemoveRemoteAccessPolicy deletes that rule.
                                rap.WsmanRef = policityData;
                                al.Add(rap);
                            }

                        }
                        catch (Exception e)
                        {
                            // A failed association is reported and skipped; the remaining
                            // associations are still processed.
                            if (this.system != null && this.system.WsMan != null)
                                this.system.WsMan.WsmanException(e);
                        }
                    }
                }
            }
            else
            {
                // SOAP
                uint[] handles;
                // If enumeration fails, its status is returned without caching.
                AmtCallStatus status = (AmtCallStatus)service.EnumerateRemoteAccessPolicies(out handles);
                if (status != AmtCallStatus.SUCCESS) return status;
                if (handles != null)
                {
                    foreach (uint handle in handles)
                    {
                        UInt32 tunnelLifeTime;
                        UInt32 trigger;
                        uint[] servers;
                        byte[] data;
                        // A policy whose details cannot be read is left out, and the call still
                        // returns SUCCESS.
                        status = (AmtCallStatus)service.GetRemoteAccessPolicy(handle, out tunnelLifeTime, out trigger, out servers, out data);
                        if (status == AmtCallStatus.SUCCESS)
                            al.Add(new AmtRemoteAccessPolicy(handle, tunnelLifeTime, (AmtRemoteAccessTrigger)trigger, servers, data));
                    }
                }
            }
            // Stuff the array into our cache, and then return the array to the user
            RemoteAccessPoliciesCache = (AmtRemoteAccessPolicy[])al.ToArray(typeof(AmtRemoteAccessPolicy));
            // Both paths reach here, so the collected policies, possibly none, are cached and
            // returned.
            remotePolicies = RemoteAccessPoliciesCache;
            return AmtCallStatus.SUCCESS;
        }

        /// <summary>
        /// Method to remove a Remote Access Policy
        /// </summary>
        /// <param name="policy">the policy to remove</param>
        /// <returns>Call status</returns>
        public AmtCallStatus RemoveRemoteAccessPolicy(AmtRemoteAccessPolicy policy)
        {
            if ((this.system.WsMan != null) && (this.system.CoreVersion >= 5.0f))
            {
                // WSMAN
                try
                {
                    // Deletes the rule held in WsmanRef, so the policy must come from the
                    // WS-Management GetRemoteAccessPolicies.
                    this.system.WsMan.Client.Delete(policy.WsmanRef.Reference);
                    RemoteAccessPoliciesCache = null;
                    return AmtCallStatus.SUCCESS;

                }
                catch (Exception e)
                {
                    if (this.system != null && this.system.WsMan != null)
                        this.system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // The SOAP path removes by Handle and clears the cache only on SUCCESS.
                AmtCallStatus status = (AmtCallStatus)service.RemoveRemoteAccessPolicy(policy.Handle);
                if (status == AmtCallStatus.SUCCESS)
                    RemoteAccessPoliciesCache = null;
                return status;
            }
            
        }

        /// <summary>
        /// Method to add a Remote Access Policy
        /// </summary>
        /// <param name="policy">Remote Access Policy Info</param>
        /// <returns>Call status</returns>
        public AmtCallStatus AddRemoteAccessPolicy(AmtRemoteAccessPolicy policy)
        {
            if ((this.system.WsMan != null) && (this.system.CoreVersion >= 5.0f))
            {
                // WSMAN
                try
                {
                    //first, get the list of remote servers
                    AmtRemoteAccessServer[] servers;
                    // Gets the server list, from the cache when present, to turn the policy's
                    // server handles into access point references.
                    AmtCallStatus call = GetRemoteServers(out servers);
                    if (call != AmtCallStatus.SUCCESS)
                        return call;
                    ArrayList mpsReferenceList = new ArrayList();

                    // A handle with no matching server is left out without an error. If several
                    // servers share a handle, each one is added.
                    foreach (uint handle in policy.Servers)
                    {
                        foreach (AmtRemoteAccessServer temp in servers)
                            if (temp.Handle == handle)
                                mpsReferenceList.Add(temp.wsmanContext.ElementProvidingContext);
                    }

                    AMT_RemoteAccessService ras = new AMT_RemoteAccessService(this.system.WsMan.Client);
                    CimReference rap;
                    // The trigger is sent as a UInt16 code, and GetData supplies the 8-byte timer
                    // for periodic policies or an empty array otherwise.
                    call = (AmtCallStatus)ras.AddRemoteAccessPolicyRule((UInt16)policy.Trigger, policy.TunnelLifeTime, policy.GetData(), (CimReference[])mpsReferenceList.ToArray(typeof(CimReference)), out rap);
                    if (call != AmtCallStatus.SUCCESS)
                        return call;
                    
                    // The cache is cleared only after a successful add.
                    RemoteAccessPoliciesCache = null;
                    return call;
                }
                catch (Exception e)
                {
                    if (this.system != null && this.system.WsMan != null)
                        this.system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // SOAP

                AmtCallStatus status = (AmtCallStatus)service.AddRemoteAccessPolicy((uint)policy.Trigger, policy.TunnelLifeTime, policy.Servers, policy.GetData(), out policy.Handle);
                // The SOAP add has already written the new handle into policy.Handle; the cache is
                // cleared only on success.
                if (status == AmtCallStatus.SUCCESS)
                    RemoteAccessPoliciesCache = null;
                return status;
            }
        }

        /// <summary>
        /// Method to update a Remote Access Policy with New Info
        /// </summary>
        /// <param name="policy">Remote Access Policy Info</param>
        /// <returns>Call status</returns>
        public AmtCallStatus UpdateRemoteAccessPolicy(AmtRemoteAccessPolicy policy)
        {
            if ((this.system.WsMan != null) && (this.system.CoreVersion >= 5.0f))
            {
                // WSMAN
                try
                {
                    // The WS-Management path updates by deleting the old rule and adding the
                    // policy again. If the add fails, the removal has already taken effect on the
                    // device.
                    AmtCallStatus call = RemoveRemoteAccessPolicy(policy);
                    if (call != AmtCallStatus.SUCCESS)
                        return call;
                    
                    call = AddRemoteAccessPolicy(policy);

                    return call;
                }
                catch (Exception e)
                {
                    if (this.system != null && this.system.WsMan != null)
                        this.system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                AmtCallStatus status = (AmtCallStatus)service.UpdateRemoteAccessPolicy(policy.Handle, policy.TunnelLifeTime, policy.Servers, policy.GetData());
                // The SOAP update clears the cache regardless of status.
                RemoteAccessPoliciesCache = null;
                return status;
            }
        }

        /// <summary>
        /// Method to close a remote access connection.
        /// </summary>
        /// <returns>Call status</returns>
        public AmtCallStatus CloseRemoteAccessConnection()
        {
            AmtCallStatus status;

            if ((this.system.WsMan != null) && (this.system.CoreVersion >= 5.0f))
            {
                // WSMAN
                AMT_RemoteAccessService services;

                try
                {
                    services = new AMT_RemoteAccessService(this.system.WsMan.Client);
                    // Closes through the remote access service; the device's return code is cast
                    // to AmtCallStatus.
                    status = (AmtCallStatus)services.CloseRemoteAccessConnection();
                }
                catch (Exception e)
                {
                    if (this.system != null && this.system.WsMan != null)
                        this.system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // SOAP
                status = (AmtCallStatus)service.CloseRemoteAccessConnection();
            }

            // A SOAP failure is returned as the service's own code. WS-Management exceptions
            // become FAILED_WEB_CALL.
            return status;
        }

        /// <summary>
        /// Method to enable a user initiated interface
        /// </summary>
        /// <param name="source">Source of request</param>
        /// <param name="enabled">New enabled state of the interface</param>
        /// <returns>Call status</returns>
        public AmtCallStatus EnableUserInitiatedInterface(uint source, bool enabled)
        {
            // Only sources 0 and 1 exist, and changes are refused entirely when the system has
            // limited features.
            if ((source > 1) || (this.system.LimitedFeatures)) return AmtCallStatus.NOT_PERMITTED;

            if ((this.system.WsMan != null) && (this.system.CoreVersion >= 5.0f))
            {
                // WSMAN
                bool webSetting, localSetting;
                // The device stores one combined state, so the other source's current value is
                // read from the cache or the device. That read's status is ignored, and on failure
                // its value is false.
                if (source == 0)
                    webSetting = enabled;
                else GetUserInitiatedInterfaceConfiguration(0, out webSetting);
                if (source == 1)
                    localSetting = enabled;
                else GetUserInitiatedInterfaceConfiguration(1, out localSetting);

                // The low bit of the combined state carries source 0 and the next bit carries
                // source 1. Example: source 0 on and source 1 off gives 0x8001, and both on gives
                // 0x8003.
                ushort participantSetting = 0x8000;
                if ((webSetting) && (!localSetting))
                    participantSetting = 0x8001;
                if ((!webSetting) && localSetting)
                    participantSetting = 0x8002;
                if ((webSetting) && (localSetting))
                    participantSetting = 0x8003;
                try
                {
                    CimReference newService = null;
                    AMT_UserInitiatedConnectionService services = new AMT_UserInitiatedConnectionService(this.system.WsMan.Client);
                    // Requests the new combined state. The new service reference is not used.
                    AmtCallStatus status = (AmtCallStatus)services.RequestStateChange(participantSetting, null, out newService);
                    if (status != AmtCallStatus.SUCCESS)
                        return status;
                    // This marks both sources as unfetched, so the next read queries the device.
                    UserInitiatedInterfaceConfigurationCacheSet = new bool[2] { false, false };
                    // Returns only after both Set flags have been cleared, so the next read of
                    // either source queries the device again.
                    return status;
                }
                catch (Exception e)
                {
                    if (this.system != null && this.system.WsMan != null)
                        this.system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // SOAP
                AmtCallStatus status = (AmtCallStatus)service.EnableUserInitiatedInterface(source, enabled);
                // The SOAP path sets one source at a time, so only that source's cache entry is
                // updated, and only on success.
                if (status == AmtCallStatus.SUCCESS)
                {
                    UserInitiatedInterfaceConfigurationCache[source] = enabled;
                    UserInitiatedInterfaceConfigurationCacheSet[source] = true;
                }
                return status;
            }
        }

        /// <summary>
        /// Method to get the enabled state of the user initiated interface
        /// </summary>
        /// <param name="source">Source of request</param>
        /// <param name="enabled">returns if interface is enabled</param>
        /// <returns>Call status</returns>
        public AmtCallStatus GetUserInitiatedInterfaceConfiguration(uint source, out bool enabled)
        {
            // source must be 0 or 1; any other value indexes past the two-entry arrays and throws
            // here.
            if (UserInitiatedInterfaceConfigurationCacheSet[source])
            {
                enabled = UserInitiatedInterfaceConfigurationCache[source];
                return AmtCallStatus.SUCCESS;
            }
            else if (this.system.LimitedFeatures)
            {
                // With limited features both sources report enabled, and nothing is cached.
                enabled = true;
                return AmtCallStatus.SUCCESS;
            }
            
            // This is the value returned with every failure status below.
            enabled = false;

            if ((this.system.WsMan != null) && (this.system.CoreVersion >= 5.0f))
            {
                try
                {
                    // Only the first enumerated service instance is read.
                    Collection<AMT_UserInitiatedConnectionService> services = AMT_UserInitiatedConnectionService.Enumerate(this.system.WsMan.Client);
                    if ((services != null) && (services.Count > 0))
                    {
                        // Reverses the encoding used by EnableUserInitiatedInterface and fills
                        // both cache entries from one read. For any value other than these four,
                        // the entries stay unset and the value returned is whatever the cache
                        // array already held.
                        if (services[0].EnabledState == 0x8000)
                        {
                            UserInitiatedInterfaceConfigurationCache[0] = false;
                            UserInitiatedInterfaceConfigurationCache[1] = false;
                            UserInitiatedInterfaceConfigurationCacheSet[0] = true;
                            UserInitiatedInterfaceConfigurationCacheSet[1] = true;
                        }
                        if (services[0].EnabledState == 0x8001)
                        {
                            UserInitiatedInterfaceConfigurationCache[0] = true;
                            UserInitiatedInterfaceConfigurationCache[1] = false;
                            UserInitiatedInterfaceConfigurationCacheSet[0] = true;
                            UserInitiatedInterfaceConfigurationCacheSet[1] = true;
                        }
                        if (services[0].EnabledState == 0x8002)
                        {
                            UserInitiatedInterfaceConfigurationCache[0] = false;
                            UserInitiatedInterfaceConfigurationCache[1] = true;
                            UserInitiatedInterfaceConfigurationCacheSet[0] = true;
                            UserInitiatedInterfaceConfigurationCacheSet[1] = true;
                        }
                        if (services[0].EnabledState == 0x8003)
                        {
                            UserInitiatedInterfaceConfigurationCache[0] = true;
                            UserInitiatedInterfaceConfigurationCache[1] = true;
                            UserInitiatedInterfaceConfigurationCacheSet[0] = true;
                            UserInitiatedInterfaceConfigurationCacheSet[1] = true;
                        }
                        enabled = UserInitiatedInterfaceConfigurationCache[source];
                        return AmtCallStatus.SUCCESS;
                    }
                    // An empty or null enumeration is reported as FAILED_WEB_CALL with enabled
                    // false.
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
                catch (Exception e)
                {
                    if (this.system != null && this.system.WsMan != null)
                        this.system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                if (source >= 2)
                    return AmtCallStatus.NOT_PERMITTED;

                // The SOAP path reads a single source and caches only that entry, and only when
                // the call succeeds.
                AmtCallStatus status = (AmtCallStatus)service.GetUserInitiatedInterfaceConfiguration(source, out enabled);
                if (status == AmtCallStatus.SUCCESS)
                {
                    UserInitiatedInterfaceConfigurationCache[source] = enabled;
                    UserInitiatedInterfaceConfigurationCacheSet[source] = true;
                }
                return status;
            }
        }
        #endregion
    }
} //end of namespace
