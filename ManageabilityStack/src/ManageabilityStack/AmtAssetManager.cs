/*
 * Collects a managed system's hardware inventory and caches it by category. For each category,
 * AmtAssetManager picks one of two sources. When system.WsMan is non-null it reads CIM and AMT
 * objects over WS-Management. Otherwise it asks the HardwareAssetService for raw asset records by
 * numeric type and decodes them from fixed byte offsets. Each Get method keeps its result in a
 * private field that later calls return until ClearCache resets the fields, and FetchCache walks
 * every category in turn. Each AmtHardware* class has one constructor per source, and both fill
 * the same public fields so callers need not know which source was used.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Text;
using Intel.Manageability.Cim.Typed;
using System.Security;
using System.Runtime.CompilerServices;
using Intel.Manageability;
using Intel.Manageability.Utils;
using Intel.Manageability.Cim;

namespace ManageabilityStack
{
    /// <summary>
    /// Retrieves and caches hardware asset information of a managed system.
    /// </summary>
    public class AmtAssetManager
    {
        /// <summary>
        /// Used only by the raw asset path, through GetAssetOfType; Dispose sets it to null.
        /// </summary>
        private HardwareAssetService service;
        /// <summary>
        /// Every getter except GetBatteries returns null when this is null, and its WsMan property
        /// picks the source.
        /// </summary>
        private AmtSystem system;

        public AmtAssetManager(AmtSystem system, HardwareAssetService service)
        {
            this.system = system;
            this.service = service;
        }

        /// <summary>
        /// Once the service is null, GetAssetOfType's call throws inside its try and returns null,
        /// so raw-path getters then return null or empty arrays instead of refetching data.
        /// </summary>
        public void Dispose()
        {
            ClearCache();
            service = null;
        }

        /// <summary>
        /// True if all hardware information is cached.
        /// False if hardware information changed.
        /// </summary>
        public bool IsCached()
        {
            // Reports only the flag that FetchCache sets; it does not check whether each
            // category's cache field is filled.
            return cached;
        }
        private bool cached = false;

        /// <summary>
        /// Resets every category so the next Get call queries the source again. BiosCacheSet has to
        /// be cleared as well, because GetBios decides a cache hit by that flag and not by
        /// BiosCache being non-null.
        /// </summary>
        public void ClearCache()
        {
            cached = false;
            ComputerSystemCache = null;
            BaseBoardCache = null;
            BiosCache = null;
            BiosCacheSet = false;
            MemoryModulesCache = null;
            HardwareModulesCache = null;
            MediaDevicesCache = null;
            ProcessorsCache = null;
            BatteriesCache = null;
        }

        /// <summary>
        /// The getters catch their own WS-Management and service errors and return null, so the
        /// flag can become true even when some categories came back empty. It stays false only when
        /// an exception escapes a getter, for example when a byte-layout constructor throws, and
        /// any getters after that one are skipped.
        /// </summary>
        public void FetchCache()
        {
            try
            {
                GetComputerSystem();
                GetBaseBoard();
                GetBios();
                GetMemoryModules();
                GetHardwareModules();
                GetMediaDevices();
                GetProcessors();
                // GetBatteries is called only for mobile systems; it also returns null by itself
                // for revision 1 or WS-Man-only systems.
                if (system.IsMobile) GetBatteries();
                cached = true;
            }
            catch (Exception)
            {
                // Failed somewhere, don't mark as cached
            }
        }

        /// <summary>
        /// Gets all asset data of the given asset type.
        /// </summary>
        AssetDataType[] GetAssetOfType(uint AssetType)
        {
            // Returns an empty array rather than null for type 9 on non-mobile systems, so callers
            // treat it as "no records" without reaching the service.
            if (AssetType == 9 && !system.IsMobile) return new AssetDataType[0]; // Only mobile systems may return BATTERY_ASSET_ID
            uint AssetCount;
            AssetDataType[] AssetData = null;
            // The count output is discarded; callers size their work by AssetData.Length. Any
            // exception from the service turns into a null return, which every caller treats the
            // same as an empty array.
            try { service.GetAssetData(AssetType, out AssetCount, out AssetData); }
            catch (Exception)
            {
                return null;
            }
            return AssetData;
        }
        
        private AmtHardwareComputerSystem ComputerSystemCache = null;
        /// <summary>
        /// A null result is never cached, so a failed call is retried the next time; only a built
        /// object is kept.
        /// </summary>
        public AmtHardwareComputerSystem GetComputerSystem()
        {
            if (system == null) return null;
            if (ComputerSystemCache != null) return ComputerSystemCache;
            if (system.WsMan != null)
            {
                // The chassis is optional: it is fetched in its own try, and a failure leaves it
                // null so the constructor fills the text fields with empty strings.
                CIM_Chassis Chassis = null;
                try
                {
                    Chassis = new CIM_Chassis(system.WsMan.Client);
                    Chassis.Get();
                }
                catch (Exception)
                {
                    // Maybe CIM_Chassis is not supported, we don't have an error chec for this, just leave it as null.
                }

                try
                {
                    // Unlike the chassis, the package is required; if its Get throws, the error is
                    // reported and nothing is cached.
                    CIM_ComputerSystemPackage ComputerSystemPackage = new CIM_ComputerSystemPackage(system.WsMan.Client);
                    ComputerSystemPackage.Get();
                    ComputerSystemCache = new AmtHardwareComputerSystem(Chassis, ComputerSystemPackage);
                }
                catch (Exception ex)
                {
                    // Checked again because the report goes through system.WsMan; the failure is
                    // passed on, not rethrown.
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return null;
                }
            }
            else
            {
                AssetDataType[] AssetData = GetAssetOfType(AmtHardwareComputerSystem.AssetType);
                if (AssetData == null || AssetData.Length == 0)
                {
                    return null;
                }
                // Only the first record is used even if the service returns several.
                ComputerSystemCache = new AmtHardwareComputerSystem(AssetData[0].AssetData, (int)AssetData[0].AssetSize);
            }
            return ComputerSystemCache;
        }
        
        private AmtHardwareBaseBoard BaseBoardCache = null;
        /// <summary>
        /// Same pattern as GetComputerSystem: a single CIM_Card, or the first raw record, and a
        /// null result is not cached so the next call retries.
        /// </summary>
        public AmtHardwareBaseBoard GetBaseBoard()
        {
            if (system == null) return null;
            if (BaseBoardCache != null) return BaseBoardCache;
            if (system.WsMan != null)
            {
                try
                {
                    CIM_Card Card = new CIM_Card(system.WsMan.Client);
                    Card.Get();
                    BaseBoardCache = new AmtHardwareBaseBoard(Card);
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    return null;
                }
            }
            else
            {
                AssetDataType[] AssetData = GetAssetOfType(AmtHardwareBaseBoard.AssetType);
                if (AssetData == null || AssetData.Length == 0)
                {
                    return null;
                }
                BaseBoardCache = new AmtHardwareBaseBoard(AssetData[0].AssetData, (int)AssetData[0].AssetSize);
            }
            return BaseBoardCache;
        }
        
        private AmtHardwareBios BiosCache = null;
        private bool BiosCacheSet = false;
        /// <summary>
        /// Cache hits depend on BiosCacheSet. Both fields are set together on success and cleared
        /// together on a WS-Man failure. When the raw path finds no records, the flag stays false
        /// and the next call retries.
        /// </summary>
        public AmtHardwareBios GetBios()
        {
            if (system == null) return null;
            if (BiosCacheSet) return BiosCache;
            if (system.WsMan != null)
            {
                try
                {
                    CIM_BIOSElement bios = new CIM_BIOSElement(system.WsMan.Client);
                    bios.Get();
                    BiosCache = new AmtHardwareBios(bios);
                    BiosCacheSet = true;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    BiosCache = null;
                    BiosCacheSet = false;
                    return null;
                }
            }
            else
            {
                AssetDataType[] AssetData = GetAssetOfType(AmtHardwareBios.AssetType);
                if (AssetData == null || AssetData.Length == 0)
                {
                    return null;
                }
                BiosCache = new AmtHardwareBios(AssetData[0].AssetData, (int)AssetData[0].AssetSize);
                BiosCacheSet = true;
            }
            return BiosCache;
        }
        
        private AmtHardwareMemoryModule[] MemoryModulesCache = null;
        /// <summary>
        /// One module per CIM_PhysicalMemory instance or per raw record, in the order received.
        /// </summary>
        public AmtHardwareMemoryModule[] GetMemoryModules()
        {
            if (system == null) return null;
            if (MemoryModulesCache != null) return MemoryModulesCache;
            if (system.WsMan != null)
            {
                try
                {
                    Collection<CIM_PhysicalMemory> physicalMemories = CIM_PhysicalMemory.Enumerate(system.WsMan.Client);
                    MemoryModulesCache = new AmtHardwareMemoryModule[physicalMemories.Count];
                    for (int i = 0; i < physicalMemories.Count; i++)
                    {
                        MemoryModulesCache[i] = new AmtHardwareMemoryModule(physicalMemories[i]);
                    }
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    // An empty array is cached but null is returned, so the first call after a
                    // failure gets null and every later call gets the empty array without
                    // retrying, until ClearCache.
                    MemoryModulesCache = new AmtHardwareMemoryModule[0];
                    return null;
                }
            }
            else
            {
                AssetDataType[] AssetData = GetAssetOfType(AmtHardwareMemoryModule.AssetType);
                if (AssetData == null || AssetData.Length == 0)
                {
                    // On this path an empty result is cached and returned as an empty array, not
                    // null.
                    MemoryModulesCache = new AmtHardwareMemoryModule[0];
                    return MemoryModulesCache;
                }
                MemoryModulesCache = new AmtHardwareMemoryModule[AssetData.Length];
                for (int i = 0; i < AssetData.Length; i++)
                {
                    MemoryModulesCache[i] = new AmtHardwareMemoryModule(AssetData[i].AssetData, (int)AssetData[i].AssetSize);
                }
            }
            return MemoryModulesCache;
        }

        /// <summary>
        /// Get Hardware modules
        /// </summary>
        private AmtHardwareModule[] HardwareModulesCache = null;
        /// <summary>
        /// The WS-Man path fills a local array and stores it only after every device converts, so a
        /// partial list is never cached.
        /// </summary>
        public AmtHardwareModule[] GetHardwareModules()
        {
            if (system == null) return null;
            if (HardwareModulesCache != null) return HardwareModulesCache;
            if (system.WsMan != null)
            {
                try
                {
                    Collection<AMT_PCIDevice> pciDevices = AMT_PCIDevice.Enumerate(system.WsMan.Client);
                    AmtHardwareModule[] modules = new AmtHardwareModule[pciDevices.Count];
                    for (int i = 0; i < pciDevices.Count; i++)
                    {
                        modules[i] = new AmtHardwareModule(pciDevices[i]);
                    }
                    HardwareModulesCache = modules;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    // As with memory modules, the failing call returns null while later calls
                    // return this cached empty array.
                    HardwareModulesCache = new AmtHardwareModule[0];
                    return null;
                }

            }
            else
            {

                AssetDataType[] AssetData = GetAssetOfType(AmtHardwareModule.AssetType);
                if (AssetData == null || AssetData.Length == 0)
                {
                    HardwareModulesCache = new AmtHardwareModule[0];
                    return HardwareModulesCache;
                }


                // Each raw record is parsed in its own try, and a record that throws is logged and
                // skipped. For example, with 5 records of which one fails to parse, the cached
                // array holds 4 modules.
                ArrayList HardwareModulesList = new ArrayList();
                for (int i = 0; i < AssetData.Length; i++)
                {
                    try {HardwareModulesList.Add(new AmtHardwareModule(AssetData[i].AssetData, (int)AssetData[i].AssetSize));} 
                    catch (Exception ex)
                    {
                        AmtDebugForm.LogException(this, ex);
                    }
                }
                HardwareModulesCache = (AmtHardwareModule[])HardwareModulesList.ToArray(typeof(AmtHardwareModule)); 
            }
            return HardwareModulesCache;
        }

        /// <summary>
        /// Get Media device information
        /// </summary>
        private AmtHardwareMediaDevice[] MediaDevicesCache = null;
        public AmtHardwareMediaDevice[] GetMediaDevices()
        {
            if (system == null) return null;
            if (MediaDevicesCache != null) return MediaDevicesCache;
            if (system.WsMan != null)
            {
                try
                {
                    // For each media device the code follows CIM_Realizes from the device, in the
                    // Dependent role, to CIM_PhysicalPackage, and uses the first package found.
                    Collection<CIM_MediaAccessDevice> mediaDevices = CIM_MediaAccessDevice.Enumerate(system.WsMan.Client);
                    AmtHardwareMediaDevice[] devices = new AmtHardwareMediaDevice[mediaDevices.Count];
                    for (int i = 0; i < mediaDevices.Count; i++)
                    {
                        // Get the CD/DVD chassis object to get model, version and serial number
                        // Unfortunately, CD/DVD links to the main chassis, not to the CD/DVD drive physical object that holds this information.
                        // It's possible that the chasis never links to the CD/DVD drive chassis. Informaiton might not be available using model.
                        Collection<CimBase> phyPacks = AssociationTraversalTypedUtils.EnumerateAssociated(system.WsMan.Client, mediaDevices[i].Reference, typeof(CIM_PhysicalPackage), typeof(CIM_Realizes), "Dependent", null);
                        // When no package is linked, the device is built without package details.
                        CIM_PhysicalPackage phyPack = (phyPacks != null && phyPacks.Count > 0) ? (CIM_PhysicalPackage)phyPacks[0] : null;
                        devices[i] = new AmtHardwareMediaDevice(mediaDevices[i], phyPack);
                    }
                    MediaDevicesCache = devices;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    // An exception in any device's traversal drops the whole list: the empty array
                    // is cached and this call returns null.
                    MediaDevicesCache = new AmtHardwareMediaDevice[0];
                    return null;
                }
            }
            else
            {
                AssetDataType[] AssetData = GetAssetOfType(AmtHardwareMediaDevice.AssetType);
                if (AssetData == null || AssetData.Length == 0)
                {
                    MediaDevicesCache = new AmtHardwareMediaDevice[0];
                    // Unlike memory and hardware modules, an empty raw result is cached as an
                    // empty array but returned as null on this first call.
                    return null;
                }
                MediaDevicesCache = new AmtHardwareMediaDevice[AssetData.Length];
                ArrayList MediasDevicesList = new ArrayList();
                for (int i = 0; i < AssetData.Length; i++)
                {
                   // The system's AMT revision is passed to the media device constructor along
                   // with the record bytes, and records that fail to parse are logged and skipped.
                   try {MediasDevicesList.Add(new AmtHardwareMediaDevice(AssetData[i].AssetData, (int)AssetData[i].AssetSize, system.AmtRev)); }
                   catch (Exception ex)
                   {
                        AmtDebugForm.LogException(this, ex);
                   }
                      
                }
                MediaDevicesCache = (AmtHardwareMediaDevice[])MediasDevicesList.ToArray(typeof(AmtHardwareMediaDevice));
                
            }
            return MediaDevicesCache;
        }
        
        private AmtHardwareProcessor[] ProcessorsCache = null;
        /// <summary>
        /// The WS-Man path pairs each CIM_Processor with the CIM_Chip it realizes, found through
        /// CIM_Realizes in the Dependent role, and passes both to the constructor.
        /// </summary>
        public AmtHardwareProcessor[] GetProcessors()
        {
            if (system == null) return null;
            if (ProcessorsCache != null) return ProcessorsCache;
            if (system.WsMan != null)
            {
                try
                {
                    Collection<CIM_Processor> Processors = CIM_Processor.Enumerate(system.WsMan.Client);
                    // The array is stored before the loop fills it, so the catch below resets the
                    // field to null. That keeps a partly filled array from being served, and the
                    // next call retries.
                    ProcessorsCache = new AmtHardwareProcessor[Processors.Count];

                    for (int i = 0; i < Processors.Count; i++)
                    {
                        CIM_Chip Chip = (CIM_Chip)AssociationTraversalTypedUtils.GetAssociated(system.WsMan.Client, Processors[i].Reference, typeof(CIM_Chip), typeof(CIM_Realizes), "Dependent", null);
                        ProcessorsCache[i] = new AmtHardwareProcessor(Processors[i], Chip);
                    }
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                    ProcessorsCache = null;
                    return null;
                }
            }
            else
            {
                AssetDataType[] AssetData = GetAssetOfType(AmtHardwareProcessor.AssetType);
                if (AssetData == null || AssetData.Length == 0)
                {
                    // An empty raw result caches an empty array but returns null on this call.
                    ProcessorsCache = new AmtHardwareProcessor[0];
                    return null;
                }
                ProcessorsCache = new AmtHardwareProcessor[AssetData.Length];
                for (int i = 0; i < AssetData.Length; i++)
                {
                    ProcessorsCache[i] = new AmtHardwareProcessor(AssetData[i].AssetData, (int)AssetData[i].AssetSize);
                }
            }
            return ProcessorsCache;
        }

        private AmtHardwareBattery[] BatteriesCache = null;
        /// <summary>
        /// Uses only the raw asset service, never WS-Management.
        /// </summary>
        public AmtHardwareBattery[] GetBatteries()
        {
            // These checks run before the cache lookup, so for revision 1 or WS-Man-only systems
            // the method returns null every time and caches nothing.
            if ((system.AmtRev == 1) || (system.WsManOnly == true)) return null;
            if (BatteriesCache != null) return BatteriesCache;
            AssetDataType[] AssetData = GetAssetOfType(AmtHardwareBattery.AssetType);
            if (AssetData == null || AssetData.Length == 0)
            {
                // Later calls return this cached empty array, while the current call returns null.
                BatteriesCache = new AmtHardwareBattery[0];
                return null;
            }

            BatteriesCache = new AmtHardwareBattery[AssetData.Length];
            for (int i = 0; i < AssetData.Length; i++)
            {
                BatteriesCache[i] = new AmtHardwareBattery(AssetData[i].AssetData, (int)AssetData[i].AssetSize);
            }
            return BatteriesCache;
        }
    }

    /// <summary>
    /// Holds information from a Bios Asset object instance.
    /// </summary>
    public class AmtHardwareBios
    {
        /// <summary>
        /// BIOS asset type.
        /// </summary>
        public static uint AssetType = 2;

        private uint StructureVersion;
        public string Vendor;
        public string Version;
        public string ReleaseDateStr;
        public DateTime ReleaseDate = DateTime.MinValue;
        public uint Characteristics;

        /// <summary>
        /// Raw layout: a 32-bit structure version at 0, three 65-byte UTF-8 text fields at 4, 69
        /// and 134 (vendor, version, release date), and a 32-bit characteristics value at 200.
        /// </summary>
        public AmtHardwareBios(byte[] data, int size)
        {
            StructureVersion = BitConverter.ToUInt32(data, 0);
            Vendor = Utils.FilterStr(Encoding.UTF8.GetString(data, 4, 65));
            Version = Utils.FilterStr(Encoding.UTF8.GetString(data, 69, 65));
            ReleaseDateStr = Utils.FilterStr(Encoding.UTF8.GetString(data, 134, 65));
            // Parse failures are swallowed, leaving ReleaseDate at DateTime.MinValue so the
            // fallback format below is tried. The first format expects a date and a time separated
            // by T.
            try { ReleaseDate = DateTime.ParseExact(ReleaseDateStr, "yyyy-MM-ddTHH:mm:ssZ", null); }
            catch (Exception) { }
            if (ReleaseDate == DateTime.MinValue)
            {
                // The invariant culture keeps the slash as the date separator; a string matching
                // neither format leaves ReleaseDate at DateTime.MinValue, which callers can treat
                // as "no date".
                try { ReleaseDate = DateTime.ParseExact(ReleaseDateStr, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture).ToLocalTime(); }
                catch (Exception) { }
            }
            // Read at offset 200; the byte at 199, just after the date field, is not read.
            Characteristics = BitConverter.ToUInt32(data, 200);
        }

        /// <summary>
        /// The CIM source has no characteristics or structure version, so Characteristics is set to
        /// 0 and StructureVersion keeps its default.
        /// </summary>
        public AmtHardwareBios(CIM_BIOSElement res)
        {
            Vendor = Utils.FilterStr(res.ManufacturerExist ? res.Manufacturer : string.Empty);
            Version = Utils.FilterStr(res.Version);
            if (res.ReleaseDateExist)
            {
                try
                {
                    // If the second format also fails, that exception goes to the outer catch.
                    // ReleaseDateStr is already set at that point, while ReleaseDate stays
                    // DateTime.MinValue, and only the month/day/year result is converted to local
                    // time.
                    CimDateTime dateTime = (CimDateTime)res.ReleaseDate;
                    ReleaseDateStr = Utils.FilterStr(dateTime.StringValue());
                    try { ReleaseDate = DateTime.ParseExact(ReleaseDateStr, "yyyy-MM-ddTHH:mm:ssZ", null); }
                    catch (Exception) { }
                    if (ReleaseDate == DateTime.MinValue) ReleaseDate = DateTime.ParseExact(ReleaseDateStr, "MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture).ToLocalTime();
                }
                catch (Exception) { }
            }
            Characteristics = 0;
        }

        public override string ToString()
        {
            // Uses Vendor only, after a localized resource prefix.
            return Properties.Resources.HW_BIOS_ToString + Vendor;
        }
    }

    /// <summary>
    /// Holds information from a ComputerSystem Asset object instance.
    /// </summary>
    public class AmtHardwareComputerSystem
    {
        /// <summary>
        /// Computer system asset type.
        /// </summary>
        public static uint AssetType = 3;
        private uint StructureVersion;
        public string Manufacturer;
        public string Product;
        public string Version;
        public string SerialNumber;
        public Guid UUID;

        /// <summary>
        /// The package is read unconditionally, so it must be non-null. Only a missing chassis is
        /// tolerated, giving empty strings.
        /// </summary>
        public AmtHardwareComputerSystem(CIM_Chassis chassis, CIM_ComputerSystemPackage package)
        {
            if (chassis != null)
            {
                Manufacturer = Utils.FilterStr(chassis.ManufacturerExist ? chassis.Manufacturer : string.Empty);
                Product = Utils.FilterStr(chassis.ModelExist ? chassis.Model : string.Empty);
                Version = Utils.FilterStr(chassis.VersionExist ? chassis.Version : string.Empty);
                SerialNumber = Utils.FilterStr(chassis.SerialNumberExist ? chassis.SerialNumber : string.Empty);
            }
            else
            {
                Manufacturer = string.Empty;
                Product = string.Empty;
                Version = string.Empty;
                SerialNumber = string.Empty;
            }
            UUID = System.Guid.Empty;
            if (package.PlatformGUIDExist)
            {
                // Only a decode of exactly 16 bytes becomes the UUID; anything else leaves
                // Guid.Empty.
                byte[] uuidBytes = Utils.HexToBytes(package.PlatformGUID);
                if (uuidBytes != null && uuidBytes.Length == 16) UUID = new System.Guid(uuidBytes);
            }
        }

        /// <summary>
        /// Raw layout: a 32-bit version at 0, four 65-byte UTF-8 fields at 4, 69, 134 and 199, then
        /// 16 UUID bytes at 264 (199 + 65).
        /// </summary>
        public AmtHardwareComputerSystem(byte[] data, int size)
        {
            StructureVersion = BitConverter.ToUInt32(data, 0);
            Manufacturer = Utils.FilterStr(Encoding.UTF8.GetString(data, 4, 65));
            Product = Utils.FilterStr(Encoding.UTF8.GetString(data, 69, 65));
            Version = Utils.FilterStr(Encoding.UTF8.GetString(data, 134, 65));
            SerialNumber = Utils.FilterStr(Encoding.UTF8.GetString(data, 199, 65));
            byte[] uuidBytes = new byte[16];
            for (int i = 0; i < 16; i++)
            {
                uuidBytes[i] = data[264 + i];
                // The Guid is rebuilt on each pass, and only the last one, made after all 16 bytes
                // are copied, remains. The Guid(byte[]) constructor reads the first three fields
                // in little-endian order.
                UUID = new System.Guid(uuidBytes);
            }
        }

        public override string ToString()
        {
            // An empty manufacturer selects a separate resource string rather than appending
            // nothing.
            if (Manufacturer.Length == 0)
            {
                return Properties.Resources.HW_CS_ToString_0;
            } else
            {
                return Properties.Resources.HW_CS_ToString_1 + Manufacturer;
            }
        }
    }

    /// <summary>
    /// Holds information from an BaseBoard Asset object instance.
    /// </summary>
    public class AmtHardwareBaseBoard
    {
        /// <summary>
        /// Baseboard asset type.
        /// </summary>
        public static uint AssetType = 4;
        private uint StructureVersion;
        public string Manufacturer;
        public string Product;
        public string Version;
        public string SerialNumber;
        public string AssetTag;
        public bool Replaceable;
        public bool ReplaceableSpecified;

        /// <summary>
        /// Version is null when missing or empty, so callers can tell an absent version from other
        /// text. When the card reports no Replaceable value, Replaceable is false and
        /// ReplaceableSpecified records that it was not supplied.
        /// </summary>
        public AmtHardwareBaseBoard(CIM_Card card)
        {
            Manufacturer = Utils.FilterStr(card.ManufacturerExist ? card.Manufacturer : string.Empty);
            Product = Utils.FilterStr(card.ModelExist ? card.Model : string.Empty);
            Version = Utils.FilterStr((card.VersionExist && String.IsNullOrEmpty(card.Version) == false) ? card.Version : null);
            SerialNumber = Utils.FilterStr(card.SerialNumberExist ? card.SerialNumber : string.Empty);
            AssetTag = Utils.FilterStr(card.Tag);
            Replaceable = card.ReplaceableExist ? card.Replaceable : card.ReplaceableExist;
            ReplaceableSpecified = card.ReplaceableExist;
        }

        /// <summary>
        /// Raw layout: a 32-bit version at 0, five 65-byte UTF-8 fields at 4, 69, 134, 199 and 264,
        /// and a replaceable flag byte at 329 (264 + 65).
        /// </summary>
        public AmtHardwareBaseBoard(byte[] data, int size)
        {
            StructureVersion = BitConverter.ToUInt32(data, 0);
            Manufacturer = Utils.FilterStr(Encoding.UTF8.GetString(data, 4, 65));
            Product = Utils.FilterStr(Encoding.UTF8.GetString(data, 69, 65));
            // Kept unfiltered for now, so the test below can see a leading NUL character.
            Version = Encoding.UTF8.GetString(data, 134, 65);
            SerialNumber = Utils.FilterStr(Encoding.UTF8.GetString(data, 199, 65));
            AssetTag = Utils.FilterStr(Encoding.UTF8.GetString(data, 264, 65));
            Replaceable = data[329] != 0;
            ReplaceableSpecified = true;
            // A version whose first character is NUL, meaning the fixed field holds no text,
            // becomes null like the WS-Man path's missing version; otherwise it is filtered.
            if (String.IsNullOrEmpty(Version) || Version[0] == 0) Version = null; else Version = Utils.FilterStr(Version);
        }

        public override string ToString()
        {
            return Properties.Resources.HW_BB_ToString + Manufacturer;
        }
    }

    /// <summary>
    /// Holds information from an Processor Asset object instance.
    /// </summary>
    public class AmtHardwareProcessor
    {
        /// <summary>
        /// Processor asset type.
        /// </summary>
        public static uint AssetType = 5;

        private uint StructureVersion;
        public ulong ID;
        public ushort MaxSocketSpeed;
        public ushort CurrentSpeed;
        /// <summary>
        /// Values 5 and 6 have no names, but a cast from a raw byte still stores them as plain
        /// numbers.
        /// </summary>
        public enum AtmProcessorStatus
        {
            UNKNOWN = 0,
            ENABLED = 1,
            DISABLED_BY_USER = 2,
            DISABLED_BY_BIOS = 3,
            WAITING_TO_BE_ENABLED = 4,
            OTHER = 7,
        }
        public AtmProcessorStatus Status;
        public enum AtmProcessorType
        {
            OTHER = 1,
            UNKNOWN = 2,
            CENTRAL = 3,
            MATH = 4,
            DSP = 5,
            VIDEO = 6,
        }
        public AtmProcessorType Type;
        public enum AtmProcessorFamily
        {
            /// <summary>
            /// Only OTHER has an explicit value, so the following names count up from it: UNKNOWN =
            /// 2, I8086 = 3, and so on to PENTIUM_III = 17. All named values fit in the single byte
            /// that the raw path reads.
            /// </summary>
            OTHER = 1, UNKNOWN, I8086, I80286, INTEL_386, INTEL_486, I8087, I80287, I80387, I80487, PENTIUM, PENTIUM_PRO, PENTIUM_II, PENTIUM_MMX_TECHNOLOGY, CELERON, PENTIUM_II_XEON, PENTIUM_III,
            COREM = 44, ITANIUM = 130, PENTIUM_III_XEON = 176, PENTIUM_III_SPEEDSTEP_TECHNOLOGY = 177, PENTIUM_4 = 178, XEON = 179, XEON_MP = 181, ITANIUM_2 = 184,
            PENTIUM_M = 185, CELERON_D = 186, PENTIUM_D = 187, PENTIUM_EE = 188, CORE_SOLO = 189, COREi7 = 198, COREi5 = 205, COREi3 = 206
        }
        public AtmProcessorFamily Family;

        /// <summary>
        /// Values 11 and 14 have no names; raw bytes with those values are kept as numbers.
        /// </summary>
        public enum AtmProcessorUpgrade
        {
            NotAvailable = 0,
            OTHER = 1,
            UNKNOWN = 2,
            DAUGHTER_BOARD = 3,
            ZIF_SOCKET = 4,
            REPLACEABLE_PIGGYBACK = 5,
            NONE = 6,
            LIF_SOCKET = 7,
            Slot_1 = 8,
            Slot_2 = 9,
            Socket_370 = 10,
            Slot_M = 12,
            Socket_423 = 13,
            Socket_478 = 15,
            Socket_754 = 16,
            Socket_940 = 17,
            Socket_939 = 18,
            Socket_mPGA604 = 19,
            Socket_LGA771 = 20,
            Socket_LGA775 = 21,
            Socket_S1 = 22,
            Socket_AM2 = 23,
            Socket_F_1207 = 24,
            Socket_LGA1366 = 25,
            Socket_G34 = 26,
            Socket_AM3 = 27,
            Socket_C32 = 28,
            Socket_LGA1156 = 29,
            Socket_LGA1567 = 30,
            Socket_PGA988A = 31,
            Socket_BGA1288 = 32,
            Socket_rPGA988B = 33,
            Socket_BGA1023 = 34,
            Socket_BGA1224 = 35,
            Socket_BGA1155 = 36,
            Socket_LGA1356 = 37,
            Socket_LGA2011 = 38,
            Socket_FS1 = 39,
            Socket_FS2 = 40,
            Socket_FM1 = 41,
            Socket_FM2 = 42,
            Socket_LGA2011_3 = 43,
            Socket_LGA1356_3 = 44,
            Socket_LGA1150 = 45,
            Socket_BGA1168 = 46,
        }
        public AtmProcessorUpgrade UpgradeInformation;
        public bool SocketPopulated;
        public string SocketDesignation;
        public string Manufacturer;
        public string Version;

        /// <summary>
        /// Fields the CIM classes do not provide get fixed defaults: the socket is reported
        /// populated and has no designation.
        /// </summary>
        public AmtHardwareProcessor(CIM_Processor proc, CIM_Chip chip)
        {
            ID = proc.UniqueIDExist ? Convert.ToUInt64(proc.UniqueID) : 0; // Not sure what this should be
            
            // Some fields of the asset structure are not available in the new stack and are not parsed.
            MaxSocketSpeed = proc.MaxClockSpeedExist ? unchecked((ushort)proc.MaxClockSpeed) : (ushort)0;
            // The unchecked cast keeps only the low 16 bits. For example, 70000 becomes 70000 -
            // 65536 = 4464.
            CurrentSpeed = proc.CurrentClockSpeedExist ? unchecked((ushort)proc.CurrentClockSpeed) : (ushort)0;
            Status = (AtmProcessorStatus)(proc.CPUStatusExist ? proc.CPUStatus : 0); // Not sure of this...
            // The role is matched without regard to case, and any role not listed below leaves the
            // type UNKNOWN.
            Type = AtmProcessorType.UNKNOWN; // The type is derived from the <Role> field when present.
            if (proc.RoleExist)
            {
                if (string.Compare(proc.Role, "central", true) == 0) Type = AtmProcessorType.CENTRAL;
                else if (string.Compare(proc.Role, "dsp", true) == 0) Type = AtmProcessorType.DSP;
                else if (string.Compare(proc.Role, "math", true) == 0) Type = AtmProcessorType.MATH;
                else if (string.Compare(proc.Role, "other", true) == 0) Type = AtmProcessorType.OTHER;
                else if (string.Compare(proc.Role, "video", true) == 0) Type = AtmProcessorType.VIDEO;
            }
            Family = (AtmProcessorFamily)(proc.FamilyExist ? proc.Family : 2); // Family 0x02 = Unknown
            UpgradeInformation = (AtmProcessorUpgrade)(proc.UpgradeMethodExist ? proc.UpgradeMethod : 2); // 0x02 = Unknown
            SocketPopulated = true;
            SocketDesignation = null;
            // Without a chip, Manufacturer and Version stay null; the raw constructor always fills
            // them.
            if (chip != null)
            {
                Manufacturer = Utils.FilterStr(chip.ManufacturerExist ? chip.Manufacturer : null);
                Version = Utils.FilterStr(chip.VersionExist ? chip.Version : null);
            }
        }

        /// <summary>
        /// Raw layout: a 32-bit version at 0, a 64-bit ID at 4, 16-bit maximum and current speeds
        /// at 12 and 14, one byte each for status, type, family and upgrade at 16 to 19, a
        /// populated flag at 20, and three 65-byte UTF-8 fields at 21, 86 and 151.
        /// </summary>
        public AmtHardwareProcessor(byte[] data, int size)
        {
            StructureVersion = BitConverter.ToUInt32(data, 0);
            ID = BitConverter.ToUInt64(data, 4);
            MaxSocketSpeed = BitConverter.ToUInt16(data, 12);
            CurrentSpeed = BitConverter.ToUInt16(data, 14);
            Status = (AtmProcessorStatus)data[16];
            Type = (AtmProcessorType)data[17];
            Family = (AtmProcessorFamily)data[18];
            UpgradeInformation = (AtmProcessorUpgrade)data[19];
            SocketPopulated = (data[20] != 0);
            SocketDesignation = Utils.FilterStr(Encoding.UTF8.GetString(data, 21, 65));
            Manufacturer = Utils.FilterStr(Encoding.UTF8.GetString(data, 86, 65));
            Version = Utils.FilterStr(Encoding.UTF8.GetString(data, 151, 65));
        }

        public override string ToString()
        {
            // Uses Manufacturer, which may be null on the WS-Man path when no chip was found.
            return Properties.Resources.HW_Processor_ToString + Manufacturer;
        }
    }
}
