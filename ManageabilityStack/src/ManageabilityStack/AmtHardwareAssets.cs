using System;
using System.Text;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
    /// <summary>
    /// Holds information from a Memory Module Asset object instance.
    /// </summary>
    public class AmtHardwareMemoryModule
    {
        /// <summary>
        /// Memory module asset type.
        /// </summary>
        public static uint AssetType = 6;
        private uint StructureVersion;
        /// <summary>
        /// Size in megabytes.
        /// </summary>
        public uint Size;
        public byte FormFactor;
        public byte Type;
        public ushort TypeDetail;
        /// <summary>
        /// Speed in MHz.
        /// </summary>
        public ushort Speed;
        public string Manufacturer;
        public string SerialNumber;
        public string AssetTag;
        public string PartNumber;

        public AmtHardwareMemoryModule(CIM_PhysicalMemory memory)
        {
            Manufacturer = Utils.FilterStr(AmtHardwareModule.Field(memory, "Manufacturer"));
            SerialNumber = Utils.FilterStr(AmtHardwareModule.Field(memory, "SerialNumber"));
            AssetTag = Utils.FilterStr(AmtHardwareModule.Field(memory, "Tag"));
            PartNumber = Utils.FilterStr(AmtHardwareModule.Field(memory, "PartNumber"));
            // Capacity is given in bytes.
            Size = (uint)(AmtHardwareModule.Number(memory, "Capacity") >> 20);
            FormFactor = (byte)AmtHardwareModule.Number(memory, "FormFactor");
            Type = (byte)AmtHardwareModule.Number(memory, "MemoryType");
            Speed = (ushort)AmtHardwareModule.Number(memory, "ConfiguredMemoryClockSpeed");
        }

        /// <summary>
        /// Fixed layout: version, 16-bit size at 4, form factor at 6, type at 7, 16-bit type
        /// detail at 8 and speed at 10, then four 65-byte strings at 12, 77, 142 and 207.
        /// </summary>
        public AmtHardwareMemoryModule(byte[] data, int size)
        {
            StructureVersion = BitConverter.ToUInt32(data, 0);
            Size = BitConverter.ToUInt16(data, 4);
            FormFactor = data[6];
            Type = data[7];
            TypeDetail = BitConverter.ToUInt16(data, 8);
            Speed = BitConverter.ToUInt16(data, 10);
            Manufacturer = Utils.FilterStr(Encoding.UTF8.GetString(data, 12, 65));
            SerialNumber = Utils.FilterStr(Encoding.UTF8.GetString(data, 77, 65));
            AssetTag = Utils.FilterStr(Encoding.UTF8.GetString(data, 142, 65));
            PartNumber = Utils.FilterStr(Encoding.UTF8.GetString(data, 207, 65));
        }

        public override string ToString()
        {
            return "Memory Module: " + Size + " MB " + Manufacturer;
        }
    }

    /// <summary>
    /// Holds information from a hardware module (PCI device) Asset object instance.
    /// </summary>
    public class AmtHardwareModule
    {
        /// <summary>
        /// Hardware module asset type.
        /// </summary>
        public static uint AssetType = 7;
        private uint StructureVersion;
        public ushort VendorID;
        public ushort DeviceID;
        public byte RevisionID;
        public byte ProgIf;
        public byte SubClass;
        public byte BaseClass;
        public ushort SubvendorID;
        public ushort SubsystemID;
        public ushort DeviceLocation;

        /// <summary>
        /// ClassCode holds base class, subclass and programming interface as 0xBBSSPP.
        /// </summary>
        public AmtHardwareModule(AMT_PCIDevice device)
        {
            VendorID = (ushort)Number(device, "VendorID");
            DeviceID = (ushort)Number(device, "DeviceIDPCI");
            RevisionID = (byte)Number(device, "RevisionID");
            ulong classCode = Number(device, "ClassCode");
            BaseClass = (byte)(classCode >> 16);
            SubClass = (byte)(classCode >> 8);
            ProgIf = (byte)classCode;
            SubvendorID = (ushort)Number(device, "SubsystemVendorID");
            SubsystemID = (ushort)Number(device, "SubsystemID");
        }

        /// <summary>
        /// Fixed layout: version, 16-bit vendor and device IDs at 4 and 6, revision, programming
        /// interface, subclass and base class bytes at 8 to 11, then 16-bit subvendor ID,
        /// subsystem ID and device location at 12, 14 and 16.
        /// </summary>
        public AmtHardwareModule(byte[] data, int size)
        {
            StructureVersion = BitConverter.ToUInt32(data, 0);
            VendorID = BitConverter.ToUInt16(data, 4);
            DeviceID = BitConverter.ToUInt16(data, 6);
            RevisionID = data[8];
            ProgIf = data[9];
            SubClass = data[10];
            BaseClass = data[11];
            SubvendorID = BitConverter.ToUInt16(data, 12);
            SubsystemID = BitConverter.ToUInt16(data, 14);
            DeviceLocation = BitConverter.ToUInt16(data, 16);
        }

        /// <summary>
        /// First value of a field the typed class may not carry; null when absent or when there is
        /// no instance.
        /// </summary>
        internal static string Field(CimBase obj, string name)
        {
            string[] values = (obj == null) ? null : obj[name];
            return (values == null || values.Length == 0) ? null : values[0];
        }

        /// <summary>
        /// A numeric field; 0 when absent or not a number.
        /// </summary>
        internal static ulong Number(CimBase obj, string name)
        {
            ulong value;
            ulong.TryParse(Field(obj, name), out value);
            return value;
        }

        public override string ToString()
        {
            return string.Format("PCI Device: {0:X4}:{1:X4}", VendorID, DeviceID);
        }
    }

    /// <summary>
    /// Holds information from a Media Device Asset object instance.
    /// </summary>
    public class AmtHardwareMediaDevice
    {
        /// <summary>
        /// Media device asset type.
        /// </summary>
        public static uint AssetType = 8;
        private uint StructureVersion;
        public string ModelNumber;
        public string SerialNumber;
        public ushort[] Capabilities = new ushort[3];
        /// <summary>
        /// Maximum media size in bytes.
        /// </summary>
        public ulong MaxMediaSize;

        public AmtHardwareMediaDevice(CIM_MediaAccessDevice device, CIM_PhysicalPackage package)
        {
            ModelNumber = Utils.FilterStr(AmtHardwareModule.Field(package, "Model"));
            SerialNumber = Utils.FilterStr(AmtHardwareModule.Field(package, "SerialNumber"));
            // CIM gives the size in kilobytes.
            MaxMediaSize = AmtHardwareModule.Number(device, "MaxMediaSize") * 1024;
        }

        /// <summary>
        /// Fixed layout: version, 40-byte model number at 4, 20-byte serial number at 44, three
        /// 16-bit capability words at 64, and the 64-bit maximum media size at 70. The strings
        /// are drive identify text: firmware 1.x passes them on with the two bytes of each
        /// character pair swapped, later firmware in order.
        /// </summary>
        public AmtHardwareMediaDevice(byte[] data, int size, uint amtRev)
        {
            StructureVersion = BitConverter.ToUInt32(data, 0);
            byte[] text = new byte[60];
            Array.Copy(data, 4, text, 0, 60);
            if (amtRev == 1) for (int i = 0; i < 60; i += 2) { byte b = text[i]; text[i] = text[i + 1]; text[i + 1] = b; }
            ModelNumber = Utils.FilterStr(Encoding.UTF8.GetString(text, 0, 40));
            SerialNumber = Utils.FilterStr(Encoding.UTF8.GetString(text, 40, 20));
            for (int i = 0; i < 3; i++) Capabilities[i] = BitConverter.ToUInt16(data, 64 + i * 2);
            MaxMediaSize = BitConverter.ToUInt64(data, 70);
        }

        public override string ToString()
        {
            return "Media Device: " + ModelNumber;
        }
    }

    /// <summary>
    /// Holds information from a Battery Asset object instance (mobile systems only).
    /// </summary>
    public class AmtHardwareBattery
    {
        /// <summary>
        /// Battery asset type.
        /// </summary>
        public static uint AssetType = 9;
        private uint StructureVersion;
        public string Location;
        public string Manufacturer;
        public string ManufactureDate;
        public string SerialNumber;
        public string DeviceName;
        public byte Chemistry;
        /// <summary>
        /// Design capacity in mWh and design voltage in mV.
        /// </summary>
        public ushort DesignCapacity;
        public ushort DesignVoltage;

        /// <summary>
        /// Fixed layout: version, five 65-byte strings from offset 4 in steps of 65, then the
        /// chemistry byte at 329 and 16-bit design capacity and voltage at 330 and 332.
        /// </summary>
        public AmtHardwareBattery(byte[] data, int size)
        {
            StructureVersion = BitConverter.ToUInt32(data, 0);
            Location = Utils.FilterStr(Encoding.UTF8.GetString(data, 4, 65));
            Manufacturer = Utils.FilterStr(Encoding.UTF8.GetString(data, 69, 65));
            ManufactureDate = Utils.FilterStr(Encoding.UTF8.GetString(data, 134, 65));
            SerialNumber = Utils.FilterStr(Encoding.UTF8.GetString(data, 199, 65));
            DeviceName = Utils.FilterStr(Encoding.UTF8.GetString(data, 264, 65));
            Chemistry = data[329];
            DesignCapacity = BitConverter.ToUInt16(data, 330);
            DesignVoltage = BitConverter.ToUInt16(data, 332);
        }

        public override string ToString()
        {
            return "Battery: " + Manufacturer + " " + DeviceName;
        }
    }
}
