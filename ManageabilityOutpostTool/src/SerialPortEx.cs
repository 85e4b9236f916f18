using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;

//
// The serial port of SerialLowDriver, or a network stream standing in for one (a link to a
// console through a socket, or a test's stream). Only the members the driver uses are replaced.
//

namespace ManageabilityOutpostTool
{
	public class SerialPortEx : SerialPort
	{
		private NetworkStream stream = null;

		public SerialPortEx(string port, int baudRate, Parity parity, int dataBits, StopBits stopBits) : base(port, baudRate, parity, dataBits, stopBits) { }

		public SerialPortEx(NetworkStream stream)
		{
			this.stream = stream;
		}

		public new int BytesToWrite { get { return (stream == null) ? base.BytesToWrite : 0; } }

		// Read like a port: a TimeoutException when nothing came within ReadTimeout
		public new int Read(byte[] buffer, int offset, int count)
		{
			if (stream == null) return base.Read(buffer, offset, count);
			if (!stream.DataAvailable) { Thread.Sleep(ReadTimeout); throw new TimeoutException(); }
			return stream.Read(buffer, offset, count);
		}

		public new void Write(byte[] buffer, int offset, int count)
		{
			if (stream == null) base.Write(buffer, offset, count); else stream.Write(buffer, offset, count);
		}

		public new void Write(string text)
		{
			if (stream == null) { base.Write(text); return; }
			byte[] buf = Encoding.GetBytes(text);
			stream.Write(buf, 0, buf.Length);
		}

		public new void Close()
		{
			if (stream == null) base.Close(); else stream.Close();
		}
	}
}
