/*
 * Wraps Windows Configuration Manager (cfgmgr32) and SetupAPI calls through P/Invoke so that
 * managed code can rescan hardware, list device setup classes and the devices in a class, enable,
 * disable or remove a device, and find a COM port name. The device-level methods follow one
 * sequence: build a device information set with SetupDiGetClassDevsEx, pick a member by index with
 * SetupDiEnumDeviceInfo, then either read properties and node status or attach class install
 * parameters and call the class installer. Callers supply preallocated arrays and a capacity.
 * Results are written into those arrays, and the number filled comes back through RequiredSize.
 * GetSOLPortName builds on EnumerateDevices by scanning the Ports class and cutting the text
 * inside the last parentheses of a matching device name.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Text;

using ManageabilityOutpostTool ;



namespace ManageabilityOutpostTool
{
	public class DevDriCtlClass
	{
		/// <summary>
		/// Handle value that SetupDiGetClassDevsEx returns on failure; the enumeration and control
		/// methods compare its result against this.
		/// </summary>
		public static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

		// return values for configuration manager API functions
		const int CR_SUCCESS = 0;
		/// <summary>
		/// Returned by CM_Enumerate_Classes once the index passes the last class, so
		/// EnumerateClasses stops there.
		/// </summary>
		const int CR_NO_SUCH_VALUE = 37;
		/// <summary>
		/// Returned by CM_Enumerate_Classes for an index with unusable data; EnumerateClasses skips
		/// that index and keeps going.
		/// </summary>
		const int CR_INVALID_DATA = 31;

		// Maximum length used for line reading from INF file.
		const int LINE_LEN = 256;



		/// <summary>
		/// With a null device ID and normal flags, this locates the root of the device tree, which
		/// is what cmdHWRescan relies on.
		/// </summary>
		[DllImport("cfgmgr32.dll", SetLastError = true)]
		
		static extern int CM_Locate_DevNode_Ex (
			ref IntPtr dH,   // handle to devnode
			string ID,		 // device instance ID
			uint ulFlg,     // flags
			IntPtr mH                              // handle to machine
			);

		const int CM_LOCATE_DEVNODE_NORMAL = 0;

        /// <summary>
        /// The devnode handle is declared as int, so cmdHWRescan narrows the IntPtr from the locate
        /// call with ToInt32.
        /// </summary>
        [DllImport("cfgmgr32.dll", SetLastError = true)]
        static extern int CM_Reenumerate_DevNode_Ex(
                       int dH,    // handle to devnode
                       uint ulFlg,    // flags
                       IntPtr mH                            // handle to machine
                     );

        /// <summary>
        /// Sits at the start of each class-install parameter struct and tells the installer which
        /// DIF function the trailing fields belong to.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        struct SP_CLASSINSTALL_HEADER
        {
            public int cbSize;    // Size in BYTEs of this structure
            public uint InstallFunction;                       // DIF_XXX
        }
        /// <summary>
        /// cbSize must be set to Marshal.SizeOf before SetupDiEnumDeviceInfo fills the rest;
        /// DevInst is the devnode handle later passed to the cfgmgr32 status and ID calls.
        /// </summary>
        struct SP_DEVINFO_DATA
        {
            public int cbSize;    // Size in BYTEs of this structure
            public Guid ClassGuid;    // GUID of the class instance
            public Int32 DevInst;    // Handle to this device instance
            public IntPtr Reserved;    // Reserved.
        }
        /// <summary>
        /// DeviceRemove reads RemoteMachineHandle from a freshly constructed value, which is
        /// IntPtr.Zero, so its device ID lookup targets the local machine.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct SP_DEVINFO_LIST_DETAIL_DATA
        {
            public int cbSize;
            public System.Guid ClassGuid;
            public IntPtr RemoteMachineHandle;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string RemoteMachineName;
        }

        /// <summary>
        /// Filled by SetupDiGetDeviceInstallParams after a successful installer call; cbSize must
        /// be set first, and DriverPath is marshalled inline as a fixed 260-character field.
        /// </summary>
        struct SP_DEVINSTALL_PARAMS
        {
            public int cbSize;    // Size of this structure in BYTEs
            public int Flags;    // Flags
            public int FlagsEx;    // Extended flags
            public IntPtr hwndParent;    // Parent window to use for any UI
            public IntPtr InstallMsgHandler;    // Contains the pointer to the DIF_INSTALLWIZARD's MsgHandler routine
            public IntPtr InstallMsgHandlerContext;    // Context passed to the MsgHandler routine, if used
            public IntPtr FileQueue;    // File queue for files to be copied as part of the installation
            public IntPtr ClassInstallReserved;    // Reserved field, must be set to NULL
            public int Reserved;    // Reserved field, must be set to 0 or SPINST_XXX flags
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
            public string DriverPath;    // The driver path to use if SPDI_DRIVER flag is set or trying to select a driver (instead of using what is listed in the INF)
        }

        /// <summary>
        /// The header must stay the first field: the install calls pass a reference to it together
        /// with the size of the whole struct, so native code reads StateChange, Scope and HwProfile
        /// from the bytes that follow.
        /// </summary>
        struct SP_PROPCHANGE_PARAMS
        {
            public SP_CLASSINSTALL_HEADER ClassInstallHeader;    // Header, InstallFunction is DIF_PROPERTYCHANGE
            public int StateChange;    // DICS_XXX state to apply
            public int Scope;    // DICS_FLAG_XXX scope of the change
            public int HwProfile;    // Hardware profile, 0 for the current one
        }

        /// <summary>
        /// Same layout rule as the property-change struct: header first, with the full struct size
        /// passed alongside it.
        /// </summary>
        struct SP_REMOVEDEVICE_PARAMS
        {
            public SP_CLASSINSTALL_HEADER ClassInstallHeader;    // Header, InstallFunction is DIF_REMOVE
            public int Scope;    // DI_REMOVEDEVICE_XXX scope of the removal
            public int HwProfile;    // Hardware profile, 0 for the current one
        }

        /// <summary>
        /// Writes up to ClassGuidListSize GUIDs for the named class; EnumerateDevices gives it room
        /// for exactly one.
        /// </summary>
        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool SetupDiClassGuidsFromNameEx(
            [In, MarshalAs(UnmanagedType.LPTStr)] string ClassName,
            ref Guid ClassGuidList,
            [In] Int32 ClassGuidListSize,
            ref Int32 RequiredSize,
            [In, MarshalAs(UnmanagedType.LPTStr)] string MachineName,
            [In] IntPtr Reserved
        );

        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr SetupDiGetClassDevsEx(
            [In] ref Guid ClassGuid,
            [In, MarshalAs(UnmanagedType.LPTStr)] string Enumerator,
            [In] IntPtr hwndParent,
            [In] Int32 Flags,
            [In] IntPtr DeviceInfoSet,
            [In, MarshalAs(UnmanagedType.LPTStr)] string MachineName,
            [In] IntPtr Reserved
        );

        [DllImport("setupapi.dll", SetLastError = true)]
        static extern bool SetupDiGetDeviceInfoListDetail(
            [In] IntPtr DeviceInfoSet,
            ref SP_DEVINFO_LIST_DETAIL_DATA DeviceInfoSetDetailData);

        /// <summary>
        /// Returns false once MemberIndex passes the last device in the set, which ends the
        /// enumeration loop in EnumerateDevices.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        static extern bool SetupDiEnumDeviceInfo(
            [In] IntPtr DeviceInfoSet,
            [In] int MemberIndex,
            ref SP_DEVINFO_DATA DeviceInfoData);

        /// <summary>
        /// For string properties, the buffer receives null-terminated UTF-16 text, and RequiredSize
        /// reports its length in bytes, terminator included.
        /// </summary>
        [DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool SetupDiGetDeviceRegistryProperty(
            [In] IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData,
            [In] Int32 Property,
            ref Int32 PropertyRegDataType,
            [In] [Out] byte[] PropertyBuffer,
            [In] Int32 PropertyBufferSize,
            [In, Out] ref Int32 RequiredSize
        );

		/// <summary>
		/// Enumerates setup classes one index at a time and reports a CR_ code rather than setting
		/// a last error.
		/// </summary>
		[DllImport("cfgmgr32.dll")]
		static extern uint CM_Enumerate_Classes(
			uint ulClassIndex,
            ref Guid ClassGuid,
			uint ulFlags
		);

		/// <summary>
		/// With CharSet.Auto, the name arrives as UTF-16 bytes; the sizes are counted in
		/// characters, and RequiredSize includes the terminating null.
		/// </summary>
		[DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern bool 
				SetupDiClassNameFromGuidEx(
					[In] ref Guid ClassGuid,
					[Out] byte[] ClassName,
					[In] int ClassNameSize,
					[In, Out] ref Int32 RequiredSize,
					[In]  string MachineName,
					[In] IntPtr Reserved
				);

		/// <summary>
		/// Same contract as the class-name call: sizes are in characters, and the returned text is
		/// null-terminated UTF-16.
		/// </summary>
		[DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern bool
			SetupDiGetClassDescriptionEx(
					[In] ref Guid ClassGuid,
					[Out] byte [] ClassDescription,
					[In] int ClassDescriptionSize,
					[In, Out] ref int RequiredSize,
					[MarshalAs(UnmanagedType.LPTStr)] string MachineName,
					[In] IntPtr Reserved
				);

		[DllImport("setupapi.dll", SetLastError = true)]
		static extern
	    bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

		/// <summary>
		/// Returns a large icon handle and an index into the mini-icon list for the class.
		/// </summary>
		[DllImport("setupapi.dll")]
		static extern
		bool SetupDiLoadClassIcon (
			[In] ref Guid ClassGuid,
			ref IntPtr LargeIcon,
			ref Int32 MiniIconIndex
			);

        /// <summary>
        /// Attaches the parameter block that the next SetupDiCallClassInstaller call will use for
        /// this device.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        static extern bool SetupDiSetClassInstallParams(
            [In] IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData,
            ref SP_CLASSINSTALL_HEADER ClassInstallParams,
            int ClassInstallParamsSize
        );

        /// <summary>
        /// Runs the DIF function against the device, using any parameters attached beforehand.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        static extern bool SetupDiCallClassInstaller(
            uint InstallFunction,
            [In] IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData
        );

        /// <summary>
        /// Reads the device install parameters back after an installer call.
        /// </summary>
        [DllImport("setupapi.dll", SetLastError = true)]
        static extern bool SetupDiGetDeviceInstallParams(
            [In] IntPtr DeviceInfoSet,
            ref SP_DEVINFO_DATA DeviceInfoData,
            ref SP_DEVINSTALL_PARAMS DeviceInstallParams
        );

        /// <summary>
        /// Writes the device instance ID as ANSI bytes; DeviceRemove uses it only as a check that
        /// the devnode resolves.
        /// </summary>
        [DllImport("cfgmgr32.dll", CharSet = CharSet.Ansi)] 
        static extern uint CM_Get_Device_ID_Ex(
            int dnDevInst, 
            byte[] Buffer, 
            uint BufferLen, 
            uint ulFlags, 
            IntPtr hMachine
        );

        /// <summary>
        /// Friendly name is tried first and device description is the fallback when reading a
        /// device's display name.
        /// </summary>
        const int SPDRP_FRIENDLYNAME = 0x0000000C;
        const int SPDRP_DEVICEDESC = 0x00000000;
        /// <summary>
        /// Flags for SetupDiGetClassDevsEx; DIGCF_DEVICEINTERFACE (16) also serves as the list
        /// capacity in GetSOLPortName.
        /// </summary>
        public const int DIGCF_PRESENT = 0x00000002;
        public const int DIGCF_ALLCLASSES = 0x00000004;
        public const int DIGCF_DEVICEINTERFACE = 0x00000010;
        public const int DIGCF_PROFILE = 0x00000008;

        /// <summary>
        /// Reports DN_ status bits in pulStatus and a CM_PROB_ code in pulProblemNumber for one
        /// devnode.
        /// </summary>
        [DllImport("cfgmgr32.dll")]
        static extern uint CM_Get_DevNode_Status_Ex(
            ref uint pulStatus,
            ref uint pulProblemNumber,
            int dnDevInst,
            uint ulFlags, 
            IntPtr hMachine
        );

        // SetupDiSetClassInstallParams, SetupDiCallClassInstaller
        // parameters possible args
        public const int DIF_REMOVE = 0x00000005;
        /// <summary>
        /// The DIF function used by DeviceControl to change a device's state.
        /// </summary>
        public const int DIF_PROPERTYCHANGE = 0x00000012;
        // flagss
        public const int DICS_ENABLE = 0x00000001;
        /// <summary>
        /// State and scope values reuse the numbers 1 and 2, so the same number means enable or
        /// global, or disable or config-specific, depending on the field it goes into.
        /// </summary>
        public const int DICS_FLAG_GLOBAL = 0x00000001;
        public const int DICS_DISABLE = 0x00000002;
        public const int DICS_FLAG_CONFIGSPECIFIC = 0x00000002;

        // SetupDiGetDeviceInstallParams, values for SP_DEVINSTALL_PARAMS.Flags
        public const int DN_STARTED = 0x0000008;
        /// <summary>
        /// DN_ and CM_PROB_ values decode the status and problem number that
        /// CM_Get_DevNode_Status_Ex returns in each SP_DEVINFOSTATUS_DATA entry.
        /// </summary>
        public const int DN_HAS_PROBLEM = 0x0000400;
        public const int DN_PRIVATE_PROBLEM = 0x00008000;
        public const int CM_PROB_DISABLED = 0x00000016;
        /// <summary>
        /// Scope used by DeviceRemove so that the device is removed from all hardware profiles.
        /// </summary>
        const int DI_REMOVEDEVICE_GLOBAL = 0x00000001;
        /// <summary>
        /// Bits in SP_DEVINSTALL_PARAMS.Flags that the installer sets when a restart or reboot is
        /// needed.
        /// </summary>
        const int DI_NEEDRESTART = 0x00000080;
        const int DI_NEEDREBOOT = 0x00000100;

		

		/// <summary>
		/// Locates the root devnode on the local machine (hMach is zero) and asks for it to be
		/// reenumerated so Plug and Play looks for hardware changes; returns CR_SUCCESS (0) or the
		/// CR_ code of whichever call failed.
		/// </summary>
		public static int cmdHWRescan()
		{
			int ret = -1;
			IntPtr hMach = IntPtr.Zero;
			IntPtr pd = IntPtr.Zero;

            ret = CM_Locate_DevNode_Ex(ref pd, null, CM_LOCATE_DEVNODE_NORMAL, hMach);
			if (ret != CR_SUCCESS)
				return ret;

            ret = CM_Reenumerate_DevNode_Ex(pd.ToInt32(), 0x00000000, hMach);

			if (ret != CR_SUCCESS)
				return ret;

			return ret;
		}

        /// <summary>
        /// Reads one string registry property into a 1024-byte buffer and returns null when the
        /// read fails. Example: "COM1" gives a RequiredSize of 10 bytes (4 chars plus the null, 2
        /// bytes each), and 10/2 - 1 = 4, so Remove(4) leaves "COM1".
        /// </summary>
        private static string GetDeviceStringProperty(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, int Prop)
        {
            // Only an output; the call overwrites this with the property's registry type.
            int PropertyRegDataType = 1 ;
            int RequiredSize = 0;
            byte[] buffer = new byte[1024];

            if (!SetupDiGetDeviceRegistryProperty(
                    DeviceInfoSet,
                    ref DeviceInfoData,
                    Prop,
                    ref PropertyRegDataType,
                    buffer,
                    1024,
                    ref RequiredSize))
            {
                return null;
            }
            UnicodeEncoding recUnicode = new UnicodeEncoding();
            // The whole buffer is decoded, and the trailing zeros plus the terminator are cut off
            // using the byte count the call reported.
            return recUnicode.GetString(buffer).Remove((RequiredSize / 2) - 1);
        }

		/// <summary>
		/// Passes straight through to SetupDiLoadClassIcon; the caller owns the returned icon
		/// handle.
		/// </summary>
		public static bool GetClassIcon(
			[In] ref Guid ClassGuid,
			ref IntPtr LargeIcon,
			ref Int32 MiniIconIndex
			)
		{
			return SetupDiLoadClassIcon (ref ClassGuid,
										 ref LargeIcon,
										 ref MiniIconIndex );
			
		}

		/// <summary>
		/// Reads a class description on the given machine into ClassDescription. It returns false,
		/// leaving the string untouched, if the call fails or the reported size exceeds 256
		/// characters.
		/// </summary>
		public static bool GetClassDescriptionEx(
				[In] ref Guid ClassGuid,
				ref string ClassDescription,
				string MachineName
				)
		{	
			byte [] DescriptionBuffer;
			Int32 RequiredSize = 0;
			Int32 DescriptionBufferSize;

			DescriptionBufferSize = LINE_LEN;
			// 256 characters of UTF-16 need twice that many bytes, while the size handed to the
			// API stays in characters.
			DescriptionBuffer = new byte[LINE_LEN * 2];
			if (!SetupDiGetClassDescriptionEx(
							   ref ClassGuid,
							   DescriptionBuffer,
							   DescriptionBufferSize,
							   ref RequiredSize,
							   MachineName,
								IntPtr.Zero ))
			{
	              return false;
			}

			if (RequiredSize > DescriptionBufferSize)
			{
				return false;
			}
			
			UnicodeEncoding recUnicode = new UnicodeEncoding();
			// RequiredSize counts the terminator, so for "Ports" it is 6 and Remove(5) keeps the
			// five letters.
			ClassDescription = recUnicode.GetString(DescriptionBuffer).Remove(RequiredSize - 1);

			return true;
		}

		/// <summary>
		/// Works in two passes. The first fills GuidNameList with class GUIDs for indexes 0 to
		/// ListSize - 1, and the second writes the class name of each GUID into ClassesNameList.
		/// Both arrays need at least ListSize slots. It always returns true, with RequiredSize set
		/// to the number of names written.
		/// </summary>
		public static bool EnumerateClasses(
							string MachineName  ,
							int Flags,
							ref Guid [] GuidNameList,
							ref string [] ClassesNameList,
							int ListSize,
							ref int RequiredSize)
		{
			int count = 0;
			Guid ClassGuid = Guid.Empty;

			uint Status ;
			for (uint index = 0; (int)index < ListSize; index++)
			{
				Status = CM_Enumerate_Classes(index, ref ClassGuid, 0 );

				if (Status != CR_SUCCESS)
				{
					// A skipped index writes nothing and does not advance count, so GuidNameList
					// stays packed.
					if (Status == CR_INVALID_DATA)
						continue;
					else if (Status == CR_NO_SUCH_VALUE)
					{
                        break; //ignore CR_NO_SUCH_VALUE as okay, treat one and the same just exit..
					}
				}

				GuidNameList[count++] = ClassGuid;
			}
		 
			// Here RequiredSize temporarily holds the number of GUIDs, which bounds the name pass
			// below.
			RequiredSize = count;

			byte [] DescriptionBuffer = new byte[LINE_LEN];
			Int32 DescriptionBufferSize = 0;

			count = 0;
			// GUIDs whose name lookup fails are left out, and later names shift down, so
			// ClassesNameList[i] matches GuidNameList[i] only while every earlier lookup
			// succeeded.
			for (int i = 0; i < RequiredSize; i++)
			{
				if (!SetupDiClassNameFromGuidEx (
									ref GuidNameList[i],
									DescriptionBuffer,
									LINE_LEN,
									ref DescriptionBufferSize,
									MachineName,
									IntPtr.Zero
									)		)
				{									
				}
				else
				{
					UnicodeEncoding recUnicode = new UnicodeEncoding();
					// DescriptionBufferSize is the character count including the null, hence the
					// minus one.
					ClassesNameList[count] = recUnicode.GetString(DescriptionBuffer).Remove(DescriptionBufferSize - 1);

					count++; // count of GUIDs returned as name
				}

			}
	
			// The final count is the number of names written, which may be lower than the number
			// of GUIDs found.
			RequiredSize = count;
			return true;
		}

		
		/// <summary>
		/// One entry per device, as filled by EnumerateDevices. DeviceName is null when neither the
		/// friendly name nor the description could be read, and the two numbers are the raw devnode
		/// status and problem code.
		/// </summary>
		public struct SP_DEVINFOSTATUS_DATA
		{
			public string DeviceName;
			public UInt32 pulStatus;
			public UInt32 pulProblemNumber;
		}
        /// <summary>
        /// Lists devices of a class, named by ClassStr, on MachineName into DeviceInfoStatusList. A
        /// null or empty ClassStr leaves ClassGuid as Guid.Empty. Flags go straight to
        /// SetupDiGetClassDevsEx. It returns false on a class lookup, set creation or status
        /// failure, and otherwise returns true with RequiredSize set to the number of entries
        /// filled.
        /// </summary>
        public static bool EnumerateDevices(
                             string MachineName,
                             string ClassStr,
                             int Flags,
                             ref SP_DEVINFOSTATUS_DATA[] DeviceInfoStatusList,
                             int DeviceInfoStatusListSize,
                             ref int RequiredSize)
        {
            Guid ClassGuid = Guid.Empty;
			int ClassCount = 0;
            IntPtr hdev = IntPtr.Zero;

			if (ClassStr != null && ClassStr.Length != 0)
            {
                if (!SetupDiClassGuidsFromNameEx(ClassStr, ref ClassGuid, 1, ref ClassCount, MachineName, IntPtr.Zero))
                    return false;
            }
           
            hdev = SetupDiGetClassDevsEx(ref ClassGuid,
                                      null,
                                      IntPtr.Zero,
                                      Flags,
                                      IntPtr.Zero,
                                      MachineName,
                                      IntPtr.Zero);
            if (hdev == INVALID_HANDLE_VALUE)
            {
                return false;
            }


            SP_DEVINFO_DATA DeviceInfoData = new SP_DEVINFO_DATA() ;
            // cbSize must be set before the first SetupDiEnumDeviceInfo call or the call fails.
            DeviceInfoData.cbSize = Marshal.SizeOf(DeviceInfoData);

            int MemberIndex = 0;
            // Stops at the first enumeration failure or when the list is full. With 3 devices and
            // a capacity of 16, it ends at MemberIndex 3, which becomes RequiredSize.
            for (MemberIndex = 0; (SetupDiEnumDeviceInfo(hdev, MemberIndex, ref DeviceInfoData) == true) && (MemberIndex < DeviceInfoStatusListSize); MemberIndex++)
            {
                string DeviceName = null;
				// A device without a friendly name falls back to its description, so most entries
				// still get a readable name.
				DeviceName = GetDeviceStringProperty (hdev, ref DeviceInfoData, SPDRP_FRIENDLYNAME );
				if (DeviceName == null )
				{
					DeviceName = GetDeviceStringProperty(hdev, ref DeviceInfoData, SPDRP_DEVICEDESC);
				}

                UInt32 pulStatus = 0;
                UInt32 pulProblemNumber = 0;

                // The status is read for the local machine. On failure the method returns at once,
                // leaving earlier entries written and RequiredSize unchanged.
                if (CM_Get_DevNode_Status_Ex(ref pulStatus, ref pulProblemNumber, DeviceInfoData.DevInst, 0, IntPtr.Zero) != CR_SUCCESS)
                {
                     return false ;
                }

                DeviceInfoStatusList[MemberIndex].DeviceName = DeviceName;
                DeviceInfoStatusList[MemberIndex].pulStatus = pulStatus;
                DeviceInfoStatusList[MemberIndex].pulProblemNumber = pulProblemNumber;
            }
            RequiredSize = MemberIndex;

            if (hdev != INVALID_HANDLE_VALUE)
            {
                // Releases the device information set built above.
                SetupDiDestroyDeviceInfoList(hdev);
            }
            return true;

        }

        /// <summary>
        /// Finds the present device at DeviceIndex within ClassGuid on the local machine and
        /// applies Action as a DICS state through DIF_PROPERTYCHANGE. It returns false only when
        /// the set cannot be built or the index is out of range, and returns true whatever the
        /// installer calls report.
        /// </summary>
        public static bool DeviceControl(Guid ClassGuid, int DeviceIndex, int Action)
        {
            IntPtr info = IntPtr.Zero;
			info = SetupDiGetClassDevsEx (ref ClassGuid,
											null,
											IntPtr.Zero,
											DIGCF_PRESENT ,
											IntPtr.Zero,
											null,
											IntPtr.Zero 
										 );

			if (info == INVALID_HANDLE_VALUE)
			{
				return false;
			}

            SP_DEVINFO_DATA DeviceInfoData = new SP_DEVINFO_DATA();
            DeviceInfoData.cbSize = Marshal.SizeOf(DeviceInfoData);

            // An index past the last present device in the class ends the method with false.
            if (!SetupDiEnumDeviceInfo(info, DeviceIndex, ref DeviceInfoData))
            {
                return false;
            }

			SP_PROPCHANGE_PARAMS params_devinfo = new SP_PROPCHANGE_PARAMS();
            SP_DEVINSTALL_PARAMS noreboot = new SP_DEVINSTALL_PARAMS();

			switch (Action)
			{
				// Enable is first applied with global scope, then again below with config-specific
				// scope, so that a device disabled in either scope comes back on.
				case DICS_ENABLE:
				{
					params_devinfo.ClassInstallHeader.cbSize = Marshal.SizeOf (params_devinfo.ClassInstallHeader);
					params_devinfo.ClassInstallHeader.InstallFunction = (uint)DIF_PROPERTYCHANGE;
					params_devinfo.StateChange = Action;
					params_devinfo.Scope = DICS_FLAG_GLOBAL;
					params_devinfo.HwProfile = 0;

					if (SetupDiSetClassInstallParams(info,
														ref DeviceInfoData,
														ref params_devinfo.ClassInstallHeader,
														Marshal.SizeOf  (params_devinfo )))
					{
						// The result is ignored, so a failed global change still lets the
						// config-specific attempt run.
						SetupDiCallClassInstaller (DIF_PROPERTYCHANGE, info, ref DeviceInfoData);
					}
						// ignore failure as it's common to be unable to disable device specific
                    // devices, so protect against lame devices
					params_devinfo.ClassInstallHeader.cbSize = Marshal.SizeOf (params_devinfo.ClassInstallHeader);
					// Rebuilds the block for the config-specific pass, which the shared call after
					// the switch carries out.
					params_devinfo.ClassInstallHeader.InstallFunction = (uint)DIF_PROPERTYCHANGE;
					params_devinfo.StateChange = Action;
					params_devinfo.Scope = DICS_FLAG_CONFIGSPECIFIC;
					params_devinfo.HwProfile = 0;
                  
					break;
				}

				// Disable and any other value go straight into StateChange with config-specific
				// scope only.
				default:
				{
					params_devinfo.ClassInstallHeader.cbSize = Marshal.SizeOf (params_devinfo.ClassInstallHeader);
					params_devinfo.ClassInstallHeader.InstallFunction = (uint)DIF_PROPERTYCHANGE;
					params_devinfo.StateChange = Action;
					params_devinfo.Scope = DICS_FLAG_CONFIGSPECIFIC;
					params_devinfo.HwProfile = 0;

					break;
				}
			}

            // Short-circuit: the installer runs only if its parameters were attached, and the
            // install parameters are read back only if both calls succeed.
            if (SetupDiSetClassInstallParams(
                info, 
                ref DeviceInfoData, 
                ref params_devinfo.ClassInstallHeader,
                Marshal.SizeOf (params_devinfo))
                && SetupDiCallClassInstaller((uint) DIF_PROPERTYCHANGE, info, ref DeviceInfoData))
            {
                noreboot.cbSize = Marshal.SizeOf(noreboot);
                SetupDiGetDeviceInstallParams(info, ref DeviceInfoData, ref noreboot);
            }
			return true;
		}

         /// <summary>
         /// Finds the present device at DeviceIndex within ClassGuid, checks that its devnode
         /// resolves to an ID, and runs DIF_REMOVE with global scope. It returns false only when
         /// the set cannot be built or the index is out of range.
         /// </summary>
         public static bool DeviceRemove(Guid ClassGuid,int DeviceIndex)
         {
			IntPtr info = IntPtr.Zero;
			info = SetupDiGetClassDevsEx (ref ClassGuid,
											null,
											IntPtr.Zero,
											DIGCF_PRESENT,
											IntPtr.Zero,
											null,
											IntPtr.Zero 
										 );

	        if (info == INVALID_HANDLE_VALUE)
			{
				return false;
			}

            SP_DEVINFO_DATA DeviceInfoData = new SP_DEVINFO_DATA();
            DeviceInfoData.cbSize = Marshal.SizeOf(DeviceInfoData);

            if (!SetupDiEnumDeviceInfo(info, DeviceIndex, ref DeviceInfoData))
            {
                return false;
            }

            SP_REMOVEDEVICE_PARAMS params_devinfo = new SP_REMOVEDEVICE_PARAMS();
            SP_DEVINSTALL_PARAMS no_reboot = new SP_DEVINSTALL_PARAMS();
			byte[] sBuffer = new byte[LINE_LEN];
			uint buflen = LINE_LEN;
			SP_DEVINFO_LIST_DETAIL_DATA dinfolistdetail = new SP_DEVINFO_LIST_DETAIL_DATA();
			dinfolistdetail.cbSize = Marshal.SizeOf(dinfolistdetail);
			// The ID written into sBuffer is not used further; only the success of the lookup
			// matters here.
			if (CM_Get_Device_ID_Ex (
					DeviceInfoData.DevInst,
					sBuffer,
					buflen,
					0,
					dinfolistdetail.RemoteMachineHandle
				) != CR_SUCCESS)
			{
				// Reports true even though no removal was attempted.
				return true;
			}

			
            // The header size is the header alone, while the size passed below covers the whole
            // removal struct.
            params_devinfo.ClassInstallHeader.cbSize = Marshal.SizeOf(params_devinfo.ClassInstallHeader);
            params_devinfo.ClassInstallHeader.InstallFunction = (uint) DIF_REMOVE;
			params_devinfo.Scope = DI_REMOVEDEVICE_GLOBAL;
            params_devinfo.HwProfile = 0;

            if (SetupDiSetClassInstallParams(
					info, 
					ref DeviceInfoData, 
                	ref params_devinfo.ClassInstallHeader,
	                Marshal.SizeOf (params_devinfo))
                && SetupDiCallClassInstaller(DIF_REMOVE, info, ref DeviceInfoData))
            {
                // cbSize must be set before the install parameters can be read back.
                no_reboot.cbSize = Marshal.SizeOf(no_reboot);
                SetupDiGetDeviceInstallParams(info, ref DeviceInfoData, ref no_reboot);
            }
			return true;
		}
        /// <summary>
        /// Lists present devices of the Ports class and returns the text inside the last
        /// parentheses of the first name that matches. It returns null if the enumeration fails or
        /// nothing matches, and the whole name when a matching name has no parentheses.
        /// </summary>
        public static string GetSOLPortName()
        {
            // DIGCF_DEVICEINTERFACE is 16, so at most 16 ports are examined, and the same value is
            // passed as the capacity.
            DevDriCtlClass.SP_DEVINFOSTATUS_DATA[] DeviceInfoStatusList = new DevDriCtlClass.SP_DEVINFOSTATUS_DATA[DIGCF_DEVICEINTERFACE];
            int RequiredSize = 0;

            if (!DevDriCtlClass.EnumerateDevices(null,
                                            "Ports",
                                            DIGCF_PRESENT,
                                            ref DeviceInfoStatusList,
                                            DIGCF_DEVICEINTERFACE,
                                            ref RequiredSize))
            {
                return null;
            }

            for (int devindex = 0; devindex < RequiredSize; devindex++)
            {
                // Entries whose name could not be read have a null DeviceName and are skipped.
                if (DeviceInfoStatusList[devindex].DeviceName == null)
                    continue;
                if (DeviceInfoStatusList[devindex].DeviceName.Contains("SOL"))
                {
                    //found special COM port used for SOL, return port number.
                    string[] splitport = DeviceInfoStatusList[devindex].DeviceName.Split('(');
                    // For "Intel(R) Active Management Technology - SOL (COM3)", splitting on '('
                    // leaves "COM3)" as the last piece, and splitting that on ')' returns "COM3".
                    string[] splitport2 = splitport[splitport.Length - 1].Split(')');
                    return splitport2[0];
                }
                else if (DeviceInfoStatusList[devindex].DeviceName.Contains("Intel(R) Active Management Technology"))
                {
                    // found SOL port based on NEW SOL device name.
                    string[] splitport = DeviceInfoStatusList[devindex].DeviceName.Split('(');
                    // Same extraction as above, using the last parenthesised part of the name.
                    string[] splitport2 = splitport[splitport.Length - 1].Split(')');
                    return splitport2[0];
                }
                else if (DeviceInfoStatusList[devindex].DeviceName.Contains("Intel(R) Active Management Technology - SOL"))
                {
                    // found SOL port based on NEW SOL device name. Windows device name has changed again.
                    string[] splitport = DeviceInfoStatusList[devindex].DeviceName.Split('(');
                    // Same extraction again; names are checked in order, and the first match wins.
                    string[] splitport2 = splitport[splitport.Length - 1].Split(')');
                    return splitport2[0];
                }
            }
            // No port name matched, so the caller gets null.
            return null;
        }
    }
}
