/*
 * Logs in to a switchbox over a plain TCP text session, then reads a stream of binary framed
 * records and raises each one through OnEvent. Connect starts an asynchronous connect,
 * ConnectAsyncCallback starts the first read, and ReceiveAsyncCallback handles every read after
 * that, advancing ReceptionMode through login, filter set-up, sync search and record parsing
 * before it issues the next read. Each record has a 4-byte sync marker, a 4-byte big-endian
 * length, a type byte, a direction byte, a 4-byte time and a payload, which AddEvent turns into
 * message text. Every state change goes through ChangeState, and the redirection decoder loaded by
 * reflection is static, so all instances share it.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;

namespace ManageabilityStack
{
    // AmtSwitchBoxInterceptor is used with VPRO hidden monitoring mode
    // This class connects to AMT Switchbox and configures it intercept
    // all events and redirection. This feature require you to know
    // the password of a Switchbox user.

    public class AmtSwitchBoxInterceptor
    {
        /// <summary>
        /// Supplies host name, port and credentials, and is disconnected by ChangeState when this
        /// interceptor drops while the switchbox is still connected.
        /// </summary>
        private AmtSwitchBox Switchbox;
        /// <summary>
        /// The first constructor sets this, and it stays true afterwards; the two MethodInfo fields
        /// stay null when the decoder library could not be loaded, and the analyser methods then
        /// return fallback text.
        /// </summary>
        private static bool RedirectAnalyserSetup = false;
        private static MethodInfo RedirectAnalyserShortMethod = null;
        private static MethodInfo RedirectAnalyserLongMethod = null;
        /// <summary>
        /// The type argument is 0, 1, 2, 4 or 8 from AddEvent, or -1 with null strings from
        /// Disconnect.
        /// </summary>
        public delegate void AmtSwitchboxEventHandler(int type, string header, string msg, int icon, byte[] buf);
        public delegate void ObjectStateHandler(AmtSwitchBoxInterceptor system, AmtSwitchBox.AmtSwitchBoxObjState state);
        /// <summary>
        /// This is a public delegate field rather than an event, so every call site checks it for
        /// null first.
        /// </summary>
        public AmtSwitchboxEventHandler OnEvent;
        public event ObjectStateHandler OnStateChanged;
        private NetworkStream NetStream;
        private TcpClient Client = null;
        /// <summary>
        /// Connect allocates 5000 bytes, the receive path doubles it as it fills, and disconnect
        /// sets it to null, which also ends the read chain.
        /// </summary>
        private byte[] ReceiveBuffer = null;
        /// <summary>
        /// 0 waits for the username prompt, 1 for the password prompt, 2 for the filter prompt, 3
        /// for the first sync header, 4 for a resync, and 5 parses records.
        /// </summary>
        private int ReceptionMode = 0;
        /// <summary>
        /// Counts the valid bytes at the start of ReceiveBuffer, and the next read is placed right
        /// after them.
        /// </summary>
        private int receiveBufferPtr = 0;
        private AmtSwitchBox.AmtSwitchBoxObjState objState = AmtSwitchBox.AmtSwitchBoxObjState.Disconnected;
        /// <summary>
        /// eventFilter is the wanted bit mask and lastFilter the one last sent; when they differ,
        /// the filter line is sent again.
        /// </summary>
        private byte eventFilter = 0;
        private byte lastFilter = 0;
        /// <summary>
        /// Makes sure Disconnect raises the -1 event only once per connection, and Connect resets
        /// it.
        /// </summary>
        private bool DisconnectEventSent = false;

        public AmtSwitchBox.AmtSwitchBoxObjState State
        {
            get { return objState; }
        }

        /// <summary>
        /// Called from the socket callbacks as well as from Connect and Disconnect, so
        /// OnStateChanged handlers may run on a thread other than the caller's.
        /// </summary>
        private void ChangeState(AmtSwitchBox.AmtSwitchBoxObjState newstate)
        {
            objState = newstate;
            if (OnStateChanged != null) OnStateChanged(this, objState);
            if ((newstate == AmtSwitchBox.AmtSwitchBoxObjState.Disconnected) && (Switchbox.state == AmtSwitchBox.AmtSwitchBoxObjState.Connected)) Switchbox.Disconnect(); 
        }

        /// <summary>
        /// Only the first instance tries to load the decoder, from the folder of the calling
        /// assembly's file, and a failed load is silently ignored.
        /// </summary>
        public AmtSwitchBoxInterceptor(AmtSwitchBox switchbox)
        {
            Switchbox = switchbox;

            if (RedirectAnalyserSetup == false)
            {
                FileInfo info = new FileInfo(Assembly.GetCallingAssembly().Location);
                Assembly library = null;
                try { library = Assembly.LoadFile(info.DirectoryName + "\\RedirectionDecoder.dll"); } catch (Exception) { }
                if (library != null)
                {
                    // Both methods are looked up by name and later invoked as static methods with
                    // a null target.
                    Type RedirectionDecoderType = library.GetType("Intel_AMT_RedirectionDecoder.RedirectionDecoder");
                    RedirectAnalyserShortMethod = RedirectionDecoderType.GetMethod("RedirectAnalyserShort");
                    RedirectAnalyserLongMethod = RedirectionDecoderType.GetMethod("RedirectAnalyserLong");
                }
                // Set even when loading failed, so no later instance tries again.
                RedirectAnalyserSetup = true;
            }
        }

        /// <summary>
        /// Does nothing while a client exists. Otherwise it resets per-connection state, and
        /// BeginConnect returns at once, so the outcome arrives in ConnectAsyncCallback or as a
        /// Disconnected state. Only a SocketException thrown synchronously is caught here.
        /// </summary>
        public void Connect()
        {
            if (Client != null) return;
            DisconnectEventSent = false;
            ReceptionMode = 0;
            ReceiveBuffer = new byte[5000];
            Client = new TcpClient();
            AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Interceptor: Trying to connect.");
            try { Client.BeginConnect(Switchbox.HostName, Switchbox.TelnetPort, new AsyncCallback(ConnectAsyncCallback), null); } catch (SocketException) { Client.Close(); Client = null; ChangeState(AmtSwitchBox.AmtSwitchBoxObjState.Disconnected); }
        }

        private void ConnectAsyncCallback(IAsyncResult ar)
        {
            // A failed connect closes the client and reports Disconnected, and no read is started.
            try { Client.EndConnect(ar); } catch (SocketException) { AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Interceptor: Connect attempt failed."); Client.Close(); Client = null; ChangeState(AmtSwitchBox.AmtSwitchBoxObjState.Disconnected); return; }
            AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Interceptor: Starting socket read.");
            NetStream = Client.GetStream();
            // The first read fills the buffer from offset 0, so receiveBufferPtr must be 0 here.
            NetStream.BeginRead(ReceiveBuffer, 0, ReceiveBuffer.Length, new AsyncCallback(ReceiveAsyncCallback), null);
        }

        /// <summary>
        /// The stage checks are separate ifs, not else-ifs, so one chunk can pass through several
        /// stages in a single call. Unconsumed bytes stay at the buffer start, and each read
        /// appends after them, so prompts and records split across reads still match.
        /// </summary>
        private void ReceiveAsyncCallback(IAsyncResult ar)
        {
            int a = 0;
            // Returning without a new BeginRead ends the read chain, which is how a pending read
            // stops after Disconnect has cleared the buffer.
            if (ReceiveBuffer == null) { AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Error, "Interceptor: ReceiveBuffer is null."); return; }
            try
            {
                if ((Client == null) || (NetStream == null)) { AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Error, "Interceptor: Client or NetStream is null."); return; }
                int bytedata = 0; 
                try
                {
                    bytedata = NetStream.EndRead(ar);
                } catch (System.IO.IOException) { }
                if (bytedata <= 0)
                {
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Error, "Interceptor: Disconnected.");
                    NetStream = null; Client = null; ReceptionMode = 0; receiveBufferPtr = 0; ReceiveBuffer = null;
                    ChangeState(AmtSwitchBox.AmtSwitchBoxObjState.Disconnected);
                    return;
                }

                // The read went to offset receiveBufferPtr, so adding the count extends the valid
                // region.
                receiveBufferPtr += bytedata;
                // Text logging is limited to the login and sync stages, because stage 5 carries
                // binary records.
                if (ReceptionMode < 5) AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, string.Format("Interceptor: BUFFER({0}): \"{1}\".", receiveBufferPtr, Encoding.UTF8.GetString(ReceiveBuffer, 0, receiveBufferPtr)));
                string str;
                if (ReceptionMode == 0)
                {
                    // The whole valid region is decoded again on each read, so a prompt split over
                    // two reads is still found.
                    str = Encoding.UTF8.GetString(ReceiveBuffer, 0, receiveBufferPtr);
                    a = str.IndexOf("username:");
                    // Advancing by a + 9 drops everything up to and including the 9-character
                    // prompt, so later stages only search text received after it.
                    if (a >= 0)
                    {
                        // Send the username
                        MoveBufferForward(ref ReceiveBuffer, ref receiveBufferPtr, a + 9);
                        Write(Switchbox.Username + "\n");
                        ReceptionMode = 1;
                    }
                }
                if (ReceptionMode == 1)
                {
                    str = Encoding.UTF8.GetString(ReceiveBuffer, 0, receiveBufferPtr);
                    a = str.IndexOf("username or password incorrect");
                    // A rejected login is thrown as a SocketException so that the shared catch
                    // block below tears the connection down.
                    if (a >= 0) { AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Error, "Interceptor: Got \"username or password incorrect\"."); throw new SocketException(); }
                    a = str.IndexOf("password:");
                    if (a >= 0)
                    {
                        // Send the password
                        MoveBufferForward(ref ReceiveBuffer, ref receiveBufferPtr, a + 9);
                        Write(Switchbox.Password + "\n");
                        ReceptionMode = 2;
                    }
                }
                if (ReceptionMode == 2)
                {
                    str = Encoding.UTF8.GetString(ReceiveBuffer, 0, receiveBufferPtr);
                    a = str.IndexOf("username or password incorrect");
                    if (a >= 0) { AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Error, "Interceptor: Got \"username or password incorrect\"."); throw new SocketException(); }
                    a = str.IndexOf("SOL to:");
                    // Advancing by a + 7 drops the 7-character prompt. The reply is a backquote,
                    // the filter mask as one character and a newline, and this reply is the point
                    // where the state becomes Connected.
                    if (a >= 0)
                    {
                        MoveBufferForward(ref ReceiveBuffer, ref receiveBufferPtr, a + 7);
                        Write("`" + (char)eventFilter + "\n");
                        // Recording the filter sent here keeps stage 5 from sending the same
                        // filter again.
                        lastFilter = eventFilter;
                        ChangeState(AmtSwitchBox.AmtSwitchBoxObjState.Connected);
                        ReceptionMode = 3;
                    }
                }
                if (ReceptionMode == 3)
                {
                    // Wait for the data sync header "zzzz"
                    str = Encoding.UTF8.GetString(ReceiveBuffer, 0, receiveBufferPtr);
                    // A header at index 0 needs no move. When no header is found and more than 4
                    // bytes are held, the first 4 bytes are dropped, so 10 unmatched bytes leave
                    // 6.
                    a = str.IndexOf("zzzz");
                    if (a >= 0)
                    {
                        // Got the sync header, advance the buffer
                        if (a > 0) MoveBufferForward(ref ReceiveBuffer, ref receiveBufferPtr, a);
                        ReceptionMode = 4;
                    }
                    else
                    {
                        // Sync header not found yet, reduce buffer size
                        if (receiveBufferPtr > 4) MoveBufferForward(ref ReceiveBuffer, ref receiveBufferPtr, 4);
                    }
                    // Uses str decoded before the buffer moved, so a rejection that arrives with
                    // the filter prompt is still caught.
                    a = str.IndexOf("username or password incorrect");
                    if (a >= 0) { AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Error, "Interceptor: Got \"username or password incorrect\"."); throw new SocketException(); }
                }
                if (ReceptionMode == 4)
                {
                    // Wait for data
                    for (int i = 0; i < receiveBufferPtr; i++)
                    {
                        // Scans byte by byte for four 'z' bytes. A match at i = 3 with 20 bytes
                        // held moves bytes 3 to 19 down to 0, leaving 17 bytes that start with the
                        // header.
                        if ((ReceiveBuffer[i] == 'z') && (ReceiveBuffer[i + 1] == 'z') && (ReceiveBuffer[i + 2] == 'z') && (ReceiveBuffer[i + 3] == 'z'))
                        {
                            // Sync header found, shift buffer forward
                            Array.Copy(ReceiveBuffer, i, ReceiveBuffer, 0, receiveBufferPtr - i);
                            receiveBufferPtr -= i;
                            ReceptionMode = 5;
                            AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Information, "Interceptor: Found sync header.");
                            break;
                        }
                    }
                }

                if (ReceptionMode == 5)
                {
                    // Sends a filter change made through UpdateEventFilter while the login was
                    // still in progress.
                    if (lastFilter != eventFilter)
                    {
                        lastFilter = eventFilter;
                        Write("`" + (char)eventFilter + "\n");
                    }

                    // trigger stops the loop once the next record is not yet complete, and the
                    // remaining bytes wait for more data.
                    bool trigger = false;
                    // We should have something
                    while (((receiveBufferPtr >= 8) && (trigger == false)))
                    {
                        // We have stuff, continue the phrasing
                        int len = (ReceiveBuffer[4] << 24) + (ReceiveBuffer[5] << 16) + (ReceiveBuffer[6] << 8) + ReceiveBuffer[7];
                        // The length counts bytes from offset 8, so a full record takes len + 8
                        // bytes; for example, length bytes 00 00 00 20 give len 32 and need 40
                        // bytes. A value below 6 cannot hold the type, direction and time, and a
                        // high first byte makes the shifted sum negative, which this test also
                        // rejects; the upper bound keeps len + 8 from overflowing.
                        if ((len < 6) || (len > int.MaxValue - 8)) { AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Error, "Interceptor: Invalid record length."); throw new SocketException(); }
                        if (receiveBufferPtr >= (len + 8))
                        {
                            // The time is read big-endian from bytes 10 to 13 as an unsigned
                            // value.
                            uint time = ((uint)ReceiveBuffer[10] << 24) + ((uint)ReceiveBuffer[11] << 16) + ((uint)ReceiveBuffer[12] << 8) + ReceiveBuffer[13];
                            AddEvent(ReceiveBuffer[8], ReceiveBuffer[9], time, ReceiveBuffer, len);
                            // After the record is removed, the next record's length is read again
                            // from bytes 4 to 7, and its sync bytes are not checked.
                            MoveBufferForward(ref ReceiveBuffer, ref receiveBufferPtr, len + 8);
                        }
                        else { trigger = true; }
                    }
                }

                // Enlarge the receive buffer as needed
                if ((ReceiveBuffer != null) && (receiveBufferPtr > (ReceiveBuffer.Length - 100)))
                {
                    byte[] newbuf = new byte[ReceiveBuffer.Length * 2];
                    Array.Copy(ReceiveBuffer, 0, newbuf, 0, ReceiveBuffer.Length);
                    ReceiveBuffer = newbuf;
                }

                // Read some more data asynchronously
                if (ReceiveBuffer != null) NetStream.BeginRead(ReceiveBuffer, receiveBufferPtr, ReceiveBuffer.Length - receiveBufferPtr, new AsyncCallback(ReceiveAsyncCallback), null);
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException)
            {
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Error, "Interceptor: Disconnected.");
                NetStream = null; Client = null; ReceptionMode = 0; receiveBufferPtr = 0; ReceiveBuffer = null; lastFilter = 0;
                ChangeState(AmtSwitchBox.AmtSwitchBoxObjState.Disconnected);
            }
        }


        /// <summary>
        /// The ref parameters have the same names as the fields and are always passed those fields.
        /// With 20 bytes held and an advance of 9, bytes 9 to 19 move to 0 to 10 and the count
        /// becomes 11.
        /// </summary>
        private void MoveBufferForward(ref byte[] ReceiveBuffer, ref int receiveBufferPtr, int advanceby)
        {
            if (ReceiveBuffer == null) return;
            Array.Copy(ReceiveBuffer, advanceby, ReceiveBuffer, 0, receiveBufferPtr - advanceby);
            receiveBufferPtr = receiveBufferPtr - advanceby;
        }

        /// <summary>
        /// data is the whole record starting at its sync marker. The payload begins at byte 14 and
        /// is len - 6 bytes long, because len counts from byte 8 and the type, direction and time
        /// take the first 6 of those bytes; len 32 gives bytes 14 to 39.
        /// </summary>
        private void AddEvent(byte type, byte dir, uint time, byte[] data, int len)
        {
            string head, msg;
            int i;
            switch (type)
            {
                case 0:     // Polling
                    head = Encoding.UTF8.GetString(data, 0, len);
                    // Polling records pass the same text as both header and message.
                    if (OnEvent != null) OnEvent(0, head, head, 11, null);
                    break;
                case 1:     // Logging
                    head = Encoding.UTF8.GetString(data, 14, len - 6);
                    msg = head;
                    // Takes the text between <desc> and </desc>, whose opening tag is 6 characters
                    // long. Without a closing tag it keeps the rest of the text, and without
                    // <desc> it keeps the whole payload.
                    i = head.IndexOf("<desc>");
                    if (i >= 0) { msg = head.Substring(i + 6); i = msg.IndexOf("</desc>"); if (i >= 0) msg = msg.Substring(0, i); }
                    if (OnEvent != null) OnEvent(1, msg, head, 11, null);
                    break;
                case 2:     // Alert
                    head = Encoding.UTF8.GetString(data, 14, len - 6);
                    msg = head;
                    i = head.IndexOf("<desc>");
                    if (i >= 0) { msg = head.Substring(i + 6); i = msg.IndexOf("</desc>"); if (i >= 0) msg = msg.Substring(0, i); }
                    if (OnEvent != null) OnEvent(2, msg, head, 9, null);
                    break;
                case 4:     // SOAP
                    head = Encoding.UTF8.GetString(data, 14, len - 6);
                    // The first line becomes the message, with each colon replaced by " to ", and
                    // the rest becomes the header. A payload with no CRLF raises no event. The
                    // icon is the direction byte.
                    i = head.IndexOf("\r\n");
                    int icon = dir;
                    if (i >= 0)
                    {
                        msg = head.Substring(0, i);
                        head = head.Substring(i + 2);
                        msg = msg.Replace(":", " to ");
                        // Takes the first element after the body tag, drops its namespace prefix
                        // up to the first colon and keeps the name up to '>', so text like g:Get>
                        // adds " - Get".
                        i = head.IndexOf("<SOAP-ENV:Body>");
                        string str;
                        if (i >= 0)
                        {
                            str = head.Substring(i + 16);
                            i = str.IndexOf(":");
                            if (i > 0)
                            {
                                str = str.Substring(i + 1);
                                i = str.IndexOf(">");
                                if (i >= 0)
                                {
                                    msg = msg + " - " + str.Substring(0, i);
                                }
                            }
                        }
                        // Appends the class name that follows one of two schema URI prefixes, up
                        // to the closing quote; 52 and 45 are the lengths of those prefixes. The
                        // second prefix is tried only when the first is absent.
                        i = head.IndexOf("=\"http://schemas.dmtf.org/wbem/wscim/1/cim-schema/2/");
                        if (i >= 0)
                        {
                            str = head.Substring(i + 52);
                            i = str.IndexOf("\"");
                            if (i >= 0)
                            {
                                msg = msg + " - " + str.Substring(0, i);
                            }
                        } 
                        else 
                        {
                            i = head.IndexOf("=\"http://intel.com/wbem/wscim/1/amt-schema/1/");
                            if (i >= 0)
                            {
                                str = head.Substring(i + 45);
                                i = str.IndexOf("\"");
                                if (i >= 0)
                                {
                                    msg = msg + " - " + str.Substring(0, i);
                                }
                            }
                        }
                        if (OnEvent != null) OnEvent(4, msg, head, icon, null);
                    }
                    break;
                case 8: // Redirection
                    // datastart and dataend become the offsets of the first and second newline
                    // bytes found from byte 14, and they stay 0 when a newline is not found.
                    int datastart = 0, dataend = 0, i2 = 14;
                    for (; i2 < (len + 4); i2++)
                    {
                        if (data[i2] == 0x0a) { datastart = i2; break; }
                    }
                    i2++;
                    for (; i2 < (len + 4); i2++)
                    {
                        if (data[i2] == 0x0a) { dataend = i2; break; }
                    }
                    if (dir == 2)
                    {
                        // Direction 2 passes the whole payload as plain text.
                        head = Encoding.UTF8.GetString(data, 14, len - 6);
                        if (OnEvent != null) OnEvent(8, head, head, 8, null);
                    }
                    else
                    {
                        // Fewer than 15 means no newline was found. The SocketException reaches
                        // ReceiveAsyncCallback's handler and disconnects.
                        if (datastart < 15) throw new SocketException();
                        // datastart - 15 leaves out the byte just before the newline as well as
                        // the newline itself.
                        string desc = Encoding.UTF8.GetString(data, 14, datastart - 15); // Message description
                        string datastr, datahex;  // Data as a string and data as a hex string for long events
                        byte[] databuf = null;
                        if (dataend > datastart + 1)
                        {
                            // Data values included
                            datastr = Encoding.UTF8.GetString(data, datastart + 1, dataend - datastart - 2);
                            datahex = Utils.BytesToHex(data, dataend + 1, len - dataend + 7);
                            databuf = new byte[len - dataend + 7];
                            Array.Copy(data, dataend + 1, databuf, 0, len - dataend + 7);
                        }
                        else
                        {
                            // No data values
                            datastr = "";
                            datahex = "(No Data)";
                        }
                        // Analyze redirect messages
                            if (databuf != null) msg = RedirectAnalyserShort(databuf); else msg = desc + " - " + datastr;
                        // Directions 0, 1 and 3 map to icons 2, 3 and 5.
                        i2 = dir + 2; // Icon: 2 to 5
                        if (OnEvent != null) OnEvent(8, msg, datahex, i2, databuf);
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes synchronously, both from socket callbacks and from UpdateEventFilter's caller,
        /// and silently does nothing when no stream is open.
        /// </summary>
        private void Write(string msg)
        {
            if (NetStream == null) return;
            byte[] smsg = Encoding.UTF8.GetBytes(msg);
            NetStream.Write(smsg, 0, smsg.Length);
            NetStream.Flush();
        }

        /// <summary>
        /// Raises the -1 event once, then closes the socket and clears the buffer, so a pending
        /// read callback finds the buffer null and stops. ChangeState also disconnects the
        /// switchbox if it is connected.
        /// </summary>
        public void Disconnect()
        {
            if (Client == null) return;
            if ((DisconnectEventSent == false) && (OnEvent != null)) { DisconnectEventSent = true; OnEvent(-1, null, null, 0, null); }
            NetStream = null; Client.Close(); Client = null;
            ReceptionMode = 0; lastFilter = 0; receiveBufferPtr = 0; ReceiveBuffer = null;
            ChangeState(AmtSwitchBox.AmtSwitchBoxObjState.Disconnected);
        }

        /// <summary>
        /// Bit values are events 1, connections 2, soap 4, redirection 8 and other 16, so events
        /// plus soap gives 5. The mask is sent at once only after the filter prompt has been
        /// answered; before that it is stored and sent at the prompt.
        /// </summary>
        public void UpdateEventFilter(bool events, bool connections, bool soap, bool redirection, bool other)
        {
            byte filter = 0;
            if (events) filter += 1;
            if (connections) filter += 2;
            if (soap) filter += 4;
            if (redirection) filter += 8;
            if (other) filter += 16;
            eventFilter = filter;
            if ((ReceptionMode > 2) && (lastFilter != eventFilter)) { lastFilter = eventFilter; Write("`" + (char)eventFilter + "\n"); }
        }

        /// <summary>
        /// Returns an empty string for null or empty input, the loaded decoder's result when it is
        /// available, and fixed fallback text otherwise.
        /// </summary>
        public static string RedirectAnalyserShort(byte[] buf)
        {
            if ((buf == null) || (buf.Length == 0)) return "";
            if (RedirectAnalyserShortMethod != null)
            {
                return (string)RedirectAnalyserShortMethod.Invoke(null, new object[] { buf });
            }
            else
            {
                return "Redirection Data";
            }
        }

        /// <summary>
        /// Follows the same null, empty and fallback rules as RedirectAnalyserShort, using the long
        /// decoder method.
        /// </summary>
        public static string RedirectAnalyserLong(byte[] buf)
        {
            if ((buf == null) || (buf.Length == 0)) return "";
            if (RedirectAnalyserLongMethod != null)
            {
                return (string)RedirectAnalyserLongMethod.Invoke(null, new object[] { buf });
            }
            else
            {
                return "Redirection Data";
            }
        }


    }



}
