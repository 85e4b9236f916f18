// Redirection side of the device stand-in: serial-over-LAN sessions on 127.0.0.1, port Port + 2
// (16994 beside 16992), in the framing of ManageabilityStack.AmtRedirectorWrapper ([type][length
// u16 big-endian][payload]). It checks the user and password (MD5 of "user:nonce:password") and
// then plays the managed computer's serial console: it echoes what is typed, shows a prompt and
// answers the commands help, ver, echo <text> and exit (exit closes the session). No TLS.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AmtDevice
{
    public partial class DeviceServer
    {
        private const byte MSG_START = 0x10, MSG_START_REPLY = 0x11, MSG_AUTH = 0x13, MSG_AUTH_REPLY = 0x14, MSG_DATA = 0x28, MSG_CLOSE = 0x30;
        private TcpListener redirectionListener;

        partial void StartExtraSides()
        {
            // Without a free port Port + 2 the device simply has no redirection side.
            TcpListener listener;
            try { listener = new TcpListener(IPAddress.Loopback, Port + 2); listener.Start(); } catch (Exception) { return; }
            redirectionListener = listener;
            new Thread(() => { try { while (true) { TcpClient c = listener.AcceptTcpClient(); new Thread(() => RedirectionSession(c)) { IsBackground = true }.Start(); } } catch (Exception) { } }) { IsBackground = true }.Start();
        }

        partial void StopExtraSides()
        {
            if (redirectionListener != null) redirectionListener.Stop();
            redirectionListener = null;
        }

        private void RedirectionSession(TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream s = client.GetStream();
                    byte type;
                    byte[] msg = ReadRedirectionMessage(s, out type);
                    if (type != MSG_START || Encoding.ASCII.GetString(msg) != "SOL") return;
                    string nonce = Guid.NewGuid().ToString("N");
                    SendRedirectionMessage(s, MSG_START_REPLY, Encoding.ASCII.GetBytes("\0" + nonce));
                    msg = ReadRedirectionMessage(s, out type);
                    string[] auth = Encoding.UTF8.GetString(msg).Split('\0');
                    string expected = Md5(User + ":" + nonce + ":" + Password);
                    bool ok = type == MSG_AUTH && auth.Length == 2 && auth[0] == User && string.Equals(auth[1], expected, StringComparison.OrdinalIgnoreCase);
                    SendRedirectionMessage(s, MSG_AUTH_REPLY, new byte[] { (byte)(ok ? 0 : 1) });
                    if (!ok) return;

                    ConsoleWrite(s, "Stand-in device serial console. Type help for commands.\r\n> ");
                    StringBuilder line = new StringBuilder();
                    bool escape = false;
                    while (true)
                    {
                        msg = ReadRedirectionMessage(s, out type);
                        if (type == MSG_CLOSE) return;
                        if (type != MSG_DATA) continue;
                        foreach (byte b in msg)
                        {
                            if (escape) { escape = !char.IsLetter((char)b); continue; } // skip key sequences
                            if (b == 27) { escape = true; continue; }
                            if (b == '\r')
                            {
                                string answer = ConsoleCommand(line.ToString().Trim());
                                line.Length = 0;
                                if (answer == null) { ConsoleWrite(s, "\r\nBye.\r\n"); SendRedirectionMessage(s, MSG_CLOSE, new byte[0]); return; }
                                ConsoleWrite(s, "\r\n" + answer + "> ");
                            }
                            else if ((b == 8 || b == 127) && line.Length > 0) { line.Length--; ConsoleWrite(s, "\b \b"); }
                            else if (b >= 32 && b < 127) { line.Append((char)b); ConsoleWrite(s, ((char)b).ToString()); }
                        }
                    }
                }
                catch (Exception) { }
            }
        }

        // The console's answer to one typed line, null for exit.
        private static string ConsoleCommand(string cmd)
        {
            if (cmd == "exit") return null;
            if (cmd == "help") return "Commands: help, ver, echo <text>, exit\r\n";
            if (cmd == "ver") return "Stand-in OS version 1.0\r\n";
            if (cmd.StartsWith("echo ")) return cmd.Substring(5) + "\r\n";
            if (cmd.Length == 0) return "";
            return "Unknown command: " + cmd + "\r\n";
        }

        private static void ConsoleWrite(NetworkStream s, string text)
        {
            SendRedirectionMessage(s, MSG_DATA, Encoding.ASCII.GetBytes(text));
        }

        private static void SendRedirectionMessage(NetworkStream s, byte type, byte[] payload)
        {
            byte[] msg = new byte[payload.Length + 3];
            msg[0] = type;
            msg[1] = (byte)(payload.Length >> 8);
            msg[2] = (byte)payload.Length;
            payload.CopyTo(msg, 3);
            s.Write(msg, 0, msg.Length);
        }

        private static byte[] ReadRedirectionMessage(NetworkStream s, out byte type)
        {
            byte[] header = ReadRedirectionBytes(s, 3);
            type = header[0];
            return ReadRedirectionBytes(s, (header[1] << 8) + header[2]);
        }

        private static byte[] ReadRedirectionBytes(NetworkStream s, int len)
        {
            byte[] buf = new byte[len];
            for (int ptr = 0; ptr < len; )
            {
                int r = s.Read(buf, ptr, len - ptr);
                if (r <= 0) throw new IOException("closed");
                ptr += r;
            }
            return buf;
        }
    }
}
