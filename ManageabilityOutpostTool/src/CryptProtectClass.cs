using System;
using System.Text;
using System.Security.Cryptography;

namespace ManageabilityOutpostTool
{
    /// <summary>
    /// Protects stored secrets (the firmware password) with the framework's data protection:
    /// CPMach ties them to this computer, so the service and the control panel, running as other
    /// accounts, can both read them. cpUnencrypted stores them as they are.
    /// </summary>
    public class CryptProtectClass
    {
        public enum cpStore
        {
            cpUnencrypted,
            CPMach
        }

        private cpStore store;

        public CryptProtectClass(cpStore store)
        {
            this.store = store;
        }

        public byte[] Encrypt(byte[] data, byte[] entropy)
        {
            if (store == cpStore.cpUnencrypted) return data;
            return ProtectedData.Protect(data, entropy, DataProtectionScope.LocalMachine);
        }

        public byte[] Decrypt(byte[] data, byte[] entropy)
        {
            if (store == cpStore.cpUnencrypted) return data;
            return ProtectedData.Unprotect(data, entropy, DataProtectionScope.LocalMachine);
        }

        public byte[] StrToByteArray(string str)
        {
            return Encoding.UTF8.GetBytes(str);
        }

        public string ByteArrayToStr(byte[] data)
        {
            return Encoding.UTF8.GetString(data);
        }
    }
}
