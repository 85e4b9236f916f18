using System;
using System.Threading;

namespace ManageabilityStack
{
    /// <summary>
    /// Host-based setup through the local management engine: control modes and local unprovisioning.
    /// </summary>
    public static class HostBasedSetup
    {
        public const byte CONTROL_MODE_NONE = 0, CONTROL_MODE_CLIENT = 1, CONTROL_MODE_ADMIN = 2;

        public delegate void IsHostBasedSetupPossibleAsyncCallback(bool possible);

        /// <summary>
        /// Tells the callback, from another thread, whether the engine is in client control mode,
        /// the mode the host can unprovision by itself.
        /// </summary>
        public static void IsHostBasedUnprovisionPossibleAsync(IsHostBasedSetupPossibleAsyncCallback callback)
        {
            new Thread(delegate()
            {
                HeciWrapper heci = new HeciWrapper();
                byte mode;
                byte[] allowed;
                bool possible = (GetCurrentControlModes(out mode, out allowed, heci) == AmtCallStatus.SUCCESS) && (mode == CONTROL_MODE_CLIENT);
                heci.Dispose();
                callback(possible);
            }).Start();
        }

        public static AmtCallStatus GetCurrentControlModes(out byte mode, out byte[] allowedModes, HeciWrapper heci)
        {
            mode = CONTROL_MODE_NONE;
            allowedModes = null;
            uint status;
            System.IO.BinaryReader r = heci.Request(HeciWrapper.CMD_GET_CONTROL_MODE, null, out status);
            if (r == null) return (status == uint.MaxValue) ? AmtCallStatus.FAILED_WEB_CALL : (AmtCallStatus)status;
            mode = r.ReadByte();
            allowedModes = r.ReadBytes(r.ReadByte());
            return AmtCallStatus.SUCCESS;
        }

        public static string GetControlModeString(byte mode)
        {
            switch (mode)
            {
                case CONTROL_MODE_NONE: return "None";
                case CONTROL_MODE_CLIENT: return "Client Control Mode";
                case CONTROL_MODE_ADMIN: return "Admin Control Mode";
            }
            return "Unknown (" + mode + ")";
        }

        public static string GetControlModesString(byte[] modes)
        {
            string s = "";
            foreach (byte mode in modes) s += ((s.Length > 0) ? ", " : "") + GetControlModeString(mode);
            return s;
        }

        public static AmtCallStatus UnProvisionMEI(HeciWrapper heci)
        {
            uint status;
            heci.Request(HeciWrapper.CMD_UNPROVISION, null, out status);
            return (status == uint.MaxValue) ? AmtCallStatus.FAILED_WEB_CALL : (AmtCallStatus)status;
        }
    }
}
