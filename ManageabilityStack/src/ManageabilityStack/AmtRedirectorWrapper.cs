using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;

namespace ManageabilityStack
{
    /// <summary>
    /// Serial-over-LAN session with the device's redirection port (16994, or 16995 with TLS: the
    /// system's port plus 2). Every message is framed as a type byte, a 2 byte big-endian length
    /// and the payload: START ("SOL") is answered by START_REPLY (status, nonce), AUTH (user, 0,
    /// hex MD5 of "user:nonce:password") by AUTH_REPLY (status); then DATA carries the console
    /// bytes both ways until either side sends CLOSE.
    /// </summary>
    public class AmtRedirectorWrapper
    {
        public enum IMRResult
        {
            SUCCESS,
            IMR_RES_UNKNOWN,
            IMR_RES_SESSION_ALREADY_OPEN,
            IMR_RES_CONNECT_FAILED,
            IMR_RES_SOL_REFUSED,
            IMR_RES_AUTH_FAILED
        }

        [Serializable]
        public class SOCKSProxy
        {
            public string server;
            public ushort port;
        }

        public class AmtIdeStats
        {
            public bool data_transfer;
            public uint data_sent;
            public uint data_received;
        }

        public delegate void SerialDataHandler(AmtRedirectorWrapper wrapper, byte[] data, int length);
        public event SerialDataHandler SerialData;

        /// <summary>
        /// The alternate transport reads the session on its own thread with blocking reads
        /// instead of asynchronous socket callbacks (the -alttsp: switch).
        /// </summary>
        public static bool UseAlternateTransport = false;

        private const byte MSG_START = 0x10, MSG_START_REPLY = 0x11, MSG_AUTH = 0x13, MSG_AUTH_REPLY = 0x14, MSG_DATA = 0x28, MSG_CLOSE = 0x30;

        private AmtSystem system;
        private TcpClient client = null;
        private Stream stream = null;
        private byte[] readBuffer = new byte[4096];
        private object sendLock = new object();
        private MemoryStream pending = new MemoryStream();

        public AmtRedirectorWrapper(AmtSystem system)
        {
            this.system = system;
        }

        /// <summary>
        /// Connects to the redirection port, opens the session and authenticates; blocks until
        /// the device answered or the connection failed.
        /// </summary>
        public IMRResult StartSerialRedirect()
        {
            if (stream != null) return IMRResult.IMR_RES_SESSION_ALREADY_OPEN;
            try
            {
                client = new TcpClient();
                if (system.SocksProxy != null && system.SocksProxy.server != null) ConnectSocks(system.SocksProxy);
                else client.Connect(system.HostName, system.Port + 2);
                stream = client.GetStream();
                if (system.UseTls)
                {
                    // Accepted when trusted, or when it is the certificate the system's own TLS connection saw
                    SslStream ssl = new SslStream(stream, false, delegate(object sender, X509Certificate cert, X509Chain chain, SslPolicyErrors errors)
                    {
                        X509Certificate2[] seen = system.GetTlsCertificates();
                        return errors == SslPolicyErrors.None || (seen != null && seen.Length > 0 && cert != null && seen[0].GetCertHashString() == cert.GetCertHashString());
                    });
                    ssl.AuthenticateAsClient(system.HostName);
                    stream = ssl;
                }
                IMRResult login = Login(stream, system.Username, system.Password);
                if (login != IMRResult.SUCCESS) { Close(); return login; }
            }
            catch (Exception ex)
            {
                Close();
                return (ex is SocketException || ex is IOException) ? IMRResult.IMR_RES_CONNECT_FAILED : IMRResult.IMR_RES_UNKNOWN;
            }
            pending.SetLength(0);
            Stream s = stream;
            if (UseAlternateTransport) new Thread(delegate() { ReadLoop(s); }).Start();
            else s.BeginRead(readBuffer, 0, readBuffer.Length, new AsyncCallback(ReadCallback), s);
            return IMRResult.SUCCESS;
        }

        /// <summary>
        /// Opens the serial-over-LAN session on a connected redirection stream and authenticates,
        /// for StartSerialRedirect and for relays that log in on another client's behalf; throws
        /// when the connection fails.
        /// </summary>
        public static IMRResult Login(Stream stream, string username, string password)
        {
            AmtRedirectorWrapper session = new AmtRedirectorWrapper(null);
            session.stream = stream;
            session.Send(MSG_START, Encoding.ASCII.GetBytes("SOL"));
            byte[] reply = session.ReadMessage(MSG_START_REPLY);
            if (reply.Length < 1 || reply[0] != 0) return IMRResult.IMR_RES_SOL_REFUSED;
            string nonce = Encoding.ASCII.GetString(reply, 1, reply.Length - 1);
            string response = Utils.BytesToHex(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(username + ":" + nonce + ":" + password)));
            session.Send(MSG_AUTH, Encoding.UTF8.GetBytes(username + "\0" + response));
            reply = session.ReadMessage(MSG_AUTH_REPLY);
            if (reply.Length < 1 || reply[0] != 0) return IMRResult.IMR_RES_AUTH_FAILED;
            return IMRResult.SUCCESS;
        }

