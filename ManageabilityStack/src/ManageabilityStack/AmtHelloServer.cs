using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace ManageabilityStack
{
    /// <summary>
    /// TCP listener for the "hello" messages that computers waiting for setup send to the
    /// provisioning server. Each connection carries one message, read until the sender closes.
    /// </summary>
    public class AmtHelloServer
    {
        public delegate void StateChangeHandler(AmtHelloServer sender);
        public event StateChangeHandler StateChangeEvent;

        public delegate void HelloHandler(AmtHelloServer sender, AmtHello msg);
        public event HelloHandler HelloEvent;

        /// <summary>
        /// One received hello message. Kept with binary serialization by the tools.
        /// Layout read: version major, minor, two reserved bytes, the 8 character provisioning
        /// id, the 16 byte platform UUID; the rest is kept only in RawMessage.
        /// </summary>
        [Serializable]
        public class AmtHello
        {
            public DateTime Time;
            public string Address;
            public int Port;
            public byte[] RawMessage;
            public int MajorVersion;
            public int MinorVersion;
            public string Pid;
            public Guid Uuid;

            public AmtHello(IPEndPoint from, byte[] message)
            {
                Time = DateTime.Now;
                Address = from.Address.ToString();
                Port = from.Port;
                RawMessage = message;
                if (message.Length >= 2) { MajorVersion = message[0]; MinorVersion = message[1]; }
                // The provisioning id is shown as two groups of four, as the provisioning keys are.
                if (message.Length >= 12) Pid = System.Text.Encoding.ASCII.GetString(message, 4, 4) + "-" + System.Text.Encoding.ASCII.GetString(message, 8, 4);
                if (message.Length >= 28) { byte[] uuid = new byte[16]; Array.Copy(message, 12, uuid, 0, 16); Uuid = new Guid(uuid); }
            }

            public override string ToString()
            {
                return Address + ":" + Port + " " + Pid + " " + Uuid.ToString();
            }
        }

        private ushort port;
        private TcpListener listener = null;

        public AmtHelloServer(ushort port)
        {
            this.port = port;
        }

        public bool IsListening
        {
            get { return listener != null; }
        }

        /// <summary>
        /// The port asked for, or the one bound while listening (port 0 binds a free one).
        /// </summary>
        public ushort ListenPort
        {
            get
            {
                TcpListener l = listener;
                return (l != null) ? (ushort)((IPEndPoint)l.LocalEndpoint).Port : port;
            }
        }

        public void Start()
        {
            if (listener != null) return;
            try
            {
                TcpListener l = new TcpListener(IPAddress.Any, port);
                l.Start();
                listener = l;
                l.BeginAcceptTcpClient(new AsyncCallback(AcceptSink), l);
            }
            catch (SocketException e)
            {
                AmtDebugForm.LogException(this, e);
                return;
            }
            if (StateChangeEvent != null) StateChangeEvent(this);
        }

        public void Stop()
        {
            TcpListener l = listener;
            if (l == null) return;
            listener = null;
            l.Stop();
            if (StateChangeEvent != null) StateChangeEvent(this);
        }

        private void AcceptSink(IAsyncResult ar)
        {
            TcpListener l = (TcpListener)ar.AsyncState;
            TcpClient client;
            try
            {
                client = l.EndAcceptTcpClient(ar);
                l.BeginAcceptTcpClient(new AsyncCallback(AcceptSink), l);
            }
            catch (Exception)
            {
                // The listener was stopped.
                return;
            }

            try
            {
                IPEndPoint from = (IPEndPoint)client.Client.RemoteEndPoint;
                client.ReceiveTimeout = 5000;
                MemoryStream message = new MemoryStream();
                NetworkStream stream = client.GetStream();
                byte[] buf = new byte[1024];
                int len;
                // A sender that keeps the connection open ends its message by going quiet.
                try { while (message.Length < 65536 && (len = stream.Read(buf, 0, buf.Length)) > 0) message.Write(buf, 0, len); }
                catch (IOException) { if (message.Length == 0) throw; }
                AmtHello hello = new AmtHello(from, message.ToArray());
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Hello message from " + hello.ToString());
                if (HelloEvent != null) HelloEvent(this, hello);
            }
            catch (Exception e)
            {
                AmtDebugForm.LogException(this, e);
            }
            finally
            {
                client.Close();
            }
        }
    }
}
