using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;

namespace ManageabilityStack
{
    /// <summary>
    /// Connection to the local management engine through the HECI driver library. A request is a
    /// 12 byte header (protocol version 1.1, 2 reserved bytes, command, body length; little-endian)
    /// followed by the body; the answer has the same header with RESPONSE_FLAG added to the
    /// command and its body starts with the status. Strings are a 2 byte length and UTF-8 bytes.
    /// </summary>
    public class HeciWrapper
    {
        public const uint CMD_GET_CODE_VERSIONS = 1, CMD_GET_AMT_STATE = 2, CMD_GET_MAC_ADDRESSES = 3, CMD_GET_PKI_FQDN_SUFFIX = 4,
            CMD_GET_CONFIG_SERVER_FQDN = 5, CMD_GET_AUDIT_RECORD = 6, CMD_ENUMERATE_HASH_HANDLES = 7, CMD_GET_CERT_HASH_ENTRY = 8,
            CMD_GET_LOCAL_SYSTEM_ACCOUNT = 9, CMD_GET_CONTROL_MODE = 10, CMD_UNPROVISION = 11;
        public const uint RESPONSE_FLAG = 0x800000;
        private const int IOCTL_GET_VERSION = 1;
        // The management engine's host interface client
        private static readonly byte[] AmtClientGuid = new Guid("32a74a11-919b-42df-8223-008fef2d6b3b").ToByteArray();
        private static object heciLock = new object();
        private static int heciUsers = 0;

        public int major = 0;
        public int minor = 0;
        public int hotfix = 0;
        public MeCoreVersions Versions = null;
        public HeciMeInfo MeInfo = null;
        private bool connected = false;

        public HeciWrapper()
        {
            try
            {
                lock (heciLock)
                {
                    if (heciUsers == 0 && HeciWrapperGen.HECI_Init(AmtClientGuid) == 0) return;
                    heciUsers++;
                    connected = true;
                    IntPtr ver = Marshal.AllocHGlobal(5);
                    if (HeciWrapperGen.HECI_doIoctl(IOCTL_GET_VERSION, IntPtr.Zero, 0, ver, 5) >= 3)
                    {
                        major = Marshal.ReadByte(ver, 0);
                        minor = Marshal.ReadByte(ver, 1);
                        hotfix = Marshal.ReadByte(ver, 2);
                    }
                    Marshal.FreeHGlobal(ver);
                }
            }
            catch (DllNotFoundException) { return; }
            catch (EntryPointNotFoundException) { return; }

            BinaryReader r = Request(CMD_GET_CODE_VERSIONS, null);
            if (r == null) return;
            Versions = new MeCoreVersions();
            Versions.BiosVersion = ReadString(r);
            for (uint i = r.ReadUInt32(); i > 0; i--) Versions.Versions[ReadString(r)] = ReadString(r);
            MeInfo = new HeciMeInfo(this);
        }

        public void Dispose()
        {
            lock (heciLock)
            {
                if (!connected) return;
                connected = false;
                if (--heciUsers == 0) HeciWrapperGen.HECI_Deinit();
            }
        }

        /// <summary>
        /// Total length of the request that starts the buffer, -1 for an unknown protocol version.
        /// </summary>
        public static int GetHeciRequestMessageLength(byte[] buf)
        {
            if (buf.Length < 12 || buf[0] != 1) return -1;
            return 12 + (int)BitConverter.ToUInt32(buf, 8);
        }

