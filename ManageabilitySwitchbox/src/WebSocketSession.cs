/*
 * Bridges a browser WebSocket to a TCP connection that the server opens, and relays bytes both
 * ways. A session comes either from a raw TcpClient, optionally wrapped in SslStream, or from an
 * HttpListener WebSocket context. On the TcpClient path Start reads and answers the HTTP upgrade
 * itself, using Hixie 76 or Hybi; the HttpListener path skips the handshake. In both cases
 * ProcessWebRequest reads a /relaynode/ or /relayhost/ path, and StartRelayClient connects to the
 * target, optionally adds TLS or the ExtraProtocolAmtRedirect exchange, then calls Start again so
 * incoming frames are decoded into relaystream while relay reads go back through Write.
 * ReadRunning and StartPending under ReadLock hand the single read loop from handshake parsing to
 * frame relaying, and Close tears down both sides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.IO;
using System.Net.Security;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Net.WebSockets;
using System.Collections.Specialized;
using System.Web;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using MeshInterface;
using Nito.AsyncEx;

namespace ManageabilitySwitchbox
{
    public class WebSocketSession : IDisposable
    {
        /// <summary>
        /// Compared case-insensitively against the whole received buffer, including the trailing
        /// NUL, so it matches only when the buffered bytes are exactly this request.
        /// </summary>
        public static string flashPolicyRequest = "<policy-file-request/>\0";
        public static byte[] flashPolicyResponse = ASCIIEncoding.ASCII.GetBytes("<cross-domain-policy><allow-access-from domain=\"*\" to-ports=\"*\" /></cross-domain-policy>\r\n\0");
        static byte[] SingleZeroByte = new byte[1];

        SwitchboxServer parent;
        TcpClient client = null;
        TcpClient relayClient = null;
        Stream relaystream = null;
        /// <summary>
        /// Chosen from the Sec-WebSocket-Protocol header; 1 makes every Hybi payload travel as
        /// Base64 text in both directions, while 0 and 2 leave payloads raw.
        /// </summary>
        int WebSocketProtocol = 0; // 0 = Unknown, 1 = base64, 2 = binary
        /// <summary>
        /// Besides -1 and 0, this holds whatever number the Sec-WebSocket-Version header carried,
        /// for example 13, and any value other than -1 and 0 routes reads to ProcessHybi. Close
        /// resets it to -1.
        /// </summary>
        int WebSocketVersion = -1; // -1 = Unknown, 0 = Hixie 76, 1 = Hybi Version 7
        IPEndPoint ep = null;
        /// <summary>
        /// ReadRunning marks that a Start read loop owns the stream; StartPending records a Start
        /// call that arrived while it did, so the owner restarts the loop when it lets go.
        /// </summary>
        bool ReadRunning = false;
        bool StartPending = false;
        readonly object ReadLock = new object();
        Stream stream = null;
        BufferedStream bstream = null;
        string wsecured = "ws";
        ExtraProtocolAmtRedirect extraprotocol = null;
        /// <summary>
        /// Sent when the first request on the raw TCP path cannot be parsed as an upgrade; it
        /// answers 200 with a small page showing the application version.
        /// </summary>
        static byte[] HttpUnknownError = ASCIIEncoding.ASCII.GetBytes(string.Format("HTTP/1.1 200 OK\r\nConnection: close\r\n\r\n<html>SwitchBox server<br /><small style='color:gray'>v{0}</small></html>\r\n", Application.ProductVersion));

        NameValueCollection queryArgs = null;
        /// <summary>
        /// Receive buffer for the raw TCP path; bufferptr counts the valid bytes, and Start shifts
        /// unconsumed bytes to the front after each parse.
        /// </summary>
        byte[] buffer = new byte[16000];
        int bufferptr = 0;
        WebSocket webSocket = null;
        /// <summary>
        /// Serializes sends so frames from overlapping async writes are not interleaved; taken by
        /// the HttpListener send path and by the BinaryWriter overload of WriteEx.
        /// </summary>
        private readonly AsyncLock WebSocketAsyncLock = new AsyncLock();
        /// <summary>
        /// Raw copies, header and mask included, of the last two Hybi frames parsed by ProcessHybi,
        /// newest in PreviousFrame1.
        /// </summary>
        byte[] PreviousFrame2 = null;
        byte[] PreviousFrame1 = null;

        /// <summary>
        /// Raw TCP path: the remote endpoint is kept for the close log, a TLS session switches the
        /// Location scheme to wss, and Start begins reading the handshake at once.
        /// </summary>
        public WebSocketSession(SwitchboxServer parent, System.Net.Sockets.TcpClient client, SslStream sslstream)
        {
            this.parent = parent;
            this.client = client;
            this.ep = (IPEndPoint)client.Client.RemoteEndPoint;
            if (sslstream != null) { stream = sslstream; wsecured = "wss"; } else { stream = client.GetStream(); }
            this.bstream = new BufferedStream(stream);
            Start();
        }

        /// <summary>
        /// HttpListener path: the handshake is already done, so the request URL goes straight to
        /// ProcessWebRequest, and reading starts only when StartRelayClient calls Start after
        /// connecting. On an invalid path the constructor returns and no relay is opened.
        /// </summary>
        public WebSocketSession(SwitchboxServer parent, HttpListenerContext context, WebSocketContext webSocketContext)
        {
            this.parent = parent;

            this.webSocket = webSocketContext.WebSocket;
            bool r = ProcessWebRequest(context.Request.Url);
            if (r == false) return;
            ReadRunning = false;
        }

        /// <summary>
        /// Clearing stream after Close makes any later WriteEx call send nothing.
        /// </summary>
        public void Dispose()
        {
            Close();
            parent = null;
            stream = null;
            bstream = null;
        }

        /// <summary>
        /// Can run more than once, from the read loops, the relay loop and write failures; each
        /// step checks for null or swallows errors. The closed message is logged only while
        /// WebSocketVersion is 0 or more, and resetting it to -1 keeps a repeated call from logging
        /// again.
        /// </summary>
        public void Close()
        {
            if (relaystream != null) { relaystream.Close(); relaystream = null; }
            if (relayClient != null) { if (relayClient.Client.Connected) relayClient.Client.Disconnect(false); relayClient.Close(); relayClient = null; }

            try
            {
                if (this.client != null)
                {
                    // Removes this TcpClient from the listener's shared client list while holding
                    // a lock on that list.
                    try { lock (WebSocketListener.clients) { WebSocketListener.clients.Remove(this.client); } } catch (Exception) { }
                    try { this.client.Client.Close(); } catch (Exception) { }
                    try { this.client.Close(); } catch (Exception) { }
                    this.client = null;
                }
            }
            catch (Exception) { }

            if (this.WebSocketVersion >= 0) parent.Debug(SwitchboxServer.EventSeverity.Information, "Closed WebSocket connection: " + ep.ToString());
            this.WebSocketVersion = -1;
        }

        /// <summary>
        /// Sends relay data to the browser in the framing the session negotiated. The HttpListener
        /// path always sends one Base64 text message; Hixie 76 wraps Base64 text between a 0x00 and
        /// a 0xFF byte; Hybi sessions go through SendHybi as a text frame for the base64 protocol
        /// and a binary frame otherwise. It is async void, so callers cannot await it or see its
        /// errors.
        /// </summary>
        public async void Write(byte[] data)
        {
            if (webSocket != null)
            {
                using (await WebSocketAsyncLock.LockAsync())
                {
                    data = UTF8Encoding.UTF8.GetBytes(Convert.ToBase64String(data));
                    await webSocket.SendAsync(new ArraySegment<byte>(data, 0, data.Length), WebSocketMessageType.Text, true, System.Threading.CancellationToken.None);
                }
            }
            else
            {
                if (WebSocketVersion == 0)
                {
                    // Old style
                    data = UTF8Encoding.UTF8.GetBytes(Convert.ToBase64String(data));
                    BinaryWriter bw = MeshInterface.MeshUtils.GetBinaryWriter();
                    bw.Write((byte)0);
                    bw.Write(data, 0, data.Length);
                    bw.Write((byte)255);
                    WriteEx(bw);
                }
                else
                {
                    // New style
                    SendHybi(data, (WebSocketProtocol == 1) ? 1 : 2);
                }
            }
        }

        /// <summary>
        /// Builds one unmasked server frame with FIN set. The length takes one byte below 126, the
        /// marker 126 plus a 16-bit big-endian length below 65536, else 127 plus 64 bits. Example:
        /// a 300-byte binary payload gives header bytes 0x82, 0x7E, 0x01, 0x2C. With the base64
        /// protocol the length is measured after encoding, so 300 bytes become 400 characters.
        /// </summary>
        private void SendHybi(byte[] data, int opcode)
        {
            // Websocket API originally defined to accept Base64 strings everywhere, so we need to translated binary to Base64 when our client requests it
            if (WebSocketProtocol == 1) { data = ASCIIEncoding.UTF8.GetBytes(Convert.ToBase64String(data)); }

            BinaryWriter bw = MeshInterface.MeshUtils.GetBinaryWriter();
            int hdr = 0x80 | (opcode & 0x0F);

            bw.Write((byte)hdr);
            if (data.Length < 126)
            {
                // Small message
                bw.Write((byte)data.Length);
            }
            else if (data.Length < 65536)
            {
                // Medium message
                bw.Write((byte)126);
                byte[] lendata = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)data.Length));
                bw.Write(lendata, 0, lendata.Length);
            }
            else
            {
                // Large message
                bw.Write((byte)127);
                byte[] lendata = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((long)data.Length));
                bw.Write(lendata, 0, lendata.Length);
            }
            bw.Write(data, 0, data.Length);
            WriteEx(bw);
        }

        // Write raw data
        private async void WriteEx(BinaryWriter bw)
        {
            try
            {
                if (stream != null)
                {
                    using (await WebSocketAsyncLock.LockAsync())
                    {
                        await bstream.WriteAsync(((MemoryStream)bw.BaseStream).GetBuffer(), 0, (int)((MemoryStream)bw.BaseStream).Length).ConfigureAwait(false); // Buffered Write
                        await bstream.FlushAsync().ConfigureAwait(false);
                    }
                }
                MeshInterface.MeshUtils.RecycleBinaryWriter(bw);
            }
            catch (Exception) { Close(); }
        }

        // Write raw data
        private async void WriteEx(byte[] data)
        {
            try
            {
                if (stream != null)
                {
                    await bstream.WriteAsync(data, 0, data.Length).ConfigureAwait(false); // Buffered Write
                    await bstream.FlushAsync().ConfigureAwait(false);
                }
            }
            catch (Exception) { }
        }

        // Write raw data
        private async void WriteEx(byte[] data, int off, int len)
        {
            try
            {
                if (stream != null)
                {
                    await bstream.WriteAsync(data, off, len).ConfigureAwait(false); // Buffered Write
                    await bstream.FlushAsync().ConfigureAwait(false);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Read loop for the HttpListener path. Each ReceiveAsync result is handled as one message:
        /// text is Base64 decoded, binary is copied out of the 32000-byte buffer, and the bytes are
        /// written to the relay synchronously. A Close message is answered with CloseAsync, after
        /// which the state is no longer Open and the loop ends; an exception is logged and the
        /// session closes.
        /// </summary>
        private async void RunWebSocketReceiveLoop()
        {
            byte[] buf = new byte[32000];
            try
            {
                while (webSocket.State == WebSocketState.Open)
                {
                    byte[] output = null;
                    WebSocketReceiveResult receiveResult = await webSocket.ReceiveAsync(new ArraySegment<byte>(buf), CancellationToken.None);

                    if (receiveResult.MessageType == WebSocketMessageType.Close) { await webSocket.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None); }
                    else if (receiveResult.MessageType == System.Net.WebSockets.WebSocketMessageType.Text)
                    {
                        output = Convert.FromBase64String(Encoding.UTF8.GetString(buf, 0, receiveResult.Count));
                    }
                    else
                    {
                        output = new byte[receiveResult.Count];
                        Array.Copy(buf, 0, output, 0, receiveResult.Count);
                    }

                    if (output != null)
                    {
                        // Without a relay stream there is nowhere to send the bytes, so the
                        // session ends.
                        if (relaystream == null) { Close(); return; }
                        relaystream.Write(output, 0, output.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                parent.Debug(SwitchboxServer.EventSeverity.Information, "Exception: " + ex.ToString());
            }
            Close();
        }

        /// <summary>
        /// Owns the read side of the raw TCP path. On the first call relayClient is still null, so
        /// relayConnected is true and, once the handshake is consumed, the loop gives up
        /// ReadRunning and exits. StartRelayClient calls Start again after connecting; if the first
        /// loop still held the flag, that call only sets StartPending and the first loop restarts
        /// Start itself. In that second run relayClient exists, so the loop stays and feeds frames
        /// to ProcessOldStyle or ProcessHybi.
        /// </summary>
        private async void Start()
        {
            // Async Read
            lock (ReadLock) { if (ReadRunning) { StartPending = true; return; } ReadRunning = true; } // Take control of the read loop
            // The HttpListener session has its own receive loop; ReadRunning stays set while it
            // runs.
            if (webSocket != null) { RunWebSocketReceiveLoop(); return; } // Websocket code path for IIS
            bool relayConnected = (relayClient == null);
            try
            {
                while (true)
                {
                    // Appends after leftover bytes from the previous read, so a header or frame
                    // split across reads is parsed once it is complete.
                    int len = await stream.ReadAsync(buffer, bufferptr, buffer.Length - bufferptr).ConfigureAwait(false); // Async Read

                    if (len == 0) { Close(); break; }
                    bufferptr += len;

                    // Process data
                    int r;
                    // Each parser returns 0 when more bytes are needed, a negative value to end
                    // the session, or the count of bytes it consumed.
                    switch (WebSocketVersion)
                    {
                        case -1: // Unknown
                            r = ProcessHttpHeader(buffer, bufferptr);
                            break;
                        case 0: // Old style
                            r = ProcessOldStyle(buffer, bufferptr);
                            break;
                        default: // Latest
                            r = ProcessHybi(buffer, bufferptr);
                            break;
                    }

                    // If protocol state is unknown and we get an error, send an error message back
                    if ((r == -1) && (WebSocketVersion == -1)) { SendHttpError(); }

                    if (r < 0) { Close(); break; }
                    else if (r > 0)
                    {
                        // Example: with 20 bytes buffered and r = 11, the last 9 bytes move to the
                        // front and bufferptr becomes 9.
                        if (r == bufferptr) { bufferptr = 0; }
                        else
                        {
                            Array.Copy(buffer, r, buffer, 0, bufferptr - r);
                            bufferptr -= r;
                        }
                    }

                    // relayConnected records whether relayClient was null when this Start began,
                    // which marks the handshake run.
                    if (relayConnected && r > 0)
                    {
                        // This is a HTTP request for a non-websocket page, but we are doing a relay. Unlock the read function and allow the relay code to take over.
                        lock (ReadLock) { ReadRunning = false; if (!StartPending) break; StartPending = false; }
                        Start();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                parent.Debug(SwitchboxServer.EventSeverity.Error, "WEBSocket Exception: " + ex.ToString());
                Close();
            }
        }

        /// <summary>
        /// Parses one Hybi frame from the front of the buffer. Returns 0 until the header, the
        /// optional 4-byte mask and the whole payload are buffered; -1 for a close frame, a Base64
        /// decode failure or no relay stream; otherwise the frame's total size. Example: a masked
        /// 5-byte text frame has second byte 0x85, needs 2 + 4 + 5 = 11 bytes and returns 11.
        /// Opcodes other than 0, 1, 2 and 8 are consumed and dropped.
        /// </summary>
        private int ProcessHybi(byte[] buf, int len)
        {
            // Base header is 2 bytes, with or without a 4byte mask, with or without extended len
            if (len < 2) return 0;
            int opcode = buf[0] & 0x0F;
            bool fin = ((buf[0] & 0x80) != 0);
            bool mask = ((buf[1] & 0x80) != 0);
            int payloadLen = buf[1] & 0x7F;
            int pos = 2;
            // 126 means a 16-bit big-endian length follows at offset 2; 127 means a 64-bit length
            // follows, and data starts at offset 10.
            if (payloadLen == 126)
            {
                pos = 4;
                if (len < 4) return 0;
                payloadLen = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(buf, 2));
            }
            else if (payloadLen == 127)
            {
                pos = 10;
                if (len < 10) return 0;
                payloadLen = IPAddress.NetworkToHostOrder((int)BitConverter.ToInt64(buf, 2));
            }
            if (len < (payloadLen + pos + (mask ? 4 : 0))) return 0; // Incomplete data, no actions
            byte[] mask4 = null;
            if (mask == true) { mask4 = new byte[4]; Array.Copy(buf, pos, mask4, 0, 4); pos += 4; }

            PreviousFrame2 = PreviousFrame1;
            PreviousFrame1 = new byte[payloadLen + pos];
            Array.Copy(buf, 0, PreviousFrame1, 0, payloadLen + pos);

            switch (opcode)
            {
                case 0: // Continuation
                case 1: // Text
                case 2: // Binary
                    byte[] payload = new byte[payloadLen];
                    Array.Copy(buf, pos, payload, 0, payloadLen);
                    // XOR with the 4 mask bytes in turn recovers the payload of a masked client
                    // frame.
                    if (mask == true) { for (int i = 0; i < payload.Length; i++) { payload[i] = (byte)(payload[i] ^ mask4[i % 4]); } }
                    // With the base64 protocol, text and continuation payloads carry Base64 text;
                    // binary frames pass through unchanged.
                    if ((WebSocketProtocol == 1) && (opcode != 2)) { try { payload = Convert.FromBase64String(Encoding.UTF8.GetString(payload, 0, payload.Length)); } catch (Exception) { return -1; } }// Incoming data is binary packed into Base64, decode if needed.
                    if (relaystream == null) return -1;
                    relaystream.Write(payload, 0, payload.Length);
                    return (payloadLen + pos);
                case 8: // Close
                    return -1;
            }

            return (payloadLen + pos);
        }

        /// <summary>
        /// Parses one Hixie 76 frame: a 0x00 byte, Base64 text, then a 0xFF byte. An empty frame,
        /// 0x00 then 0xFF, or any other first byte ends the session. Example: 0x00, "AA==", 0xFF
        /// decodes to one zero byte for the relay and returns 6. Returns 0 while no 0xFF has
        /// arrived.
        /// </summary>
        private int ProcessOldStyle(byte[] buf, int len)
        {
            if (len < 2) return 0;
            if ((buf[0] != 0) || (buf[1] == 255)) return -1; // Invalid data
            int i = 1;
            while (i < len)
            {
                if (buf[i] == 255)
                {
                    buf = Convert.FromBase64String(Encoding.UTF8.GetString(buf, 1, i - 1));
                    if (relaystream == null) return -1;
                    relaystream.Write(buf, 0, buf.Length);
                    return i + 1;
                }
                i++;
            }
            return 0;
        }

        /// <summary>
        /// Computes the 16-byte Hixie 76 handshake answer. For each key, its digits are joined into
        /// one number and divided by the key's count of spaces, so "1 2 3" gives 123 / 2 = 61. The
        /// two results as 32-bit big-endian values plus the 8 bytes after the header are hashed
        /// with MD5. Returns null if a key's digits do not parse as a 32-bit unsigned number.
        /// </summary>
        private byte[] ComputeWebSocket(string k1, string k2, byte[] body, int off, int len)
        {
            string v1 = "";
            string v2 = "";
            uint a = 0;
            uint b = 0;
            foreach (char c in k1)
            {
                if ((c >= '0') && (c <= '9')) { v1 += c; }
                if (c == ' ') { a++; }
            }
            foreach (char c in k2)
            {
                if ((c >= '0') && (c <= '9')) { v2 += c; }
                if (c == ' ') { b++; }
            }
            uint v1i, v2i;
            if (UInt32.TryParse(v1, out v1i) == false) return null;
            if (UInt32.TryParse(v2, out v2i) == false) return null;
            v1i /= a;
            v2i /= b;

            // Computer Websocket fingerprint
            BinaryWriter bw = MeshInterface.MeshUtils.GetBinaryWriter();
            bw.Write(IPAddress.HostToNetworkOrder((int)v1i));
            bw.Write(IPAddress.HostToNetworkOrder((int)v2i));
            bw.Write(body, off, len);
            byte[] r;
            using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider()) { r = md5.ComputeHash(((MemoryStream)bw.BaseStream).GetBuffer(), 0, (int)((MemoryStream)bw.BaseStream).Length); }
            MeshInterface.MeshUtils.RecycleBinaryWriter(bw);
            return r;
        }

        /// <summary>
        /// Sends HttpUnknownError without the lock; Start closes the session right after.
        /// </summary>
        private void SendHttpError()
        {
            WriteEx(HttpUnknownError, 0, HttpUnknownError.Length);
        }

        /// <summary>
        /// Handles the first request on the raw TCP path and returns like the frame parsers: 0 for
        /// more data, -1 to reject, -2 after answering a policy request, else the bytes consumed.
        /// It needs a GET request line of exactly three parts plus at least two header lines,
        /// records keys, subprotocol, version, Origin and Host, sends the matching 101 response,
        /// then hands the path to ProcessWebRequest. The 101 goes out before the path is checked,
        /// so an invalid relay path closes the session right after the upgrade.
        /// </summary>
        private int ProcessHttpHeader(byte[] buf, int len)
        {
            string str = ASCIIEncoding.ASCII.GetString(buf, 0, len);

            // Websocket Flash policy request
            if (string.Compare(str, flashPolicyRequest, true) == 0)
            {
                if (parent.DebugShowEachHttpCall) parent.Debug(SwitchboxServer.EventSeverity.Information, "WebSocketServer Flash Policy Request: " + client.Client.RemoteEndPoint.ToString());
                WriteEx(flashPolicyResponse, 0, flashPolicyResponse.Length);
                return -2;
            }

            // Normal websocket request
            int headerEnd = str.IndexOf("\r\n\r\n");
            // headerEnd is the index of the blank line, so headerEnd + 4 is the first byte after
            // the headers.
            if (headerEnd < 0) { return 0; }
            str = str.Substring(0, headerEnd);
            string[] nodes = str.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (nodes.Length < 3) return -1;

            // Decode the HTTP Request
            string[] firstline = nodes[0].Split(new char[] { ' ' });
            if ((firstline[0] != "GET") || (firstline.Length != 3)) return -1;

            string key1 = null;
            string key2 = null;
            string origin = "";
            string websocketProtocol = "";
            string Host = "";
            foreach (string n in nodes)
            {
                // Splits on the first ": " only, so a value containing ": " stays whole; lines
                // without it, such as the request line, are skipped.
                string[] nameValue = n.Split(new string[] { ": " }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (nameValue.Length < 2) continue;
                if (string.Compare(nameValue[0], "sec-websocket-key", true) == 0) { key1 = nameValue[1]; } // This is the new Hybi-Version 7+ websockets
                else if (string.Compare(nameValue[0], "websocket-key", true) == 0) { key1 = nameValue[1]; } // This is the new Hybi-Version 7+ websockets
                else if (string.Compare(nameValue[0], "sec-websocket-key1", true) == 0) { key1 = nameValue[1]; } // This is the old v75 websockets
                else if (string.Compare(nameValue[0], "sec-websocket-key2", true) == 0) { key2 = nameValue[1]; } // This is the old v75 websockets
                else if ((string.Compare(nameValue[0], "sec-websocket-protocol", true) == 0) || (string.Compare(nameValue[0], "websocket-protocol", true) == 0))
                {
                    websocketProtocol = nameValue[1];
                    if (string.Compare(nameValue[1], "base64", true) == 0) { WebSocketProtocol = 1; }
                    else if (string.Compare(nameValue[1], "binary", true) == 0) { WebSocketProtocol = 2; }
                }
                else if (string.Compare(nameValue[0], "sec-websocket-version", true) == 0) { int.TryParse(nameValue[1], out WebSocketVersion); }
                else if (string.Compare(nameValue[0], "origin", true) == 0) { origin = nameValue[1]; }
                else if (string.Compare(nameValue[0], "host", true) == 0) { Host = nameValue[1]; }
            }
            if ((key1 == null) && (WebSocketProtocol == 0)) return -1; // Key1 can only be null if the websocket protocol is selected

            Uri originuri = null;
            Uri.TryCreate(origin, UriKind.Absolute, out originuri);
            string headerorigin = origin;
            // Access-Control-Allow-Origin echoes the request's Origin, or * when none was sent.
            if (string.IsNullOrEmpty(headerorigin)) headerorigin = "*";

            // Hybi needs one key and no key2. int.TryParse writes 0 when the version header is not
            // a number, and 0 fails both this branch and the Hixie one.
            if ((key1 != null) && (key2 == null) && (WebSocketVersion != 0))
            {
                // This code path is Hybi version 7 websockets.
                key1 += "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
                // Sec-WebSocket-Accept is the Base64 of the SHA-1 of the client key joined with
                // the protocol's fixed GUID.
                using (SHA1Managed sha1 = new SHA1Managed())
                {
                    byte[] data = System.Text.UTF8Encoding.UTF8.GetBytes(key1);
                    data = sha1.ComputeHash(data, 0, data.Length);
                    key1 = Convert.ToBase64String(data);
                }

                // Setup the HTTP response
                StringBuilder response = MeshInterface.MeshUtils.GetStringBuilder();
                response.Append("HTTP/1.1 101 Switching Protocols\r\nUpgrade: WebSocket\r\nConnection: Upgrade\r\nAccess-Control-Allow-Origin: " + headerorigin + "\r\nSec-WebSocket-Accept: " + key1 + "\r\n");
                if (WebSocketProtocol == 1) response.AppendLine("Sec-WebSocket-Protocol: base64");
                if (WebSocketProtocol == 2) response.AppendLine("Sec-WebSocket-Protocol: binary");
                if (!string.IsNullOrEmpty(origin)) response.AppendLine(string.Format("Sec-WebSocket-Origin: {0}", origin));
                response.AppendLine();
                byte[] sheader = ASCIIEncoding.ASCII.GetBytes(response.ToString());
                MeshInterface.MeshUtils.RecycleStringBuilder(response);

                // Send the HTTP response
                try { WriteEx(sheader, 0, sheader.Length); } catch (Exception) { return -1; }
            }
            else if ((key1 != null) && (key2 != null) && (WebSocketVersion == -1))
            {
                // This is the older Hixie76 Websocket protocol. We need to wait another 8 bytes to complete this request.
                if (len < (headerEnd + 12)) return 0;

                // Compute Websocket Response
                byte[] r = ComputeWebSocket(key1, key2, buf, headerEnd + 4, 8);
                // The 8 key bytes start at headerEnd + 4, so the request must reach headerEnd + 12
                // before hashing; null here means a key had no parsable digits.
                if (r == null) return -1;

                // Setup the HTTP response
                StringBuilder response = MeshInterface.MeshUtils.GetStringBuilder();
                response.Append("HTTP/1.1 101 WebSocket Protocol Handshake\r\nUpgrade: WebSocket\r\nConnection: Upgrade\r\nAccess-Control-Allow-Origin: " + headerorigin + "\r\n");
                if (!string.IsNullOrEmpty(origin)) response.AppendLine(string.Format("Sec-WebSocket-Origin: {0}", origin));
                // Location is sent only when Origin parsed as an absolute URI; it joins ws or wss,
                // the Host header and the requested path.
                if ((originuri != null) && (originuri.Host != null)) response.AppendLine(string.Format("Sec-WebSocket-Location: {0}://{1}{2}", wsecured, Host, firstline[1]));
                if (!string.IsNullOrEmpty(websocketProtocol)) response.AppendLine(string.Format("Sec-WebSocket-Protocol: {0}", websocketProtocol));
                response.AppendLine();
                string pheader = response.ToString();
                byte[] sheader = ASCIIEncoding.ASCII.GetBytes(pheader);
                MeshInterface.MeshUtils.RecycleStringBuilder(response);

                // Send the HTTP response
                BinaryWriter bw = MeshInterface.MeshUtils.GetBinaryWriter();
                bw.Write(sheader, 0, sheader.Length);
                // The 16-byte MD5 answer follows the headers as the response body.
                bw.Write(r, 0, r.Length);
                try { WriteEx(((MemoryStream)bw.BaseStream).ToArray()); } catch (Exception) { MeshInterface.MeshUtils.RecycleBinaryWriter(bw); return -1; }
                MeshInterface.MeshUtils.RecycleBinaryWriter(bw);

                // Counting the 8 key bytes makes the return value consume them with the header,
                // and version 0 routes later reads to ProcessOldStyle.
                headerEnd += 8;
                WebSocketVersion = 0;
            }
            else
            {
                return -1;
            }

            // Only path and query matter here; the localhost prefix just makes a parsable absolute
            // URI.
            Uri accessUri = new Uri("http://localhost" + firstline[1]);
            bool result = ProcessWebRequest(accessUri);
            if (result == false) return -1;

            return (headerEnd + 4);
        }

        /// <summary>
        /// Picks the relay target from the path and starts StartRelayClient without waiting for it,
        /// so true means the target was well formed, not that the connection succeeded. queryArgs
        /// is kept for StartRelayClient, which reads tls, prot, user and pass from it.
        /// </summary>
        private bool ProcessWebRequest(Uri accessUri)
        {
            queryArgs = HttpUtility.ParseQueryString(accessUri.Query);

            // Fetch the path and remove and "/ajax/" prefix
            string path = accessUri.PathAndQuery;
            // Substring(5) drops "/ajax" but keeps the slash, so "/ajax/relayhost/srv:443" becomes
            // "/relayhost/srv:443".
            if (path.StartsWith("/ajax/")) { path = path.Substring(5); }
            string localPath = accessUri.LocalPath;
            if (localPath.StartsWith("/ajax/")) { localPath = localPath.Substring(5); }

            // Both prefixes are 11 characters long; the length checks run on the path with its
            // query, while the target is cut from localPath. Example: "/relayhost/srv:443" yields
            // host srv and port 443.
            if (path.StartsWith("/relaynode/") && path.Length > 76)
            {
                // Connect to Relayed TCP Port by nodeid and port. This gets around remote TCP port blocks by connecting to an agent device inside.
                string[] nodeAndPort = localPath.Substring(11).Split(new char[] { ':' });
                if ((nodeAndPort.Length != 2) || (nodeAndPort[0].Length == 0) || (nodeAndPort[1].Length == 0)) return false; // Invalid address/port
                string nodeid = nodeAndPort[0], portstr = nodeAndPort[1];
                int port = 0; if ((int.TryParse(portstr, out port) == false) || (port < 1) || (port > 65535)) return false; // Invalid address/port
                // The node id is looked up among the server's known nodes; an unknown id rejects
                // the request.
                NodeTrak[] nodes = parent.GetNodes();
                string host = WebServer.GetHostNameFromNodeId(nodes, nodeid);
                if (host == null) return false; // Invalid nodeid
                StartRelayClient(host, port);
                parent.Debug(SwitchboxServer.EventSeverity.Information, "Websocket open to " + host + ":" + port);
            }
            else if (path.StartsWith("/relayhost/") && path.Length > 12)
            {
                // Connect to Relayed TCP Port by host name and port
                string[] hostAndPort = localPath.Substring(11).Split(new char[] { ':' });
                if ((hostAndPort.Length != 2) || (hostAndPort[0].Length == 0) || (hostAndPort[1].Length == 0)) return false; // Invalid address/port
                string host = hostAndPort[0], portstr = hostAndPort[1];
                int port = 0; if ((int.TryParse(portstr, out port) == false) || (port < 1) || (port > 65535)) return false; // Invalid address/port
                StartRelayClient(host, port);
                parent.Debug(SwitchboxServer.EventSeverity.Information, "Websocket open to " + host + ":" + port);
            }
            else
            {
                return false;
            }

            return true;
        }

        // Start the TCP connection
        private async void StartRelayClient(string host, int port)
        {
            // relayClient is set before the first await, so when ProcessHttpHeader returns to
            // Start it is already non-null and the next Start call runs the relay loop.
            relayClient = new TcpClient();
            try
            {
                await relayClient.ConnectAsync(host, port);
            }
            catch (Exception)
            {
                Close();
                return;
            }
            byte[] data = new byte[4096];

            // We have a TCP connection connected, setup TLS for this relay client session
            if (string.Compare(queryArgs["tls"], "1", true) == 0)
            {
                // The target's certificate goes to SwitchboxServer's validation callback, and
                // encryption is required for the relay.
                SslStream ssl = new SslStream(relayClient.GetStream(), false, SwitchboxServer.RemoteCertificateValidationCallbackSink, LocalCertificateSelectionCallback, EncryptionPolicy.RequireEncryption);
                try
                {
                    await ssl.AuthenticateAsClientAsync(host);
                }
                catch (Exception)
                {
                    Close();
                    return;
                }
                relaystream = ssl;
            }
            else
            {
                // Setup relay pipe without any TLS
                relaystream = relayClient.GetStream();
            }

            // Check if we must use the AMT Redirection Protocol
            if (string.Compare(queryArgs["prot"], "amtk", true) == 0)
            {
                extraprotocol = new ExtraProtocolAmtRedirect(parent, this, queryArgs["user"], queryArgs["pass"], relaystream);
                // Result blocks this method until the ExtraProtocolAmtRedirect start finishes;
                // false closes the session before any relaying.
                bool result = extraprotocol.Start().Result;
                if (result == false)
                {
                    Close(); 
                    return;
                }
            }

            // Enter main data relay loop
            Start();
            // Start above hands the read side to frame processing; this loop carries the other
            // direction, reading up to 4096 bytes at a time and closing the session on an error or
            // when the target closes.
            while (true)
            {
                int len;
                try{ len = await relaystream.ReadAsync(data, 0, data.Length); }
                catch(Exception){ Close(); break; }
                if (len == 0) { Close(); break; }
                // Write is async void and may still be waiting for its lock when data is read into
                // again, so each chunk gets its own copy.
                byte[] buf = new byte[len];
                Array.Copy(data, 0, buf, 0, len);
                Write(buf);
            }
        }

        /// <summary>
        /// Returning null means no client certificate is presented to the relay target.
        /// </summary>
        private X509Certificate LocalCertificateSelectionCallback(object sender, string targetHost, X509CertificateCollection localCertificates, X509Certificate remoteCertificate, string[] acceptableIssuers)
        {
            return null;
        }
    }
}
