// Device stand-in for the management firmware the tools talk to (no real device is here).
// Usage: mono AmtDevice.exe [port] [user] [password]   (defaults: 16992 admin P@ssw0rd)
// Listens on 127.0.0.1 only; its state is loaded from device.txt beside the program.
using System;
using System.IO;

namespace AmtDevice
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 16992;
            string user = args.Length > 1 ? args[1] : "admin";
            string password = args.Length > 2 ? args[2] : "P@ssw0rd";
            DeviceServer server = new DeviceServer(port, user, password, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "device.txt"));
            server.Start();
            Console.WriteLine("Device stand-in listening on http://127.0.0.1:" + server.Port + "/wsman (user " + user + "). Press Enter to stop.");
            if (Console.ReadLine() == null) System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            server.Stop();
        }
    }
}
