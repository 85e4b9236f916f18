using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Collections;
using System.IO;

//
// Provide enhanced serial communications, implements protocol layer.
//

namespace ManageabilityOutpostTool
{
	public class SerialHighDriver
	{
		private const int LOOP_TIMEOUT = 50;
		private const int PACKET_SIZE = 512;
		private const int WRITEBUFFER_WATERMARK = 1024;

		//
		// Top level exports
		//

		public event SerialOutputHandler SerialOutputEvent;				// Redirect Serial Debug Output
		public event ProcessCharHandler ProcessCharEvent;				// Incoming raw character data
		public event ProcessEscapeHandler ProcessEscapeEvent;			// A complete escape sequence was received
		public event ProcessDataBlockProgressHandler ProcessDataBlockProgressEvent;	// Incoming data block progress
		public event ProcessDataBlockHandler ProcessDataBlockEvent;		// Incoming data block ready

		//
		// Below is all the driver code...
		//

		private SerialLowDriver serial;
		private bool exitting = false;

		// Output data blocks handling
		private ArrayList PendingBlocks = new ArrayList();				// Output data blocks waiting for transmit.
		private TransferBlock CurrentBlock = null;						// Output pending block
		private int CurrentBlockPtr = 0;
		private int CurrentBlockSize = 0;

		// Input data blocks handling
		private string inboundBlockName = null;							// Current inbound name
		private int inboundBlockSize = 0;								// Current inbound total size
		private MemoryStream inboundBlock = null;						// Current inbound stream

		// Input/Output thread
		private Thread serialThread;

		//
		// Data blocks
		//
		private class TransferBlock
		{
			public string name;
			public byte[] data;
			public int offset;
			public int length;
		};

		//
		// Init the core serial driver
		//
		public SerialHighDriver(string port) : this(new SerialLowDriver(port)) { }

		public SerialHighDriver(System.Net.Sockets.NetworkStream stream) : this(new SerialLowDriver(stream)) { }

		private SerialHighDriver(SerialLowDriver low)
		{
			// Setup the low driver and hookup events
			serial = low;
			serial.ProcessCharEvent += new SerialLowDriver.ProcessCharHandler(ProcessCharEventSink);
			serial.ProcessEscapeEvent += new SerialLowDriver.ProcessEscapeHandler(ProcessEscapeEventSink);
			serial.ProcessPacketEvent += new SerialLowDriver.ProcessPacketHandler(ProcessPacketEventSink);
			serial.SerialOutputEvent += new SerialLowDriver.SerialOutputHandler(SerialOutputSink);

			// Start the input/output thread
			serialThread = new Thread(new ThreadStart(SerialLoop));
			serialThread.Start();
		}

		//
		// Handle the low layer SerialOutput event
		//
		private void SerialOutputSink(SerialLowDriver sender, byte[] buf, int offset, int length)
		{
			if (SerialOutputEvent != null) SerialOutputEvent(this, buf, offset, length);
		}

		//
		// Dispose serial port, return only after the input/output thread is stopped
		//
		public void Dispose()
		{
			if (serial == null) return;

			// Signal exit
			exitting = true;

			// Send NOP to terminate loop if needed.
			WritePacket(5, null, 0, 0);

			// Wait for the loop to stop
			while (serialThread.IsAlive) Thread.Sleep(10);
			serialThread = null;

			// Close the serial port.
			serial.Dispose();
			serial = null;
		}

		//
		// We want to know how many bytes are left on the output queue
		//
		public int BytesToWrite { get { return serial.BytesToWrite; } }

