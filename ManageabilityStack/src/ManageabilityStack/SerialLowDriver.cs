/*
 * Turns a byte stream from either an AMT redirection wrapper or a network stream into events, and
 * writes bytes back to whichever transport it was built with. Received bytes pass through a small
 * state machine. Plain bytes become character events, ESC [ params final becomes an escape event,
 * and ESC [ command ; length @ followed by length bytes becomes a packet event. Start must be
 * called before anything is received. For a network stream, Start begins a chain of asynchronous
 * reads, and the stream's end is reported as packet int.MaxValue. A REPAINT notice follows every
 * received buffer.
 */
using System;
using System.Text;
using System.IO;
using System.IO.Ports;

namespace ManageabilityStack
{
    internal class SerialLowDriver
    {
        public delegate void ProcessCharHandler(SerialLowDriver sender, byte c);
        public event ProcessCharHandler ProcessCharEvent;

        public delegate void ProcessEscapeHandler(SerialLowDriver sender, byte code, int[] args);
        public event ProcessEscapeHandler ProcessEscapeEvent;

        public delegate void ProcessPacketHandler(SerialLowDriver sender, int command, byte[] data);
        public event ProcessPacketHandler ProcessPacketEvent;

        public enum SpecialCommand
        {
            REPAINT,			// Tells the upper level terminal emulator to repaint
            DISCONNECT
        }

        public delegate void ProcessSpecialHandler(SerialLowDriver sender, SpecialCommand command);
        public event ProcessSpecialHandler ProcessSpecialEvent;

        /// <summary>
        /// Exactly one of these two transports is set, depending on which constructor was used.
        /// </summary>
        private AmtRedirectorWrapper serial = null;
        private System.Net.Sockets.NetworkStream stream = null;
        /// <summary>
        /// Receive buffer for asynchronous network reads, reused by each read.
        /// </summary>
        private byte[] streamBuffer = null;
        /// <summary>
        /// Parser state: 0 is plain text, 1 is after ESC, 2 is reading parameters after ESC [, and
        /// 3 is collecting a packet payload.
        /// </summary>
        private int termstate = 0;
        /// <summary>
        /// Parameters of the current escape sequence; after the 32nd, further digits keep
        /// accumulating into the last slot.
        /// </summary>
        private int[] escNumber = new int[32];
        private int escNumberPtr = 0;
        /// <summary>
        /// Payload buffer sized from the packet header. escNumber[0] still holds the command when
        /// the buffer is full.
        /// </summary>
        private byte[] packetAccumulator = null;
        private int packetAccumulatorPtr = 0;
        private FileStream g_RawCaptureStream = null;

        public SerialLowDriver(AmtRedirectorWrapper port) {
            serial = port;
        }

        public SerialLowDriver(System.Net.Sockets.NetworkStream stream)
        {
            this.stream = stream;
        }

        /// <summary>
        /// Wrapper: subscribes to its data event and starts redirection. Stream: begins the first
        /// 1024-byte read. With neither set, e.g. a wrapper instance after Dispose, returns
        /// IMR_RES_UNKNOWN.
        /// </summary>
        public AmtRedirectorWrapper.IMRResult Start() {
            if (serial != null)
            {
                serial.SerialData += new AmtRedirectorWrapper.SerialDataHandler(DataReceiveSink);
                return serial.StartSerialRedirect();
            }
            else if (stream != null)
            {
                streamBuffer = new byte[1024];
                stream.BeginRead(streamBuffer, 0, 1024, new System.AsyncCallback(ProcessStreamData), null);
                return AmtRedirectorWrapper.IMRResult.SUCCESS;
            }
            else return AmtRedirectorWrapper.IMRResult.IMR_RES_UNKNOWN;
        }

        /// <summary>
        /// Read completion handler. It passes the bytes to the parser, then starts the next read
        /// into the same buffer, so only one read is outstanding at a time. A zero-length read, an
        /// IOException or an ObjectDisposedException ends the chain, reports packet int.MaxValue
        /// and closes the stream.
        /// </summary>
        private void ProcessStreamData(System.IAsyncResult result)
        {
            bool DoEndData = false;
            int len = 0;
            
            try
            {
                len = stream.EndRead(result);
                if (len > 0)
                {
                    DataReceiveSink(null, streamBuffer, len);
                    stream.BeginRead(streamBuffer, 0, 1024, new System.AsyncCallback(ProcessStreamData), null);
                }
            } catch (System.IO.IOException) {
                DoEndData = true; 
            }
            catch (System.ObjectDisposedException)
            {
                DoEndData = true;
            }
            
            if ((len <= 0) | DoEndData)
            {
                // End of data
                if (ProcessPacketEvent != null) ProcessPacketEvent(this, int.MaxValue, null);
                stream.Close();
                stream = null;
            }
        }

