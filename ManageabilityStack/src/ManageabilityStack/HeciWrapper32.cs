/*
 * Declares the native HECI entry points exported by HeciWrapper32.dll for P/Invoke: initialize
 * with a client GUID, send and receive messages with timeouts, run an ioctl, query the buffer size
 * and handle, and deinitialize. HeciWrapperGen calls these when Utils.is64Bit is false. Buffers
 * are passed as IntPtr, so callers supply the unmanaged memory, and the DLL is loaded only on the
 * first call.
 */
using System;
using System.Runtime.InteropServices;

namespace ManageabilityStack
{
    internal class HeciWrapper32
    {
        [DllImport("HeciWrapper32.dll", EntryPoint = "HECI_Init")]
        public static extern int HECI_Init(byte[] guid);

        [DllImport("HeciWrapper32.dll", EntryPoint = "HECI_Deinit")]
        public static extern void HECI_Deinit();

        [DllImport("HeciWrapper32.dll", EntryPoint = "HECI_doIoctl")]
        public static extern int HECI_doIoctl(int code, IntPtr inbuf, int inlen, IntPtr outbuf, int outlen);

        [DllImport("HeciWrapper32.dll", EntryPoint = "HECI_ReceiveMessage")]
        public static extern int HECI_ReceiveMessage(IntPtr buffer, int len, int timeout);

        [DllImport("HeciWrapper32.dll", EntryPoint = "HECI_SendMessage")]
        public static extern int HECI_SendMessage(IntPtr buffer, int len, int timeout);

        [DllImport("HeciWrapper32.dll", EntryPoint = "HECI_GetBufferSize")]
        public static extern UInt64 HECI_GetBufferSize();

        [DllImport("HeciWrapper32.dll", EntryPoint = "HECI_GetHandle")]
        public static extern IntPtr HECI_GetHandle();
    }
}
