using System;
using System.Collections;
using System.Threading;
using Microsoft.Win32;
using ManageabilityStack;

namespace ManageabilityOutpostTool
{
    /// <summary>
    /// The registry the Outpost service and its control panel share. The panel writes the
    /// settings and sends a service command; the service answers by writing the state values
    /// ("Connected", "SerialAgent" as "True"/"False") the panel waits for.
    /// </summary>
    public static class RegistryCtlClass
    {
        private const int DefaultWaitTime = 30000;      // used for a wait of -1
        private const int WaitPollTime = 100;

        public static RegistryKey OutpostDataRegistry = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Manageability Outpost Tool");

        /// <summary>
        /// The service's own key, where its start type ("Start") is kept.
        /// </summary>
        public static RegistryKey GetServiceKey()
        {
            return Registry.LocalMachine.CreateSubKey(@"SYSTEM\CurrentControlSet\Services\Manageability Outpost Tool Agent Service");
        }

        /// <summary>
        /// Waits until the value reads as the given string; false when it does not within the
        /// time (milliseconds, -1 for the default time).
        /// </summary>
        public static bool WaitForStringValue(string name, string value, int timeout)
        {
            if (timeout == -1) timeout = DefaultWaitTime;
            for (int waited = 0; ; waited += WaitPollTime)
            {
                object v = OutpostDataRegistry.GetValue(name);
                if (v != null && v.ToString() == value) return true;
                if (waited >= timeout) return false;
                Thread.Sleep(WaitPollTime);
            }
        }

        /// <summary>
        /// The watchdogs kept in "WatchdogsEx" as agentID~name~processCondition~status~ records
        /// (status 1 when active, kept in beat); an empty condition is none.
        /// </summary>
        public static AmtWatchdogLocal.AmtWatchdog[] GetWatchdogs()
        {
            return ParseWatchdogs((string)OutpostDataRegistry.GetValue("WatchdogsEx", ""));
        }

        public static AmtWatchdogLocal.AmtWatchdog[] ParseWatchdogs(string records)
        {
            ArrayList list = new ArrayList();
            string[] v = records.Split('~');
            for (int i = 0; i + 3 < v.Length; i += 4)
            {
                AmtWatchdogLocal.AmtWatchdog wd = new AmtWatchdogLocal.AmtWatchdog(v[i + 1], new Guid(v[i]));
                if (v[i + 2].Length > 0) wd.processCondition = v[i + 2];
                wd.beat = v[i + 3].Equals("1");
                list.Add(wd);
            }
            return (AmtWatchdogLocal.AmtWatchdog[])list.ToArray(typeof(AmtWatchdogLocal.AmtWatchdog));
        }

        public static void SetWatchdogs(ICollection watchdogs)
        {
            string str = "";
            foreach (AmtWatchdogLocal.AmtWatchdog wd in watchdogs) str += wd.agentID + "~" + wd.name + "~" + wd.processCondition + "~" + (wd.beat ? "1" : "0") + "~";
            OutpostDataRegistry.SetValue("WatchdogsEx", str);
        }

        /// <summary>
        /// Makes the running local watchdogs those of the registry.
        /// </summary>
        public static void SyncWatchdogs(AmtWatchdogLocal local)
        {
            local.RemoveAllWatchdogs();
            foreach (AmtWatchdogLocal.AmtWatchdog wd in GetWatchdogs()) local.AddWatchdog(wd);
        }
    }
}
