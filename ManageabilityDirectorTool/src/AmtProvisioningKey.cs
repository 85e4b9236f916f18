/*
 * Creates and formats provisioning keys. A PID is seven base-36 characters plus a checksum
 * character, shown as two dashed groups of four. A PPS is eight four-character groups, each three
 * characters plus a checksum. PIDs come from a counter kept in the registry value NextKeyPid,
 * which GetNextKey advances on every call. Random PPS characters come from a shared cryptographic
 * generator drawn without modulo bias. Instances are serializable so the key store can save whole
 * arrays of them in the registry.
 */
namespace ManageabilityDirectorTool
{
    using Microsoft.Win32;
    using System;
    using System.Security.Cryptography;

    [Serializable]
    public class AmtProvisioningKey
    {
        /// <summary>
        /// Formatted PID such as "ABCD-EFGH"; the key store uses it as its hashtable key.
        /// </summary>
        public string Pid;
        public string Pps;
        public AmtProvisioningKeyState State;
        public DateTime GenTime;
        public int HelloRequests;
        public int CompletedRequests;
        public string AdminPassword;
        public string ConfigurationProfile;
        public string SecurityTemplate;
        public byte[] NodeId;
        public Guid UserId;
        public string Username;
        /// <summary>
        /// Base-36 digit set used for random characters and checksum characters, and as the digit
        /// order of the PID counter.
        /// </summary>
        private static string alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";
        private static RandomNumberGenerator randomGenerator = RandomNumberGenerator.Create();

        public AmtProvisioningKey(string pid, string pps, AmtProvisioningKeyState state, DateTime genTime)
        {
            Pid = pid;
            Pps = pps;
            State = state;
            GenTime = genTime;
            HelloRequests = 0;
            CompletedRequests = 0;
        }

        public enum AmtProvisioningKeyState
        {
            Creation,
            Pending,
            Used
        }

        /// <summary>
        /// Returns an index in 0..max-1 by redrawing bytes at or above the largest multiple of max
        /// that fits in a byte. With max 36, limit is 252, so bytes 252..255 are redrawn and each
        /// index has exactly seven byte values. The lock keeps concurrent callers from using the
        /// shared generator at the same moment.
        /// </summary>
        private static int NextRandomIndex(int max)
        {
            byte[] buffer = new byte[1];
            int limit = 256 - (256 % max);
            lock (randomGenerator)
            {
                do
                {
                    randomGenerator.GetBytes(buffer);
                }
                while (buffer[0] >= limit);
            }
            return buffer[0] % max;
        }

        /// <summary>
        /// Sums the character codes and maps the sum onto the alphabet; for "ABC" the sum is
        /// 65+66+67=198, and 198 % 36 = 18 gives 'I'.
        /// </summary>
        private static char ComputeChecksum(string s)
        {
            int sum = 0;
            for (int i = 0; i < s.Length; i++) sum += s[i];
            return alphabet[sum % alphabet.Length];
        }

        /// <summary>
        /// Takes exactly seven characters, appends their checksum and splits the eight characters
        /// 4-4 with a dash; any other length returns null.
        /// </summary>
        private static string GenerateUserPid(string userPid)
        {
            if (userPid.Length != 7) return null;
            userPid += ComputeChecksum(userPid).ToString();
            return userPid.Substring(0, 4) + "-" + userPid.Substring(4, 4);
        }

        /// <summary>
        /// Treats the first seven characters of an eight-character PID as a base-36 odometer, adds
        /// one from the right and recomputes the checksum. For "0000-9ZZx", both Z's roll over to
        /// '0' with a carry, and '9' becomes ':', which is mapped to 'A', giving "0000-A00" plus a
        /// new checksum. The old checksum character is discarded, not checked.
        /// </summary>
        private static string GenerateNextPid(string pid)
        {
            pid = pid.Replace("-", "").Trim();
            if (pid.Length != 8) return null;

            pid = pid.Substring(0, 7);
            char[] digits = pid.ToCharArray();
            bool carry = true;
            for (int i = 6; i >= 0; i--)
            {
                if (!carry) continue;
                carry = false;
                digits[i] = (char)((byte)digits[i] + 1);
                if (digits[i] == ':') digits[i] = 'A';
                if (digits[i] > 'Z')
                {
                    carry = true;
                    digits[i] = '0';
                }
            }
            pid = new string(digits);
            pid += ComputeChecksum(pid).ToString();
            return pid.Substring(0, 4) + "-" + pid.Substring(4, 4);
        }

        /// <summary>
        /// Reads the last issued PID, advances it and writes the new value back, so the registry
        /// holds the PID just handed out; a stored value of the wrong length restarts the sequence
        /// from the default.
        /// </summary>
        private static string GetNextPid(RegistryKey reg)
        {
            string pid = (string)reg.GetValue("NextKeyPid", "0000-0000");
            if (pid == null) pid = "0000-0000";
            pid = GenerateNextPid(pid);
            if (pid == null) pid = GenerateNextPid("0000-0000");
            reg.SetValue("NextKeyPid", pid);
            return pid;
        }

        /// <summary>
        /// Builds eight groups of three random characters plus a checksum, joined by seven dashes,
        /// for 39 characters in all.
        /// </summary>
        private static string GenerateRandomPps()
        {
            string pps = "";
            for (int group = 0; group < 8; group++)
            {
                string block = "";
                for (int i = 0; i < 3; i++) block += alphabet[NextRandomIndex(alphabet.Length)].ToString();
                block += ComputeChecksum(block).ToString();
                pps += block;
                if (group < 7) pps += "-";
            }
            return pps;
        }

        /// <summary>
        /// Same layout as GenerateRandomPps, but the 24 characters come from the caller, three per
        /// group; any other length returns null.
        /// </summary>
        private static string GenerateUserPps(string userPps)
        {
            if (userPps.Length != 24) return null;
            string pps = "";
            for (int group = 0; group < 8; group++)
            {
                string block = userPps.Substring(group * 3, 3);
                block += ComputeChecksum(block).ToString();
                pps += block;
                if (group < 7) pps += "-";
            }
            return pps;
        }

        public static AmtProvisioningKey GetNextKey(RegistryKey reg)
        {
            return new AmtProvisioningKey(GetNextPid(reg), GenerateRandomPps(), AmtProvisioningKeyState.Pending, DateTime.Now);
        }

        public static AmtProvisioningKey GetNullKey()
        {
            return new AmtProvisioningKey(GenerateUserPid("0000000"), GenerateUserPps("000000000000000000000000"), AmtProvisioningKeyState.Pending, DateTime.Now);
        }

        public static string GetFullPps()
        {
            return GenerateRandomPps();
        }

        /// <summary>
        /// Keeps the first 30 characters of the fixed-digit PPS, which are six groups and their
        /// dashes. It then takes characters 30..38, the last two groups, from a random PPS.
        /// </summary>
        public static string GetWeakPps()
        {
            string randomPps = GenerateRandomPps();
            string nullPps = GenerateUserPps("000000000000000000000000");
            return nullPps.Substring(0, 30) + randomPps.Substring(30, 9);
        }

        public static string GetNullPps()
        {
            return GenerateUserPps("000000000000000000000000");
        }
    }
}