		//
		// Thread loop thig thread, this is the input/output thread
		//
		private void SerialLoop()
		{
			// This loop runs the outbound queue and send new packets to the other side.
			try
			{
				while (!exitting)
				{
					if (serial.BytesToWrite < WRITEBUFFER_WATERMARK)
					{
						if (CurrentBlock == null)
						{
							// Get a new block from the queue
							lock (PendingBlocks)
							{
								if (PendingBlocks.Count > 0)
								{
									CurrentBlock = (TransferBlock)PendingBlocks[0];
									PendingBlocks.RemoveAt(0);
									CurrentBlockPtr = CurrentBlock.offset;
									CurrentBlockSize = CurrentBlock.length;

									// Send Start-Of-Block packets
									byte[] s = Encoding.UTF8.GetBytes(CurrentBlock.name);
									WritePacket(1, s, 0, s.Length);
									s = Encoding.UTF8.GetBytes(CurrentBlockSize.ToString());
									WritePacket(2, s, 0, s.Length);

									// Handle zero length block now
									if (CurrentBlockSize == 0)
									{
										WritePacket(4, null, 0, 0);
										CurrentBlock = null;
										CurrentBlockPtr = 0;
									}
								}
								else
								{
									if (exitting) break;	// If exitting, exit now.
									Monitor.Wait(PendingBlocks, LOOP_TIMEOUT);	// Releases the queue while waiting, so WriteDataBlock is not starved
								}
							}
						}

						// If needed, send a block out
						if (CurrentBlock != null)
						{
							// Send a big block of data
							int s = Math.Min(PACKET_SIZE, CurrentBlockSize);
							WritePacket(3, CurrentBlock.data, CurrentBlockPtr, s);
							CurrentBlockPtr += s;
							CurrentBlockSize -= s;

							// When done, send the End-of-Block
							if (CurrentBlockSize == 0)
							{
								WritePacket(4, null, 0, 0);
								CurrentBlock = null;
								CurrentBlockPtr = 0;
							}
						}
					}
					else
					{
						if (exitting) break;	// If exitting, exit now.
						Thread.Sleep(LOOP_TIMEOUT);
					}
				}
			}
			catch (ThreadInterruptedException) { }
			catch (ThreadAbortException) { }
		}

		private void ProcessCharEventSink(SerialLowDriver sender, byte c)
		{
			if (ProcessCharEvent != null) ProcessCharEvent(this, c);
		}

		private void ProcessEscapeEventSink(SerialLowDriver sender, byte code, int[] args)
		{
			if (code == 102) code = (byte)'H';
			if (ProcessEscapeEvent != null) ProcessEscapeEvent(this, (EscCode)code, args);
		}

		// Process incoming packets, this code is the heart of the protocol
		private void ProcessPacketEventSink(SerialLowDriver sender, int command, byte[] data)
		{
			switch (command)
			{
				case 1: // Start of block
					inboundBlockName = Encoding.UTF8.GetString(data);
					break;
				case 2: // Block size
					inboundBlockSize = Int32.Parse(Encoding.UTF8.GetString(data));
					inboundBlock = new MemoryStream();
					if (ProcessDataBlockProgressEvent != null) ProcessDataBlockProgressEvent(this, inboundBlockName, inboundBlockSize, (int)inboundBlock.Length);
					break;
				case 3: // Block contents
					inboundBlock.Write(data, 0, data.Length);
					if (ProcessDataBlockProgressEvent != null) ProcessDataBlockProgressEvent(this, inboundBlockName, inboundBlockSize, (int)inboundBlock.Length);
					break;
				case 4: // End of block
					if (inboundBlockName != null) { if (ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, inboundBlockName, inboundBlock.ToArray()); }
					inboundBlock = null;
					inboundBlockSize = 0;
					break;
				case 5: // NOP
					if (ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, "EXIT", null);
					inboundBlock = null;
					inboundBlockSize = 0;
					break;
				case 6: // Ping
					if (ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, "PING", null);
					WritePacket(7, null, 0, 0);
					break;
				case 7: // Pong
					if (ProcessDataBlockEvent != null) ProcessDataBlockEvent(this, "PONG", null);
					break;
			}
		}

		//
		// Send a ping to the agent
		//
		public void Ping()
		{
			WritePacket(6, null, 0, 0);
		}

		//
		// Write a protocol packet out
		//
		private void WritePacket(int command, byte[] data, int offset, int length)
		{
			lock (serial)
			{
				WriteEsc((byte)'@', command, length);
				if (data != null && length != 0) Write(data, offset, length);
			}
		}

		// Write unprocessed binary out to serial port
		public void Write(byte text)
		{
			lock (serial)
			{
				serial.Write(text);
			}
		}

		// Write unprocessed binary out to serial port
		public void Write(string text)
		{
			lock (serial)
			{
				serial.Write(text);
			}
		}

