/*
 * Administers a device's third-party data storage area: its global attributes, registered
 * applications, enterprise entries and storage allocations, plus block allocation for
 * applications. Each operation goes through WS-Management when system.WsMan is set and otherwise
 * through the StorageAdministrationService object, and the route is chosen again on every call.
 * The private WSMAN_ helpers each build a fresh AMT_ThirdPartyDataStorageAdministrationService on
 * the WS-Management client and cast its numeric result to AmtCallStatus; exceptions are reported
 * and turned into FAILED_WEB_CALL. The four listing getters keep an array cache and, where
 * applicable, a per-handle Hashtable, and each mutator nulls the matching array cache so the next
 * getter asks the device again. When system.LimitedFeatures is set, the getters return fixed
 * values, the administrative mutators refuse, and blocks are reached through AmtStorageWrapper
 * sessions kept in WrapperTable until Dispose.
 */
using System;
using System.Collections;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
	/// <summary>
	/// Holds the caches and storage wrapper sessions for one AmtSystem; Dispose releases the
	/// wrappers it created.
	/// </summary>
	public class AmtStorage
	{
		/// <summary>
		/// Its LimitedFeatures and WsMan members are read on every public call to pick between the
		/// fixed, WS-Management and service routes.
		/// </summary>
		AmtSystem system;
		/// <summary>
		/// Used for every call when system.WsMan is null, and its Url is read when a storage
		/// wrapper is created; Dispose sets it to null.
		/// </summary>
		StorageAdministrationService storageAdministrationService;

		#region WSMAN Calls

		/// <summary>
		/// Every out value is zeroed before any check, so each return path leaves them assigned and
		/// a NO_WSMAN result hands the caller zeros.
		/// </summary>
		private AmtCallStatus WSMAN_GetGlobalStorageAttributes(out uint TotalStorage, out uint TotalAllocatedStorage,
			out uint MaxPartnerStorage, out uint TotalPartnerAllocatedStorage, out uint MaxNonPartnerStorage,
			out ushort MaxFpaclEntries, out ushort MaxAslEntries, out ushort MaxEaclEntries,
			out ushort MaxGroupsPerBlock, out ushort MaxMembersPerGroup, out uint MaxNonPartnerTotalAllocationSize)
		{
			MaxPartnerStorage = 0;
			TotalStorage = 0;
			MaxNonPartnerStorage = 0;
			TotalAllocatedStorage = 0;
			MaxAslEntries = 0;
			MaxEaclEntries = 0;
			MaxFpaclEntries = 0;
			MaxGroupsPerBlock = 0;
			MaxMembersPerGroup = 0;
			MaxNonPartnerTotalAllocationSize = 0;
			TotalPartnerAllocatedStorage = 0;

			// Without a WS-Management client there is nothing to call, so the failure is reported
			// as a status rather than thrown.
			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				// A new service object is built per call, so no connection state is kept between
				// helper calls.
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				// The device's numeric status maps onto AmtCallStatus by value; a code with no
				// named member still comes back as that raw number.
				return (AmtCallStatus)TPDSAdmin.GetGlobalStorageAttributes(out TotalStorage, out TotalAllocatedStorage, out MaxPartnerStorage, out TotalPartnerAllocatedStorage,
					out MaxNonPartnerStorage, out MaxFpaclEntries, out MaxAslEntries, out MaxEaclEntries, out MaxGroupsPerBlock, out MaxMembersPerGroup,
					out MaxNonPartnerTotalAllocationSize);
			}
			catch(Exception e)
			{
				// The exception goes to WsmanException for reporting and is not rethrown, so
				// callers only ever see FAILED_WEB_CALL for it.
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}

		/// <summary>
		/// The ushort size is widened to uint for the WS-Management call, so a value such as 65535
		/// arrives unchanged.
		/// </summary>
		private AmtCallStatus WSMAN_SetGlobalStorageAttributes(uint MaxPartnerStorage, ushort MaxNonPartnerTotalAllocationSize)
		{
			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.SetGlobalStorageAttributes(MaxPartnerStorage, (uint)MaxNonPartnerTotalAllocationSize);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}

		/// <summary>
		/// ApplicationHandles stays null on any failure; GetRegisteredApplications reads a null
		/// array as zero applications.
		/// </summary>
		private AmtCallStatus WSMAN_AdminGetRegisteredApplications(out uint[] ApplicationHandles)
		{
			ApplicationHandles = null;

			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.AdminGetRegisteredApplications(out ApplicationHandles);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}

		/// <summary>
		/// All outputs start at null, zero or false so GetRegisteredApplications can copy them into
		/// an attribute object even when the call fails.
		/// </summary>
		private AmtCallStatus WSMAN_AdminGetApplicationAttributes(uint Handle, out uint AttrType, out byte[] UUID, out string VendorName,
			out string ApplicationName, out string EnterpriseName, out uint CurrentAllocationSize, out bool ActiveSession, out bool Partner)
		{
			UUID = null;
			AttrType = 0;
			VendorName = null;
			ApplicationName = null;
			EnterpriseName = null;
			CurrentAllocationSize = 0;
			ActiveSession = false;
			Partner = false;

			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.AdminGetApplicationAttributes(Handle, out AttrType, out UUID, out VendorName, out ApplicationName,
					out EnterpriseName, out CurrentAllocationSize, out ActiveSession, out Partner);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}
		
		/// <summary>
		/// Removes the application with this handle; the caller clears its own caches before
		/// calling.
		/// </summary>
		private AmtCallStatus WSMAN_AdminRemoveApplication(uint Handle)
		{
			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.AdminRemoveApplication(Handle);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}

		/// <summary>
		/// Handle stays 0 unless the device accepts the new enterprise entry.
		/// </summary>
		private AmtCallStatus WSMAN_AddStorageEaclEntry(string EnterpriseName, out uint Handle)
		{
			Handle = 0;

			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.AddStorageEaclEntry(EnterpriseName, out Handle);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}

		/// <summary>
		/// Handles stays null on failure, which GetEnterpriseEntries treats as an empty list.
		/// </summary>
		private AmtCallStatus WSMAN_EnumerateStorageEaclEntries(out uint[] Handles)
		{
			Handles = null;

			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.EnumerateStorageEaclEntries(out Handles);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}
		/// <summary>
		/// EnterpriseName stays null if the lookup fails, and that null is copied into the
		/// resulting AmtEnterprise.
		/// </summary>
		private AmtCallStatus WSMAN_GetStorageEaclEntry(uint Handle, out string EnterpriseName)
		{
			EnterpriseName = null;

			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.GetStorageEaclEntry(Handle, out EnterpriseName);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}

		/// <summary>
		/// Deletes the enterprise entry with this handle and returns the device status.
		/// </summary>
		private AmtCallStatus WSMAN_RemoveStorageEaclEntry(uint Handle)
		{
			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.RemoveStorageEaclEntry(Handle);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}


		/// <summary>
		/// Handle stays 0 unless the device creates the allocation entry.
		/// </summary>
		private AmtCallStatus WSMAN_AddStorageFpaclEntry(uint AttrType, string ApplicationName, string VendorName,
			bool IsPartner, uint TotalAllocationSize, out uint Handle)
		{
			Handle = 0;

			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.AddStorageFpaclEntry(AttrType, ApplicationName, VendorName, IsPartner, TotalAllocationSize, out Handle);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}

		/// <summary>
		/// Handles stays null on failure, which GetStorageAllocations treats as no allocations.
		/// </summary>
		private AmtCallStatus WSMAN_EnumerateStorageAllocEntries(out uint[] Handles)
		{
			Handles = null;

			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.EnumerateStorageAllocEntries(out Handles);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}
		/// <summary>
		/// On failure the defaults set here are what GetStorageAllocations copies into the new
		/// entry.
		/// </summary>
		private AmtCallStatus WSMAN_GetStorageAllocEntry(uint Handle, out uint AttrType, out string ApplicationName, out string VendorName,
			out bool IsPartner, out uint TotalAllocationSize)
		{
			AttrType = 0;
			ApplicationName = null;
			VendorName = null;
			IsPartner = false;
			TotalAllocationSize = 0;

			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.GetStorageAllocEntry(Handle, out AttrType, out ApplicationName, out VendorName, out IsPartner, out TotalAllocationSize);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}


		/// <summary>
		/// Changes only the size of an existing allocation entry; the handle stays the same.
		/// </summary>
		private AmtCallStatus WSMAN_UpdateStorageFpaclEntry(uint Handle, uint NewAllocationSize)
		{
			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.UpdateStorageFpaclEntry(Handle, NewAllocationSize);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}

		/// <summary>
		/// Deletes the allocation entry with this handle and returns the device status.
		/// </summary>
		private AmtCallStatus WSMAN_RemoveStorageFpaclEntry(uint Handle)
		{
			if (system == null || system.WsMan == null)
				return AmtCallStatus.NO_WSMAN;

			try
			{
				AMT_ThirdPartyDataStorageAdministrationService TPDSAdmin = new AMT_ThirdPartyDataStorageAdministrationService(system.WsMan.Client);
				return (AmtCallStatus)TPDSAdmin.RemoveStorageFpaclEntry(Handle);
			}
			catch (Exception e)
			{
				if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
				return AmtCallStatus.FAILED_WEB_CALL;
			}
		}

		#endregion


		//This is for holding AmtStorageWrappers, indexed by the application Handle, value is wrapper.
		Hashtable WrapperTable = new Hashtable();
		//For limited features, only we have 1
		AmtStorageWrapper SingleWrapper = null;

		//For holding app caches
		Hashtable AmtApplicationCache = new Hashtable();
		/// <summary>
		/// Null means not fetched yet; an empty array means fetched with no applications. The last
		/// successful listing is kept in this array.
		/// </summary>
		AmtApplication[] RegisteredApplicationsCache = null;
		/// <summary>
		/// Null until GetStorageAttributes runs; any mutator that can change sizes sets it back to
		/// null.
		/// </summary>
		GlobalStorageAttributesType StorageAttributesCache = null;

		//For holding enterprise entry caches
		Hashtable enterpriseCache = new Hashtable();
		/// <summary>
		/// Array form of the enterprise entries; enterpriseCache keeps the same objects keyed by
		/// handle so they can be reused.
		/// </summary>
		AmtEnterprise[] EnterpriseEntriesCache = null;

		/// <summary>
		/// Per-handle allocation objects, reused across listings; it differs from the array field
		/// below only in the case of its first letter.
		/// </summary>
		Hashtable storageAllocationsCache = new Hashtable();
		/// <summary>
		/// Array form of the allocation listing; null forces GetStorageAllocations to enumerate
		/// again.
		/// </summary>
		AmtStorageAlloc[] StorageAllocationsCache = null;

		/// <summary>
		/// Only the system and the administration service are kept; all caches start empty, so the
		/// first getter call queries the device.
		/// </summary>
		public AmtStorage(AmtSystem system, StorageAdministrationService storageAdministrationService, StorageService storageService)
		{
			this.system = system;
			this.storageAdministrationService = storageAdministrationService;
		}

		/// <summary>
		/// Each wrapper created by either GetStorageWrapper overload is disposed, which includes
		/// SingleWrapper once it has connected.
		/// </summary>
		public void Dispose()
		{
			foreach (AmtStorageWrapper wrapper in WrapperTable.Values)
				wrapper.Dispose();

			storageAdministrationService = null;
		}


		/// <summary>
		/// Only the array caches are cleared. The per-handle tables, WrapperTable and SingleWrapper
		/// stay, so the next listing re-enumerates handles but reuses objects for handles it
		/// already knows.
		/// </summary>
		public void ClearCache()
		{
			StorageAttributesCache = null;
			RegisteredApplicationsCache = null;
			EnterpriseEntriesCache = null;
			StorageAllocationsCache = null;
		}

		/// <summary>
		/// Forces only the next GetStorageAttributes call to query the device again.
		/// </summary>
		public void ClearAttributesCache()
		{
			StorageAttributesCache = null;
		}

		/// <summary>
		/// Fills the caches in this order. An exception from one getter skips the getters after it,
		/// and their caches stay null until they are asked for.
		/// </summary>
		public void FetchCache()
		{
			try
			{
				this.GetStorageAttributes();
				this.GetRegisteredApplications();
				this.GetEnterpriseEntries();
				this.GetStorageAllocations();
			}
			catch (Exception)
			{

			}
		}

		//Gets a list of registered applications, including element 0, which is the LMS Client Network Stack
		public AmtApplication[] GetRegisteredApplications()
		{
			// A cached empty array is returned as it is, so a listing that found no applications
			// is not repeated until the cache is cleared.
			if (RegisteredApplicationsCache != null)
				return RegisteredApplicationsCache;

			//applicationType is the type of ApplicationHandles
			//applicationCount is the number of handles returned

			uint applicationType = 0;
			// The WS-Management route gets its count from the array length; the service route
			// reports the count separately.
			uint applicationCount = 0;
			uint[] ApplicationHandles;
			AmtCallStatus RetVal;

			// In limited mode the list comes from a single shared wrapper session instead of the
			// administration calls.
			if (system.LimitedFeatures)
			{
				// SingleWrapper is created once with a fixed identity; if it cannot connect, null
				// is returned and nothing is cached, so the next call tries again.
				if (SingleWrapper == null)
				{
					AmtStorageWrapper.AmtStorageStatus Status = GetStorageWrapper("Intel", "Intel", "Agent Foundations",
						new Guid("31313131-3131-3131-3131-313131313131"), out SingleWrapper);
					if (Status != 0)
						return null;
				}
				AmtStorageApplication[] apps;
				if (SingleWrapper.GetRegisteredApplications(out apps) == AmtStorageWrapper.AmtStorageStatus.SUCCESS)
				{
					System.Collections.ArrayList newAMTList = new System.Collections.ArrayList();
					foreach (AmtStorageApplication app in apps)
					{
						StorageApplicationAttributesType attrs = new StorageApplicationAttributesType();
						attrs.ApplicationAttr = new StorageSnrpApplicationAttributeType();
						attrs.AttrType = 0;
						// The wrapper's own application gets the GUID it connected with, and every
						// other application gets a second fixed GUID.
						if (SingleWrapper.GetHandle() == app.Handle)
						{
							attrs.ApplicationAttr.UUID = new System.Guid("31313131-3131-3131-3131-313131313131").ToByteArray();
						}
						else
						{
							attrs.ApplicationAttr.UUID = new System.Guid("00000000-0000-0000-3131-313131313131").ToByteArray();
						}
						attrs.ApplicationAttr.VendorName = app.Vendor;
						attrs.ApplicationAttr.ApplicationName = app.Application;
						attrs.ApplicationAttr.EnterpriseName = app.Enterprise;
						// 192 * 1024 = 196608, the same total that the limited
						// GetStorageAttributes reports as TotalStorage.
						attrs.CurrentAllocationSize = (uint)(192 * 1024);
						attrs.ActiveSession = false;
						attrs.Partner = true;
						newAMTList.Add(new AmtApplication(app.Handle, attrs));
					}
					// Caches the list that was built, so later calls skip the wrapper until
					// ClearCache or a block allocation clears it.
					RegisteredApplicationsCache = (AmtApplication[])newAMTList.ToArray(typeof(AmtApplication));
				}
				else //Couldn't get list, return empty
				{
					// A failed wrapper listing is cached as empty, so it is not retried until the
					// cache is cleared.
					RegisteredApplicationsCache = new AmtApplication[0];
				}

				return RegisteredApplicationsCache;
			}

			// Only handles come back here; each application's attributes are fetched one at a time
			// further down.
			if (system.WsMan != null) //No application attributes/informational functions available to ME
			{
				RetVal = WSMAN_AdminGetRegisteredApplications(out ApplicationHandles);
				if (ApplicationHandles == null)
					applicationCount = 0;
				else
					applicationCount = (uint)ApplicationHandles.Length;
			}
			else
				RetVal = (AmtCallStatus)storageAdministrationService.AdminGetRegisteredApplications(1, out applicationType,
					out applicationCount, out ApplicationHandles);

			//No applications registered.  We're supposed to get 1, with LMS = 0,0xFFFFFFFF,0
			if (applicationCount == 0)
			{
				// The first call with no handles returns null while caching an empty array, so a
				// repeat call returns that empty array.
				RegisteredApplicationsCache = new AmtApplication[0];
				return null;
			}


			// Built fresh on each listing, so handles the device no longer reports drop out of
			// AmtApplicationCache.
			Hashtable newApplicationCache = new Hashtable();

			//Get each application's attributes, returning list of AmtApplications
			AmtApplication[] Apps = new AmtApplication[ApplicationHandles.Length];
			for (int i = 0; i < ApplicationHandles.Length; i++)
			{
				// Known handles reuse their cached object without a device query. For example, if
				// the last list was {5, 7} and now {7, 9}, only 9 is queried and 5 is dropped.
				AmtApplication app = (AmtApplication)AmtApplicationCache[ApplicationHandles[i]];

				if (app != null)
				{
					Apps[i] = app;
					// Hashtable.Add throws if one listing holds the same handle twice.
					newApplicationCache.Add(ApplicationHandles[i], app);
				}
				else
				{
					StorageApplicationAttributesType AppAttr;
					if (system.WsMan != null) //No application attributes/informational functions available to ME
					{
						uint AttrType;
						byte[] UUID;
						string VendorName;
						string ApplicationName;
						string EnterpriseName;
						uint CurrentAllocationSize;
						bool ActiveSession;
						bool Partner;
						RetVal = WSMAN_AdminGetApplicationAttributes(ApplicationHandles[i], out AttrType, out UUID, out VendorName, out ApplicationName,
							out EnterpriseName, out CurrentAllocationSize, out ActiveSession, out Partner);

						AppAttr = new StorageApplicationAttributesType();
						AppAttr.ApplicationAttr = new StorageSnrpApplicationAttributeType();
						AppAttr.AttrType = AttrType;
						AppAttr.ApplicationAttr.UUID = UUID;
						AppAttr.ApplicationAttr.VendorName = VendorName;
						AppAttr.ApplicationAttr.ApplicationName = ApplicationName;
						AppAttr.ApplicationAttr.EnterpriseName = EnterpriseName;
						AppAttr.CurrentAllocationSize = CurrentAllocationSize;
						AppAttr.ActiveSession = ActiveSession;
						AppAttr.Partner = Partner;
					}
					else
						RetVal = (AmtCallStatus)storageAdministrationService.AdminGetApplicationAttributes(ApplicationHandles[i], out AppAttr);
					// Any failed attribute query returns null before the caches are replaced, so
					// the previous caches stay as they were.
					if (RetVal != AmtCallStatus.SUCCESS)
						return null;

					Apps[i] = new AmtApplication(ApplicationHandles[i], AppAttr);
					newApplicationCache.Add(ApplicationHandles[i], Apps[i]);
				}
			}

			// Both caches are swapped only after every handle has resolved.
			AmtApplicationCache = newApplicationCache;
			RegisteredApplicationsCache = Apps;
			return RegisteredApplicationsCache;
		}

		//Removes an application from 3PDS
		public AmtCallStatus RemoveApplication(AmtApplication application)
		{
			// Removal changes both the application list and the allocated totals, so both caches
			// are cleared before the call.
			if (system.LimitedFeatures) return AmtCallStatus.NOT_PERMITTED;

			RegisteredApplicationsCache = null;
			StorageAttributesCache = null;
			if (system.WsMan != null) //No application attributes/informational functions available to ME
				return WSMAN_AdminRemoveApplication(application.Handle);
			else
				return (AmtCallStatus)storageAdministrationService.AdminRemoveApplication(application.Handle);
		}

		/// <summary>
		/// Uses the cached or freshly fetched list and returns the first application whose three
		/// names match under string.CompareTo, or null if none match or the list is unavailable.
		/// </summary>
		public AmtApplication LocateApplication(string enterprise, string vendor, string application)
		{
			AmtApplication[] apps = GetRegisteredApplications();

			if (apps == null)
				return null;

			foreach (AmtApplication app in apps)
			{
				if (app.EnterpriseName.CompareTo(enterprise) == 0 &&
					app.VendorName.CompareTo(vendor) == 0 &&
					app.ApplicationName.CompareTo(application) == 0)
					return app;
			}
			return null;
        }

        /// <summary>
        /// Refused in limited mode, where the attributes are fixed values.
        /// </summary>
        public AmtCallStatus SetStorageAttributes(uint MaxPartnerStorage, ushort MaxNonPartnerTotalAllocationSize)
        {
			if (system.LimitedFeatures) return AmtCallStatus.NOT_PERMITTED;

			// Cleared before the call, so even a failed call makes the next read query the device.
			StorageAttributesCache = null;
			if (system.WsMan != null) //No application attributes/informational functions available to ME
				return WSMAN_SetGlobalStorageAttributes(MaxPartnerStorage, MaxNonPartnerTotalAllocationSize);
			else
				return (AmtCallStatus)storageAdministrationService.SetGlobalStorageAttributes(MaxPartnerStorage, (MaxPartnerStorage != 0), MaxNonPartnerTotalAllocationSize,
					(MaxNonPartnerTotalAllocationSize != 0));
		}

		/// <summary>
		/// Returns the cached object when there is one; otherwise it builds the attributes from
		/// fixed values, WS-Management or the service, and caches them.
		/// </summary>
		public GlobalStorageAttributesType GetStorageAttributes()
		{
			if (StorageAttributesCache != null)
				return StorageAttributesCache;

			GlobalStorageAttributesType atts;
			if (system.LimitedFeatures)
			{
				// Fixed limits for limited mode: one entry of each kind and 196608 bytes of
				// partner storage.
				atts = new GlobalStorageAttributesType();
				atts.TotalStorage = (uint)(192 * 1024);
				atts.TotalAllocatedStorage = 0;
				atts.MaxPartnerStorage = (uint)(192 * 1024);
				atts.TotalPartnerAllocatedStorage = (uint)(192 * 1024);
				atts.MaxNonPartnerStorage = 0;
				atts.MaxFpaclEntries = 1;
				atts.MaxAslEntries = 1;
				atts.MaxEaclEntries = 1;
				atts.MaxGroupsPerBlock = 2;
				atts.MaxMembersPerGroup = 2;
				atts.MaxNonPartnerTotalAllocationSize = 0;
				StorageAttributesCache = atts;
				return StorageAttributesCache;
			}

			if (system.WsMan != null) //No application attributes/informational functions available to ME
			{
				uint TotalStorage;
				uint TotalAllocatedStorage;
				uint MaxPartnerStorage;
				uint TotalPartnerAllocatedStorage;
				uint MaxNonPartnerStorage;
				ushort MaxFpaclEntries;
				ushort MaxAslEntries;
				ushort MaxEaclEntries;
				ushort MaxGroupsPerBlock;
				ushort MaxMembersPerGroup;
				uint MaxNonPartnerTotalAllocationSize;
				// The status is not checked; if the call fails, the helper's zeroed outputs are
				// copied into atts and cached like real values.
				AmtCallStatus RetVal = WSMAN_GetGlobalStorageAttributes(out TotalStorage, out TotalAllocatedStorage, out MaxPartnerStorage,
					out TotalPartnerAllocatedStorage, out MaxNonPartnerStorage, out MaxFpaclEntries,
					out MaxAslEntries, out MaxEaclEntries, out MaxGroupsPerBlock, out MaxMembersPerGroup,
					out MaxNonPartnerTotalAllocationSize);

				atts = new GlobalStorageAttributesType();
				atts.TotalStorage = TotalStorage;
				atts.TotalAllocatedStorage = TotalAllocatedStorage;
				atts.MaxPartnerStorage = MaxPartnerStorage;
				atts.TotalPartnerAllocatedStorage = TotalPartnerAllocatedStorage;
				atts.MaxNonPartnerStorage = MaxNonPartnerStorage;
				atts.MaxFpaclEntries = MaxFpaclEntries;
				atts.MaxAslEntries = MaxAslEntries;
				atts.MaxEaclEntries = MaxEaclEntries;
				atts.MaxGroupsPerBlock = MaxGroupsPerBlock;
				atts.MaxMembersPerGroup = MaxMembersPerGroup;
				atts.MaxNonPartnerTotalAllocationSize = MaxNonPartnerTotalAllocationSize;
			}
			else
			{
				// The service fills atts directly, and the result is cached whatever status it
				// returns.
				AmtCallStatus RetVal = (AmtCallStatus)storageAdministrationService.GetGlobalStorageAttributes(out atts);
			}
			StorageAttributesCache = atts;
			return StorageAttributesCache;
		}

		/// <summary>
		/// Returns null in limited mode or when the device rejects the entry; on success the new
		/// object carries the device's handle.
		/// </summary>
		public AmtEnterprise AddEnterpriseEntry(string EnterpriseName)
		{
			if (system.LimitedFeatures) return null;

			EnterpriseEntriesCache = null;
			// This object is only sent on the service route; the WS-Management route passes the
			// name directly.
			StorageEaclEntryType entry = new StorageEaclEntryType();
			entry.EnterpriseName = EnterpriseName;
			uint Handle;
			AmtCallStatus RetVal;
			if (system.WsMan != null) //No application attributes/informational functions available to ME
			{
				RetVal = WSMAN_AddStorageEaclEntry(EnterpriseName, out Handle);
			}
			else
			{
				RetVal = (AmtCallStatus)storageAdministrationService.AddStorageEaclEntry(entry, out Handle);
			}
			// Only the array cache was cleared; the new entry is not added to enterpriseCache, so
			// the next listing queries it by handle.
			if (RetVal != AmtCallStatus.SUCCESS)
				return null;

			AmtEnterprise NewEntry = new AmtEnterprise();
			NewEntry.Handle = Handle;
			NewEntry.Name = EnterpriseName;
			return NewEntry;
		}

		/// <summary>
		/// Clearing the array cache first makes the next GetEnterpriseEntries enumerate again,
		/// which drops the removed handle from enterpriseCache.
		/// </summary>
		public AmtCallStatus RemoveEnterpriseEntry(AmtEnterprise enterprise)
		{
			if (system.LimitedFeatures) return AmtCallStatus.NOT_PERMITTED;

			EnterpriseEntriesCache = null;
			if (system.WsMan != null) //No application attributes/informational functions available to ME
				return WSMAN_RemoveStorageEaclEntry(enterprise.Handle);
			else
				return (AmtCallStatus)storageAdministrationService.RemoveStorageEaclEntry(enterprise.Handle);
		}


		/// <summary>
		/// Returns the cached list, a fixed single entry in limited mode, or a fresh enumeration
		/// that reuses known entries by handle.
		/// </summary>
		public AmtEnterprise[] GetEnterpriseEntries()
		{
			if (EnterpriseEntriesCache != null)
				return EnterpriseEntriesCache;

			if (system.LimitedFeatures)
			{
				// Limited mode reports a single enterprise entry with handle 0.
				AmtEnterprise ent = new AmtEnterprise();
				ent.Name = "Intel";
				ent.Handle = 0;
				EnterpriseEntriesCache = new AmtEnterprise[1];
				EnterpriseEntriesCache[0] = ent;
				return EnterpriseEntriesCache;
			}

			ushort handleType = 0;
			ushort handleCount = 0;
			uint[] handles = null;
			AmtCallStatus RetVal;
			if (system.WsMan != null) //No application attributes/informational functions available to ME
			{
				RetVal = WSMAN_EnumerateStorageEaclEntries(out handles);
				// The array length is narrowed to ushort to match the count type used on the
				// service route.
				if (handles == null)
					handleCount = 0;
				else
					handleCount = (ushort)handles.Length;
			}
			else
			{
				RetVal = (AmtCallStatus)storageAdministrationService.EnumerateStorageEaclEntries(1, out handleType, out handleCount, out handles);
			}

			// An empty result is cached, so it is not re-enumerated until the cache is cleared.
			if (handleCount == 0)
			{
				EnterpriseEntriesCache = new AmtEnterprise[0];
				return EnterpriseEntriesCache;
			}

			AmtEnterprise[] Enterprises = new AmtEnterprise[handleCount];
			Hashtable newEnterpriseCache = new Hashtable();
			int i = 0;
			foreach (uint handle in handles)
			{
				// Known handles reuse their previous object, so their names are not re-read from
				// the device.
				AmtEnterprise enterpriseEntry = (AmtEnterprise)enterpriseCache[handle];
				if (enterpriseEntry != null)
				{
					Enterprises[i] = enterpriseEntry;
					newEnterpriseCache.Add(handle, enterpriseEntry);
				}
				else
				{
					StorageEaclEntryType AppAttr;
					if (system.WsMan != null) //No application attributes/informational functions available to ME
					{
						string EnterpriseName;
						// The lookup status is not checked, so every handle gets an entry, with a
						// null name if the WS-Management lookup failed.
						RetVal = WSMAN_GetStorageEaclEntry(handle, out EnterpriseName);
						AppAttr = new StorageEaclEntryType();
						AppAttr.EnterpriseName = EnterpriseName;
					}
					else
						RetVal = (AmtCallStatus)storageAdministrationService.GetStorageEaclEntry(handle, out AppAttr);
					Enterprises[i] = new AmtEnterprise();
					Enterprises[i].Name = AppAttr.EnterpriseName;
					Enterprises[i].Handle = handle;
					newEnterpriseCache.Add(handle, Enterprises[i]);
				}
				i++;
			}
			// Replacing the table drops entries for handles that are no longer listed.
			enterpriseCache = newEnterpriseCache;
			EnterpriseEntriesCache = Enterprises;
			return EnterpriseEntriesCache;
		}

		/// <summary>
		/// Same pattern as GetEnterpriseEntries: cache hit, fixed data in limited mode, otherwise
		/// enumerate handles and reuse known objects.
		/// </summary>
		public AmtStorageAlloc[] GetStorageAllocations()
		{
			if (StorageAllocationsCache != null)
				return StorageAllocationsCache;

			if (system.LimitedFeatures)
			{
				// Limited mode reports one partner allocation of 196608 bytes for the fixed
				// application and vendor names.
				StorageAllocationsCache = new AmtStorageAlloc[1];
				StorageAllocationsCache[0] = new AmtStorageAlloc();
				StorageAllocationsCache[0].Attribute = 0;
				StorageAllocationsCache[0].SnrpEntryApplicationName = "Agent Foundations";
				StorageAllocationsCache[0].SnrpEntryVendorName = "Intel";
				StorageAllocationsCache[0].TotalAllocationSize = (uint)(192 * 1024);
				StorageAllocationsCache[0].IsPartner = true;

				return StorageAllocationsCache;
			}

			ushort handleType = 0;
			ushort handleCount = 0;
			uint[] handles = null;
			AmtCallStatus RetVal;
			if (system.WsMan != null) //No application attributes/informational functions available to ME
			{
				RetVal = WSMAN_EnumerateStorageAllocEntries(out handles);
				if (handles == null)
					handleCount = 0;
				else
					handleCount = (ushort)handles.Length;
			}
			else
			{
				RetVal = (AmtCallStatus)storageAdministrationService.EnumerateStorageAllocEntries(1, out handleType, out handleCount, out handles);
			}

			if (handleCount == 0)
			{
				StorageAllocationsCache = new AmtStorageAlloc[0];
				return StorageAllocationsCache;
			}

			AmtStorageAlloc[] allocs = new AmtStorageAlloc[handleCount];
			Hashtable newStorageAllocationsCache = new Hashtable();
			int i = 0;
			foreach (uint handle in handles)
			{
				// Assigning through the indexer means a repeated handle overwrites its earlier
				// entry instead of throwing.
				AmtStorageAlloc alloc = (AmtStorageAlloc)storageAllocationsCache[handle];
				if (alloc != null)
				{
					allocs[i] = alloc;
					newStorageAllocationsCache[handle] = alloc;
				}
				else
				{
					StorageAllocEntryType entry;
					if (system.WsMan != null) //No application attributes/informational functions available to ME
					{
						uint AttrType;
						string ApplicationName;
						string VendorName;
						bool IsPartner;
						uint TotalAllocationSize;
						// On failure the helper's empty defaults become the entry's values.
						RetVal = WSMAN_GetStorageAllocEntry(handle, out AttrType, out ApplicationName, out VendorName, out IsPartner, out TotalAllocationSize);
						entry = new StorageAllocEntryType();
						entry.StorageAllocSnrpEntry = new StorageAllocSnrpEntryType();
						entry.AttrType = AttrType;
						entry.StorageAllocSnrpEntry.ApplicationName = ApplicationName;
						entry.StorageAllocSnrpEntry.VendorName = VendorName;
						entry.IsPartner = IsPartner;
						entry.TotalAllocationSize = TotalAllocationSize;
					}
					else
						RetVal = (AmtCallStatus)storageAdministrationService.GetStorageAllocEntry(handle, out entry);
					allocs[i] = new AmtStorageAlloc(handle, entry);
					newStorageAllocationsCache[handle] = allocs[i];
				}
				i++;
			}
			// Replacing the table drops allocations whose handles are no longer listed.
			storageAllocationsCache = newStorageAllocationsCache;
			StorageAllocationsCache = allocs;
			return StorageAllocationsCache;
		}

		/// <summary>
		/// Creates a partner allocation with Attribute 1; the returned object is not cached, so the
		/// next listing fetches it by handle.
		/// </summary>
		public AmtStorageAlloc AddStorageFpaclEntry(string VendorName, string AppName, uint AllocSize)
		{
			if (system.LimitedFeatures) return null;

			StorageAllocationsCache = null;
			AmtStorageAlloc newAlloc = new AmtStorageAlloc();
			newAlloc.IsPartner = true;
			newAlloc.SnrpEntryVendorName = VendorName;
			newAlloc.SnrpEntryApplicationName = AppName;
			newAlloc.TotalAllocationSize = AllocSize;
			newAlloc.Attribute = 1;

			uint Handle;
			AmtCallStatus RetVal;
			if (system.WsMan != null) //No application attributes/informational functions available to ME
			{
				RetVal = WSMAN_AddStorageFpaclEntry(newAlloc.Attribute, newAlloc.SnrpEntryApplicationName, newAlloc.SnrpEntryVendorName,
					newAlloc.IsPartner, newAlloc.TotalAllocationSize, out Handle);
			}
			else
			{
				RetVal = (AmtCallStatus)storageAdministrationService.AddStorageFpaclEntry(newAlloc.storageEntryType, out Handle);
			}
			// Null means the device refused; Handle is set only after success.
			if (RetVal != AmtCallStatus.SUCCESS)
				return null;
			newAlloc.Handle = Handle;

			return newAlloc;
		}

		/// <summary>
		/// Returns null in limited mode or on failure. On success the caller's object is resized in
		/// place and stored in the per-handle cache, so the next listing reuses it with the new
		/// size.
		/// </summary>
		public AmtStorageAlloc UpdateStorageFpaclEntry(AmtStorageAlloc entry, uint newSize)
		{
			if (system.LimitedFeatures) return null;

			StorageAllocationsCache = null;
			AmtCallStatus RetVal;
			if (system.WsMan != null) //No application attributes/informational functions available to ME
			{
				RetVal = WSMAN_UpdateStorageFpaclEntry(entry.Handle, newSize);
			}
			else
			{
				RetVal = (AmtCallStatus)storageAdministrationService.UpdateStorageFpaclEntry(entry.Handle, newSize);
			}
			if (RetVal != AmtCallStatus.SUCCESS)
				return null;
			entry.TotalAllocationSize = newSize;
			storageAllocationsCache[entry.Handle] = entry;
			return entry;
		}

		/// <summary>
		/// Clearing the array cache makes the next listing drop the removed handle from the
		/// per-handle table.
		/// </summary>
		public AmtCallStatus RemoveStorageFpaclEntry(AmtStorageAlloc entry)
		{
			if (system.LimitedFeatures) return AmtCallStatus.NOT_PERMITTED;

			StorageAllocationsCache = null;
			if (system.WsMan != null)
				return WSMAN_RemoveStorageFpaclEntry(entry.Handle);
			else
				return (AmtCallStatus)storageAdministrationService.RemoveStorageFpaclEntry(entry.Handle);
		}


		////STORAGE SERVICE BLOCK ACCESS////

		private AmtStorageWrapper GetStorageWrapper(AmtApplication app)
		{
			//Check if we have a wrapper
			AmtStorageWrapper wrapper = (AmtStorageWrapper)WrapperTable[app.Handle];
			// Wrappers are looked up by the application's handle, so each registered application
			// gets at most one connected session through this overload.
			if (wrapper != null)
				return wrapper;

			//No wrapper yet for this, create a new wrapper + connect
			string url = storageAdministrationService.Url.Replace("/StorageAdministrationService", "/StorageService");
			// Limited mode connects with the application's own UUID; otherwise Guid.Empty is
			// passed.
			if (system.LimitedFeatures)
			{
				wrapper = new AmtStorageWrapper(system, app.EnterpriseName, app.VendorName, app.ApplicationName, app.UUID);
			}
			else
			{
				wrapper = new AmtStorageWrapper(system, app.EnterpriseName, app.VendorName, app.ApplicationName, Guid.Empty);
			}
			// A nonzero status is a failure: it is logged, null is returned and nothing is cached,
			// so the next call tries to connect again.
			AmtStorageWrapper.AmtStorageStatus Status = wrapper.Connect();
			if (Status != 0)
			{
				AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Event, "Failed to connect to 3PDS: " + Status.ToString());
				return null;
			}
			
			//Add to our cache
			WrapperTable.Add(app.Handle, wrapper);
			// Cached under app.Handle, so later calls for the same application reuse this
			// connection until Dispose.
			return wrapper;
		}


		//Make it like 3PDS (Could be another domain...so in this case, our app is in a different domain..
		private AmtStorageWrapper.AmtStorageStatus GetStorageWrapper(string enterprise, string vendor, string application, Guid UUID,
			out AmtStorageWrapper wrapper)
		{
			//First see if we already have the app registered (or completed to connect)
			foreach (AmtStorageWrapper awrapper in WrapperTable.Values)
			{
				// Linear search over every open wrapper; all four identity fields must match,
				// including the GUID.
				if (awrapper.ApplicationGuid.Equals(UUID) && awrapper.AppName.Equals(application) &&
					awrapper.VendorName.Equals(vendor) && awrapper.EnterpriseName.Equals(enterprise))
				{
					wrapper = awrapper;
					return AmtStorageWrapper.AmtStorageStatus.SUCCESS;
				}
			}

			//Could not find...try to connect
			string url = storageAdministrationService.Url.Replace("/StorageAdministrationService", "/StorageService");

			//Create the wrapper with connection logic in it
			wrapper = new AmtStorageWrapper(system, enterprise, vendor, application, UUID);

			// On failure the status is returned, but the out wrapper still holds the unconnected
			// object, so callers must check the status before using it.
			AmtStorageWrapper.AmtStorageStatus Status = wrapper.Connect();
			if (Status != 0)
			{
				AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.Event, "Failed to connect to 3PDS: " + Status.ToString());
				return Status;
			}

			// This overload keys the table by the wrapper's SessionHandle; Hashtable.Add throws if
			// that key is already present.
			WrapperTable.Add(wrapper.SessionHandle, wrapper);
			return Status;
		}

		/// <summary>
		/// Once SingleWrapper exists (limited mode), it serves block lists for every application;
		/// otherwise a wrapper is found or connected per application, and null is returned if that
		/// fails.
		/// </summary>
		public AmtStorageBlock[] GetStorageBlocks(AmtApplication app)
		{
			if (SingleWrapper != null)
				return SingleWrapper.GetBlockList(app.Handle);

			AmtStorageWrapper wrapper = GetStorageWrapper(app);
			if (wrapper == null)
			{
				return null;
			}
			return wrapper.GetBlockList(app.Handle);
		}

		/// <summary>
		/// Returns INTERNAL_ERROR when no wrapper can be connected. Allocating a block changes the
		/// application list and storage totals, so both caches are cleared before the allocation.
		/// </summary>
		public AmtStorageWrapper.AmtStorageStatus AllocateBlock(AmtApplication app, string name, uint size, out AmtStorageBlock block)
		{
			block = null;
			AmtStorageWrapper wrapper =	GetStorageWrapper(app);
			if (wrapper == null)
			{
				return AmtStorageWrapper.AmtStorageStatus.INTERNAL_ERROR;
			}
			this.RegisteredApplicationsCache = null;
			this.StorageAttributesCache = null;
			return wrapper.AllocateBlock(name, size, out block);
        }

        /// <summary>
        /// Works for applications that are already registered and for ones that are not, by name
        /// lookup first and a wrapper found or connected by identity second.
        /// </summary>
        public AmtStorageWrapper.AmtStorageStatus AllocateBlock(string enterprise, string vendor, string application, Guid UUID,
            string name, uint size, out AmtStorageBlock block)
        {
            AmtStorageWrapper.AmtStorageStatus RetVal;
			// A match hands off to the handle-based overload, so the UUID argument is only used
			// when no registered application matches.
			AmtApplication app = this.LocateApplication(enterprise, vendor, application);
			block = null;
			if (app != null)
				return this.AllocateBlock(app, name, size, out block);

            AmtStorageWrapper wrapper;
            AmtStorageWrapper.AmtStorageStatus Status = GetStorageWrapper(enterprise, vendor, application, UUID, out wrapper);
            // A failed connection returns its status with block still null.
            if (Status != 0)
                return Status;
			// Cleared before allocating, so the next listings reflect the new block whether or not
			// the allocation succeeds.
			this.RegisteredApplicationsCache = null;
			this.StorageAttributesCache = null;
            RetVal = wrapper.AllocateBlock(name, size, out block);
			return RetVal;
        }
    }
}
