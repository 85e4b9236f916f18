using System;
using System.Text;
using System.IO;
using System.IO.Ports;
using System.Threading;

//
// Provide very low level serial com port access
//

namespace ManageabilityOutpostTool
{
	public class SerialLowDriver
	{
		// Handlers (delegates)
		public delegate void SerialOutputHandler(SerialLowDriver sender, byte[] buf, int offset, int length);
		public delegate void ProcessCharHandler(SerialLowDriver sender, byte c);
		public delegate void ProcessEscapeHandler(SerialLowDriver sender, byte code, int[] args);
		public delegate void ProcessPacketHandler(SerialLowDriver sender, int command, byte[] data);

		// Events
		public event SerialOutputHandler SerialOutputEvent;				// Redirect Serial Debug Output
		public event ProcessCharHandler ProcessCharEvent;				// Incoming raw character data
		public event ProcessEscapeHandler ProcessEscapeEvent;			// A complete escape sequence was received
		public event ProcessPacketHandler ProcessPacketEvent;			// A complete packet was received

		// Constants
		private const int EXIT_TIMEOUT = 30;
		private const int LOOP_TIMEOUT = 50;

		// Private data
		private string port;
		private SerialPortEx serial;
		private bool exitting = false;
		private Thread serialThread = null;

		// Private - Process Escape sequences
		private int termstate = 0;
		private int[] escNumber = new int[32];
		private int escNumberPtr = 0;

		// Private - Process the packet stream
		private byte[] packetAccumulator = null;
		private int packetAccumulatorPtr = 0;

		//
		// Init the core serial driver
		//
		public SerialLowDriver(string port)
		{
			this.port = port;

			// Init the serial port
			serial = new SerialPortEx(port, 115200, Parity.None, 8, StopBits.One);
			serial.Open();
			serial.RtsEnable = true;
			serial.DtrEnable = true;
			serial.ReadTimeout = 0;
			char[] b = new char[1024];
			try { serial.Read(b, 0, 1024); } catch (TimeoutException) { }	// Discard first data packet, keystrokes are often broken.
			serial.ReadTimeout = SerialPort.InfiniteTimeout;

			// Start the reader thread
			serialThread = new Thread(new ThreadStart(SerialLoop));
			serialThread.Start();
		}

		//
		// Init the driver on a network stream instead of a serial port
		//
		public SerialLowDriver(System.Net.Sockets.NetworkStream stream)
		{
			serial = new SerialPortEx(stream);
			serialThread = new Thread(new ThreadStart(SerialLoop));
			serialThread.Start();
		}

		//
		// Dispose serial port, return only after the input/output thread is stopped
		//
		public void Dispose()
		{
			if (serial == null) return;

			// Signal exit
			exitting = true;

			// Wait for the loop to stop
			while (serialThread.IsAlive) Thread.Sleep(10);
			serialThread = null;

			// Close the serial port.
			serial.Close();
			serial.Dispose();
			serial = null;
		}

		//
		// We want to know how many bytes are left on the output queue
		//
		public int BytesToWrite
		{
			get
			{
				if (serial == null) return 0;	// Return zero if not open
				try
				{
					return serial.BytesToWrite;
				}
				catch (IOException)
				{
					return 0;
				}
			}
		}

		//
		// Thread loop thig thread
		//
		private void SerialLoop()
		{
			serial.ReadTimeout = LOOP_TIMEOUT;

			// This loop is for the serial input.
			try
			{
				byte[] buf = new byte[200];
				while (!exitting)
				{
					int s = 0;
					try { s = serial.Read(buf, 0, 200); } catch (TimeoutException) { }
					if (s == 0) continue;

					// Put Data In The Buf
					for (int i = 0; i < s; i++)
					{
						// Process Packet
						if (termstate == 3)
						{
							// Process data blocks faster
							int l = Math.Min(packetAccumulator.Length - packetAccumulatorPtr, s - i);
							Array.Copy(buf, i, packetAccumulator, packetAccumulatorPtr, l);
							packetAccumulatorPtr += l;
							i += (l - 1);

							// Did we reached the end of that packet
							if (packetAccumulatorPtr == packetAccumulator.Length)
							{
								if (ProcessPacketEvent != null) ProcessPacketEvent(this, escNumber[0], packetAccumulator);
								packetAccumulator = null;
								termstate = 0;
							}
						} 
						else
						{
							ProcessByte(buf[i]);	// Process non-packet data
						}
					}
					if (ProcessEscapeEvent != null) ProcessEscapeEvent(this, (byte)'~', null);	// Process escape end event
				}
			}
			catch (ThreadInterruptedException) { }
			catch (ThreadAbortException) { }
		}

