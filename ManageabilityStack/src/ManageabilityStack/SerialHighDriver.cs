/*
 * Wraps a SerialLowDriver to give a terminal-facing API. Incoming characters, escape sequences and
 * special notices are forwarded from the low driver as events, with this object as sender.
 * Outgoing text, escape sequences and key sequences are written straight through under a lock on
 * the low driver. Named binary data blocks are queued by WriteDataBlock and sent by a background
 * thread, SerialLoop, as a name packet, a size packet, content packets of up to 50 bytes and an
 * end packet. ProcessPacketEventSink rebuilds the same sequence on receipt into
 * ProcessDataBlockEvent calls. Construction starts the sender thread, Start begins receiving, and
 * Dispose stops both.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Threading;

namespace ManageabilityStack
{
    public class SerialHighDriver
    {
        /// <summary>
        /// Raised for each received byte that the low driver passes on as plain text, outside any
        /// escape sequence or packet.
        /// </summary>
        public delegate void ProcessCharHandler(SerialHighDriver sender, byte c);
        public event ProcessCharHandler ProcessCharEvent;

        /// <summary>
        /// Values are the final bytes of received escape sequences. The low driver's code byte is
        /// cast straight to this type, so a code outside this list still arrives, as an unnamed
        /// numeric value.
        /// </summary>
        public enum EscCode {
            ClearScreen			= 'J',
            MoveCursor			= 'H',
            ScreenAttribs		= 'm',
            KeyUp				= 'A',
            KeyDown				= 'B',
            KeyRight			= 'C',
            KeyLeft				= 'D',
            EraseLine			= 'K',
            ResetDevice			= 'c',
            EnableLineWrap		= 'h',
            DisableLineWrap		= 'l'
        }

        public delegate void ProcessEscapeHandler(SerialHighDriver sender, EscCode code, int[] args);
        public event ProcessEscapeHandler ProcessEscapeEvent;

        /// <summary>
        /// inbound is true for blocks being received and false for blocks being sent; total is the
        /// block length and current is the bytes handled so far.
        /// </summary>
        public delegate void ProcessDataBlockProgressHandler(SerialHighDriver sender, bool inbound, string name, int total, int current);
        public event ProcessDataBlockProgressHandler ProcessDataBlockProgressEvent;

        /// <summary>
        /// Raised when a received block ends, with its name and bytes. Also raised with the names
        /// EXIT, PING, PONG and QUIT and null data for the matching control packets.
        /// </summary>
        public delegate void ProcessDataBlockHandler(SerialHighDriver sender, string name, byte[] data);
        public event ProcessDataBlockHandler ProcessDataBlockEvent;

        public enum SpecialCommand {
            REPAINT,			// Tells the upper level terminal emulator to repaint
            DISCONNECT
        }

        public delegate void ProcessSpecialHandler(SerialHighDriver sender, SpecialCommand command);
        public event ProcessSpecialHandler ProcessSpecialEvent;

        /// <summary>
        /// One queued outgoing block: the bytes data[offset .. offset+length) are sent under name.
        /// </summary>
        private class TransferBlock {
            public string name;
            public byte[] data;
            public int offset;
            public int length;
        }

        /// <summary>
        /// Sleep in milliseconds when the sender has nothing to do or the write buffer is at or
        /// above the watermark.
        /// </summary>
        private const int LOOP_TIMEOUT = 100;
        /// <summary>
        /// Largest content packet; a 120-byte block goes out as packets of 50, 50 and 20 bytes.
        /// </summary>
        private const int PACKET_SIZE = 50;
        /// <summary>
        /// The sender pauses while the low driver reports this many or more bytes waiting to be
        /// written.
        /// </summary>
        private const int WRITEBUFFER_WATERMARK = 1024;

        // Serial sender thread
        private SerialLowDriver serial = null;
        private Thread serialThread = null;
        /// <summary>
        /// Set by Dispose to end SerialLoop.
        /// </summary>
        private bool exitting = false;
        /// <summary>
        /// FIFO of blocks from WriteDataBlock. Callers and the sender thread share it, so every
        /// access is done under a lock on it.
        /// </summary>
        private ArrayList PendingBlocks = new ArrayList();
        /// <summary>
        /// Block being sent. Only the sender thread touches it and the two fields below.
        /// </summary>
        private TransferBlock CurrentBlock = null;
        /// <summary>
        /// Next index in CurrentBlock.data to send.
        /// </summary>
        private int CurrentBlockPtr = 0;
        /// <summary>
        /// Bytes of the current block still to send.
        /// </summary>
        private int CurrentBlockSize = 0;

        // Serial receiver packet accumulator
        private string inboundBlockName = null;
        /// <summary>
        /// Size announced by the last size packet; it is used only in progress events.
        /// </summary>
        private int inboundBlockSize = 0;
        /// <summary>
        /// Content of the block being received. It is created by a size packet, or by the first
        /// content packet if no size packet came.
        /// </summary>
        private MemoryStream inboundBlock = null;

        /// <summary>
        /// Builds the driver over an AMT redirection wrapper. The sender thread is already running
        /// on return, but nothing is received until Start.
        /// </summary>
        public SerialHighDriver(AmtRedirectorWrapper port) {
            serial = new SerialLowDriver(port);

            // Attach serial events to user event sink
            serial.ProcessCharEvent += new SerialLowDriver.ProcessCharHandler(ProcessCharEventSink);
            serial.ProcessEscapeEvent += new SerialLowDriver.ProcessEscapeHandler(ProcessEscapeEventSink);
            serial.ProcessPacketEvent += new SerialLowDriver.ProcessPacketHandler(ProcessPacketEventSink);
            serial.ProcessSpecialEvent += new SerialLowDriver.ProcessSpecialHandler(ProcessSpecialEventSink);

            // Start the sender thread
            serialThread = new Thread(new ThreadStart(SerialLoop));
            serialThread.Start();
        }

        /// <summary>
        /// Same as above, but over a network stream.
        /// </summary>
        public SerialHighDriver(System.Net.Sockets.NetworkStream NetStream)
        {
            serial = new SerialLowDriver(NetStream);

            // Attach serial events to user event sink
            serial.ProcessCharEvent += new SerialLowDriver.ProcessCharHandler(ProcessCharEventSink);
            serial.ProcessEscapeEvent += new SerialLowDriver.ProcessEscapeHandler(ProcessEscapeEventSink);
            serial.ProcessPacketEvent += new SerialLowDriver.ProcessPacketHandler(ProcessPacketEventSink);
            serial.ProcessSpecialEvent += new SerialLowDriver.ProcessSpecialHandler(ProcessSpecialEventSink);

            // Start the sender thread
            serialThread = new Thread(new ThreadStart(SerialLoop));
            serialThread.Start();
        }

        /// <summary>
        /// Stops the sender thread, detaches from the low driver and disposes it. A second call
        /// does nothing, because serial is then null.
        /// </summary>
        public void Dispose() {
            if (serial != null) {
                exitting = true;
                // Waits at most 20 × 50 ms = 1 second for SerialLoop to see the flag; if the
                // thread is still running after that, it is left running.
                for (int i = 0; serialThread.IsAlive && i < 20; i++) { Thread.Sleep(50); }
                serialThread = null;

                // Detach serial events
                serial.ProcessCharEvent -= new SerialLowDriver.ProcessCharHandler(ProcessCharEventSink);
                serial.ProcessEscapeEvent -= new SerialLowDriver.ProcessEscapeHandler(ProcessEscapeEventSink);
                serial.ProcessPacketEvent -= new SerialLowDriver.ProcessPacketHandler(ProcessPacketEventSink);
                serial.ProcessSpecialEvent -= new SerialLowDriver.ProcessSpecialHandler(ProcessSpecialEventSink);
                serial.Dispose();
                serial = null;
            }
        }

        /// <summary>
        /// Returns IMR_RES_UNKNOWN after Dispose; otherwise starts receiving on the low driver.
        /// </summary>
        public AmtRedirectorWrapper.IMRResult Start() {
            if (serial == null) return AmtRedirectorWrapper.IMRResult.IMR_RES_UNKNOWN;
            return serial.Start();
        }

        /// <summary>
        /// Sender thread body. Each pass either starts the next queued block by sending its name
        /// and size packets, or sends one content packet of the current block, so the exit flags
        /// are checked between packets. Example: a 120-byte block named A gives packet 1 "A",
        /// packet 2 "120", packets 3 with 50, 50 and 20 bytes, then packet 4. The progress events
        /// report 50, 100 and 120 of 120.
        /// </summary>
        private void SerialLoop() {
            while (!exitting && !globalexit) {
                // Data moves only when the low driver's pending byte count is under the watermark;
                // otherwise the thread sleeps.
                if (serial.BytesToWrite < WRITEBUFFER_WATERMARK) {
                    if (CurrentBlock == null) {
                        // The header packets are written while the queue is locked, so
                        // WriteDataBlock callers wait until they are out.
                        lock (PendingBlocks) {
                            if (PendingBlocks.Count > 0) {
                                CurrentBlock = (TransferBlock)PendingBlocks[0];
                                PendingBlocks.RemoveAt(0);
                                CurrentBlockPtr = CurrentBlock.offset;
                                CurrentBlockSize = CurrentBlock.length;

                                // Send the block name
                                byte[] NameBuffer = System.Text.Encoding.UTF8.GetBytes(CurrentBlock.name);
                                WritePacket(1, NameBuffer);

                                // Send the block length
                                NameBuffer = System.Text.Encoding.UTF8.GetBytes(CurrentBlockSize.ToString());
                                // The size is sent as decimal text, e.g. 120 becomes the three
                                // bytes "120".
                                WritePacket(2, NameBuffer);

                                // If the block length is zero, send the EOF
                                if (CurrentBlockSize == 0) {
                                    // A zero-length block is complete at once: name, size "0" and
                                    // the end packet, with no content packets and no progress
                                    // events.
                                    WritePacket(4, null);
                                    CurrentBlock = null;
                                    CurrentBlockPtr = 0;
                                }
                            } else {
                                // Nothing is queued and exit was requested, so leave without
                                // sleeping.
                                if (exitting || globalexit) return; // Exit requested, lets go!
                            }
                        }
                        // Sleeps only when no block is active, so a new block's first content
                        // packet goes out in the same pass.
                        if (CurrentBlock == null) Thread.Sleep(LOOP_TIMEOUT);
                    }

                    if (CurrentBlock != null) {
                        // The last packet takes whatever is left, so its size is the smaller of 50
                        // and the remaining count.
                        int thisPacketSize = Math.Min(PACKET_SIZE, CurrentBlockSize);
                        byte[] thisPacket = new byte[thisPacketSize];
                        Array.Copy(CurrentBlock.data, CurrentBlockPtr, thisPacket, 0, thisPacketSize);
                        WritePacket(3, thisPacket);
                        CurrentBlockPtr += thisPacketSize;
                        CurrentBlockSize -= thisPacketSize;
                        // Outbound progress is raised after every content packet; current is the
                        // length minus what remains.
                        if (ProcessDataBlockProgressEvent != null) ProcessDataBlockProgressEvent(this, false, CurrentBlock.name, CurrentBlock.length, (CurrentBlock.length - CurrentBlockSize));
                        if (CurrentBlockSize == 0) {
                            // End of block, send the EOF
                            WritePacket(4, null);
                            CurrentBlock = null;
                            CurrentBlockPtr = 0;
                        }
                    }
                } else {
                    if (exitting || globalexit) return; // Exit requested, lets go!
                    Thread.Sleep(LOOP_TIMEOUT);
                }
            }
        }

        /// <summary>
        /// Forwards the low driver's event with this object as sender.
        /// </summary>
        private void ProcessCharEventSink(SerialLowDriver sender, byte c) {
            if (ProcessCharEvent != null) ProcessCharEvent(this, c);
        }

        private void ProcessEscapeEventSink(SerialLowDriver sender, byte code, int[] args) {
            // In ANSI terminals ESC[row;colf positions the cursor like ESC[row;colH, so 'f' is
            // reported as MoveCursor.
            if (code == 'f') code = (byte)'H';
            if (ProcessEscapeEvent != null) ProcessEscapeEvent(this, (EscCode)code, args);
        }

        /// <summary>
        /// Reassembles blocks from the packet sequence that SerialLoop sends: name (1), size (2),
        /// content (3, repeated) and end (4). Other known commands become ProcessDataBlockEvent
        /// calls with a fixed name and null data. Unknown command numbers are ignored.
        /// </summary>
        private void ProcessPacketEventSink(SerialLowDriver sender, int command, byte[] data) {
            switch (command) {
                case 1: {
					// Transfer Block Name
                    inboundBlockName = System.Text.Encoding.UTF8.GetString(data);
                    break;
                }
                case 2: {
					// Transfer Block Size
                    inboundBlockSize = int.Parse(System.Text.Encoding.UTF8.GetString(data));
                    inboundBlock = new MemoryStream();
                    if (ProcessDataBlockProgressEvent != null) ProcessDataBlockProgressEvent(this, true, inboundBlockName, inboundBlockSize, (int)(inboundBlock.Length));
                    break;
                }
                case 3: {
					// Transfer Block Content
                    if (inboundBlock == null) inboundBlock = new MemoryStream();
                    inboundBlock.Write(data, 0, data.Length);
                    if (ProcessDataBlockProgressEvent != null) ProcessDataBlockProgressEvent(this, true, inboundBlockName, inboundBlockSize, (int)(inboundBlock.Length));
                    break;
                }
                // The block event fires only if a name packet has been seen. The name is never
                // cleared, so a later block that has no name packet reuses it.
                case 4: {
					// Transfer Block EOF
                    if ((inboundBlockName != null) && (ProcessDataBlockEvent != null)) ProcessDataBlockEvent(this, inboundBlockName, inboundBlock.ToArray());
                    inboundBlock = null; inboundBlockSize = 0;
                    break;
                }
                case 5: {
					// Telnet Exit, return to this wrapper
                    if (ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, "EXIT", null);
                    inboundBlock = null; inboundBlockSize = 0;
                    break;
                }
                case 6: {
					// Ping
                    if (ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, "PING", null);
                    // A ping is answered at once with a pong packet, bypassing the block queue.
                    WritePacket(7, null);
                    break;
                }
                case 7: {
					// Pong
                    if (ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, "PONG", null);
                    break;
                }
                // int.MaxValue is the command the low driver reports when its network stream ends
                // or fails.
                case int.MaxValue: {
					// Quit
                    if (ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, "QUIT", null);
                    inboundBlock = null; inboundBlockSize = 0;
                    break;
                }
            }
        }

        private void ProcessSpecialEventSink(SerialLowDriver sender, SerialLowDriver.SpecialCommand command) {
            if (ProcessSpecialEvent != null) ProcessSpecialEvent(this, (SpecialCommand)command);
        }

        /// <summary>
        /// Sends command 6 directly. The peer's ProcessPacketEventSink answers with command 7,
        /// which is reported here as a PONG block event.
        /// </summary>
        public void Ping() {
            WritePacket(6, null);
        }

        /// <summary>
        /// Frames a packet as ESC [ command ; length @ followed by length raw bytes; e.g. command 2
        /// with "120" becomes ESC[2;3@120. Null or empty data gives length 0 and no payload, which
        /// the receiver treats as a complete packet.
        /// </summary>
        private void WritePacket(int command, byte[] data) {
            // Holding the lock across header and payload keeps other writers from inserting bytes
            // between them. The nested locks in WriteEsc and Write reenter the same monitor.
            lock (serial) {
                if ((data != null) && (data.Length > 0)) {
                    WriteEsc((byte)'@', command, data.Length);
                    Write(data);
                } else {
                    WriteEsc((byte)'@', command, 0);
                }
            }
        }

        /// <summary>
        /// Direct writes bypass the block queue; they are kept apart from packets only by this
        /// lock.
        /// </summary>
        public void Write(byte text) {
            lock (serial) {
                serial.Write(text);
            }
        }

        public void Write(string text) {
            lock (serial) {
                serial.Write(text);
            }
        }

        public void Write(byte[] buffer) {
            lock (serial) {
                serial.Write(buffer);
            }
        }

        /// <summary>
        /// The escape writers build ESC [ args code; e.g. WriteEsc('H', 5, 10) sends ESC[5;10H.
        /// </summary>
        public void WriteEsc(byte code) {
            lock (serial) {
                serial.Write(new byte[] { 27, (byte)'[', code });
            }
        }

        public void WriteEsc(byte code, string args) {
            lock (serial) {
                serial.Write("\x001B[" + args + (char)code);
            }
        }

        public void WriteEsc(byte code, int arg) {
            lock (serial) {
                serial.Write("\x001B[" + arg.ToString() + (char)code);
            }
        }

        public void WriteEsc(byte code, int arg1, int arg2) {
            lock (serial) {
                serial.Write("\x001B[" + arg1.ToString() + ";" + arg2.ToString() + (char)code);
            }
        }

        public void WriteEsc(byte code, int arg1, int arg2, int arg3) {
            lock (serial) {
                serial.Write("\x001B[" + arg1.ToString() + ";" + arg2.ToString() + ";" + arg3.ToString() + (char)code);
            }
        }

        /// <summary>
        /// Sends ESC[2J.
        /// </summary>
        public void WriteClearScreen() {
            WriteEsc((byte)'J', 2);
        }

        /// <summary>
        /// These fixed key sequences are written at once, not queued behind data blocks.
        /// </summary>
        public void WriteKeyUp() {
            Write(new byte[] { 27, (byte)'[', (byte)'A' });
        }

        public void WriteKeyDown() {
            Write(new byte[] { 27, (byte)'[', (byte)'B' });
        }

        public void WriteKeyRight() {
            Write(new byte[] { 27, (byte)'[', (byte)'C' });
        }

        public void WriteKeyLeft() {
            Write(new byte[] { 27, (byte)'[', (byte)'D' });
        }

        public void WriteKeyHome() {
            Write(new byte[] { 27, (byte)'[', (byte)'H' });
        }

        public void WriteKeyEnd() {
            Write(new byte[] { 27, (byte)'[', (byte)'K' });
        }

        public void WriteKeyInsert() {
            Write(new byte[] { 27, (byte)'[', (byte)'@' });
        }

        public void WriteKeyDelete() {
            Write(new byte[] { 27, (byte)'[', (byte)'P' });
        }

        public void WriteKeyPageUp() {
            Write(new byte[] { 27, (byte)'[', (byte)'?' });
        }

        public void WriteKeyPageDown() {
            Write(new byte[] { 27, (byte)'[', (byte)'/' });
        }

        public void WriteKeyF1() {
            Write(new byte[] { 27, (byte)'[', (byte)'O', (byte)'P' });
        }

        public void WriteKeyF2() {
            Write(new byte[] { 27, (byte)'[', (byte)'O', (byte)'Q' });
        }

        public void WriteKeyF3() {
            Write(new byte[] { 27, (byte)'[', (byte)'O', (byte)'w' });
        }

        public void WriteKeyF4() {
            Write(new byte[] { 27, (byte)'[', (byte)'O', (byte)'x' });
        }

        public void WriteKeyF5() {
            Write(new byte[] { 27, (byte)'[', (byte)'O', (byte)'t' });
        }

        public void WriteKeyF6() {
            Write(new byte[] { 27, (byte)'[', (byte)'O', (byte)'u' });
        }

        public void WriteKeyF7() {
            Write(new byte[] { 27, (byte)'[', (byte)'O', (byte)'q' });
        }

        public void WriteKeyF8() {
            Write(new byte[] { 27, (byte)'[', (byte)'O', (byte)'r' });
        }

        public void WriteKeyF9() {
            Write(new byte[] { 27, (byte)'[', (byte)'O', (byte)'p' });
        }

        public void WriteKeyF10() {
            Write(new byte[] { 27, (byte)'[', (byte)'O', (byte)'M' });
        }

        /// <summary>
        /// Packs a key event into 7 bytes and queues it as block SKEY: a press flag, then control,
        /// key and scan as big-endian 16-bit values. For example, WriteCtrlUp gives {0, 0, 8, 0, 0,
        /// 0, 17}.
        /// </summary>
        public void WriteSpecialKey(bool press, ushort control, ushort key, ushort scan) {
            byte[] data = new byte[7];
            if (press) data[0] = 1;
            data[1] = (byte)(control >> 8);
            data[2] = (byte)control;
            data[3] = (byte)(key >> 8);
            data[4] = (byte)key;
            data[5] = (byte)(scan >> 8);
            data[6] = (byte)scan;
            WriteDataBlock("SKEY", data);
        }

        public void WriteAltDown() {
            WriteSpecialKey(true, 0, 0, 18);
        }

        public void WriteAltUp() {
            WriteSpecialKey(false, 2, 0, 18);
        }

        public void WriteCtrlDown() {
            WriteSpecialKey(true, 0, 0, 17);
        }

        public void WriteCtrlUp() {
            WriteSpecialKey(false, 8, 0, 17);
        }

        /// <summary>
        /// Queues the whole array, and null data becomes a zero-length block. The array is stored,
        /// not copied, so changing it before it is sent changes what goes out.
        /// </summary>
        public void WriteDataBlock(string name, byte[] data) {
            TransferBlock block = new TransferBlock();
            block.name = name;
            block.data = data;
            block.offset = 0;
            if (data != null) {
                block.length = data.Length;
            } else {
                block.length = 0;
            }
            lock (PendingBlocks) {
                PendingBlocks.Add(block);
            }
        }

        /// <summary>
        /// Queues data[offset .. offset+length); SerialLoop's Array.Copy uses the range as given.
        /// </summary>
        public void WriteDataBlock(string name, byte[] data, int offset, int length)
        {
            TransferBlock block = new TransferBlock();
            block.name = name;
            block.data = data;
            block.offset = offset;
            block.length = length;
            lock (PendingBlocks)
            {
                PendingBlocks.Add(block);
            }
        }

        /// <summary>
        /// Feeds a recorded byte stream through the receive parser, which raises the same events as
        /// live data.
        /// </summary>
        public void ReplayStream(System.IO.FileStream stream) {
            if (serial != null) serial.ReplayStream(stream);
        }

        /// <summary>
        /// When set, every received buffer is appended to this file before it is parsed.
        /// </summary>
        public FileStream RawCaptureStream {
            get { return serial.RawCaptureStream; }
            set { serial.RawCaptureStream = value; }
        }

        /// <summary>
        /// This is static, so setting it stops the sender thread of every instance.
        /// </summary>
        public static bool globalexit = false;
    }
}
