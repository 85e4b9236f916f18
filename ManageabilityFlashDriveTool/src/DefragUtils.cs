using System;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace ManageabilityFlashDriveTool
{
    // Reads where a file lies on its volume from the volume's cluster map (Windows only).
    public static class DefragUtils
    {
        const uint FSCTL_GET_RETRIEVAL_POINTERS = 0x00090073;

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool DeviceIoControl(SafeFileHandle device, uint code, ref long startVcn, int inSize, [Out] byte[] outBuffer, int outSize, out int returned, IntPtr overlapped);

        // Returns the number of extra fragments of the file (0 when it is in one piece) and puts
        // the first logical cluster it uses in firstUseClusterNumber.
        public static int GetClusterUsageInfo(string path, out int firstUseClusterNumber)
        {
            using (FileStream file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                long startVcn = 0;
                byte[] buffer = new byte[16 + 16 * 64];
                int returned;
                if (!DeviceIoControl(file.SafeFileHandle, FSCTL_GET_RETRIEVAL_POINTERS, ref startVcn, 8, buffer, buffer.Length, out returned, IntPtr.Zero))
                    throw new IOException("Cluster map not available", Marshal.GetLastWin32Error());
                // RETRIEVAL_POINTERS_BUFFER: extent count, starting VCN, then (next VCN, LCN) pairs.
                int extents = BitConverter.ToInt32(buffer, 0);
                firstUseClusterNumber = extents > 0 ? (int)BitConverter.ToInt64(buffer, 24) : 0;
                return Math.Max(0, extents - 1);
            }
        }
    }
}