		// Write unprocessed binary out to serial port
		public void Write(byte[] buffer)
		{
			lock (serial)
			{
				serial.Write(buffer);
			}
		}

		// Write unprocessed binary out to serial port
		public void Write(byte[] buffer, int offset, int length)
		{
			lock (serial)
			{
				serial.Write(buffer, offset, length);
			}
		}

		// Write out a terminal emulation escape sequence
		public void WriteEsc(byte code)
		{
			lock (serial)
			{
				serial.Write(new byte[3] { 0x1B, (byte)'[', code });
			}
		}

		// Write out a terminal emulation escape sequence
		public void WriteEsc(byte code, string args)
		{
			lock (serial)
			{
				serial.Write("\u001B[" + args + ((char)code).ToString());
			}
		}

		// Write out a terminal emulation escape sequence
		public void WriteEsc(byte code, int arg)
		{
			lock (serial)
			{
				serial.Write("\u001B[" + arg.ToString() + ((char)code).ToString());
			}
		}

		// Write out a terminal emulation escape sequence
		public void WriteEsc(byte code, int arg1, int arg2)
		{
			lock (serial)
			{
				serial.Write("\u001B[" + arg1.ToString() + ";" + arg2.ToString() + ((char)code).ToString());
			}
		}

		// Write out a terminal emulation escape sequence
		public void WriteEsc(byte code, int arg1, int arg2, int arg3)
		{
			lock (serial)
			{
				serial.Write("\u001B[" + arg1.ToString() + ";" + arg2.ToString() + ";" + arg3.ToString() + ((char)code).ToString());
			}
		}

		// Write out a clear-screen escape sequence
		public void WriteClearScreen()
		{
			WriteEsc((byte)'J', 2);
		}

		// Write out the ASCII code for the up-arrow key
		public void WriteKeyUp()
		{
			serial.Write(new byte[3] { 0x1B, (byte)'[', (byte)'A' });
		}

		// Write out the ASCII code for the down-arrow key
		public void WriteKeyDown()
		{
			serial.Write(new byte[3] { 0x1B, (byte)'[', (byte)'B' });
		}

		// Write out the ASCII code for the right-arrow key
		public void WriteKeyRight()
		{
			serial.Write(new byte[3] { 0x1B, (byte)'[', (byte)'C' });
		}

		// Write out the ASCII code for the left-arrow key
		public void WriteKeyLeft()
		{
			serial.Write(new byte[3] { 0x1B, (byte)'[', (byte)'D' });
		}

		// Write out a terminal emulator cursor move sequence
		public void WriteCursorMove(byte x, byte y)
		{
			WriteEsc((byte)'H', y, x);
		}

		// Transfer a data block to another device.
		// Provide a name and the data to send.
		public void WriteDataBlock(string name, byte[] data)
		{
			TransferBlock b = new TransferBlock();
			b.name = name;
			b.data = data;
			b.offset = 0;
			if (data != null) { b.length = data.Length; } else { b.length = 0; }
			lock (PendingBlocks) { PendingBlocks.Add(b); }
		}

		// Transfer a portion of a data block to another device.
		// Provide a name and data to send.
		public void WriteDataBlock(string name, byte[] data, int offset, int length)
		{
			TransferBlock b = new TransferBlock();
			b.name = name;
			b.data = data;
			b.offset = offset;
			b.length = length;
			lock (PendingBlocks) { PendingBlocks.Add(b); }
		}

		// Delegates
		public delegate void SerialOutputHandler(SerialHighDriver sender, byte[] buf, int offset, int length);
		public delegate void ProcessCharHandler(SerialHighDriver sender, byte c);
		public delegate void ProcessEscapeHandler(SerialHighDriver sender, EscCode code, int[] args);
		public delegate void ProcessDataBlockProgressHandler(SerialHighDriver sender, string name, int total, int current);
		public delegate void ProcessDataBlockHandler(SerialHighDriver sender, string name, byte[] data);
		
		// Group of Escape sequences
		public enum EscCode
		{
			ClearScreen = 'J',
			MoveCursor = 'H',
			ScreenAttribs = 'm',
			KeyUp = 'A',
			KeyDown = 'B',
			KeyRight = 'C',
			KeyLeft = 'D'
		};
	}
}