		//
		// Process byte in and out
		//
		private void ProcessByte(byte b)
		{
			switch (termstate)
			{
				case 0:
					if (b == 0x1B) { termstate = 1; break; }
					if (ProcessCharEvent != null) ProcessCharEvent(this, b);
					break;
				case 1:
					if (b == '[') { escNumberPtr = 0; Array.Clear(escNumber, 0, 32); termstate = 2; break; }
					termstate = 0;
					break;
				case 2:
					if (b >= '0' && b <= '9')
					{
						if (escNumber[escNumberPtr] > (Int32.MaxValue - (b - '0')) / 10) { termstate = 0; break; }	// Number too large, drop the sequence
						escNumber[escNumberPtr] = escNumber[escNumberPtr] * 10 + (b - '0');
					}
					else if (b == ';')
					{
						if (escNumberPtr >= escNumber.Length - 1) { termstate = 0; break; }	// Too many arguments, drop the sequence
						escNumberPtr++;
					}
					else if (b == '@')
					{
						// We are about to receive a packet
						if (escNumber[1] <= 0)
						{
							if (ProcessPacketEvent != null) ProcessPacketEvent(this, escNumber[0], null);	// No data
							termstate = 0;
						}
						else
						{
							packetAccumulatorPtr = 0;
							packetAccumulator = new byte[escNumber[1]];	// Get the packet data
							termstate = 3;
						}
					}
					else
					{
						int[] args = new int[escNumberPtr + 1];
						Array.Copy(escNumber, args, escNumberPtr + 1);
						if (ProcessEscapeEvent != null) ProcessEscapeEvent(this, b, args);
						termstate = 0;
					}
					break;
				case 3:
					packetAccumulator[packetAccumulatorPtr] = b;
					if (packetAccumulatorPtr == (packetAccumulator.Length - 1))
					{
						if (ProcessPacketEvent != null) ProcessPacketEvent(this, escNumber[0], packetAccumulator);
						packetAccumulator = null;
						termstate = 0;
					}
					else
					{
						packetAccumulatorPtr++;
					}
					break;
			}
		}

		// Write unprocessed binary out to serial port
		public void Write(byte text)
		{
			lock (serial)
			{
				serial.Write(new byte[1] { text }, 0, 1);
				if (SerialOutputEvent != null) SerialOutputEvent(this, new byte[1] { text }, 0, 1);
			}
		}

		// Write unprocessed binary out to serial port
		public void Write(string text)
		{
			lock (serial)
			{
				serial.Write(text);
				if (SerialOutputEvent != null)
				{
					byte[] buf = Encoding.UTF8.GetBytes(text);
					SerialOutputEvent(this, buf, 0, buf.Length);
				}
			}
		}

		// Write unprocessed binary out to serial port
		public void Write(byte[] buffer)
		{
			lock (serial)
			{
				serial.Write(buffer, 0, buffer.Length);
				if (SerialOutputEvent != null) SerialOutputEvent(this, buffer, 0, buffer.Length);
			}
		}

		// Write unprocessed binary out to serial port
		public void Write(byte[] buffer, int offset, int length)
		{
			lock (serial)
			{
				serial.Write(buffer, offset, length);
				if (SerialOutputEvent != null) SerialOutputEvent(this, buffer, offset, length);
			}
		}

		// Write out a terminal emulation escape sequence
		public void WriteEsc(byte code)
		{
			lock (serial)
			{
				serial.Write(new byte[3] { 0x1B, (byte)'[', code }, 0, 3);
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

		// Write unprocessed binary packet out to serial port
		public void WritePacket(int command, byte[] data)
		{
			WriteEsc((byte)'@', command, data.Length);
			Write(data);
		}
	}
}
