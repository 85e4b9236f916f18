/*
 * Wraps the circuit breaker calls of one AmtSystem's CircuitBreakerService in a cache that is
 * filled on demand, so capabilities, filters, policies, enabled policies and heuristic (Hcb)
 * options and state are fetched from the device once and then reused. Each getter returns its
 * cached value when it has one, and otherwise calls the service, stores the answer and returns it.
 * A null array field means "not fetched yet", while Hcb data is kept in hashtables keyed by
 * interface handle. Capabilities come from WS-Management classes when system.WsMan is set, and
 * from the service otherwise. Methods that change the device drop or replace the cache they
 * affect, FetchCache fills every cache at once, and the Clear methods force fresh reads.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections;
using System.Windows.Forms;

namespace ManageabilityStack
{
	public class AmtCircuitBreaker
	{
		/// <summary>
		/// system supplies the WS-Management client, AmtRev and Disconnect, and service carries out
		/// every other device call.
		/// </summary>
		AmtSystem system;
		CircuitBreakerService service;

		
		/// <summary>
		/// One interface's heuristic state as filled in by GetHcbState; each Specified flag is
		/// written by the service next to the value it accompanies.
		/// </summary>
		public class AmtHcbState 
		{
			public UInt32 InterfaceHandle;
			public UInt16 HcbState;
			public bool BlockedAll;
			public BlockedPortInfoType BlockedPortInfo;
			public UInt32 EnabledCbPolicy;
			public bool EnabledCbPolicySpecified;
			public UInt32 TimeStamp;
			public bool TimeStampSpecified;
			public UInt16 HcbTriggerReason;
			public bool HcbTriggerReasonSpecified;
			
		}

		// Caching
		private CircuitBreakerCapabilitiesType[] CircuitBreakerCapabilitiesCache = null;
		/// <summary>
		/// The two maxima are returned from cache only while CircuitBreakerCapabilitiesCache is
		/// non-null, so they are valid only together with that array.
		/// </summary>
		private UInt32 MaxSupportedPoliciesCache = 0;
		private UInt32 MaxSupportedFiltersCache = 0;
		private CircuitBreakerFilterInfoType[] CircuitBreakerFiltersCache = null;
		private CircuitBreakerPolicyInfoType[] CircuitBreakerPoliciesCache = null;
		private CircuitBreakerHardwarePolicyType[] CircuitBreakerEnabledPolicies = null;
		/// <summary>
		/// Keys are boxed UInt32 interface handles; lookups must also pass a UInt32, because a
		/// boxed int of the same value is a different Hashtable key.
		/// </summary>
		private Hashtable HcbOptionsCache = new Hashtable();
		private Hashtable HcbStateCache = new Hashtable();
		
		public AmtCircuitBreaker(CircuitBreakerService service, AmtSystem system) 
		{
			this.service = service;
			this.system = system;
		}

		/// <summary>
		/// Only the service reference is dropped; any later call that reaches the service fails
		/// with NullReferenceException.
		/// </summary>
		public void Dispose() {
			service = null;
		}

		/// <summary>
		/// Fetch cached data from the client
		/// </summary>
		public void FetchCache()
		{
			// Any exception ends the remaining fetches silently and leaves those caches empty; the
			// getters fill them later on demand.
			try
			{
				uint maxPolicies, maxFilters;
				GetCircuitBreakerCapabilities(out maxPolicies, out maxFilters);
				GetCircuitBreakerFilters();
				GetCircuitBreakerPolicies();
				GetCircuitBreakerEnabledPolicies();
				// Hcb options and state are prefetched only for interface handle 0.
				GetHcbOptions(0);
				GetHcbState(0);
			}
			catch(Exception)
			{
			}
		}

		// Clear all data we have cached.
		public void ClearCache()
		{
			CircuitBreakerCapabilitiesCache = null;
			CircuitBreakerFiltersCache = null;
			CircuitBreakerPoliciesCache = null;
			CircuitBreakerEnabledPolicies = null;
			HcbOptionsCache.Clear();
			HcbStateCache.Clear();
		}

		// Clear only the filters cache
		public void ClearFiltersCache() 
		{
			CircuitBreakerFiltersCache = null;
		}

		// Clear only the policies cache
		public void ClearPoliciesCache()
		{
			// Enabled entries refer to policy handles, so they are dropped together with the
			// policy list.
			CircuitBreakerEnabledPolicies = null;
			CircuitBreakerPoliciesCache = null;
		}

		// Clear only the heuristics cache
		public void ClearHcbCache()
		{
			HcbOptionsCache.Clear();
			HcbStateCache.Clear();
		}

		/// <summary>
		/// Both out values are zeroed first so they hold 0 if the WS-Management path fails before
		/// reading them.
		/// </summary>
		public CircuitBreakerCapabilitiesType[] GetCircuitBreakerCapabilities(out uint MaxSupportedPolicies, out uint MaxSupportedFilters) {
			MaxSupportedPolicies = 0;
			MaxSupportedFilters = 0;
			if (CircuitBreakerCapabilitiesCache != null) {
				MaxSupportedPolicies = MaxSupportedPoliciesCache;
				MaxSupportedFilters = MaxSupportedFiltersCache;
				return CircuitBreakerCapabilitiesCache;
			} else {
				if (system.WsMan != null) {
					try {
						Intel.Manageability.Cim.Typed.AMT_GeneralSystemDefenseCapabilities defenseCapabilities = new Intel.Manageability.Cim.Typed.AMT_GeneralSystemDefenseCapabilities(system.WsMan.Client);
						defenseCapabilities.Get();
						uint tmp;
						// Each maximum is read once and written to both the cache field and the
						// out parameter.
						MaxSupportedPoliciesCache = tmp = defenseCapabilities.GlobalMaxSupportedPolicies;
						MaxSupportedPolicies = tmp;
						MaxSupportedFiltersCache = tmp = defenseCapabilities.GlobalMaxSupportedFilters;
						MaxSupportedFilters = tmp;

						System.Collections.ObjectModel.Collection<Intel.Manageability.Cim.Typed.AMT_NetworkPortSystemDefenseCapabilities> net_cbs = Intel.Manageability.Cim.Typed.AMT_NetworkPortSystemDefenseCapabilities.Enumerate(system.WsMan.Client);
						// The array holds one entry per enumerated port, and the index becomes
						// HardwareID: with two ports the IDs are 0 "Wired" and 1 "Wireless"; any
						// later ports get no description.
						CircuitBreakerCapabilitiesCache = new CircuitBreakerCapabilitiesType[net_cbs.Count];

						UInt32 i = 0;
						foreach (Intel.Manageability.Cim.Typed.AMT_NetworkPortSystemDefenseCapabilities net_cb in net_cbs)
						{
							CircuitBreakerCapabilitiesCache[i] = new CircuitBreakerCapabilitiesType();
							if (i == 0) CircuitBreakerCapabilitiesCache[i].HardwareDescription = "Wired";
							if (i == 1) CircuitBreakerCapabilitiesCache[i].HardwareDescription = "Wireless";
							CircuitBreakerCapabilitiesCache[i].HardwareID = i;
							CircuitBreakerCapabilitiesCache[i].IPv4_AntiSpoofingCapable = net_cb.IPv4_AntiSpoofingCapable;
							CircuitBreakerCapabilitiesCache[i].IPv4_MaxRxCounters = net_cb.IPv4_MaxRxCounters;
							CircuitBreakerCapabilitiesCache[i].IPv4_MaxRxFilters = net_cb.IPv4_MaxRxFilters;
							CircuitBreakerCapabilitiesCache[i].IPv4_MaxTxCounters = net_cb.IPv4_MaxTxCounters;
							CircuitBreakerCapabilitiesCache[i].IPv4_MaxTxFilters = net_cb.IPv4_MaxTxFilters;
							CircuitBreakerCapabilitiesCache[i].IPv6_AntiSpoofingCapable = net_cb.IPv6_AntiSpoofingCapable;
							CircuitBreakerCapabilitiesCache[i].IPv6_MaxRxCounters = net_cb.IPv6_MaxRxCounters;
							CircuitBreakerCapabilitiesCache[i].IPv6_MaxRxFilters = net_cb.IPv6_MaxRxFilters;
							CircuitBreakerCapabilitiesCache[i].IPv6_MaxTxCounters = net_cb.IPv6_MaxTxCounters;
							CircuitBreakerCapabilitiesCache[i].IPv6_MaxTxFilters = net_cb.IPv6_MaxTxFilters;
							CircuitBreakerCapabilitiesCache[i].IPv6_To_IPv4_Ratio = net_cb.IPv6_to_IPv4_Ratio;
							i = i + 1;
						}

						return CircuitBreakerCapabilitiesCache;
					} catch(Exception) {
						// The capabilities stay uncached so the next call tries again, though the
						// out values may already hold the global maxima read before the failure.
						CircuitBreakerCapabilitiesCache = null;
						return null;
					}
				} else {
					MaxSupportedPolicies = MaxSupportedFilters = 0;
					CircuitBreakerCapabilitiesType[] CircuitBreakerCapabilities;
					// The status is not examined; whatever the service writes is cached, and a
					// null array leaves the cache empty so the next call queries again.
					AmtCallStatus res = (AmtCallStatus)service.CbQueryCapabilities(out MaxSupportedPolicies, out MaxSupportedFilters, out CircuitBreakerCapabilities);
					MaxSupportedPoliciesCache = MaxSupportedPolicies;
					MaxSupportedFiltersCache = MaxSupportedFilters;
					CircuitBreakerCapabilitiesCache = CircuitBreakerCapabilities;
					return CircuitBreakerCapabilitiesCache;
				}
			}
		}

		public CircuitBreakerFilterInfoType[] GetCircuitBreakerFilters()
		{
			if (CircuitBreakerFiltersCache != null) return CircuitBreakerFiltersCache;
			// The enumeration writes straight into the cache field; a null result keeps the cache
			// empty and the next call queries again.
			AmtCallStatus res = (AmtCallStatus)service.CbFilterEnumerate(out CircuitBreakerFiltersCache);
			return CircuitBreakerFiltersCache;
		}
		
		/// <summary>
		/// Performs a linear search by FilterCreationHandle and returns null when no filter matches
		/// or the enumeration produced no list.
		/// </summary>
		public CircuitBreakerFilterInfoType GetCircuitBreakerFilter(UInt32 handle)
		{
			CircuitBreakerFilterInfoType ret = null;
			if (CircuitBreakerFiltersCache == null) {
				AmtCallStatus res = (AmtCallStatus)service.CbFilterEnumerate(out CircuitBreakerFiltersCache);
			}
			if (CircuitBreakerFiltersCache == null) return null;
			foreach (CircuitBreakerFilterInfoType filter in CircuitBreakerFiltersCache) {
				if (filter.FilterCreationHandle == handle) {
					ret = filter;
					break;
				}
			}
			return ret;
		}

		/// <summary>
		/// Every Hcb method depends on this check: revisions other than 3 or 5 get null or NOP
		/// without a device call.
		/// </summary>
		public bool IsHeuristicSupported() {
			return (this.system.AmtRev == 3 || this.system.AmtRev == 5);
		}

		/// <summary>
		/// Three reserved handle values map to fixed resource strings without a device call. Any
		/// other handle is looked up in the current filter table, and an unknown handle or a
		/// missing list gives the CircuitBreakerNotPre resource.
		/// </summary>
		public string GetFilterName(UInt32 handle)
		{
			if (handle == 0xFFFFFFFD)
			{
				return ManageabilityStack.Properties.Resources.CircuitBreakerAllRecPac;
			}
			else if (handle == 0xFFFFFFFC)
			{
				return ManageabilityStack.Properties.Resources.CircuitBreakerAllSentPac;
			}
			else if (handle == 0xFFFFFFFA)
			{
				return ManageabilityStack.Properties.Resources.CircuitBreakerSpoofedPac;
			}
			else
			{
				Hashtable filtersTable = this.GetCircuitBreakerFiltersTable();
				if (filtersTable != null && filtersTable.ContainsKey(handle))	return (string)filtersTable[handle];

				return ManageabilityStack.Properties.Resources.CircuitBreakerNotPre;
			}
		}
		/// <summary>
		/// A new handle-to-FilterName table is built on every call; only the filter array itself is
		/// cached.
		/// </summary>
		public Hashtable GetCircuitBreakerFiltersTable()
		{
			if (CircuitBreakerFiltersCache == null) GetCircuitBreakerFilters();
			if (CircuitBreakerFiltersCache == null) return null;

			Hashtable ret = new Hashtable();
			foreach (CircuitBreakerFilterInfoType filter in CircuitBreakerFiltersCache) {
				ret.Add(filter.FilterCreationHandle, filter.Filter.FilterName);
			}
			return ret;
		}

		public CircuitBreakerPolicyInfoType[] GetCircuitBreakerPolicies()
		{
			if (CircuitBreakerPoliciesCache != null) return CircuitBreakerPoliciesCache;
			CircuitBreakerPolicyInfoType[] ret;
			service.CbPolicyEnumerate(out ret);
			CircuitBreakerPoliciesCache = ret;
			return CircuitBreakerPoliciesCache;
		}

		public CircuitBreakerPolicyInfoType GetCircuitBreakerPolicy(UInt32 handle)
		{
			CircuitBreakerPolicyInfoType[] Policies = GetCircuitBreakerPolicies();
			if (Policies == null) return null;
			foreach (CircuitBreakerPolicyInfoType CurrentPolicy in Policies) {
				if (CurrentPolicy.PolicyCreationHandle == handle) return CurrentPolicy;
			}
			return null;
		}

		private CircuitBreakerHardwarePolicyType[] GetCircuitBreakerEnabledPolicies() {
			if (CircuitBreakerEnabledPolicies != null) return CircuitBreakerEnabledPolicies;
			CircuitBreakerHardwarePolicyType[] policyinfo;
			service.CbPolicyGetEnabled(0, false, out policyinfo);
			CircuitBreakerEnabledPolicies = policyinfo;
			return CircuitBreakerEnabledPolicies;
		}

		/// <summary>
		/// Returns every hardware ID on which the policy is enabled, or null. For example, entries
		/// (7, hw 0), (7, hw 1) and (3, hw 0) with policyHandle 7 give {0, 1}. IDs are gathered in
		/// a ten-slot buffer and then copied into an array of exact size.
		/// </summary>
		public UInt32[] IsPolicyActive(UInt32 policyHandle) {
			// The local check avoids a service call when the cache is filled.
			// GetCircuitBreakerEnabledPolicies assigns it as well.
			if (CircuitBreakerEnabledPolicies == null) CircuitBreakerEnabledPolicies = GetCircuitBreakerEnabledPolicies();
			if (CircuitBreakerEnabledPolicies == null) return null;
			
			UInt32[] tmp = new UInt32[10];
			UInt32 tmpPos = 0;
			foreach (CircuitBreakerHardwarePolicyType policy in CircuitBreakerEnabledPolicies)
			{
				if (policy.PolicyCreationHandle == policyHandle)
				{
					tmp[tmpPos]=policy.HardwareID;
					tmpPos++;
				};
			}
			if (tmpPos == 0) return null;

			UInt32[] hwIds = new UInt32[tmpPos];
			for (int i = 0; i < tmpPos; i++)
			{
				hwIds[i] = tmp[i];
			}
			return hwIds;
		}

		/// <summary>
		/// Returns true only when one entry matches both the policy handle and the hardware ID.
		/// </summary>
		public bool IsPolicyActive(UInt32 policyHandle, UInt32 hardwareid) {
			if (CircuitBreakerEnabledPolicies == null) CircuitBreakerEnabledPolicies = GetCircuitBreakerEnabledPolicies();
			if (CircuitBreakerEnabledPolicies == null) return false;
			
			foreach (CircuitBreakerHardwarePolicyType policy in CircuitBreakerEnabledPolicies) {
				if ((policy.PolicyCreationHandle == policyHandle) && (policy.HardwareID == hardwareid)) return true;
			}
			return false;
		}

		public void CircuitBreakerEnablePolicies(CircuitBreakerHardwarePolicyType[] enablePolicies) {
			CircuitBreakerHardwarePolicyType[] disablePolicies;
			// The status and disablePolicies are not used, and the cache takes the requested array
			// instead of being read back from the device.
			AmtCallStatus res = (AmtCallStatus)service.CbPolicyEnable(enablePolicies, out disablePolicies);
			CircuitBreakerEnabledPolicies = enablePolicies;
		}

		public void CircuitBreakerEnablePolicy(UInt32 policyHandle, UInt32 hardwareId) {
			CircuitBreakerHardwarePolicyType[] disablePolicies;
			CircuitBreakerHardwarePolicyType[] enablePolicies = new CircuitBreakerHardwarePolicyType[1];
			enablePolicies[0] = new CircuitBreakerHardwarePolicyType();
			enablePolicies[0].HardwareID = hardwareId;
			enablePolicies[0].PolicyCreationHandle = policyHandle;
			service.CbPolicyEnable(enablePolicies, out disablePolicies);
			// The enabled set is read again from the device on the next IsPolicyActive.
			CircuitBreakerEnabledPolicies = null;
		}

		/// <summary>
		/// The two overloads pass (0, false) or (hardwareId, true) to CbPolicyDisable, and both
		/// drop the enabled cache before the call.
		/// </summary>
		public void CircuitBreakerDisablePolicy() {
			CircuitBreakerEnabledPolicies = null;
			service.CbPolicyDisable(0, false);
		}

		public void CircuitBreakerDisablePolicy(uint hardwareId) {
			CircuitBreakerEnabledPolicies = null;
			service.CbPolicyDisable(hardwareId, true);
		}

		/// <summary>
		/// The filter cache is dropped first so the new filter shows up on the next read; the
		/// return value is the handle the service writes.
		/// </summary>
		public UInt32 CircuitBreakerCreateFilter(CircuitBreakerFilterType filter) {
			CircuitBreakerFiltersCache = null;
			UInt32 handle = 0;
			service.CbFilterCreate(filter, out handle);
			return handle;
		}

		public void CircuitBreakerRemoveFilter(UInt32 handle) {
			CircuitBreakerFiltersCache = null;
			service.CbFilterDelete(handle);
		}

		/// <summary>
		/// Both policy caches are dropped because creating a policy changes the list.
		/// </summary>
		public UInt32 CircuitBreakerCreatePolicy(CircuitBreakerPolicyType policy) {
			CircuitBreakerEnabledPolicies = null;
			CircuitBreakerPoliciesCache = null;
			// 0xFFFFFFFF when the service made no policy.
			UInt32 handle;
			if ((AmtCallStatus)service.CbPolicyCreate(policy, out handle) != AmtCallStatus.SUCCESS) handle = 0xFFFFFFFF;
			return handle;
		}

		public void CircuitBreakerRemovePolicy(UInt32 handle) {
			CircuitBreakerEnabledPolicies = null;
			CircuitBreakerPoliciesCache = null;
			service.CbPolicyDelete(handle);
		}

		/// <summary>
		/// The out values are zeroed so they are defined if the call throws. A WebException
		/// disconnects the whole system and returns null, while other exceptions propagate.
		/// </summary>
		public CircuitBreakerFilterStatisticsType[] CircuitBreakerGetActiveStatistics(UInt32 hardwareid, bool reset, out UInt32 PolicyCreationHandle, out UInt32 ActivationTime, out UInt32 LastResetTime) {
			PolicyCreationHandle = 0;
			ActivationTime = 0;
			LastResetTime = 0;
			CircuitBreakerFilterStatisticsType[] stats;
			try {
				service.CbPolicyGetActiveStatistics(hardwareid, reset, out PolicyCreationHandle, out ActivationTime, out LastResetTime, out stats);
				return stats;
			} catch (System.Net.WebException) {
				system.Disconnect();
				return null;
			}
		}
		// ***
		//
		// Heuristic
		//
		// ***
		public HcbOptionsType GetHcbOptions(UInt32 InterfaceHandle) {
			// Replies are cached per handle, and a null reply is cached as well, because storing
			// null still adds the key, so ContainsKey succeeds until the cache is cleared.
			if (!IsHeuristicSupported()) return null;
			if (HcbOptionsCache.ContainsKey(InterfaceHandle)) return (HcbOptionsType)HcbOptionsCache[InterfaceHandle];
			HcbOptionsType HcbOption;
			AmtCallStatus res = (AmtCallStatus)service.GetHcbOptions(InterfaceHandle, out HcbOption);
			HcbOptionsCache[InterfaceHandle] = HcbOption;
			return HcbOption;
		}
		
		public AmtCallStatus SetHcbOptions(UInt32 InterfaceHandle, HcbOptionsType HcbOption) {
			if (!IsHeuristicSupported()) return AmtCallStatus.NOP;
			AmtCallStatus res = (AmtCallStatus)service.SetHcbOptions(InterfaceHandle, HcbOption);
			// After every call, whatever its status, the options and state of every interface are
			// cleared.
			this.ClearHcbCache();
			return res;
		}

		public AmtHcbState GetHcbState(UInt32 InterfaceHandle) {
			if (!IsHeuristicSupported()) return null;
			if (HcbStateCache.ContainsKey(InterfaceHandle)) return (AmtHcbState)HcbStateCache[InterfaceHandle];
			// The service fills the new object's fields directly through out parameters, and the
			// object stays cached for this handle until a clear removes it.
			AmtHcbState res = new AmtHcbState();
			res.InterfaceHandle = InterfaceHandle;
			AmtCallStatus ret = (AmtCallStatus)service.GetHcbState(res.InterfaceHandle, out res.HcbState, out res.BlockedAll, out res.TimeStamp, out res.TimeStampSpecified, out res.HcbTriggerReason, out res.HcbTriggerReasonSpecified, out res.BlockedPortInfo, out res.EnabledCbPolicy, out res.EnabledCbPolicySpecified);
			HcbStateCache[InterfaceHandle] = res;
			return res;
		}
		
		public AmtCallStatus ClearHcbState(UInt32 InterfaceHandle) {
			if (!IsHeuristicSupported()) return AmtCallStatus.NOP;
			// The cached state is removed before the call, so the next GetHcbState reads again
			// even if clearing fails.
			HcbStateCache.Remove(InterfaceHandle);
			AmtCallStatus res = (AmtCallStatus)service.ClearHcbState(InterfaceHandle);
			return res;
		}

		/// <summary>
		/// Pairs a policy with the names of its filters. The constructor resolves names through the
		/// given computer's GetFilterName, so reserved handles become resource strings and unknown
		/// handles become the not-present text.
		/// </summary>
		[Serializable]
		public class TotalCircuitBreakerPolicy 
		{
			public CircuitBreakerPolicyType Policy;
			public ArrayList FilterNames;

			public TotalCircuitBreakerPolicy() 
			{
				Policy = null;
				FilterNames = new ArrayList();
			}

			public TotalCircuitBreakerPolicy(AmtSystem computer, CircuitBreakerPolicyType policy) 
			{
				Policy = policy;
				FilterNames = new ArrayList();
				if (policy.FilterCreationHandles!=null)
				{
					foreach (UInt32 handle in policy.FilterCreationHandles)
					{
						FilterNames.Add(computer.CircuitBreaker.GetFilterName(handle));
					}
				}
			}

			/// <summary>
			/// Maps names back to handles on the given computer: every current filter whose name is
			/// in FilterNames adds its handle, in filter-list order. Repeated names therefore give
			/// several handles, and names with no matching filter are dropped.
			/// </summary>
			public UInt32[] GetFilterhandles(AmtSystem computer)
			{
				CircuitBreakerFilterInfoType[] filters = computer.CircuitBreaker.GetCircuitBreakerFilters();
				ArrayList handles = new ArrayList();
				foreach (CircuitBreakerFilterInfoType filter in filters)
				{
					if (FilterNames.Contains(filter.Filter.FilterName)) handles.Add(filter.FilterCreationHandle);
				}
				return (UInt32[])handles.ToArray(typeof(UInt32));	
			}
		}
		
	}
}