        /// <summary>
        /// The firmware version (major.minor of the "AMT" entry), 0 when unknown.
        /// </summary>
        public decimal GetVersion()
        {
            string v;
            if (Versions == null || !Versions.Versions.TryGetValue("AMT", out v)) return 0;
            string[] parts = v.Split('.');
            return decimal.Parse(parts[0] + "." + (parts.Length > 1 ? parts[1] : "0"), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sends a whole request message and returns the engine's answer, null when none came.
        /// </summary>
        public byte[] ExecuteCommand(byte[] cmd, int timeoutMs)
        {
            if (!connected) return null;
            lock (heciLock)
            {
                int size = (int)HeciWrapperGen.HECI_GetBufferSize();
                IntPtr buf = Marshal.AllocHGlobal(Math.Max(size, cmd.Length));
                try
                {
                    Marshal.Copy(cmd, 0, buf, cmd.Length);
                    if (HeciWrapperGen.HECI_SendMessage(buf, cmd.Length, timeoutMs) != cmd.Length) return null;
                    int len = HeciWrapperGen.HECI_ReceiveMessage(buf, size, timeoutMs);
                    if (len <= 0) return null;
                    byte[] response = new byte[len];
                    Marshal.Copy(buf, response, 0, len);
                    return response;
                }
                finally { Marshal.FreeHGlobal(buf); }
            }
        }

        /// <summary>
        /// Runs one command; returns a reader over the answer after its status, null on failure.
        /// </summary>
        internal BinaryReader Request(uint command, byte[] body)
        {
            uint status;
            BinaryReader r = Request(command, body, out status);
            return (status == 0) ? r : null;
        }

        internal BinaryReader Request(uint command, byte[] body, out uint status)
        {
            status = uint.MaxValue;
            if (body == null) body = new byte[0];
            byte[] cmd = new byte[12 + body.Length];
            cmd[0] = 1; cmd[1] = 1;
            BitConverter.GetBytes(command).CopyTo(cmd, 4);
            BitConverter.GetBytes((uint)body.Length).CopyTo(cmd, 8);
            body.CopyTo(cmd, 12);
            byte[] response = ExecuteCommand(cmd, 5000);
            if (response == null || GetHeciRequestMessageLength(response) != response.Length || response.Length < 16) return null;
            if (BitConverter.ToUInt32(response, 4) != (command | RESPONSE_FLAG)) return null;
            status = BitConverter.ToUInt32(response, 12);
            return new BinaryReader(new MemoryStream(response, 16, response.Length - 16));
        }

        internal static string ReadString(BinaryReader r)
        {
            return Encoding.UTF8.GetString(r.ReadBytes(r.ReadUInt16()));
        }
    }

    /// <summary>
    /// Provisioning and setup information held by the local management engine.
    /// </summary>
    public class HeciMeInfo
    {
        public enum ProvisioningStateEnum { PRE_PROVISIONING = 0, IN_PROVISIONING = 1, POST_PROVISIONING = 2, UNKNOWN = 255 }
        public enum RandomGeneratorStatus { SEEDED = 0, IN_PROGRESS = 1, NOT_SEEDED = 2, UNKNOWN = 255 }

        private HeciWrapper heci;
        private bool stateRead = false;
        private ProvisioningStateEnum provisioningState = ProvisioningStateEnum.UNKNOWN;
        private uint provisioningMode;
        private RandomGeneratorStatus randomStatus = RandomGeneratorStatus.UNKNOWN;
        private bool zeroTouchEnabled;

        internal HeciMeInfo(HeciWrapper heci)
        {
            this.heci = heci;
        }

        /// <summary>
        /// Reads the engine's state into the cache used by the getters below.
        /// </summary>
        public bool GetAmtState()
        {
            BinaryReader amtState = heci.Request(HeciWrapper.CMD_GET_AMT_STATE, null);
            if (amtState == null) return false;
            stateRead = true;
            uint state = amtState.ReadUInt32();
            provisioningState = (state <= 2) ? (ProvisioningStateEnum)state : ProvisioningStateEnum.UNKNOWN;
            provisioningMode = amtState.ReadUInt32();
            uint rng = amtState.ReadUInt32();
            randomStatus = (rng <= 2) ? (RandomGeneratorStatus)rng : RandomGeneratorStatus.UNKNOWN;
            zeroTouchEnabled = amtState.ReadByte() != 0;
            return true;
        }

        public MeProvisioningMode GetProvisioningMode()
        {
            if (!stateRead && !GetAmtState()) return null;
            MeProvisioningMode m = new MeProvisioningMode();
            m.ProvisioningMode = (provisioningMode <= 2) ? (AmtSecurityAdmin.ProvisioningMode)provisioningMode : AmtSecurityAdmin.ProvisioningMode.NotProvisioned;
            return m;
        }

        public ProvisioningStateEnum GetProvisioningState()
        {
            if (!stateRead) GetAmtState();
            return provisioningState;
        }

        public RandomGeneratorStatus GetRandomGeneratorStatus()
        {
            if (!stateRead) GetAmtState();
            return randomStatus;
        }

        public bool GetZeroTouchEnabled()
        {
            if (!stateRead) GetAmtState();
            return zeroTouchEnabled;
        }

        public MeMacAddresses GetMacAddresses()
        {
            BinaryReader r = heci.Request(HeciWrapper.CMD_GET_MAC_ADDRESSES, null);
            if (r == null) return null;
            MeMacAddresses macs = new MeMacAddresses();
            macs.Host = r.ReadBytes(6);
            macs.Dedicated = r.ReadBytes(6);
            return macs;
        }

        public string GetPkiFqdnSuffix()
        {
            BinaryReader r = heci.Request(HeciWrapper.CMD_GET_PKI_FQDN_SUFFIX, null);
            if (r == null) return null;
            string s = HeciWrapper.ReadString(r);
            return (s.Length == 0) ? null : s;
        }

        public string GetConfigurationServerFqdn()
        {
            BinaryReader r = heci.Request(HeciWrapper.CMD_GET_CONFIG_SERVER_FQDN, null);
            if (r == null) return null;
            string s = HeciWrapper.ReadString(r);
            return (s.Length == 0) ? null : s;
        }

        /// <summary>
        /// The record of the first provisioning, null when the engine holds none.
        /// </summary>
        public MeAuditRecord GetAuditRecord()
        {
            BinaryReader r = heci.Request(HeciWrapper.CMD_GET_AUDIT_RECORD, null);
            if (r == null) return null;
            MeAuditRecord ar = new MeAuditRecord();
            ar.ProvisioningTLSMode = (MeAuditRecord.TlsMode)r.ReadByte();
            ar.TlsStartTime = Utils.ClockToDate(r.ReadUInt32());
            ar.ProvServerIP = new IPAddress(r.ReadBytes(4));
            ar.SecureDNS = r.ReadByte() != 0;
            ar.IsOemDefault = r.ReadByte() != 0;
            ar.HostInitiated = r.ReadByte() != 0;
            ar.ProvServerFQDN = HeciWrapper.ReadString(r);
            return ar;
        }

        public MeHashEntry[] EnumerateHashHandles()
        {
            List<MeHashEntry> entries = new List<MeHashEntry>();
            BinaryReader r = heci.Request(HeciWrapper.CMD_ENUMERATE_HASH_HANDLES, null);
            if (r == null) return entries.ToArray();
            for (uint i = r.ReadUInt32(); i > 0; i--)
            {
                BinaryReader e = heci.Request(HeciWrapper.CMD_GET_CERT_HASH_ENTRY, BitConverter.GetBytes(r.ReadUInt32()));
                if (e == null) continue;
                MeHashEntry entry = new MeHashEntry();
                entry.IsDefault = e.ReadByte() != 0;
                entry.IsActive = e.ReadByte() != 0;
                entry.HashAlgorithm = (MeHashEntry.HashAlgorithmType)e.ReadByte();
                entry.Name = HeciWrapper.ReadString(e);
                entry.Hash = e.ReadBytes(e.ReadUInt16());
                entries.Add(entry);
            }
            return entries.ToArray();
        }

        /// <summary>
        /// The engine's local system account: user name at [0], password at [1]; null if refused.
        /// </summary>
        public string[] GetLocalSystemAccount()
        {
            BinaryReader r = heci.Request(HeciWrapper.CMD_GET_LOCAL_SYSTEM_ACCOUNT, null);
            if (r == null) return null;
            return new string[] { HeciWrapper.ReadString(r), HeciWrapper.ReadString(r) };
        }
    }

    public class MeCoreVersions
    {
        public string BiosVersion;
        public Dictionary<string, string> Versions = new Dictionary<string, string>();
    }

    public class MeProvisioningMode
    {
        public AmtSecurityAdmin.ProvisioningMode ProvisioningMode;
    }

    public class MeMacAddresses
    {
        public byte[] Host;
        public byte[] Dedicated;
    }

    public class MeAuditRecord
    {
        public enum TlsMode { None = 0, PSK = 1, PKI = 2 }
        public TlsMode ProvisioningTLSMode;
        public DateTime TlsStartTime;
        public IPAddress ProvServerIP;
        public bool SecureDNS;
        public bool IsOemDefault;
        public bool HostInitiated;
        public string ProvServerFQDN;
    }

    public class MeHashEntry
    {
        public enum HashAlgorithmType { SHA1 = 0, SHA256 = 1, SHA384 = 2 }
        public string Name;
        public byte[] Hash;
        public HashAlgorithmType HashAlgorithm;
        public bool IsDefault;
        public bool IsActive;
    }
}
