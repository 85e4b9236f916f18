/*
 * Chooses between the 64-bit and 32-bit HECI bindings on every call according to Utils.is64Bit, so
 * the rest of the code calls one set of HECI functions whatever the process bitness; each method
 * passes its arguments and result through unchanged.
 */
using System;

namespace ManageabilityStack
{
    internal class HeciWrapperGen
    {
        public static int HECI_Init(byte[] guid)
        {
            // Only the binding chosen here is called, so only that DLL is loaded; a native DLL of
            // the other bitness cannot load into the process.
            if (Utils.is64Bit()) return HeciWrapper64.HECI_Init(guid);
            return HeciWrapper32.HECI_Init(guid);
        }

        public static void HECI_Deinit()
        {
            if (Utils.is64Bit()) HeciWrapper64.HECI_Deinit();
            else HeciWrapper32.HECI_Deinit();
        }

        public static int HECI_doIoctl(int code, IntPtr inbuf, int inlen, IntPtr outbuf, int outlen)
        {
            if (Utils.is64Bit()) return HeciWrapper64.HECI_doIoctl(code, inbuf, inlen, outbuf, outlen);
            return HeciWrapper32.HECI_doIoctl(code, inbuf, inlen, outbuf, outlen);
        }

        public static int HECI_ReceiveMessage(IntPtr buffer, int len, int timeout)
        {
            if (Utils.is64Bit()) return HeciWrapper64.HECI_ReceiveMessage(buffer, len, timeout);
            return HeciWrapper32.HECI_ReceiveMessage(buffer, len, timeout);
        }

        public static int HECI_SendMessage(IntPtr buffer, int len, int timeout)
        {
            if (Utils.is64Bit()) return HeciWrapper64.HECI_SendMessage(buffer, len, timeout);
            return HeciWrapper32.HECI_SendMessage(buffer, len, timeout);
        }

        public static UInt64 HECI_GetBufferSize()
        {
            if (Utils.is64Bit()) return HeciWrapper64.HECI_GetBufferSize();
            return HeciWrapper32.HECI_GetBufferSize();
        }

        public static IntPtr HECI_GetHandle()
        {
            if (Utils.is64Bit()) return HeciWrapper64.HECI_GetHandle();
            return HeciWrapper32.HECI_GetHandle();
        }
    }
}