        /// <summary>
        /// Only the wrapper transport is detached here; a network stream stays open until its read
        /// chain ends.
        /// </summary>
        public void Dispose() {
            if (serial != null) {
                // Detach serial events
                serial.SerialData -= new AmtRedirectorWrapper.SerialDataHandler(DataReceiveSink);
                serial.StopSerialRedirect();
                serial = null;
            }
        }

        /// <summary>
        /// Reports 0 for both transports.
        /// </summary>
        public int BytesToWrite {
            get {
                return 0;
            }
        }

        /// <summary>
        /// Parses one received buffer. In state 3, payload bytes are copied in bulk; e.g. with 100
        /// payload bytes expected and 60 left in the buffer, 60 are copied and the rest come with
        /// the next buffer.
        /// </summary>
        private void DataReceiveSink(AmtRedirectorWrapper wrapper, byte[] data, int datalength) {
            // If data is null, this is a disconnect
            if (data == null) {
                if (ProcessSpecialEvent != null) ProcessSpecialEvent(this, SpecialCommand.DISCONNECT);
                return;
            }

            if (g_RawCaptureStream != null)
            {
                // Write the data stream to file
                g_RawCaptureStream.Write(data, 0, datalength);
            }

            // Look at each character in a loop
            for (int ptr = 0; ptr < datalength; ptr++) {
                if (termstate == 3) {
                    // We are accumulating data
                    int cpylen = Math.Min(packetAccumulator.Length - packetAccumulatorPtr, datalength - ptr);
                    Array.Copy(data, ptr, packetAccumulator, packetAccumulatorPtr, cpylen);
                    packetAccumulatorPtr += cpylen;
                    // The loop's ptr++ adds the final one, which leaves ptr just past the copied
                    // bytes.
                    ptr += (cpylen - 1);
                    if (packetAccumulatorPtr == packetAccumulator.Length) {
                        if (ProcessPacketEvent != null) ProcessPacketEvent(this, escNumber[0], packetAccumulator);
                        packetAccumulator = null;
                        termstate = 0;
                    }
                } else {
                    ProcessByte(data[ptr]);
                }
            }
            // Raised once per buffer, even if nothing printable arrived.
            if (ProcessSpecialEvent != null) ProcessSpecialEvent(this, SpecialCommand.REPAINT);
        }

