/*
 * Holds provisioning keys in memory, keyed by PID, and loads or saves the whole set as one
 * binary-serialized registry value. Refresh replaces the table from the registry, and Flush writes
 * every key back. Changes made through the add and remove methods persist only after Flush.
 * Without a registry key, loading yields nothing and saving does nothing.
 */
namespace ManageabilityDirectorTool
{
    using ManageabilityStack;
    using Microsoft.Win32;
    using System;
    using System.Collections;

    public class AmtProvisioningKeyStore
    {
        private RegistryKey reg = null;
        public Hashtable Keys = new Hashtable();

        public AmtProvisioningKeyStore()
        {
            Refresh();
        }

        public AmtProvisioningKeyStore(RegistryKey reg)
        {
            this.reg = reg;
            Refresh();
        }

        public void Refresh()
        {
            Keys.Clear();
            AmtProvisioningKey[] keys = GetKeysFromReg();
            if (keys != null)
            {
                foreach (AmtProvisioningKey key in keys)
                {
                    // Add throws on a duplicate PID, so a stored array with repeated PIDs makes
                    // Refresh stop partway.
                    Keys.Add(key.Pid, key);
                }
            }
        }

        public void Flush()
        {
            ArrayList keys = new ArrayList();
            foreach (AmtProvisioningKey key in Keys.Values)
            {
                keys.Add(key);
            }
            SetKeysInReg((AmtProvisioningKey[])keys.ToArray(typeof(AmtProvisioningKey)));
        }

        /// <summary>
        /// Needs the registry constructor, because the next PID is read from and written to reg.
        /// Add throws if that PID is already in the table.
        /// </summary>
        public AmtProvisioningKey GetNewKey()
        {
            AmtProvisioningKey key = AmtProvisioningKey.GetNextKey(reg);
            Keys.Add(key.Pid, key);
            return key;
        }

        public void AddKeys(AmtProvisioningKey[] keys)
        {
            foreach (AmtProvisioningKey key in keys)
            {
                // The indexer replaces an existing key with the same PID instead of throwing.
                Keys[key.Pid] = key;
            }
        }

        public void AddKey(AmtProvisioningKey key)
        {
            Keys[key.Pid] = key;
        }

        public void RemoveKey(AmtProvisioningKey key)
        {
            Keys.Remove(key.Pid);
        }

        private AmtProvisioningKey[] GetKeysFromReg()
        {
            if (reg != null)
            {
                try
                {
                    // Any failure, such as a missing or unreadable value, falls through to the
                    // empty array below.
                    return (AmtProvisioningKey[])Utils.UnserializeBinary((byte[])reg.GetValue("ProvisioningKeys", null));
                }
                catch (Exception)
                {
                }
            }
            return new AmtProvisioningKey[0];
        }

        private void SetKeysInReg(AmtProvisioningKey[] keys)
        {
            if (reg != null) reg.SetValue("ProvisioningKeys", Utils.SerializeBinary(keys));
        }
    }
}
