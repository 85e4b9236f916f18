/*
 * Wraps the agent watchdog remote web service, which handles watchdog agents, their actions,
 * circuit breaker hardware policies and agent presence capabilities. Agents, policies and
 * capabilities each have a lazily filled cache. Each cache is filled on its first read and cleared
 * by the writes that change it or by ClearCache. FetchCache fills all three caches in one go.
 * Actions are always read from and written to the service directly, without a cache.
 */
using System;
using System.Web.Services;

namespace ManageabilityStack
{
    public class AmtWatchdogRemote
    {
        private AgentWatchdogRemoteService service;
        
        public AmtWatchdogRemote(AgentWatchdogRemoteService service)
        {
            this.service = service;
        }

        /// <summary>
        /// Drops only the service reference; the cached data stays until ClearCache is called.
        /// </summary>
        public void Dispose()
        {
            service = null;
        }

        public void ClearCache()
        {
            agentCache = null;
            HwPoliciesCache = null;
            QueryCapabilitiesCache = null;
        }

        /// <summary>
        /// Each call fills its own cache, so later reads of agents, policies and capabilities make
        /// no service round trip.
        /// </summary>
        public void FetchCache()
        {
            GetAgents();
            GetCbPolicy();
            QueryCapabilities();
        }



        /// <summary>
        /// Null means not yet fetched; an empty array means it was fetched and no agents exist.
        /// </summary>
        AmtWatchdogAgent[] agentCache = null;

        public void Add(AmtWatchdogAgent agent)
        {
            // Clearing the cache first makes the next GetAgents enumerate again and include the
            // new agent.
            agentCache = null;

            // Agents are identified to the service by the byte form of their GUID.
            AmtCallStatus ret = (AmtCallStatus)service.ConsoleWatchdogCreate(agent.AgentId.ToByteArray(), agent.Description, agent.HeartbeatTime, agent.StartupTime);
        }

        public void Delete(AmtWatchdogAgent agent)
        {
            agentCache = null;
            AmtCallStatus ret = (AmtCallStatus)service.ConsoleWatchdogDelete(agent.AgentId.ToByteArray());
        }

        public AmtWatchdogAgent[] GetAgents()
        {
            if (agentCache != null) return agentCache;
            ConsoleWatchdogEntryType[] entries = null;
            AmtCallStatus ret = (AmtCallStatus)service.ConsoleWatchdogEnumerate(out entries);
            // With no agents, the first call caches an empty array but returns null, so later
            // calls return that empty array instead.
            if (entries == null || entries.Length == 0) { agentCache = new AmtWatchdogAgent[0]; return null; }
            AmtWatchdogAgent[] agents = new AmtWatchdogAgent[entries.Length];
            for (int i = 0; i < entries.Length; i++)
            {
                agents[i] = new AmtWatchdogAgent(entries[i]);
            }
            return (agentCache = agents);
        }

        public void UpdateAgent(ref AmtWatchdogAgent agent)
        {
            // Clearing the cache forces a fresh enumeration. The ref argument is then replaced by
            // the fetched copy with the same AgentId, and it is left as it was if no agent
            // matches.
            agentCache = null;
            // Update the agent details.
            AmtWatchdogAgent[] agents = GetAgents();

            if (agents == null) return;
            foreach (AmtWatchdogAgent a in agents)
            {
                if (a.AgentId == agent.AgentId)
                {
                    agent = a;
                    break;
                }
            }
        }

        /// <summary>
        /// Not cached, so each call costs one service request.
        /// </summary>
        public ConsoleWatchdogActionType[] GetActions(AmtWatchdogAgent agent)
        {
            ConsoleWatchdogActionType[] actions;
            AmtCallStatus ret = (AmtCallStatus)service.ConsoleWatchdogGetActions(agent.AgentId.ToByteArray(), out actions);
            return actions;
        }

        CircuitBreakerWGHardwarePolicyType[] HwPoliciesCache = null;

        public CircuitBreakerWGHardwarePolicyType[] GetCbPolicy()
        {
            // Only a non-null result is really cached; a null from the service means the next call
            // asks again.
            if (HwPoliciesCache != null) return HwPoliciesCache;
            CircuitBreakerWGHardwarePolicyType[] HwPolicies;
            AmtCallStatus ret = (AmtCallStatus)service.ConsoleWatchdogGetCbPolicy(out HwPolicies);
            HwPoliciesCache = HwPolicies;
            return HwPoliciesCache;
        }