        /// <summary>
        /// Single-byte step of the parser. ESC[5;10H gives code 'H' with args {5, 10}, and ESC[J
        /// gives args {0}. ESC c is reported as 'c' with null args, and ESC followed by any other
        /// byte is dropped together with that byte.
        /// </summary>
        private void ProcessByte(byte b) {
            switch (termstate) {
                case 0: {
                    if (b == 0x1B)
                        termstate = 1;
                    else
                        if (ProcessCharEvent != null) ProcessCharEvent(this, b);
                    break;
                }
                case 1: {
                    if (b == '[') {
                        escNumberPtr = 0;
                        Array.Clear(escNumber, 0, 32);
                        termstate = 2;
                    } else if (b == 'c') {
                        if (ProcessEscapeEvent != null) ProcessEscapeEvent(this, (byte)'c', null);
                        termstate = 0;
                    } else {
                        termstate = 0;
                    }
                    break;
                }
                case 2: {
                    if ((b >= '0') && (b <= '9')) {
                        // Digits build decimal values, so '1' then '2' give 12. Large values can
                        // wrap to negative, which the '@' branch checks for the length.
                        escNumber[escNumberPtr] = escNumber[escNumberPtr] * 10 + (b - '0');
                    } else if (b == ';') {
                        if (escNumberPtr < escNumber.Length - 1) escNumberPtr++;
                    } else if (b == '<') {
                        // Ignore
                    } else if (b == '@') {
                        // Packet header: escNumber[0] is the command and escNumber[1] is the
                        // payload length; e.g. ESC[4;0@ is a complete command-4 packet with null
                        // data.
                        if (escNumber[1] == 0) {
                            // No data in this packet, run the packet event now
                            if (ProcessPacketEvent != null) ProcessPacketEvent(this, escNumber[0], null);
                            termstate = 0;
                        } else if (escNumber[1] < 0) {
                            // Length does not fit, drop this packet header
                            termstate = 0;
                        } else {
                            packetAccumulatorPtr = 0;
                            packetAccumulator = new byte[escNumber[1]];
                            termstate = 3;
                        }
                    } else {
                        int[] args = new int[escNumberPtr + 1];
                        Array.Copy(escNumber, args, escNumberPtr + 1);
                        if (ProcessEscapeEvent != null) ProcessEscapeEvent(this, b, args);
                        termstate = 0;
                    }
                    break;
                }
                case 3: {
                    packetAccumulator[packetAccumulatorPtr++] = b;
                    if (packetAccumulatorPtr == packetAccumulator.Length) {
                        if (ProcessPacketEvent != null) ProcessPacketEvent(this, escNumber[0], packetAccumulator);
                        packetAccumulator = null;
                        termstate = 0;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// On the network transport, writes that raise IOException are dropped without notice.
        /// </summary>
        public void Write(byte text) {
            if (serial != null) {
                lock (serial) {
                    serial.Write(new byte[] {text});
                }
            } else {
                try
                {
                    stream.WriteByte(text);
                }
                catch (System.IO.IOException)
                {
                }
            }
        }

        /// <summary>
        /// On the network transport, text is sent UTF-8 encoded.
        /// </summary>
        public void Write(string text) {
            if (serial != null) {
                lock (serial) {
                    lock (serial)
                    {
                        serial.Write(text);
                    }
                }
            } else {
                byte[] buf = System.Text.Encoding.UTF8.GetBytes(text);
                try
                {
                    stream.Write(buf, 0, buf.Length);
                }
                catch (System.IO.IOException)
                {
                }
            }
        }

        public void Write(byte[] buffer) {
            if (serial != null) {
                lock (serial) {
                    serial.Write(buffer);
                }
            } else {
                try
                {
                    stream.Write(buffer, 0, buffer.Length);
                }
                catch (System.IO.IOException)
                {
                }
            }
        }

        /// <summary>
        /// Builds ESC [ args code and hands it to Write.
        /// </summary>
        public void WriteEsc(byte code) {
            lock (this) {
                Write(new byte[] {0x1b, (byte)'[', code});
            }
        }

        public void WriteEsc(byte code, string args) {
            lock (this) {
                Write("\x001B[" + args + (char)code);
            }
        }

        public void WriteEsc(byte code, int arg) {
            lock (this) {
                Write("\x001B[" + arg.ToString() + (char)code);
            }
        }

        public void WriteEsc(byte code, int arg1, int arg2) {
            lock (this) {
                Write("\x001B[" + arg1.ToString() + ";" + arg2.ToString() + (char)code);
            }
        }

        public void WriteEsc(byte code, int arg1, int arg2, int arg3) {
            lock (this) {
                Write("\x001B[" + arg1.ToString() + ";" + arg2.ToString() + ";" + arg3.ToString() + (char)code);
            }
        }

        /// <summary>
        /// Writes the header ESC[command;length@ and then the payload. data must not be null here,
        /// because data.Length is read.
        /// </summary>
        public void WritePacket(int command, byte[] data) {
            WriteEsc((byte)'@', command, data.Length);
            Write(data);
        }

        /// <summary>
        /// Reads stream.Length bytes in one call and parses them as one received buffer with no
        /// wrapper. The events match live input, and a REPAINT follows.
        /// </summary>
        public void ReplayStream(FileStream stream) {
            byte[] data = new byte[stream.Length];
            stream.Read(data, 0, (int)stream.Length);
            DataReceiveSink(null, data, data.Length);
        }

        /// <summary>
        /// Set to a file to record every received buffer before it is parsed.
        /// </summary>
        public FileStream RawCaptureStream {
            get { return g_RawCaptureStream; }
            set { g_RawCaptureStream = value; }
        }
    }
}