        /// <summary>
        /// Closes the session; no disconnect event is raised for a session closed here.
        /// </summary>
        public void StopSerialRedirect()
        {
            if (stream == null) return;
            try { Send(MSG_CLOSE, new byte[0]); } catch (Exception) { }
            Close();
        }

        public void Write(byte[] data)
        {
            if (stream == null) return;
            for (int off = 0; off < data.Length; off += 0xFFFF)
            {
                int len = Math.Min(0xFFFF, data.Length - off);
                byte[] chunk = new byte[len];
                Array.Copy(data, off, chunk, 0, len);
                try { Send(MSG_DATA, chunk); } catch (Exception) { return; }
            }
        }

        public void Write(string text)
        {
            Write(Encoding.UTF8.GetBytes(text));
        }

        /// <summary>
        /// Counters of the open IDE-R session, null when none is open: this redirector carries
        /// serial-over-LAN only, so there is never one.
        /// </summary>
        public AmtIdeStats GetRedirectorStats()
        {
            return null;
        }

        private void ConnectSocks(SOCKSProxy proxy)
        {
            // SOCKS5, no authentication, CONNECT to the host name
            client.Connect(proxy.server, proxy.port);
            NetworkStream s = client.GetStream();
            s.Write(new byte[] { 5, 1, 0 }, 0, 3);
            byte[] r = ReadExact(s, 2);
            if (r[1] != 0) throw new IOException("SOCKS");
            byte[] host = Encoding.ASCII.GetBytes(system.HostName);
            int port = system.Port + 2;
            MemoryStream req = new MemoryStream();
            req.Write(new byte[] { 5, 1, 0, 3, (byte)host.Length }, 0, 5);
            req.Write(host, 0, host.Length);
            req.WriteByte((byte)(port >> 8));
            req.WriteByte((byte)port);
            s.Write(req.ToArray(), 0, (int)req.Length);
            r = ReadExact(s, 5);
            if (r[1] != 0) throw new IOException("SOCKS");
            ReadExact(s, (r[3] == 1 ? 4 : (r[3] == 4 ? 16 : r[4] + 1)) + 1);
        }

        private void Send(byte type, byte[] payload)
        {
            Stream s = stream;
            if (s == null) return;
            byte[] msg = new byte[payload.Length + 3];
            msg[0] = type;
            msg[1] = (byte)(payload.Length >> 8);
            msg[2] = (byte)payload.Length;
            Array.Copy(payload, 0, msg, 3, payload.Length);
            lock (sendLock) { s.Write(msg, 0, msg.Length); }
        }

        private byte[] ReadMessage(byte type)
        {
            byte[] header = ReadExact(stream, 3);
            if (header[0] != type) throw new IOException("Unexpected redirection message");
            return ReadExact(stream, (header[1] << 8) + header[2]);
        }

        private static byte[] ReadExact(Stream s, int len)
        {
            byte[] buf = new byte[len];
            for (int ptr = 0; ptr < len; )
            {
                int r = s.Read(buf, ptr, len - ptr);
                if (r <= 0) throw new IOException("Connection closed");
                ptr += r;
            }
            return buf;
        }

        private void ReadCallback(IAsyncResult result)
        {
            Stream s = (Stream)result.AsyncState;
            int len;
            try { len = s.EndRead(result); } catch (Exception) { len = 0; }
            if (len > 0 && Received(s, readBuffer, len))
            {
                try { s.BeginRead(readBuffer, 0, readBuffer.Length, new AsyncCallback(ReadCallback), s); return; }
                catch (Exception) { }
            }
            Disconnected(s);
        }

        private void ReadLoop(Stream s)
        {
            byte[] buf = new byte[4096];
            int len;
            do
            {
                try { len = s.Read(buf, 0, buf.Length); } catch (Exception) { len = 0; }
            } while (len > 0 && Received(s, buf, len));
            Disconnected(s);
        }

        // Splits the received bytes into messages; false when the device closed the session.
        private bool Received(Stream s, byte[] buf, int len)
        {
            if (s != stream) return false;
            pending.Write(buf, 0, len);
            byte[] data = pending.GetBuffer();
            int ptr = 0;
            while ((int)pending.Length - ptr >= 3)
            {
                int msglen = (data[ptr + 1] << 8) + data[ptr + 2];
                if ((int)pending.Length - ptr < msglen + 3) break;
                if (data[ptr] == MSG_CLOSE) return false;
                if (data[ptr] == MSG_DATA && msglen > 0)
                {
                    byte[] block = new byte[msglen];
                    Array.Copy(data, ptr + 3, block, 0, msglen);
                    if (SerialData != null) SerialData(this, block, msglen);
                }
                ptr += msglen + 3;
            }
            byte[] rest = new byte[pending.Length - ptr];
            Array.Copy(data, ptr, rest, 0, rest.Length);
            pending.SetLength(0);
            pending.Write(rest, 0, rest.Length);
            return true;
        }

        // The device or the network ended the session: tell the listeners with a null block.
        private void Disconnected(Stream s)
        {
            if (s != stream) return;
            Close();
            if (SerialData != null) SerialData(this, null, 0);
        }

        private void Close()
        {
            Stream s = stream;
            stream = null;
            if (s != null) { try { s.Close(); } catch (Exception) { } }
            if (client != null) { client.Close(); client = null; }
        }
    }
}
