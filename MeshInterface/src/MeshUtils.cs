using System;
using System.IO;
using System.Text;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Runtime.Serialization.Formatters.Binary;

namespace MeshInterface
{
    public enum MeshErrorCodes
    {
        UNKNOWN = 0,
        CONNECTION_FAILED = 1,
        AUTHENTICATION_FAILED = 2,
        PROTOCOL_ERROR = 3,
        DISCONNECTED = 4
    }

    /// <summary>
    /// Shared helpers of the mesh library. The Get/Recycle pairs hand out fresh objects; the
    /// recycle calls keep the callers' pattern and leave the object to the garbage collector,
    /// so an object recycled twice, or while a write is still running, does no harm.
    /// </summary>
    public static class MeshUtils
    {
        public static RandomNumberGenerator CryptoRandom = RandomNumberGenerator.Create();

        public static BinaryWriter GetBinaryWriter() { return new BinaryWriter(new MemoryStream()); }
        public static void RecycleBinaryWriter(BinaryWriter bw) { }
        public static StringBuilder GetStringBuilder() { return new StringBuilder(); }
        public static void RecycleStringBuilder(StringBuilder sb) { }
        public static MemoryStream GetMemoryStream() { return new MemoryStream(); }
        public static void RecycleMemoryStream(MemoryStream ms) { }
        public static byte[] GetByteArray() { return new byte[65536]; }
        public static void RecycleByteArray(byte[] buf) { }

        public static bool ByteArrayCompare(byte[] a, byte[] b)
        {
            if (a == null || b == null || a.Length != b.Length) return false;
            for (int i = 0; i < a.Length; i++) { if (a[i] != b[i]) return false; }
            return true;
        }

        public static string BytesToHex(byte[] data)
        {
            if (data == null) return null;
            StringBuilder sb = new StringBuilder(data.Length * 2);
            foreach (byte b in data) sb.Append(b.ToString("X2"));
            return sb.ToString();
        }

        public static byte[] HexToBytes(string hex)
        {
            byte[] r = new byte[hex.Length / 2];
            for (int i = 0; i < r.Length; i++) r[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            return r;
        }

        public static byte[] SerializeBinary(object obj)
        {
            using (MemoryStream ms = new MemoryStream()) { new BinaryFormatter().Serialize(ms, obj); return ms.ToArray(); }
        }

        public static object UnserializeBinary(byte[] data)
        {
            using (MemoryStream ms = new MemoryStream(data)) { return new BinaryFormatter().Deserialize(ms); }
        }

        // True when this computer's DNS domain is the domain of the intranet service, which adds
        // that service to the service list.
        public static bool IsIntelIntranet()
        {
            try
            {
                string domain = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                string host = MeshServiceInfo.MeshCentralIntel.Host;
                return !string.IsNullOrEmpty(domain) && host.EndsWith(domain, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception) { return false; }
        }

        // Appends a time-stamped line to <name>.txt beside the program.
        public static void LogToFile(string name, string msg)
        {
            try
            {
                lock (typeof(MeshUtils)) { File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name + ".txt"), DateTime.Now.ToString("s") + " " + msg + "\r\n"); }
            }
            catch (Exception) { }
        }

        public static string TraslateErrorCode(MeshErrorCodes code)
        {
            switch (code)
            {
                case MeshErrorCodes.CONNECTION_FAILED: return "Unable to connect to the service.";
                case MeshErrorCodes.AUTHENTICATION_FAILED: return "Invalid username or password.";
                case MeshErrorCodes.PROTOCOL_ERROR: return "The service sent an invalid message.";
                case MeshErrorCodes.DISCONNECTED: return "The service closed the connection.";
                default: return "Unknown error.";
            }
        }
    }
}