        public AmtCallStatus SetCbPolicy(CircuitBreakerWGHardwarePolicyType[] HwPolicies)
        {
            // Cleared before the write so that the next GetCbPolicy reads back what the device now
            // holds.
            HwPoliciesCache = null;
            return (AmtCallStatus)service.ConsoleWatchdogSetCbPolicy(HwPolicies);
        }

        AgentPresenceCapabilitiesType QueryCapabilitiesCache = null;

        public AgentPresenceCapabilitiesType QueryCapabilities()
        {
            // As with the policies, a null result is asked for again on the next call.
            if (QueryCapabilitiesCache != null) return QueryCapabilitiesCache;
            AgentPresenceCapabilitiesType AgentPresenceCapabilities;
            AmtCallStatus ret = (AmtCallStatus)service.ConsoleWatchdogQueryCapabilities(out AgentPresenceCapabilities);
            QueryCapabilitiesCache = AgentPresenceCapabilities;
            return QueryCapabilitiesCache;
        }

        public void SetActions(AmtWatchdogAgent agent, ConsoleWatchdogActionType[] actions)
        {
            AmtCallStatus ret = (AmtCallStatus)service.ConsoleWatchdogSetActions(agent.AgentId.ToByteArray(), actions);
        }

        /// <summary>
        /// Treats the value as a bit mask, with 0xFF as a special whole value. Each set bit among
        /// 0x01 to 0x10 appends its resource string. For example, 0x06 appends STOPPED and then
        /// RUNNING. Bits above 0x10 are ignored unless the value is exactly 0xFF.
        /// </summary>
        public static string TransitionStateToString(UInt16 transitState)
        {
            string r = "";
            if (transitState == 0xFF)
            {
                r += Properties.Resources.WatchdogTransitState_ANY;
            }
            else
            {
                if ((transitState & 0x01) != 0) r += Properties.Resources.WatchdogTransitState_NOTSTARTED;
                if ((transitState & 0x02) != 0) r += Properties.Resources.WatchdogTransitState_STOPPED;
                if ((transitState & 0x04) != 0) r += Properties.Resources.WatchdogTransitState_RUNNING;
                if ((transitState & 0x08) != 0) r += Properties.Resources.WatchdogTransitState_EXPIRED;
                if ((transitState & 0x10) != 0) r += Properties.Resources.WatchdogTransitState_SUSPENDED;
                // Cuts the first two characters of the joined text, the same way
                // GetWirelessCapabilitiesStr drops its leading ", ".
                if (r.Length > 2) r = r.Substring(2);
            }

            return r;
        }
    }

    /// <summary>
    /// Pairs an agent with its action list, so that both can be serialized together.
    /// </summary>
    [Serializable]
    public class AmtCompleteWatchdogAgent
    {
        public AmtWatchdogAgent agent;
        public ConsoleWatchdogActionType[] actions;

        public AmtCompleteWatchdogAgent()
        {
        }
    }

    [Serializable]
    public class AmtWatchdogAgent
    {
        public Guid AgentId;
        public string Description;
        public UInt16 HeartbeatTime;
        public UInt16 StartupTime;
        public UInt32 NumActions;
        public byte State;

        public AmtWatchdogAgent()
        {
            AgentId = Guid.Empty;
            Description = ""; 
            HeartbeatTime = 0;
            StartupTime = 0;
            NumActions = 0;
            State = 0;
        }

        public AmtWatchdogAgent(ConsoleWatchdogEntryType entry)
        {
            // The service's byte-array agent ID is turned back into a Guid, the reverse of the
            // ToByteArray calls above.
            AgentId = new Guid(entry.AgentID);
            Description = entry.AgentDescription;
            HeartbeatTime = entry.AgentHeartbeatTime;
            StartupTime = entry.AgentStartupTime;
            NumActions = entry.NumActions;
            State = entry.State;
        }

        /// <summary>
        /// NumActions and State are set to the maximum of their types here instead of being read
        /// from a device.
        /// </summary>
        public AmtWatchdogAgent(Guid agentId, string description, UInt16 heartbeatTime, UInt16 startupTime)
        {
            AgentId = agentId;
            Description = description;
            HeartbeatTime = heartbeatTime;
            StartupTime = startupTime;
            NumActions = 0xFFFFFFFF;
            State = 0xFF;
        }

        public AmtWatchdogAgent(string description, UInt16 heartbeatTime, UInt16 startupTime)
        {
            // A new random GUID, for an agent that does not yet exist on the device.
            AgentId = Guid.NewGuid();
            Description = description;
            HeartbeatTime = heartbeatTime;
            StartupTime = startupTime;
            NumActions = 0xFFFFFFFF;
            State = 0xFF;
        }
    }

}
