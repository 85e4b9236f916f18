/*
 * Bridges one browser WebSocket connection to a plain TCP connection. The constructor starts
 * reading the accepted socket, and OnWebSocketData parses first the HTTP upgrade request and then
 * frames; the request path picks the TCP target to dial. Payloads from the browser are unframed,
 * base64-decoded when negotiated, and written to the relay socket. onRelaySocketData reads the
 * relay and sends each chunk back through Write as a frame, in the older 0x00/0xFF framing or in
 * hybi framing, depending on the WebSocketVersion set during the handshake. Outgoing bytes all
 * pass through WriteEx, which keeps a single asynchronous write in flight, and Close tears down
 * both sockets.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;
using System.Net.Security;
using System.IO;
using MeshInterface;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace ManageabilitySwitchbox
{
    /// <summary>
    /// One instance serves each accepted connection. It owns the client socket and, after a
    /// handshake that names a target, the outgoing relay socket; all of its asynchronous callbacks
    /// share the fields below.
    /// </summary>
    public class WebSocketSessionSimple: IDisposable
    {
        private static byte[] SingleZeroByte = new byte[1];
        /// <summary>
        /// Queued when the first request can't be parsed as a WebSocket upgrade. It is a complete
        /// HTTP response with Connection: close, and the session is closed right after it is
        /// queued.
        /// </summary>
        private static byte[] HttpUnknownError = System.Text.Encoding.ASCII.GetBytes(string.Format("HTTP/1.1 200 OK\r\nConnection: close\r\n\r\n<html>Switchbox websocket server<br /><small style='color:gray'>v{0}</small></html>\r\n", Application.ProductVersion));
        /// <summary>
        /// Compared case-insensitively with the entire buffered input, including the trailing NUL,
        /// so it matches only when the buffer holds exactly this text.
        /// </summary>
        public static string flashPolicyRequest = "<policy-file-request/>\0";
        /// <summary>
        /// Sent in reply to flashPolicyRequest, ending in a NUL like the request.
        /// </summary>
        public static byte[] flashPolicyResponse = System.Text.Encoding.ASCII.GetBytes("<cross-domain-policy><allow-access-from domain=\"*\" to-ports=\"*\" /></cross-domain-policy>\r\n\0");

        private SwitchboxServer parent;
        /// <summary>
        /// Receive buffer for the browser side. bufferptr counts the valid bytes at its start, and
        /// a partly received header or frame stays here until it is complete, so it must fit within
        /// these 16000 bytes to be parsed.
        /// </summary>
        private byte[] buffer = new byte[16000];
        private int bufferptr = 0;
        private TcpClient client = null;
        private TcpClient relayClient = null;

        /// <summary>
        /// 0 means no subprotocol was negotiated, 1 means base64 (payloads travel as base64 text in
        /// both directions), and 2 means binary.
        /// </summary>
        private int WebSocketProtocol = 0;
        /// <summary>
        /// -1 until a handshake completes, so input is parsed as HTTP; 0 after the older key1/key2
        /// handshake (0x00/0xFF frames); any other value read from Sec-WebSocket-Version selects
        /// hybi frames. Close resets it to -1.
        /// </summary>
        private int WebSocketVersion = -1;
        private IPEndPoint ep = null;
        /// <summary>
        /// Tells onRelaySocketConnected whether a browser-side read is still outstanding. It is
        /// cleared when a relay connection is started, so the read can be restarted once that
        /// connection is up.
        /// </summary>
        private bool ReadRunning = false;
        private Stream stream = null;
        /// <summary>
        /// Scheme echoed in the Sec-WebSocket-Location header of the older handshake; it becomes
        /// wss when an SslStream is supplied.
        /// </summary>
        private String wsecured = "ws";
        /// <summary>
        /// PendingWrite and PendingStream are guarded by lock(stream). While one BeginWrite is
        /// outstanding, further data is appended to PendingStream, and WriteEndSink flushes it.
        /// </summary>
        private bool PendingWrite = false;
        private MemoryStream PendingStream = null;

        /// <summary>
        /// Raw copies (header, mask and still-masked payload) of the two most recent complete hybi
        /// frames, shifted each time ProcessHybi has a whole frame buffered.
        /// </summary>
        private byte[] PreviousFrame2 = null;
        private byte[] PreviousFrame1 = null;

        // WebSocket Class
        public WebSocketSessionSimple(SwitchboxServer parent, TcpClient client, SslStream sslstream)
        {
            this.parent = parent;
            this.client = client;
            this.ep = (IPEndPoint)client.Client.RemoteEndPoint;
            // When sslstream is given, TLS was already set up by the caller; either way, all reads
            // and writes go through this one stream.
            if (sslstream != null) { stream = sslstream; wsecured = "wss"; } else { stream = client.GetStream(); }
            ReadRunning = true;
            try
            {
                // The first read starts at once, and from then on OnWebSocketData re-arms itself.
                // If BeginRead throws, the session is closed immediately.
                stream.BeginRead(buffer, 0, buffer.Length, new AsyncCallback(OnWebSocketData), this);
            }
            catch (Exception)
            {
                Close();
            }
        }

        public void Dispose()
        {
            // Close runs first because it may still log through parent; nulling stream afterwards
            // makes later WriteEx calls return early.
            Close();
            parent = null;
            stream = null;
        }

        public void Close()
        {
            // Close can run more than once: each resource is nulled after release, so a later call
            // from another callback finds nothing left to close.
            if (relayClient != null)
            {
                if (relayClient.Client.Connected == true) {
                    relayClient.Client.Disconnect(false);
                }
                relayClient.Close();
                relayClient = null;
            }
            try
            {
                if (client != null)
                {
                    try
                    {
                        // Removes the socket from the shared WebSocketListener.clients collection
                        // under its lock. Failures are ignored so the socket is still
                        // disconnected.
                        lock (WebSocketListener.clients) { WebSocketListener.clients.Remove(client); }
                    }
                    catch (Exception) { }
                    try
                    {
                        // The disconnect is asynchronous and OnDisconnect only completes it.
                        // client is nulled right away, so a pending OnWebSocketData stops at its
                        // null check.
                        client.Client.BeginDisconnect(false, new AsyncCallback(OnDisconnect), client.Client);
                    }
                    catch (Exception) { }
                    client = null;
                }
            }
            catch (Exception) { }
            // Only sessions that completed a handshake log the close, and resetting the version to
            // -1 keeps a repeated Close from logging again.
            if (WebSocketVersion >= 0) { parent.Debug(SwitchboxServer.EventSeverity.Information, "Websocket closed"); }
            WebSocketVersion = -1;
        }

        private void OnDisconnect(IAsyncResult asyncResult)
        {
            // The socket arrives as async state because Close nulls client right after starting
            // the disconnect.
            Socket socket = (Socket)asyncResult.AsyncState;
            try
            {
                socket.EndDisconnect(asyncResult);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Frames one chunk for the browser. The older protocol always base64-encodes the bytes and
        /// wraps them in 0x00 ... 0xFF, while hybi sessions use a text frame when base64 was
        /// negotiated and a binary frame otherwise. Example: bytes 01 02 in an old-style session go
        /// out as 00 'AQI=' FF.
        /// </summary>
        public void Write(byte[] data)
        {
            if (WebSocketVersion == 0)
            {
                data = System.Text.Encoding.UTF8.GetBytes(Convert.ToBase64String(data));
                // MeshUtils supplies a writer over a MemoryStream; the frame is copied out with
                // ToArray before the writer is handed back with RecycleBinaryWriter.
                BinaryWriter writer = MeshUtils.GetBinaryWriter();
                writer.Write((byte)0);
                writer.Write(data, 0, data.Length);
                writer.Write((byte)0xFF);
                data = ((MemoryStream)writer.BaseStream).ToArray();
                MeshUtils.RecycleBinaryWriter(writer);
                WriteEx(data, 0, data.Length);
            }
            else
            {
                // Opcode 0x01 (text) suits base64 payloads because they are ASCII; 0x02 (binary)
                // carries raw bytes.
                SendHybi(data, (WebSocketProtocol == 1) ? 0x01 : 0x02);
            }
        }

        /// <summary>
        /// Builds one unmasked server frame with the FIN bit set and sends it; the payload is
        /// base64 text when protocol 1 is active. A length under 126 goes in the second byte, up to
        /// 65535 uses marker 126 plus two big-endian bytes, and anything larger uses 127 plus
        /// eight. Example: a 300-byte binary payload starts 82 7E 01 2C.
        /// </summary>
        private void SendHybi(byte[] data, int opcode)
        {
            if (WebSocketProtocol == 1) { data = System.Text.Encoding.UTF8.GetBytes(Convert.ToBase64String(data)); }
            BinaryWriter writer = MeshUtils.GetBinaryWriter();
            int o = 0x80 | (opcode & 0x0f);
            writer.Write((byte)o);
            if (data.Length < 126) { writer.Write((byte)(data.Length)); }
            else
            {
                byte[] lengthBytes;
                if (data.Length < 65536)
                {
                    writer.Write((byte)126);
                    // The short cast keeps the low 16 bits, so lengths from 32768 to 65535 still
                    // yield the right two bytes; for example, 40000 gives 9C 40.
                    lengthBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((short)data.Length));
                    writer.Write(lengthBytes, 0, lengthBytes.Length);
                }
                else
                {
                    writer.Write((byte)127);
                    // BitConverter writes in host order, so the value is swapped first to put the
                    // most significant byte first on the wire.
                    lengthBytes = BitConverter.GetBytes(IPAddress.HostToNetworkOrder((long)data.Length));
                    writer.Write(lengthBytes, 0, lengthBytes.Length);
                }
            }
            writer.Write(data, 0, data.Length);
            data = ((MemoryStream)writer.BaseStream).ToArray();
            MeshUtils.RecycleBinaryWriter(writer);
            WriteEx(data, 0, data.Length);
        }

        /// <summary>
        /// Write using multiple strategies. Stack them all.
        /// </summary>
        internal void WriteEx(byte[] data, int offset, int len)
        {
            // Null or empty data and a disposed session are ignored. Queuing keeps output in call
            // order with at most one BeginWrite outstanding on the stream.
            if (stream == null || data == null || data.Length == 0) return;
            try
            {
                // Locking the stream object keeps this check-and-set of PendingWrite atomic
                // against WriteEndSink running on an I/O thread.
                lock (stream)
                {
                    if (PendingWrite == true)
                    {
                        if (PendingStream == null) { PendingStream = MeshUtils.GetMemoryStream(); }
                        PendingStream.Write(data, offset, len);
                    }
                    else
                    {
                        PendingWrite = true;
                        // The session is passed as state; WriteEndSink completes this write and
                        // then sends whatever was queued meanwhile.
                        stream.BeginWrite(data, offset, len, new AsyncCallback(WriteEndSink), this);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Completes the outstanding write, then sends everything queued during it as one combined
        /// write. Calling WriteEx while still holding the lock works because Monitor locks are
        /// re-entrant on the same thread.
        /// </summary>
        void WriteEndSink(IAsyncResult r)
        {
            try
            {
                lock (stream)
                {
                    // A write error is swallowed so that PendingWrite is still cleared; otherwise
                    // every later WriteEx would only queue.
                    try { stream.EndWrite(r); }
                    catch (Exception) { }
                    PendingWrite = false;
                    if (PendingStream != null)
                    {
                        byte[] t = PendingStream.ToArray();
                        MeshUtils.RecycleMemoryStream(PendingStream);
                        PendingStream = null;
                        WriteEx(t, 0, t.Length);
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Read callback for the browser stream. It appends the new bytes to buffer, then parses as
        /// many complete items as the buffer holds: the HTTP header while WebSocketVersion is -1,
        /// and frames afterwards. Each parser returns the bytes consumed (above 0), 0 when it needs
        /// more data, or a negative value to close.
        /// </summary>
        public void OnWebSocketData(IAsyncResult ar)
        {
            try
            {
                int bytesRead = 0, r = 0;
                // Captured before parsing. If the header handled in this call creates the relay,
                // reading pauses below until the relay connects.
                bool setread = (this.relayClient == null);
                // A null client means Close already ran, so the callback ends without re-arming
                // the read.
                if (client == null) return;

                // End the read
                try { bytesRead = stream.EndRead(ar); } catch (Exception) { Close(); return; }
                if (bytesRead == 0) { Close(); return; } // Session closed
                this.bufferptr += bytesRead;

                // Process all commands in the buffer, one at a time
                do
                {
                    // Parse the buffer contents based on websocket version
                    switch (WebSocketVersion)
                    {
                        case -1: r = ProcessHttpHeader(buffer, bufferptr); break; // No version yet, process the HTTP header
                        case 0: r = ProcessOldStyle(buffer, bufferptr); break;
                        default: r = ProcessHybi(buffer, bufferptr); break;
                    }

                    // Error code -1 while processing the header indicates we don't understand the HTTP request, so we send HttpUnknownError.
                    if ((r == -1) && (WebSocketVersion == -1)) { SendHttpError(); }

                    // Any negative result closes the session: -1 from any parser, and -2 once the
                    // flash policy reply has been queued.
                    if (r < 0) { Close(); return; }
                    else if (r > 0)
                    {
                        // Consumed bytes are dropped by shifting the rest to the front. Example:
                        // with bufferptr 20 and r 12, bytes 12..19 move to 0..7, bufferptr becomes
                        // 8, and the loop parses again.
                        if (r == bufferptr) { bufferptr = 0; }
                        else { System.Array.Copy(buffer, r, buffer, 0, (bufferptr - r)); bufferptr -= r; }
                    }
                } while (((r > 0) && (bufferptr > 0)));

                // Reached when no relay existed at entry and the loop ended by consuming the whole
                // buffer. Reading stops here and onRelaySocketConnected restarts it at offset 0,
                // which matches bufferptr being 0.
                if ((setread == true) && (r > 0)) { ReadRunning = false; return; }

                // Get more data.
                try { stream.BeginRead(buffer, bufferptr, buffer.Length - bufferptr, new AsyncCallback(OnWebSocketData), this); }
                catch (Exception) { Close(); return; }
            }
            catch (Exception ex) { parent.Debug(SwitchboxServer.EventSeverity.Error, "WEBSocket Exception: " + ex.ToString()); }
        }

        /// <summary>
        /// Decodes one frame at the start of buf and forwards its payload to the relay socket. It
        /// returns header plus payload size, 0 until the whole frame is buffered, or -1 to close.
        /// Example: a masked frame with 5 payload bytes needs 2 + 4 + 5 = 11 bytes and returns 11.
        /// </summary>
        private int ProcessHybi(byte[] buf, int len)
        {
            if (len < 2) return 0; // Not enough data for decoding, get more.

            // Byte 0
            int opcode = buf[0] & 0x0f;
            bool fin = !((buf[0] & 0x80) == 0);

            // Byte 1
            bool mask = !((buf[1] & 0x80) == 0);
            // Values 126 and 127 are markers for an extended length that follows; any lower value
            // is the payload length itself.
            int length = buf[1] & 0x7f;

            int pos = 2;
            if (length == 126)
            {
                // Two byte length
                pos = 4;
                if (len < 4) return 0; // Not enough data, get more.
                // The two-byte length is big-endian on the wire, so it is swapped after
                // BitConverter reads it in host order.
                length = IPAddress.NetworkToHostOrder(BitConverter.ToInt16(buf, 2));
            }
            else if (length == 127)
            {
                // Eight byte length
                pos = 10;
                if (len < 10) return 0; // Not enough data, get more.
                length = IPAddress.NetworkToHostOrder((int)BitConverter.ToInt64(buf, 2));
            }

            // Check if we have enough data for the entire payload
            if (len < length + pos + (mask ? 4 : 0)) return 0; // Not enough data, get more.

            // Client frames carry a four-byte mask after the length; pos moves past it so that it
            // points at the payload.
            byte[] mask_bytes = null;
            if (mask == true)
            {
                mask_bytes = new byte[4];
                System.Array.Copy(buf, pos, mask_bytes, 0, 4);
                pos += 4;
            }

            PreviousFrame2 = PreviousFrame1;
            PreviousFrame1 = new byte[length + pos];
            System.Array.Copy(buf, 0, PreviousFrame1, 0, length + pos);

            switch (opcode)
            {
                case 0:
                case 1:
                case 2:
                    // We got a text, binary or continuation frame.
                    byte[] data = new byte[length]; System.Array.Copy(buf, pos, data, 0, length);
                    // Each payload byte is XORed with mask byte i mod 4; for example, byte 5 uses
                    // mask_bytes[1].
                    if (mask == true) { for (int i = 0; i < data.Length; i++) { data[i] = (byte)((int)data[i] ^ (int)mask_bytes[i % 4]); } }
                    if (WebSocketProtocol == 1) { try { data = Convert.FromBase64String(System.Text.Encoding.UTF8.GetString(data, 0, data.Length)); } catch (Exception) { return -1; } } // The input is not valid base64
                    // Data frames that arrive before any relay exists end the session.
                    if (relayClient == null) return -1;
                    // This write is synchronous, so parsing of further browser frames waits until
                    // the relay socket has taken these bytes.
                    relayClient.GetStream().Write(data, 0, data.Length);
                    return length + pos; // Return how many used in the buffer.

                case 8: return -1; // Remove client was disconecting

                // Ping, pong and any other opcodes are consumed and dropped, so no pong is sent.
                default:
                    // Unknown frame, ignore it.
                    return length + pos; // Return how many used in the buffer.
            }
        }

        /// <summary>
        /// Parses one older-style frame: a 0x00 byte, base64 text, then 0xFF. It scans for the
        /// 0xFF, decodes the text in between for the relay, and returns the bytes consumed
        /// including both markers; 0 means the end marker hasn't arrived yet. Example: 00 'QQ==' FF
        /// finds 0xFF at index 5, sends the single byte 0x41 and returns 6.
        /// </summary>
        private int ProcessOldStyle(byte[] buf, int len)
        {
            if (len < 2) return 0; // Not enough data for decoding, get more.
            if ((buf[0] != 0) || (buf[1] == 0xFF)) return -1; // Packet missing start 0x00 or the last byte was 0xFF.

            // Observe that buffer is one byte start offset.
            int i = 1;
            while (i < len)
            {
                if (buf[i] == 0xFF)
                {
                    // Reassigning buf changes only the local reference; the session buffer is
                    // untouched, and the return value still counts positions in it.
                    buf = Convert.FromBase64String(System.Text.Encoding.UTF8.GetString(buf, 1, i - 1));
                    if (relayClient == null) return -1;
                    relayClient.GetStream().Write(buf, 0, buf.Length);
                    return i + 1;
                }
                i++;
            }

            return 0; // We are missing 1 byte or more.
        }

        /// <summary>
        /// Computes the 16-byte answer of the older key1/key2 handshake. The digits of each key
        /// form a number that is divided by that key's count of spaces; both quotients are written
        /// as four big-endian bytes, followed by the given body bytes, and the result is hashed
        /// with MD5. Example: key '12 34' gives digits 1234 and one space, so 1234. Returns null
        /// when a key's digits don't parse as a uint.
        /// </summary>
        private byte[] ComputeWebSocket(string k1, string k2, byte[] body, int off, int len)
        {
            string nk1 = "", nk2 = "";
            uint s1 = 0, s2 = 0;
            foreach (char c in k1) { if ((c >= '0') && (c <= '9')) { nk1 += c; } if (c == ' ') s1++; }
            foreach (char c in k2) { if ((c >= '0') && (c <= '9')) { nk2 += c; } if (c == ' ') s2++; }
            uint n1, n2;
            if (uint.TryParse(nk1, out n1) == false) return null;
            if (uint.TryParse(nk2, out n2) == false) return null;
            n1 = n1 / s1; n2 = n2 / s2;
            BinaryWriter writer = MeshUtils.GetBinaryWriter();
            writer.Write(IPAddress.HostToNetworkOrder((int)n1));
            writer.Write(IPAddress.HostToNetworkOrder((int)n2));
            writer.Write(body, off, len);
            byte[] data = ((MemoryStream)writer.BaseStream).ToArray();
            MeshUtils.RecycleBinaryWriter(writer);
            using (MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider())
            {
                return provider.ComputeHash(data, 0, data.Length);
            }
        }

        private void SendHttpError()
        {
            WriteEx(HttpUnknownError, 0, HttpUnknownError.Length);
        }

        // Process the WebSocket HTTP header
        // This will also begin data relaying
        // Returns bytes consumed,  0 = Need more data,  -1 = Unexpected HTTP, -2 = flash policy exchange completed.
        private int ProcessHttpHeader(byte[] buf, int len)
        {
            // Verify packet
            string str = System.Text.Encoding.ASCII.GetString(buf, 0, len);

            // Check if this is an HTTP request for a flash socket policy
            if (string.Compare(str, flashPolicyRequest, true) == 0)
            {
                // The flash policy reply is queued and -2 then ends the session; the log line
                // appears only when DebugShowEachHttpCall is set.
                if (parent.DebugShowEachHttpCall) { parent.Debug(SwitchboxServer.EventSeverity.Information, "WebSocketServer Flash Policy Request: " + client.Client.RemoteEndPoint.ToString()); }
                WriteEx(flashPolicyResponse, 0, flashPolicyResponse.Length);
                return -2;
            }

            // Check if this is a real WebSocket request
            int clientHeaderEnding = str.IndexOf("\r\n\r\n");
            if (clientHeaderEnding < 0) { return 0; } // Not enough data, return.

            // Get all the headers
            str = str.Substring(0, clientHeaderEnding);
            // Splitting drops empty lines, and Headers[0] is the request line, so the check below
            // needs at least two header fields after it.
            string[] Headers = str.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (Headers.Length < 3) return -1; // We didn't get all the headers, not good.

            // Parse all incoming headers and set the version
            string[] requestFields = Headers[0].Split(new char[] { ' ' });
            if ((requestFields[0] != "GET") || (requestFields.Length != 3)) return -1; // Unexpected HTTP request type, close now.

            // Extract variables from the header
            string key1 = null, key2 = null, origin = "", Protocol = "", Host = "";
            // Header names match case-insensitively, and a line counts only if it contains ': ';
            // later duplicates overwrite earlier ones. Sec-WebSocket-Key and the older
            // Sec-WebSocket-Key1 both land in key1, so the presence of key2 alone tells the two
            // handshakes apart.
            foreach (string h in Headers)
            {
                string[] nameValue = h.Split(new string[] { ": " }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (nameValue.Length < 2) continue;
                if (string.Compare(nameValue[0], "sec-websocket-key", true) == 0) key1 = nameValue[1];
                else if (string.Compare(nameValue[0], "websocket-key", true) == 0) key1 = nameValue[1];
                else if (string.Compare(nameValue[0], "sec-websocket-key1", true) == 0) key1 = nameValue[1];
                else if (string.Compare(nameValue[0], "sec-websocket-key2", true) == 0) key2 = nameValue[1];
                else if ((string.Compare(nameValue[0], "sec-websocket-protocol", true) == 0) || (string.Compare(nameValue[0], "websocket-protocol", true) == 0)) { Protocol = nameValue[1]; if (string.Compare(nameValue[1], "base64", true) == 0) { WebSocketProtocol = 1; } else if (string.Compare(nameValue[1], "binary", true) == 0) { WebSocketProtocol = 2; } }
                else if (string.Compare(nameValue[0], "sec-websocket-version", true) == 0) { int.TryParse(nameValue[1], out WebSocketVersion); }
                else if (string.Compare(nameValue[0], "origin", true) == 0) origin = nameValue[1];
                else if (string.Compare(nameValue[0], "host", true) == 0) Host = nameValue[1];
            }

            // We need a "WebSocket-Key" of a "WebSocket-Key1" to work with, so error out if we don't have one.
            if ((key1 == null) && (WebSocketProtocol == 0)) return -1; // BAD

            // Parse the origin.
            // Allow nulls for a tool to connect.
            Uri originUri = null;
            // originUri only decides whether the older handshake sends Sec-WebSocket-Location; a
            // missing or relative origin leaves it null.
            Uri.TryCreate(origin, UriKind.Absolute, out originUri);
            string originSite = origin;
            // Without an Origin header, the response allows any origin with *.
            if (string.IsNullOrEmpty(originSite)) originSite = "*";

            // CONNECT: The next 6 lines are used for basic WebSocket connectivity
            if ((key1 != null) && (key2 == null) && (WebSocketVersion != 0))
            {
                // Connecting a non-version 0 client
                key1 += "258EAFA5-E914-47DA-95CA-C5AB0DC85B11";
                byte[] sha1hash;
                // Produces the standard accept value: SHA-1 of the key plus the fixed GUID,
                // base64-encoded and sent as Sec-WebSocket-Accept. WebSocketVersion stays as
                // parsed from the request, so later input goes to ProcessHybi.
                using (SHA1Managed sha1 = new SHA1Managed()) { sha1hash = sha1.ComputeHash(System.Text.Encoding.UTF8.GetBytes(key1)); }
                key1 = Convert.ToBase64String(sha1hash);
                StringBuilder handshake = MeshUtils.GetStringBuilder();
                handshake.Append("HTTP/1.1 101 Switching Protocols\r\nUpgrade: WebSocket\r\nConnection: Upgrade\r\nAccess-Control-Allow-Origin: " + originSite + "\r\nSec-WebSocket-Accept: " + key1 + "\r\n");
                // A subprotocol is confirmed only when it is base64 or binary.
                if (WebSocketProtocol == 1) handshake.AppendLine("Sec-WebSocket-Protocol: base64");
                if (WebSocketProtocol == 2) handshake.AppendLine("Sec-WebSocket-Protocol: binary");
                if (!string.IsNullOrEmpty(origin)) handshake.AppendLine(string.Format("Sec-WebSocket-Origin: {0}", origin)); // Mirror what the client sent, if any
                handshake.AppendLine();
                byte[] data = System.Text.Encoding.ASCII.GetBytes(handshake.ToString());
                MeshUtils.RecycleStringBuilder(handshake);
                try { WriteEx(data, 0, data.Length); }
                catch (Exception) { return -1; }
            }
            else if ((key1 != null) && (key2 != null) && (WebSocketVersion == -1))
            {
                // (Chrome 14) The WebSocket 17 bytes are not always in the packet, if missing, wait.
                if (len < clientHeaderEnding + 12) return 0;
                // The eight key bytes start right after \r\n\r\n, hence offset clientHeaderEnding
                // + 4; the check above requires those 4 + 8 bytes to be buffered.
                byte[] hash = ComputeWebSocket(key1, key2, buf, clientHeaderEnding + 4, 8);
                if (hash == null) return -1;
                StringBuilder handshake = MeshUtils.GetStringBuilder();
                handshake.Append("HTTP/1.1 101 WebSocket Protocol Handshake\r\nUpgrade: WebSocket\r\nConnection: Upgrade\r\nAccess-Control-Allow-Origin: " + originSite + "\r\n");
                if (!string.IsNullOrEmpty(origin)) handshake.AppendLine(string.Format("Sec-WebSocket-Origin: {0}", origin)); // Mirror what the client sent, if any
                if ((originUri != null) && (originUri.Host != null)) handshake.AppendLine(string.Format("Sec-WebSocket-Location: {0}://{1}{2}", wsecured, Host, requestFields[1]));
                if (!string.IsNullOrEmpty(Protocol)) handshake.AppendLine(string.Format("Sec-WebSocket-Protocol: {0}", Protocol));
                handshake.AppendLine();
                string response = handshake.ToString();
                byte[] data = System.Text.Encoding.ASCII.GetBytes(response);
                MeshUtils.RecycleStringBuilder(handshake);
                MemoryStream bs = MeshUtils.GetMemoryStream();
                bs.Write(data, 0, data.Length);
                // The MD5 answer follows the blank line that ends the response headers, as 16 raw
                // bytes.
                bs.Write(hash, 0, hash.Length);
                data = bs.ToArray();
                MeshUtils.RecycleMemoryStream(bs);
                try { WriteEx(data, 0, data.Length); }
                catch (Exception) { return -1; }
                clientHeaderEnding += 8; // Must consume the 8 bytes also.
                WebSocketVersion = 0; // Old version (v0).
            }
            else
            {
                // No valid WebSocket connection request
                return -1;
            }

            // CONNECT: #2
            if (requestFields[1].StartsWith("/relaynode/") && (requestFields[1].Length > 76))
            {
                // The nodeid is in the url that we are attempting to connect to, extract this nodeid
                string[] nodeidAndPort = requestFields[1].Substring(11).Split(new char[] { ':' });
                // The rest of the path after the 11-character /relaynode/ prefix must be exactly
                // nodeid:port, with both parts non-empty. The length test above means that rest
                // must be longer than 65 characters.
                if ((nodeidAndPort.Length != 2) || (nodeidAndPort[0].Length == 0) || (nodeidAndPort[1].Length == 0)) return -1;
                string nodeid = nodeidAndPort[0];
                string portstr = nodeidAndPort[1];
                int port = 0;
                // Non-numeric text or a port outside 1 to 65535 rejects the request.
                if (int.TryParse(portstr, out port) == false || port < 1 || port > 65535) return -1;

                // Convert nodeid to IPv4 or IPv6 address
                NodeTrak[] nodes = parent.GetNodes();
                // The node id is looked up in the server's node list; an unknown id yields null
                // and the request is rejected.
                string nodeHostname = WebServer.GetHostNameFromNodeId(nodes, nodeid);

                // If unable to convert this into a hostname, exit now
                if (nodeHostname == null) return -1;

                // Start a TCP connection to the hostname/port now.
                ReadRunning = false;
                relayClient = new System.Net.Sockets.TcpClient();
                // The connect is asynchronous: this method returns now, and onRelaySocketConnected
                // starts the relay once the connection is up.
                relayClient.BeginConnect(nodeHostname, port, new AsyncCallback(onRelaySocketConnected), null);
                parent.Debug(SwitchboxServer.EventSeverity.Information, "Websocket open to " + nodeHostname + ":" + port);
            }
            else if (requestFields[1].StartsWith("/relayhost/") && (requestFields[1].Length > (12)))
            {
                // The hostname:port is in the url that we are attempting to connect to, extract this information
                string[] hostnameAndPort = requestFields[1].Substring(11).Split(new char[] { ':' });
                // Splitting on ':' means a host containing a colon, such as an IPv6 literal, gives
                // more than two parts and is rejected. Example: /relayhost/srv:8080 gives host srv
                // and port 8080.
                if ((hostnameAndPort.Length != 2) || (hostnameAndPort[0].Length == 0) || (hostnameAndPort[1].Length == 0)) return -1;
                string hostname = hostnameAndPort[0];
                string portstr = hostnameAndPort[1];
                int port = 0;
                if (int.TryParse(portstr, out port) == false || port < 1 || port > 65535) return -1;

                // Start a TCP connection to the hostname/port now.
                ReadRunning = false;
                relayClient = new System.Net.Sockets.TcpClient();
                // Unlike /relaynode/, the host name here is dialed as given, with no lookup in the
                // node list.
                relayClient.BeginConnect(hostname, port, new AsyncCallback(onRelaySocketConnected), null);
                parent.Debug(SwitchboxServer.EventSeverity.Information, "Websocket open to " + hostname + ":" + port);
            }
            else
            {
                return -1;
            }

            // Consumes the header plus its blank line and, for the older handshake, the eight key
            // bytes added above.
            return clientHeaderEnding + 4; // Return how many used in the buffer.
        }

        /// <summary>
        /// Runs when the TCP connection to the target completes; a failed connect closes the whole
        /// session.
        /// </summary>
        private void onRelaySocketConnected(IAsyncResult ar)
        {
            try
            {
                relayClient.EndConnect(ar);
                // Restarts the browser read that OnWebSocketData paused after the handshake. It
                // reads into offset 0 because the pause happens only with bufferptr at 0.
                if (ReadRunning == false) { ReadRunning = true; stream.BeginRead(buffer, 0, buffer.Length, new AsyncCallback(OnWebSocketData), this); }
                // Each relay connection gets its own 65536-byte buffer, passed as async state so
                // that onRelaySocketData can reuse it for every read.
                byte[] relayBuffer = new byte[65535 + 1]; // This is the standard relay buffer size.
                relayClient.GetStream().BeginRead(relayBuffer, 0, relayBuffer.Length, new AsyncCallback(onRelaySocketData), relayBuffer);
            }
            catch (Exception) { Close(); return; }
        }

        /// <summary>
        /// Relay read loop: each chunk read from the target is sent to the browser as one WebSocket
        /// frame, then the next read starts. End of stream or any error closes the session.
        /// </summary>
        private void onRelaySocketData(IAsyncResult ar)
        {
            try
            {
                int bytesRead = 0;
                byte[] relayBuffer = (byte[])ar.AsyncState;

                // Get the data
                bytesRead = relayClient.GetStream().EndRead(ar);
                if (bytesRead == 0) { Close(); return; } // Session closed

                // Send the data as websocket data
                byte[] data = new byte[bytesRead];
                // Write frames the whole array it receives, so the chunk is copied into an array
                // of exactly bytesRead bytes.
                System.Array.Copy(relayBuffer, 0, data, 0, bytesRead);
                Write(data);

                // Keep reading TCP data
                relayClient.GetStream().BeginRead(relayBuffer, 0, relayBuffer.Length, new AsyncCallback(onRelaySocketData), relayBuffer);
            }
            catch (Exception) { Close(); return; }
        }
    }
}
