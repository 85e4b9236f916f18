/*
 * Drives remote power and boot control of a managed machine and reads its power state, boot and
 * power capabilities and alarm wake-up settings. Each call goes either through WS-Management CIM
 * objects on system.WsMan when that is set, or through the RemoteControlService given to the
 * constructor. SendRemoteControl runs SendRemoteControlEx on a worker thread and polls a shared
 * status field once a second until it changes or the configured timeout runs out. The worker
 * applies boot source, boot setting data and boot config role, then requests a power state change
 * unless only boot options were asked for. Capabilities and alarm data are fetched lazily and kept
 * in fields. Failures are logged with their fault details and returned as AmtCallStatus values
 * rather than thrown.
 */
using System;
using System.Collections.ObjectModel;
using Intel.Manageability;
using System.Threading;
using Intel.Manageability.Cim;
using Intel.Manageability.Cim.Typed;
using Intel.Manageability.Exceptions;
using Intel.Manageability.WSManagement;

namespace ManageabilityStack
{
	/// <summary>
	/// Holds one AmtSystem and one RemoteControlService; every method that talks to the device
	/// checks system.WsMan at call time to choose between them, so one instance can serve either
	/// back end.
	/// </summary>
	public class AmtRemoteControl
	{
        private const String POWER = "p";
        private const String CAPABILITIES = "c";
        private const String REMOTE = "r";
        private const String API_TEST = "api";
        private const String REDUCED_API_TEST = "a";
        private const String OPT_HOST = "host";
        private const String OPT_PASS = "pass";
        private const String OPT_USER = "user";
        private const String OPT_VERBOSE = "verbose";

        //Remote Control Commands
        const int Reset = 10;
        /// <summary>
        /// Values of the amt_command byte passed to RequestPowerStateChange; incoming Command codes
        /// 16 to 19 map to Reset, PowerUp, PowerDown and PowerCycleReset in that order.
        /// </summary>
        const int PowerUp = 2;
        const int PowerDown = 8;
        const int PowerCycleReset = 5;
        /// <summary>
        /// SetBootOptions is both an incoming Command code and its own mapped value; when
        /// amt_command equals it, the worker stops after the boot configuration and sends no power
        /// state change.
        /// </summary>
        const int SetBootOptions = 33;
        /// <summary>
        /// Compared against the SpecialCommand byte: with 0 or 193 the second ChangeBootOrder call
        /// in SendRemoteControlEx is skipped.
        /// </summary>
        const int NOP = 0;

        /// <summary>
        /// SpecialCommand values; Get_req_BootSourceSettingEPR turns 1, 2, 4 and 5 into a boot
        /// source InstanceID, while 3 has no boot source and instead sets UseSafeMode in
        /// Put_BootSettingData.
        /// </summary>
        const int ForcePxeBoot = 1;
        const int ForceHardDriveBoot = 2;
        const int ForceHardDriveSafeModeBoot = 3;
        const int ForceDiagnosticsBoot = 4;
        const int ForceCdOrDvdBoot = 5;
        const int IntelOemCommand = 193;
        
        const int NO_VALUE = -1;

        #region ByteValues
        //Define values for 
        //   [uint32 status
        //    , uint32 heuristicResult
        //    , uint8 specialCommand
        //    , uint16 SpecialCommandParameter
        //    , uint16 bootOptions
        //    , uint16 OEMparameters]
        const int PT_STATUS_SUCCESS                          =0;
        const int PT_STATUS_NOT_SUPPORTED                    =1;

        /// <summary>
        /// Values of the OEM parameter word; Put_BootSettingData tests them by equality, so 3,
        /// which has both bits, enables neither SOL nor secure erase.
        /// </summary>
        const int UseSol = 0x1;
        const int SecureErase = 0x2;
        const int BootOptionsReservedBits = 0x0719;
        /// <summary>
        /// Special command parameter values: the IDER ones are matched against the whole word by
        /// equality, while ReflashBios, BiosSetup and BiosPause are tested as single bits.
        /// </summary>
        const int UseIderFloppy = 0x01;
        const int ReflashBios = 0x04;
        const int BiosSetup = 0x08;
        const int BiosPause = 0x10;
        /// <summary>
        /// UseIderCDSec differs from UseIderCD only in bit 0x0002; both select IDER device 1, and
        /// only the secure one also sets EnforceSecureBoot.
        /// </summary>
        const int UseIderCD = 0x0101;
        const int UseIderCDSec = 0x0103;
        /// <summary>
        /// Boot option bits, each checked with its own mask in Put_BootSettingData against the
        /// matching capability before the flag is set.
        /// </summary>
        const int LockPowerButton = 0x0002;
        const int LockResetButton = 0x0004;
        const int LockKeyboard = 0x0020;
        const int LockSleepButton = 0x0040;
        const int UserPasswordBypass = 0x0800;
        const int ForceProgressEvents = 0x1000;
        const int FirmwareVerbositySystemDefault = 0x0;
        const int FirmwareVerbosityQuiet = 0x2000;
        const int FirmwareVerbosityVerbose = 0x4000;
        /// <summary>
        /// 0x6000 is both the screen-blank value and the mask for the two-bit verbosity field:
        /// bootOptions 0x6800 masks to 0x6000 and gives FirmwareVerbosity 3, while 0x2800 masks to
        /// 0x2000 and gives 1.
        /// </summary>
        const int FirmwareVerbosityScreen = 0x6000;
        const int ConfigurationDataReset = 0x8000;
        const int SpecialCommandParametersReservedBits = 0xFEE0;
        #endregion

        /// <summary>
        /// Both references are set to null by Dispose; any later call that reads system.WsMan or
        /// service then throws NullReferenceException.
        /// </summary>
        AmtSystem system;
        RemoteControlService service;

        /// <summary>
        /// Set to true by FetchCache once it has called GetAlarmWakeUp, and read through IsCached.
        /// </summary>
        private bool isCached = false;
    	/// <summary>
    	/// Last power state stored by GetSystemPowerState or GetSystemPowerStateEx; starts at
    	/// UNKNOWN15, and GetSystemPowerState also stores UNKNOWN15 when it finds no state or its
    	/// RemoteControlService call throws.
    	/// </summary>
    	public AmtPowerStates PowerState = AmtPowerStates.UNKNOWN15;

        public AmtRemoteControl(AmtSystem system, RemoteControlService service)
        {
            this.system = system;
            this.service = service;
        }

        /// <summary>
        /// Only clears the two references; a worker thread started by SendRemoteControl is not
        /// stopped by it.
        /// </summary>
        public void Dispose()
        {
            system = null;
            service = null;
        }

        /// <summary>
        /// Makes the next GetAlarmWakeUp query the device again instead of returning the cached
        /// alarm values.
        /// </summary>
        public void ClearCache() { cacheAlarm = false; }

        /// <summary>
        /// Fills the alarm cache by calling GetAlarmWakeUp and discarding its outputs; isCached
        /// becomes true even when that call failed or returned NOT_PERMITTED.
        /// </summary>
        public void FetchCache()
        {
            AmtAlarmWakeupState state;
            DateTime nextTime;
            TimeSpan interval;
            GetAlarmWakeUp(out state, out nextTime, out interval);
            isCached = true;
        }

        public Boolean IsCached()
        {
            return isCached;
        }

        #region variables

        /// <summary>
        /// Worker running SendRemoteControlEx, non-null only while SendRemoteControl is waiting;
        /// execThreadReturn is the result the worker writes and the caller polls, with NOP meaning
        /// no result yet.
        /// </summary>
        Thread execThread = null;
        AmtCallStatus execThreadReturn = AmtCallStatus.NOP;
        #endregion

        #region Send Remote Control
        /// <summary>
        /// Returns FAILED_WEB_CALL at once while an earlier call is still waiting. Otherwise it
        /// boxes the six arguments, starts the worker and checks execThreadReturn before each
        /// one-second sleep for up to HttpTimeout seconds: with HttpTimeout 30 and a worker that
        /// finishes after 4.5 seconds, the check after the fifth sleep sees the new status and
        /// returns it. If the status is still NOP when the count reaches zero, the worker is
        /// interrupted and FAILED_WEB_CALL is returned.
        /// </summary>
        public AmtCallStatus SendRemoteControl(byte Command, uint IanaOemNumber, byte SpecialCommand,
        					ushort SpecialCommandParameter, ushort BootOptions, ushort OEMparameters)
        {
            // Check if we are currently processing a call
            if (execThread != null) return AmtCallStatus.FAILED_WEB_CALL;

            // Perform the remote control action on a thread, to allow timeouts
            object[] StartParams = { Command, IanaOemNumber, SpecialCommand, SpecialCommandParameter, 
                    BootOptions, OEMparameters};
            // The field is reset to NOP before Start so that a value left from an earlier call is
            // not taken as this call's result.
            execThread = new Thread(SendRemoteControlEx);
            execThreadReturn = AmtCallStatus.NOP;
            execThread.Start(StartParams);

            // The loop stops on the first non-NOP value, so a worker that writes FAILED_WEB_CALL
            // before it finishes ends the wait early. A timeout setting of 0 skips the wait
            // entirely.
            for (int i = Properties.Settings.Default.HttpTimeout; ((i != 0) && (execThreadReturn == AmtCallStatus.NOP)); i--) Thread.Sleep(1000);
            // Interrupt raises ThreadInterruptedException in the worker only when it is, or next
            // becomes, blocked in a wait, sleep or join; it does not otherwise stop the worker.
            if (execThreadReturn == AmtCallStatus.NOP) { execThread.Interrupt(); execThreadReturn = AmtCallStatus.FAILED_WEB_CALL; }

            // Clearing the reference lets the next SendRemoteControl start, even if a timed-out
            // worker is still running.
            execThread = null;
            return execThreadReturn;
        }

        /// <summary>
        /// Worker body. The argument must be an object array holding a byte, a uint, a byte and
        /// three ushorts in that order, as built by SendRemoteControl; any other boxed type makes
        /// the unboxing casts throw InvalidCastException.
        /// </summary>
        private void SendRemoteControlEx(Object po)
        {
            object[] parms = (object[])po;
        	byte Command = (byte)parms[0];
        	uint IanaOemNumber = (uint)parms[1];
        	byte SpecialCommand = (byte)parms[2];
        	ushort SpecialCommandParameter = (ushort)parms[3];
        	ushort BootOptions = (ushort)parms[4];
        	ushort OEMparameters = (ushort)parms[5];
            AmtCallStatus callStatus = AmtCallStatus.NOP;

            // With a WS-Man connection the command goes through the CIM boot and power services;
            // without one it is handed to the RemoteControlService unchanged.
            if (system.WsMan != null)
            {
				byte amt_command = 0;

				// Translates the incoming code into the power state value later sent to
				// RequestPowerStateChange: for example Command 18 becomes PowerDown (8), and 244
				// becomes 7. An unknown code shows an error box and returns before any device call
				// is made.
				switch (Command)
				{
					case 16:
						amt_command = Reset;
						break;
					case 17:
						amt_command = PowerUp;
						break;
					case 18:
						amt_command = PowerDown;
						break;
					case 19:
						amt_command = PowerCycleReset;
						break;
					case 33:
						amt_command = SetBootOptions;
						break;
					case 241:
						amt_command = 12;
						break;
					case 242:
						amt_command = 14;
						break;
					case 243:
						amt_command = 4;
						break;
                    case 244:
                        amt_command = 7;
                        break;
                    case 245:
                        amt_command = 11;
                        break;
                    default:
						Utils.ErrorMessageBox(null, "SendRemoteControl",
							"Unknown Remote Command: " + Command);
						return;
				}
                // Apply the boot configuration unless a required user consent is still missing
                if ((null == system.UserConsent) 
                    || (AmtUserConsent.OptInRequiredValues.All != system.UserConsent.OptInRequired) 
                    || (AmtUserConsent.OptInStates.Received == system.UserConsent.OptInState)
                    || (AmtUserConsent.OptInStates.InSession == system.UserConsent.OptInState))
                {
                    // The condition above is true when there is no consent object, when consent is
                    // not required for all operations, or when consent has been received or a
                    // session is in progress. When it is false the boot steps are skipped,
                    // callStatus becomes SUCCESS, and the power request below still runs.
                    try
                    {
                        // Steps run in this order: pick the boot source for SpecialCommand, call
                        // ChangeBootOrder, write the boot setting data, call ChangeBootOrder again
                        // for a forced source, then set the boot config role. Only the last step's
                        // status becomes callStatus; the earlier steps report failure through the
                        // log or, for Put_BootSettingData, by throwing into the catch below.
                        CimReference req_BootSourceSettingEPR = null;
                        // If SpecialCommand names no boot source, or the enumeration fails, the
                        // reference stays null and ChangeBootOrder is then called with no source
                        // list.
                        Get_req_BootSourceSettingEPR(SpecialCommand, ref req_BootSourceSettingEPR);
                        Invoke_changeBootOrder(req_BootSourceSettingEPR, true);

                        // PowerDown skips writing boot setting data, so the device keeps the boot
                        // options it already had.
                        if (amt_command != PowerDown)
                            Put_BootSettingData(SpecialCommand, OEMparameters, SpecialCommandParameter, BootOptions);

                        // The second ChangeBootOrder runs after the setting data is written, for
                        // every SpecialCommand except 0 and 193; with no matching boot source it
                        // again passes a null list.
                        if (SpecialCommand != AmtRemoteControl.NOP &&
                            SpecialCommand != AmtRemoteControl.IntelOemCommand)
                        {
                            //ChangeBootOrder
                            Invoke_changeBootOrder(req_BootSourceSettingEPR, true);
                        }

                        //Get BootConfigSettingEPR
                        CimReference BootConfigSettingEPR = null;
                        // If the Get inside Get_BootConfigSettingEPR fails, the failure is only
                        // logged and a null reference is then passed to SetBootConfigRole.
                        Get_BootConfigSettingEPR(ref BootConfigSettingEPR);

                        //SetBootConfigRole
                        CIM_BootService BootService = new CIM_BootService(system.WsMan.Client);
                        CimReference ReturnValue;
                        // The role argument 1 is passed as is; the returned number is cast
                        // straight to AmtCallStatus, and any value other than SUCCESS stops the
                        // power step below.
                        callStatus = (AmtCallStatus)BootService.SetBootConfigRole(BootConfigSettingEPR, 1, out ReturnValue);
                    }
                    catch (Exception e)
                    {
                        // A WS-Man or CIM fault gets its own entry with code, subcode, detail and
                        // reason, in addition to the generic entry with message and stack trace
                        // written after it.
                        WSManException wsmanException = e as WSManException;
                        if (wsmanException != null)
                            AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                                "AmtRemoteControl.SendRemoteControlEx WSMAN error",
                                string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", 
                                    wsmanException.WSManFault.Code.Value,
                                    wsmanException.WSManFault.Code.Subcode.Value, 
                                    wsmanException.WSManFault.Detail.Text, 
                                    wsmanException.WSManFault.Reason.Text));
                        CimException cimException = e as CimException;
                        if (cimException != null)
                            AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                                "AmtRemoteControl.SendRemoteControlEx CIM error",
                                string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", 
                                    cimException.CimFault.Code.Value,
                                    cimException.CimFault.Code.Subcode.Value, 
                                    cimException.CimFault.Detail.Text, 
                                    cimException.CimFault.Reason.Text));
                        AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                            "AmtRemoteControl.SendRemoteControlEx",
                            string.Format("{0}\r\n{1}", e.Message, e.StackTrace));

                        System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                        System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
                        // Writing execThreadReturn here, before the message box, lets the waiting
                        // caller return FAILED_WEB_CALL while the box is still open on this
                        // thread.
                        execThreadReturn = AmtCallStatus.FAILED_WEB_CALL;
                        callStatus = AmtCallStatus.FAILED_WEB_CALL;
                        Utils.ErrorMessageBox(null, "SendRemoteControl", execThreadReturn + "\r\n" + e.Message);
                    }
                }
                else
                {
                    // Consent is still pending, so no boot changes are made, but SUCCESS lets the
                    // power request below go ahead.
                    callStatus = AmtCallStatus.SUCCESS;
                }
                // The power change is sent only after a successful boot step and never for
                // SetBootOptions; in every other case the boot step's status becomes the final
                // result.
                if (callStatus == AmtCallStatus.SUCCESS && amt_command != AmtRemoteControl.SetBootOptions)
                {
                    try
                    {
                        // The host is read by the key Name "ManagedSystem", and its reference is
                        // the target of the power state change.
                        CIM_ComputerSystem ComputerSystem = new CIM_ComputerSystem(system.WsMan.Client);
                        CIM_ComputerSystem.CimKeys keys = new CIM_ComputerSystem.CimKeys();
                        keys.Name = "ManagedSystem";
                        ComputerSystem.Get(keys);
                        CimReference ComputerSystem_HostEPR = ComputerSystem.Reference;
                        CIM_PowerManagementService PowerManagementService = new CIM_PowerManagementService(system.WsMan.Client);
                        CimReference ReturnValue;
                        // amt_command, for example 10 for incoming Command 16, is the requested
                        // power state; the call's numeric result becomes the final status through
                        // a direct cast.
                        execThreadReturn = (AmtCallStatus)PowerManagementService.RequestPowerStateChange(amt_command,
                            ComputerSystem_HostEPR, null, null, out ReturnValue);
                    }
                    catch (Exception e)
                    {
                        WSManException wsmanException = e as WSManException;
                        if (wsmanException != null)
                            AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                                "AmtRemoteControl.SendRemoteControlEx WSMAN error",
                                string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", 
                                    wsmanException.WSManFault.Code.Value,
                                    wsmanException.WSManFault.Code.Subcode.Value, 
                                    wsmanException.WSManFault.Detail.Text, 
                                    wsmanException.WSManFault.Reason.Text));
                        CimException cimException = e as CimException;
                        if (cimException != null)
                            AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                                "AmtRemoteControl.SendRemoteControlEx CIM error",
                                string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", 
                                    cimException.CimFault.Code.Value,
                                    cimException.CimFault.Code.Subcode.Value, 
                                    cimException.CimFault.Detail.Text, 
                                    cimException.CimFault.Reason.Text));
                        AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                            "AmtRemoteControl.SendRemoteControlEx",
                            string.Format("{0}\r\n{1}", e.Message, e.StackTrace));

                        System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                        System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
                        // Only the status is set here; unlike a failure in the boot steps, no
                        // message box is shown.
                        execThreadReturn = AmtCallStatus.FAILED_WEB_CALL;
                    }
                }
                else execThreadReturn = callStatus;
            }
            else
            {
                // Codes 241 and above have only WS-Man mappings, so this path shows an error and
                // returns for them.
                if (Command >= 241)
                {
                    Utils.ErrorMessageBox(null, "SendRemoteControl", "Invalid Remote SOAP Command: " + Command);
                    return;
                }
                // An exception here is swallowed and leaves execThreadReturn at NOP, so
                // SendRemoteControl reports FAILED_WEB_CALL only when its timeout runs out.
                try
                {
                    // Each optional field is sent with a flag that is true when the field is
                    // non-zero, so a zero value goes out as absent; for example BootOptions 0 is
                    // sent with its flag false.
                    execThreadReturn = (AmtCallStatus)service.RemoteControl(Command, IanaOemNumber, SpecialCommand,
                     (SpecialCommand != 0), SpecialCommandParameter, (SpecialCommandParameter != 0),
                     BootOptions, (BootOptions != 0), OEMparameters, (OEMparameters != 0));
                }
                catch (Exception)
                {
                    // Suppress Error message
                }
            }
        }
        #endregion

        #region Custom WSMan methods
        /// <summary>
        /// Reads the boot configuration setting and hands back its reference through the ref
        /// argument; on any exception it logs and leaves the argument as the caller passed it.
        /// </summary>
        private void Get_BootConfigSettingEPR(ref CimReference BootConfigSettingEPR)
        {
            try
            {
                CIM_BootConfigSetting BootConfigSetting =
                new CIM_BootConfigSetting(system.WsMan.Client);

                #region Get
                BootConfigSetting.Get();                
                #endregion
                BootConfigSettingEPR = BootConfigSetting.Reference;
            }
            catch (Exception e)
            {
                WSManException wsmanException = e as WSManException;
                if (wsmanException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Get_BootConfigSettingEPR WSMAN error",
                          string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", wsmanException.WSManFault.Code.Value, wsmanException.WSManFault.Code.Subcode.Value, wsmanException.WSManFault.Detail.Text, wsmanException.WSManFault.Reason.Text));
                CimException cimException = e as CimException;
                if (cimException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Get_BootConfigSettingEPR CIM error",
                          string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", cimException.CimFault.Code.Value, cimException.CimFault.Code.Subcode.Value, cimException.CimFault.Detail.Text, cimException.CimFault.Reason.Text));
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                      "AmtRemoteControl.Get_BootConfigSettingEPR",
                      string.Format("{0}\r\n{1}", e.Message, e.StackTrace));
                System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
                return;
            }
        }

        /// <summary>
        /// Enumerates computer systems and hands back the reference of the first one whose Name is
        /// "ManagedSystem"; if none matches or the enumeration throws, the ref argument is left
        /// unchanged.
        /// </summary>
        private void Get_ComputerSystem_HostEPR(ref CimReference ComputerSystem_HostEPR)
        {
            Collection<CIM_ComputerSystem> ComputerSystem = null;
            try
            {
                ComputerSystem =
                CIM_ComputerSystem.Enumerate(system.WsMan.Client);
            }
            catch (Exception e)
            {
                WSManException wsmanException = e as WSManException;
                if (wsmanException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Get_ComputerSystem_HostEPR WSMAN error",
                          string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", wsmanException.WSManFault.Code.Value, wsmanException.WSManFault.Code.Subcode.Value, wsmanException.WSManFault.Detail.Text, wsmanException.WSManFault.Reason.Text));
                CimException cimException = e as CimException;
                if (cimException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Get_ComputerSystem_HostEPR CIM error",
                          string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", cimException.CimFault.Code.Value, cimException.CimFault.Code.Subcode.Value, cimException.CimFault.Detail.Text, cimException.CimFault.Reason.Text));
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                      "AmtRemoteControl.Get_ComputerSystem_HostEPR",
                      string.Format("{0}\r\n{1}", e.Message, e.StackTrace));
                System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
                return;
            }
            foreach (CIM_ComputerSystem item in ComputerSystem)
            {
                if (item.Name == "ManagedSystem")
                {
                    ComputerSystem_HostEPR = item.Reference;
                    break;
                }
            }
        }

        /// <summary>
        /// Reads the capabilities and the current settings, clears the IDER fields, then sets every
        /// flag from the three parameters. It throws when a requested feature is not supported, and
        /// that exception reaches the caller's catch. A failed Get is only logged, and the
        /// method returns without rethrowing. A failed Put is logged and rethrown to the caller.
        /// </summary>
        private void Put_BootSettingData(int specialCommand, int oemParameter, int specialCommandParameters, int bootOptions)
        {
            // Both objects are read before any change, so a requested feature can be checked
            // against the device's capabilities before anything is written.
            AMT_BootCapabilities BootCapabilities = 
            new AMT_BootCapabilities(system.WsMan.Client);
            AMT_BootSettingData BootSettingData = 
            new AMT_BootSettingData(system.WsMan.Client);
            #region Get
            try
            {
                BootCapabilities.Get();
                BootSettingData.Get();
            }
            catch (Exception e)
            {
                WSManException wsmanException = e as WSManException;
                if (wsmanException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Put_BootSettingData WSMAN error",
                          string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", wsmanException.WSManFault.Code.Value, wsmanException.WSManFault.Code.Subcode.Value, wsmanException.WSManFault.Detail.Text, wsmanException.WSManFault.Reason.Text));
                CimException cimException = e as CimException;
                if (cimException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Put_BootSettingData CIM error",
                          string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", cimException.CimFault.Code.Value, cimException.CimFault.Code.Subcode.Value, cimException.CimFault.Detail.Text, cimException.CimFault.Reason.Text));
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                      "AmtRemoteControl.Put_BootSettingData",
                      string.Format("{0}\r\n{1}", e.Message, e.StackTrace));
                System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
                return;
            }
            #endregion

            // The IDER fields are reset first because only the two IDER branches below set them
            // again; any other parameter value leaves IDER off with boot device and media index 0.
            BootSettingData.UseIDER = false;
            BootSettingData.IDERBootDevice = BootSettingData.BootMediaIndex = 0;

            //Option 1 
            if (specialCommand == ForceHardDriveSafeModeBoot)
            {
                if (!BootCapabilities.ForceHardDriveSafeModeBoot) throw new Exception("\nForceHardDriveSafeModeBoot not supported");
                BootSettingData.UseSafeMode = true;
            }
            else BootSettingData.UseSafeMode = false;
            // Equality test: oemParameter 1 enables SOL only, 2 enables secure erase only, and any
            // other value, including 3, turns both off.
            if (oemParameter == UseSol)
            {
                //Verify if settable
                if (!BootCapabilities.SOL) throw new Exception("\nSol not supported");
                BootSettingData.UseSOL = true;
            }
            else BootSettingData.UseSOL = false;
            if (oemParameter == SecureErase)
            {
                if (!BootCapabilities.SecureErase) throw new Exception("\nSecureErase not supported");
                BootSettingData.SecureErase = true;
            }
            else BootSettingData.SecureErase = false;
            // IDER is chosen by exact match: 0x01 gives device 0, and 0x0101 or 0x0103 gives
            // device 1. A value such as 0x05 matches neither, so IDER stays off while its 0x04 bit
            // below still requests a BIOS reflash.
            if (specialCommandParameters == UseIderFloppy)
            {
                if (!BootCapabilities.IDER) throw new Exception("\nIDER not supported");
                BootSettingData.UseIDER = true;
                BootSettingData.IDERBootDevice = 0;
            }
            else if (specialCommandParameters == UseIderCD || specialCommandParameters == UseIderCDSec)
            {
                if (!BootCapabilities.IDER) throw new Exception("\nIDER not supported");
                BootSettingData.UseIDER = true;
                BootSettingData.IDERBootDevice = 0x1;
            }
            // The BIOS flags are single-bit tests and can be combined: 0x1C sets reflash, setup
            // and pause together.
            if ((specialCommandParameters & ReflashBios) == ReflashBios)
            {
                if (!BootCapabilities.BIOSReflash) throw new Exception("\nBIOSReflash not supported");
                BootSettingData.ReflashBIOS = true;
            }
            else BootSettingData.ReflashBIOS = false;
            if ((specialCommandParameters & BiosPause) == BiosPause)
            {
                if (!BootCapabilities.BIOSPause) throw new Exception("\nBIOSPause not supported");
                BootSettingData.BIOSPause = true;
            }
            else BootSettingData.BIOSPause = false;
            if ((specialCommandParameters & BiosSetup) == BiosSetup)
            {
                if (!BootCapabilities.BIOSSetup) throw new Exception("\nBIOSSetup not supported");
                BootSettingData.BIOSSetup = true;
            }
            else BootSettingData.BIOSSetup = false;
            //Option 2
            if ((bootOptions & LockPowerButton) == LockPowerButton)
            {
                // Each lock and bypass flag is checked against its own capability; the first
                // unsupported one throws and ends the method before the Put, so nothing is
                // written.
                if (!BootCapabilities.PowerButtonLock) throw new Exception("\nLockPowerButton not supported");
                BootSettingData.LockPowerButton = true;
            }
            else BootSettingData.LockPowerButton = false;
            if ((bootOptions & LockResetButton) == LockResetButton)
            { 
                if (!BootCapabilities.ResetButtonLock) throw new Exception("\nLockResetButton not supported");
                BootSettingData.LockResetButton = true;
            }
            else BootSettingData.LockResetButton = false;
            if ((bootOptions & LockKeyboard) == LockKeyboard)
            {
                if (!BootCapabilities.KeyboardLock) throw new Exception("\nLockKeyboard not supported");
                BootSettingData.LockKeyboard = true;
            }
            else BootSettingData.LockKeyboard = false;
            if ((bootOptions & LockSleepButton) == LockSleepButton) 
            {
                if (!BootCapabilities.SleepButtonLock) throw new Exception("\nLockSleepButton not supported");
                BootSettingData.LockSleepButton = true;
            }
            else BootSettingData.LockSleepButton = false;
            if ((bootOptions & UserPasswordBypass) == UserPasswordBypass)
            {
                if (!BootCapabilities.UserPasswordBypass) throw new Exception("\nUserPasswordBypass not supported");
                BootSettingData.UserPasswordBypass = true;
            }
            else BootSettingData.UserPasswordBypass = false;
            if ((bootOptions & ForceProgressEvents) == ForceProgressEvents)
            {
                if (!BootCapabilities.ForcedProgressEvents) throw new Exception("\nForceProgressEvents not supported");
                BootSettingData.ForcedProgressEvents = true;
            }
            else BootSettingData.ForcedProgressEvents = false;
            if ((bootOptions & ConfigurationDataReset) == ConfigurationDataReset)
            {
                if (!BootCapabilities.ConfigurationDataReset) throw new Exception("\nConfigurationDataReset not supported");
                BootSettingData.ConfigurationDataReset = true;
            }
            else BootSettingData.ConfigurationDataReset = false;
            // Secure boot is tied to the 0x0103 IDER value of the special command parameter, not
            // to a bit in bootOptions.
            if (specialCommandParameters == UseIderCDSec)
            {
                if (!BootCapabilities.BIOSSecureBoot) throw new Exception("\nBIOSSecureBoot not supported");
                BootSettingData.EnforceSecureBoot = true;
            }
            else BootSettingData.EnforceSecureBoot = false;
            //Option 3
            if ((bootOptions & FirmwareVerbosityScreen) == FirmwareVerbosityQuiet) 
            {
                // The verbosity branches compare the masked two-bit field with each value: 0x2000
                // gives 1, 0x4000 gives 2, 0x6000 gives 3, and 0 gives the system default 0 with
                // no capability check.
                if (!BootCapabilities.VerbosityQuiet) throw new Exception("\nFirmwareVerbosityQuiet not supported");
                BootSettingData.FirmwareVerbosity = 1;
            }
            else if ((bootOptions & FirmwareVerbosityScreen) == FirmwareVerbosityVerbose) 
            {
                if (!BootCapabilities.VerbosityVerbose) throw new Exception("\nFirmwareVerbosityVerbose not supported");
                BootSettingData.FirmwareVerbosity = 2;
            }
            else if ((bootOptions & FirmwareVerbosityScreen) == FirmwareVerbosityScreen)
            {
                if (!BootCapabilities.VerbosityScreenBlank) throw new Exception("\nFirmwareVerbosityScreen not supported");
                BootSettingData.FirmwareVerbosity = 3;
            }
            else BootSettingData.FirmwareVerbosity = 0;
            
            #region Put
            try
            {
                // Only this call sends the new values to the device; when an earlier check throws,
                // it is never reached and the device's boot setting data stays as it was.
                BootSettingData.Put();
            }
            catch (Exception e)
            {
                WSManException wsmanException = e as WSManException;
                if (wsmanException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Put_BootSettingData WSMAN error",
                          string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", wsmanException.WSManFault.Code.Value, wsmanException.WSManFault.Code.Subcode.Value, wsmanException.WSManFault.Detail.Text, wsmanException.WSManFault.Reason.Text));
                CimException cimException = e as CimException;
                if (cimException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Put_BootSettingData CIM error",
                          string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", cimException.CimFault.Code.Value, cimException.CimFault.Code.Subcode.Value, cimException.CimFault.Detail.Text, cimException.CimFault.Reason.Text));
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                      "AmtRemoteControl.Put_BootSettingData",
                      string.Format("{0}\r\n{1}", e.Message, e.StackTrace));
                System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
                throw;
            }
            #endregion
        }

        /// <summary>
        /// Maps SpecialCommand to a fixed InstanceID string, enumerates the boot sources and hands
        /// back the reference of the one whose InstanceID equals it. Values without a case, such as
        /// 3 or 193, use "0"; when no source matches, the ref argument is not assigned.
        /// </summary>
        private void Get_req_BootSourceSettingEPR(int specialCommand, 
            ref CimReference req_BootSourceSettingEPR)
        {
            string new_InstanceID = null;
            switch (specialCommand)
            {
                case ForcePxeBoot:
                    new_InstanceID = "Intel(r) AMT: Force PXE Boot";
                    break;
                case ForceHardDriveBoot:
                    new_InstanceID = "Intel(r) AMT: Force Hard-drive Boot";
                    break;
                case ForceDiagnosticsBoot:
                    new_InstanceID = "Intel(r) AMT: Force Diagnostic Boot";
                    break;
                case ForceCdOrDvdBoot:
                    new_InstanceID = "Intel(r) AMT: Force CD/DVD Boot";
                    break;
                default: new_InstanceID = "0"; break;
            }
            #region Enumerate
            // A failed enumeration is only logged; the caller cannot tell it apart from a command
            // with no boot source, since both leave the reference null.
            try
            {
                Collection<CIM_BootSourceSetting> BootSourceSetting_Collection =
                CIM_BootSourceSetting.Enumerate(system.WsMan.Client);
                foreach (CIM_BootSourceSetting item in BootSourceSetting_Collection)
                {
                   if (new_InstanceID.Equals(item.InstanceID))
                    {
                        req_BootSourceSettingEPR = item.Reference;
                        break;
                    }
                }                
            }
            catch (Exception e)
            {
                WSManException wsmanException = e as WSManException;
                if (wsmanException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Get_req_BootSourceSettingEPR WSMAN error",
                          string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", wsmanException.WSManFault.Code.Value, wsmanException.WSManFault.Code.Subcode.Value, wsmanException.WSManFault.Detail.Text, wsmanException.WSManFault.Reason.Text));
                CimException cimException = e as CimException;
                if (cimException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Get_req_BootSourceSettingEPR CIM error",
                          string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", cimException.CimFault.Code.Value, cimException.CimFault.Code.Subcode.Value, cimException.CimFault.Detail.Text, cimException.CimFault.Reason.Text));
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                      "AmtRemoteControl.Get_req_BootSourceSettingEPR",
                      string.Format("{0}\r\n{1}", e.Message, e.StackTrace));
                System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
            }
            #endregion
        }
        /// <summary>
        /// Sets the boot config role with role value 1 and returns the service's output reference,
        /// or null when the status is not SUCCESS or the call throws.
        /// </summary>
        private CimReference Invoke_SetBootConfigRole(CimReference BootConfigSettingEPR)
        {
            try
            {
                CIM_BootService BootService =
                new CIM_BootService(system.WsMan.Client);

                #region Invoke
                CimReference ReturnValue;
                AmtCallStatus status =
                (AmtCallStatus)BootService.SetBootConfigRole(BootConfigSettingEPR, 1, out ReturnValue);
                if (status != AmtCallStatus.SUCCESS) return null;
                else return ReturnValue;
                #endregion
            }
            catch (Exception e)
            {
                WSManException wsmanException = e as WSManException;
                if (wsmanException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Invoke_SetBootConfigRole WSMAN error",
                          string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", wsmanException.WSManFault.Code.Value, wsmanException.WSManFault.Code.Subcode.Value, wsmanException.WSManFault.Detail.Text, wsmanException.WSManFault.Reason.Text));
                CimException cimException = e as CimException;
                if (cimException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Invoke_SetBootConfigRole CIM error",
                          string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", cimException.CimFault.Code.Value, cimException.CimFault.Code.Subcode.Value, cimException.CimFault.Detail.Text, cimException.CimFault.Reason.Text));
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                      "AmtRemoteControl.Invoke_SetBootConfigRole",
                      string.Format("{0}\r\n{1}", e.Message, e.StackTrace));
                System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
                return null;
            }
        }
        /// <summary>
        /// Reads the boot configuration setting, then asks it to change the boot order to the
        /// single given source, or passes a null list when no source was found. Returns the output
        /// reference on SUCCESS and null on any other status or exception.
        /// </summary>
        private CimReference Invoke_changeBootOrder(CimReference req_BootSourceSettingEPR, bool exist_EPR)
        {
            try
            {
                CIM_BootConfigSetting BootConfigSetting =
                new CIM_BootConfigSetting(system.WsMan.Client);

                #region ChangeBootOrder and Get
                BootConfigSetting.Get();
                AmtCallStatus status = AmtCallStatus.INTERNAL_ERROR;
                CimReference ReturnValue;
                if (req_BootSourceSettingEPR == null)
                    status = (AmtCallStatus)BootConfigSetting.ChangeBootOrder(null, out ReturnValue);
                else
                    status = (AmtCallStatus)BootConfigSetting.ChangeBootOrder(new CimReference[] { req_BootSourceSettingEPR }, out ReturnValue);
                if (status != AmtCallStatus.SUCCESS) return null;
                else return ReturnValue;
                #endregion
            }
            catch (Exception e)
            {
                WSManException wsmanException = e as WSManException;
                if (wsmanException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Invoke_changeBootOrder WSMAN error",
                          string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", wsmanException.WSManFault.Code.Value, wsmanException.WSManFault.Code.Subcode.Value, wsmanException.WSManFault.Detail.Text, wsmanException.WSManFault.Reason.Text));
                CimException cimException = e as CimException;
                if (cimException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Invoke_changeBootOrder CIM error",
                          string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", cimException.CimFault.Code.Value, cimException.CimFault.Code.Subcode.Value, cimException.CimFault.Detail.Text, cimException.CimFault.Reason.Text));
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                      "AmtRemoteControl.Invoke_changeBootOrder",
                      string.Format("{0}\r\n{1}", e.Message, e.StackTrace));
                System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Requests a power state change for the given host reference; the (ushort) cast keeps only
        /// the low 16 bits in the default unchecked context, so 65538 would be sent as 2.
        /// </summary>
        private CimReference Invoke_PowerStateChange(int command, 
            CimReference ComputerSystem_HostEPR)
        {
            try
            {
                CIM_PowerManagementService PowerManagementService =
                new CIM_PowerManagementService(system.WsMan.Client);

                #region Invoke
                CimReference ReturnValue;
                AmtCallStatus status =
                 (AmtCallStatus)PowerManagementService.RequestPowerStateChange((ushort)command, ComputerSystem_HostEPR,
                null, null, out ReturnValue);
                if (status != AmtCallStatus.SUCCESS) return null;
                else return ReturnValue;
                #endregion
            }
            catch (Exception e)
            {
                WSManException wsmanException = e as WSManException;
                if (wsmanException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Invoke_PowerStateChange WSMAN error",
                          string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", wsmanException.WSManFault.Code.Value, wsmanException.WSManFault.Code.Subcode.Value, wsmanException.WSManFault.Detail.Text, wsmanException.WSManFault.Reason.Text));
                CimException cimException = e as CimException;
                if (cimException != null)
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.Invoke_PowerStateChange CIM error",
                          string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", cimException.CimFault.Code.Value, cimException.CimFault.Code.Subcode.Value, cimException.CimFault.Detail.Text, cimException.CimFault.Reason.Text));
                AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                      "AmtRemoteControl.Invoke_PowerStateChange",
                      string.Format("{0}\r\n{1}", e.Message, e.StackTrace));
                System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
                return null;
            }
        }
        #endregion

        #region GetBootCapabilities
        /// <summary>
        /// Capability cache shared by GetBootCapabilities and GetPowerManagementCapabilities; the
        /// flag is set only after a fetch completes, so a failed fetch is tried again on the next
        /// getter call.
        /// </summary>
        Boolean GetBootCapabilitiesCacheSet = false;
        AMT_BootCapabilities GetBootCapabilitiesCache1 = null;
        /// <summary>
        /// Raw CIM power capabilities, filled only on the WS-Man path and used there to derive the
        /// flags in GetBootCapabilitiesCache3.
        /// </summary>
        CIM_PowerManagementCapabilities GetBootCapabilitiesCache2 = null;
        PowerManagementCapabilities GetBootCapabilitiesCache3 = null;
        
        /// <summary>
        /// Fetches on first use. It can return null when the fetch failed before this field was
        /// assigned, or an object whose Get threw when the WS-Man read failed part way.
        /// </summary>
        public AMT_BootCapabilities GetBootCapabilities() 
        {
            if (!GetBootCapabilitiesCacheSet) FetchGetBootCapabilities();
            return GetBootCapabilitiesCache1;
        }

        public PowerManagementCapabilities GetPowerManagementCapabilities()
        {
            if (!GetBootCapabilitiesCacheSet) FetchGetBootCapabilities();
            return GetBootCapabilitiesCache3;
        }

        /// <summary>
        /// Refreshes both caches from whichever back end is available; calling it again replaces
        /// the cached objects even when they were already set.
        /// </summary>
        public void FetchGetBootCapabilities()
        {
            if (system.WsMan != null)
            {
                try
                {
                    GetBootCapabilitiesCache1 = new AMT_BootCapabilities(system.WsMan.Client);
                    GetBootCapabilitiesCache1.Get();
                    GetBootCapabilitiesCache2 = new CIM_PowerManagementCapabilities(system.WsMan.Client);
                    GetBootCapabilitiesCache2.Get();

                    GetBootCapabilitiesCache3 = new PowerManagementCapabilities();
                    // Each listed value from 3 to 7 sets one flag and other values are ignored, so
                    // a list of 3 and 7 yields PowerStateSettable and HWResetSupported only.
                    if (GetBootCapabilitiesCache2 != null)
                    {
                        foreach (uint powerChangeCap in GetBootCapabilitiesCache2.PowerChangeCapabilities)
                        {
                            switch (powerChangeCap)
                            {
                                case 3:
                                    GetBootCapabilitiesCache3.PowerStateSettable = true;
                                    break;
                                case 4:
                                    GetBootCapabilitiesCache3.PowerCyclingSupported = true;
                                    break;
                                case 5:
                                    GetBootCapabilitiesCache3.TimedPowerOnSupported = true;
                                    break;
                                case 6:
                                    GetBootCapabilitiesCache3.OffHardPowerCyclingSupported = true;
                                    break;
                                case 7:
                                    GetBootCapabilitiesCache3.HWResetSupported = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    // Reached only when both Gets succeeded; an exception skips this line, leaving
                    // the flag false.
                    GetBootCapabilitiesCacheSet = true;
                }
                catch (Exception e)
                {
                    WSManException wsmanException = e as WSManException;
                    if (wsmanException != null)
                        AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                              "AmtRemoteControl.FetchGetBootCapabilities WSMAN error",
                              string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", wsmanException.WSManFault.Code.Value, wsmanException.WSManFault.Code.Subcode.Value, wsmanException.WSManFault.Detail.Text, wsmanException.WSManFault.Reason.Text));
                    CimException cimException = e as CimException;
                    if (cimException != null)
                        AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                              "AmtRemoteControl.FetchGetBootCapabilities CIM error",
                              string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", cimException.CimFault.Code.Value, cimException.CimFault.Code.Subcode.Value, cimException.CimFault.Detail.Text, cimException.CimFault.Reason.Text));
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.FetchGetBootCapabilities",
                          string.Format("{0}\r\n{1}", e.Message, e.StackTrace));
                    System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                    System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
                }
            }
            else
            {
                // The RemoteControlService path builds the same capability object from three bit
                // masks: for example firmwarecapabilities 0x0006 sets PowerButtonLock and
                // ResetButtonLock, and specialcommands 0x0300 sets ForcePXEBoot and
                // ForceHardDriveBoot.
                UInt32 features, remotecommands, firmwarecapabilities;
                UInt16 specialcommands;
                Byte powercommands;
                AmtCallStatus status = (AmtCallStatus)service.GetRemoteControlCapabilities(out features,
                    out remotecommands, out specialcommands, out powercommands, out firmwarecapabilities);
                // On a failed status nothing is cached and the flag stays false, so the getters
                // return whatever the fields held before.
                if (status != AmtCallStatus.SUCCESS) return;

                AMT_BootCapabilities c = new AMT_BootCapabilities();
                c.VerbosityScreenBlank    = (firmwarecapabilities & 0x000001) > 0;
                c.PowerButtonLock         = (firmwarecapabilities & 0x000002) > 0;
                c.ResetButtonLock         = (firmwarecapabilities & 0x000004) > 0;
                c.KeyboardLock            = (firmwarecapabilities & 0x000020) > 0;
                c.SleepButtonLock         = (firmwarecapabilities & 0x000040) > 0;
                c.UserPasswordBypass      = (firmwarecapabilities & 0x000800) > 0;
                c.ForcedProgressEvents    = (firmwarecapabilities & 0x001000) > 0;
                c.VerbosityVerbose        = (firmwarecapabilities & 0x002000) > 0;
                c.VerbosityQuiet          = (firmwarecapabilities & 0x004000) > 0;
                c.ConfigurationDataReset  = (firmwarecapabilities & 0x008000) > 0;
                c.SOL                     = (remotecommands & 0x000002) > 0;
                c.IDER                    = (remotecommands & 0x000001) > 0;
                c.BIOSReflash             = (remotecommands & 0x000004) > 0;
                c.BIOSSetup               = (remotecommands & 0x000008) > 0;
                c.ForcePXEBoot            = (specialcommands & 0x0100) > 0;
                c.ForceHardDriveBoot      = (specialcommands & 0x0200) > 0;
                c.ForceHardDriveSafeModeBoot = (specialcommands & 0x0400) > 0;
                c.ForceDiagnosticBoot     = (specialcommands & 0x0800) > 0;
                c.ForceCDorDVDBoot        = (specialcommands & 0x1000) > 0;
                GetBootCapabilitiesCache1 = c;

                GetBootCapabilitiesCache3 = new PowerManagementCapabilities();
                // Only three power flags are derived on this path; TimedPowerOnSupported and
                // OffHardPowerCyclingSupported stay false.
                GetBootCapabilitiesCache3.HWResetSupported = (powercommands & 0x08) > 0;
                GetBootCapabilitiesCache3.PowerStateSettable = ((powercommands & 0x02) > 0) && ((powercommands & 0x03) > 0);
                GetBootCapabilitiesCache3.PowerCyclingSupported = (powercommands & 0x01) > 0;

                GetBootCapabilitiesCacheSet = true;
            }
        }

        /// <summary>
        /// Plain set of flags built by FetchGetBootCapabilities; every field is false until a
        /// capability sets it.
        /// </summary>
        public class PowerManagementCapabilities
        {
            public bool PowerStateSettable;
            public bool PowerCyclingSupported;
            public bool TimedPowerOnSupported;
            public bool OffHardPowerCyclingSupported;
            public bool HWResetSupported;
        }
        #endregion

        #region system power state
        /// <summary>
        /// The RemoteControlService path casts the low four bits of the reported state, so any
        /// value from 0 to 15 can come from it, including UNKNOWN13 to UNKNOWN15; UNKNOWN comes
        /// from the WS-Man conversion.
        /// </summary>
        public enum AmtPowerStates : int
        {
            S0_POWERED = 0,
            S1_SLEEPING_WITH_CONTEXT = 1,
            S2_SLEEPING_WITHOUT_CONTEXT = 2,
            S3_SLEEPING_WITH_MEMORY_CONTEXT_ONLY = 3,
            S4_SUSPENDED_TO_DISK = 4,
            S5_SOFT_OFF = 5,
            S4_OR_S5 = 6,
            MECHANICAL_OFF = 7,
            S1_OR_S2_OR_S3 = 8,
            S1_OR_S2_OR_S3_OR_S4 = 9,
            S5_OVERRIDE = 10,
            LEGACY_ON = 11,
            LEGACY_OFF = 12,
            UNKNOWN13 = 13,
            UNKNOWN14 = 14,
            UNKNOWN15 = 15,
            ERROR_GETTING_STATE = 16,
            UNKNOWN = 254,
            DISCONNECTED = 255
        }
        #endregion

        #region GetSystemPowerState
        /// <summary>
        /// Translates a CIM power state number into AmtPowerStates. Some inputs share a result: 5
        /// and 8 both give S5_SOFT_OFF, 6 and 9 both give MECHANICAL_OFF, and 1 or any value
        /// outside 2 to 9 gives UNKNOWN.
        /// </summary>
        private AmtPowerStates ConvertPowerStateWsmanToEoi(ushort powerstate)
        {
            switch (powerstate) 
            {
                case 1: return AmtPowerStates.UNKNOWN;
                case 2: return AmtPowerStates.S0_POWERED;
                case 3: return AmtPowerStates.S1_SLEEPING_WITH_CONTEXT;
                case 4: return AmtPowerStates.S3_SLEEPING_WITH_MEMORY_CONTEXT_ONLY;
                case 5: return AmtPowerStates.S5_SOFT_OFF;
                case 6: return AmtPowerStates.MECHANICAL_OFF;
                case 7: return AmtPowerStates.S4_SUSPENDED_TO_DISK;
                case 8: return AmtPowerStates.S5_SOFT_OFF;
                case 9: return AmtPowerStates.MECHANICAL_OFF;
                default: return AmtPowerStates.UNKNOWN;
            }
        }
        /// <summary>
        /// Returns the current power state and stores it in PowerState. A missing WS-Man value
        /// returns UNKNOWN but stores UNKNOWN15; ERROR_GETTING_STATE is returned on failures but
        /// never stored, and after a thrown RemoteControlService call PowerState becomes UNKNOWN15.
        /// </summary>
        public AmtPowerStates GetSystemPowerState()
        {
            if (system.WsMan != null)
            {
                try
                {
                    CIM_AssociatedPowerManagementService service =
                    new CIM_AssociatedPowerManagementService(system.WsMan.Client);

                    #region Get
                    service.Get();
                    if (!service.PowerStateExist)
                    {
                        PowerState = AmtPowerStates.UNKNOWN15;
                        return AmtPowerStates.UNKNOWN;
                    }
                    PowerState = ConvertPowerStateWsmanToEoi(service.PowerState);
                    #endregion
                    return PowerState;
                }
                catch (Exception e)
                {
                    WSManException wsmanException = e as WSManException;
                    if (wsmanException != null)
                        AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                              "AmtRemoteControl.GetSystemPowerState WSMAN error",
                              string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", wsmanException.WSManFault.Code.Value, wsmanException.WSManFault.Code.Subcode.Value, wsmanException.WSManFault.Detail.Text, wsmanException.WSManFault.Reason.Text));
                    CimException cimException = e as CimException;
                    if (cimException != null)
                        AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                              "AmtRemoteControl.GetSystemPowerState CIM error",
                              string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", cimException.CimFault.Code.Value, cimException.CimFault.Code.Subcode.Value, cimException.CimFault.Detail.Text, cimException.CimFault.Reason.Text));
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.GetSystemPowerState",
                          string.Format("{0}\r\n{1}", e.Message, e.StackTrace));
                    System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                    System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
                    return AmtPowerStates.ERROR_GETTING_STATE;
                }
            }
            else
            {
                AmtCallStatus status;
                UInt32 powerstate;
                try { status = (AmtCallStatus)service.GetSystemPowerState(out powerstate); }
                catch (Exception)
                {
                    PowerState = AmtPowerStates.UNKNOWN15;
                    return AmtPowerStates.ERROR_GETTING_STATE;
                }
                if (status != AmtCallStatus.SUCCESS) return AmtPowerStates.ERROR_GETTING_STATE;
                // Only the low four bits carry the state: 0x205 masks to 5, S5_SOFT_OFF; the
                // higher bits are read only by GetSystemPowerStateEx.
                PowerState = (AmtPowerStates)(int)(powerstate & 15);
                return PowerState;
            }
        }

        /// <summary>
        /// Like GetSystemPowerState but returns the call status and also splits the
        /// RemoteControlService value into state, OS lockup and battery flags. The outputs start as
        /// S0_POWERED and false and keep those values on a non-SUCCESS status; the WS-Man path
        /// never changes the two flags.
        /// </summary>
        public AmtCallStatus GetSystemPowerStateEx(out AmtPowerStates powerState, out Boolean batteryPower, out Boolean osLockup)
        {
            powerState = AmtPowerStates.S0_POWERED;
            batteryPower = false;
            osLockup = false;
            if (system.WsMan != null)
            {
                try
                {
                    CIM_AssociatedPowerManagementService service =
                    new CIM_AssociatedPowerManagementService(system.WsMan.Client);

                    #region Get
                    service.Get();
                    // A missing value still counts as SUCCESS; powerState becomes UNKNOWN15 while
                    // the PowerState field keeps its previous value.
                    if (!service.PowerStateExist)
                    {
                        powerState = AmtPowerStates.UNKNOWN15;
                        return AmtCallStatus.SUCCESS;
                    }
                    powerState = this.PowerState = ConvertPowerStateWsmanToEoi(service.PowerState);
                    #endregion
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception e)
                {
                    WSManException wsmanException = e as WSManException;
                    if (wsmanException != null)
                        AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                              "AmtRemoteControl.GetSystemPowerStateEx WSMAN error",
                              string.Format("WSMAN Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", wsmanException.WSManFault.Code.Value, wsmanException.WSManFault.Code.Subcode.Value, wsmanException.WSManFault.Detail.Text, wsmanException.WSManFault.Reason.Text));
                    CimException cimException = e as CimException;
                    if (cimException != null)
                        AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                              "AmtRemoteControl.GetSystemPowerStateEx CIM error",
                              string.Format("CIM Fault\r\nCode: {0} (subcode: {1})\r\nDetail: {2}\r\nReason: {3}", cimException.CimFault.Code.Value, cimException.CimFault.Code.Subcode.Value, cimException.CimFault.Detail.Text, cimException.CimFault.Reason.Text));
                    AmtDebugForm.LogEvent(this, AmtDebugForm.EventType.CallFailed,
                          "AmtRemoteControl.GetSystemPowerStateEx",
                          string.Format("{0}\r\n{1}", e.Message, e.StackTrace));
                    System.Diagnostics.Debug.Print("EXCEPTION: {0} (type {1})", e.Message, e.GetType().ToString());
                    System.Diagnostics.Debug.Print("EXCEPTION STACK: {0}", e.StackTrace);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                UInt32 powerstate;
                AmtCallStatus status;
                try { status = (AmtCallStatus)service.GetSystemPowerState(out powerstate); }
                catch (Exception)
                {
                    powerState = AmtPowerStates.UNKNOWN15;
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
                if (status != AmtCallStatus.SUCCESS) return status;
                powerState = this.PowerState = (AmtPowerStates)(int)(powerstate & 15);
                // Bit 256 is the OS lockup flag and bit 512 the battery flag: 0x205 gives
                // S5_SOFT_OFF, osLockup false and batteryPower true.
                osLockup    = ((int)powerstate & 256) != 0;
                batteryPower = ((int)powerstate & 512) != 0;
                return status;
            }
        }
        #endregion

        #region Alarm Wake Up

        /// <summary>
        /// Alarm cache: the three values count only while cacheAlarm is true. GetAlarmWakeUp fills
        /// them and sets the flag; ClearCache and both paths of SetAlarmWakeUp clear it.
        /// </summary>
        Boolean cacheAlarm = false;
        AmtAlarmWakeupState cacheAlarmState;
        DateTime cacheAlarmNextTime;
        TimeSpan cacheAlarmInterval;
        /// <summary>
        /// Unsupported is produced here only when the WS-Man Get fails; the RemoteControlService
        /// path casts the device's number directly, so it can yield values outside these three
        /// names.
        /// </summary>
        public enum AmtAlarmWakeupState : int
        {
            Unsupported = -1,
            WakeUpIsStopped = 0,
            WakeUpIsArmed = 1
        }
        /// <summary>
        /// The numeric values are sent as is on the RemoteControlService path through a cast to
        /// uint.
        /// </summary>
        public enum AmtAlarmWakeupCommand : int
        {
            ClearAlarmWake = 0,
            SetAlarmWake = 1
        }
        /// <summary>
        /// Outputs default to stopped, DateTime.MinValue and TimeSpan.MinValue; MinValue marks no
        /// time and no interval, and SetAlarmWakeUp reads a MinValue interval the same way. With
        /// AmtRev below 6 these defaults come back with NOT_PERMITTED, before the cache is
        /// consulted.
        /// </summary>
        public AmtCallStatus GetAlarmWakeUp(out AmtAlarmWakeupState state, out DateTime nextTime, out TimeSpan interval)
        {
            state = AmtAlarmWakeupState.WakeUpIsStopped;
            nextTime = DateTime.MinValue;
            interval = TimeSpan.MinValue;
            if (system.AmtRev < 6)
                return AmtCallStatus.NOT_PERMITTED;

            // A cached result comes back with SUCCESS and no device call until ClearCache or
            // SetAlarmWakeUp clears the flag.
            if (cacheAlarm)
            {
                state = cacheAlarmState;
                nextTime = cacheAlarmNextTime;
                interval = cacheAlarmInterval;
                return AmtCallStatus.SUCCESS;
            }

            AmtCallStatus retVal = AmtCallStatus.SUCCESS;
            if (system.WsMan != null)
            {
                AMT_AlarmClockService service =
                    new AMT_AlarmClockService(system.WsMan.Client);
                try
                {
                    service.Get();
                }
                catch (Exception e)
                {
                    // A failed Get reports Unsupported with SUCCESS but does not set cacheAlarm,
                    // so each later call queries the device again.
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    cacheAlarmState = state = AmtAlarmWakeupState.Unsupported;
                    return AmtCallStatus.SUCCESS;
                }
                // No next alarm time means the wake-up is stopped, and this result is cached.
                if (!service.NextAMTAlarmTimeExist)
                {
                    cacheAlarmState = state = AmtAlarmWakeupState.WakeUpIsStopped;
                    cacheAlarm = true;
                    return AmtCallStatus.SUCCESS;
                }
                else
                {
                    try
                    {
                        cacheAlarmState = state = AmtAlarmWakeupState.WakeUpIsArmed;
                        {
                            CimDateTime date = service.NextAMTAlarmTime;
                            string tmpS = date.ToString();
                            System.Diagnostics.Debug.Print(tmpS);
                            // The date is rebuilt from year, month, day, hour, minute and second
                            // only; no finer part of the CIM value is copied.
                            nextTime = cacheAlarmNextTime = new DateTime(date.Years, date.Months, date.Days, date.Hours, date.Minutes, date.Seconds);
                            if (nextTime.Kind != DateTimeKind.Unspecified)
                                nextTime = cacheAlarmNextTime = new DateTime(nextTime.Ticks, DateTimeKind.Unspecified);
                        }
                        if (service.AMTAlarmClockIntervalExist)
                        {
                            // The interval text is matched as P, optional days, T, optional hours
                            // and minutes: "P1DT2H30M" gives 1 day, 2 hours and 30 minutes, and
                            // "PT45M" gives 45 minutes. Seconds are not captured, and a text
                            // without T does not match, which leaves interval at
                            // TimeSpan.MinValue.
                            System.Text.RegularExpressions.Regex r = new System.Text.RegularExpressions.Regex(@"P((?<days>\d*)D)?T((?<hours>\d*)H)?((?<minutes>\d*)M)?");
                            string time = service.AMTAlarmClockInterval.ToString();
                            System.Text.RegularExpressions.Match match = r.Match(time);
                            if (match.Success)
                            {
                                Int32 days = 0, hours = 0, minutes = 0;
                                // A group can match zero digits, as in "PTH"; Convert.ToInt32 then
                                // throws FormatException, which the catch below turns into
                                // FAILED_WEB_CALL.
                                if (match.Groups["days"].Success)
                                    days = Convert.ToInt32(match.Groups["days"].Value);
                                if (match.Groups["hours"].Success)
                                    hours = Convert.ToInt32(match.Groups["hours"].Value);
                                if (match.Groups["minutes"].Success)
                                    minutes = Convert.ToInt32(match.Groups["minutes"].Value);
                                interval = cacheAlarmInterval = new TimeSpan(days, hours, minutes, 0);
                            }
                        }
                        // The cache is marked valid only after both the time and the interval were
                        // read without an exception.
                        cacheAlarm = true;
                        return AmtCallStatus.SUCCESS;
                    }
                    catch (Exception e)
                    {
                        // The out state and cacheAlarmState already read armed here, but the flag
                        // stays false so the next call reads the device again.
                        if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                        return AmtCallStatus.FAILED_WEB_CALL;
                    }
                }
            }
            else
            {
                try
                {
                    UInt32 state1;
                    DateTimeType nextTime1;
                    DateTimeType interval1;
                    // The status from the call is returned as is; the outputs and the cache change
                    // only on SUCCESS.
                    retVal = (AmtCallStatus)service.GetAlarmWakeUp(out state1, out nextTime1, out interval1);
                    if (retVal == AmtCallStatus.SUCCESS)
                    {
                        cacheAlarmState = state = (AmtAlarmWakeupState)(int)state1;
                        // Null parts from the service become the MinValue markers; otherwise the
                        // date and the interval are built from their fields, with the interval's
                        // Date.Days taken as whole days.
                        if (nextTime1 == null) nextTime = cacheAlarmNextTime = DateTime.MinValue;
                        else nextTime = cacheAlarmNextTime = new DateTime((int)nextTime1.Date.Years, (int)nextTime1.Date.Months, (int)nextTime1.Date.Days, (int)nextTime1.Time.Hours, (int)nextTime1.Time.Minutes, (int)nextTime1.Time.Seconds, DateTimeKind.Unspecified);
                        if (interval1 == null) interval = cacheAlarmInterval = TimeSpan.MinValue;
                        else interval = cacheAlarmInterval = new TimeSpan((int)interval1.Date.Days, (int)interval1.Time.Hours, (int)interval1.Time.Minutes, (int)interval1.Time.Seconds);
                        cacheAlarm = true;
                    }
                }
                catch (Exception)
                {
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            return retVal;
        }
        /// <summary>
        /// Sets or clears the device alarm, then drops the alarm cache so the next GetAlarmWakeUp
        /// reads it again. A TimeSpan.MinValue interval means no repeat.
        /// </summary>
        public AmtCallStatus SetAlarmWakeUp(AmtAlarmWakeupCommand command, DateTime startTime, TimeSpan interval)
        {
            AmtCallStatus retVal = AmtCallStatus.SUCCESS;
            if (system.WsMan != null)
            {
                try
                {
                    AMT_AlarmClockService service =
                        new AMT_AlarmClockService(system.WsMan.Client);

                    #region Get
                    // The service is read before it is changed, and the following Put writes that
                    // object back with the alarm fields changed.
                    service.Get();

                    switch (command)
                    {
                        // Clearing removes both the repeat interval and the next alarm time;
                        // startTime and interval are not used on this branch.
                        case AmtAlarmWakeupCommand.ClearAlarmWake:
                            service.RemoveAMTAlarmClockInterval();
                            service.RemoveNextAMTAlarmTime();
                            break;
                        case AmtAlarmWakeupCommand.SetAlarmWake:
                            service.NextAMTAlarmTime = new CIMDateTimeAbsolute(startTime);
                            if (interval == TimeSpan.MinValue)
                            {
                                service.RemoveAMTAlarmClockInterval();
                            }
                            else
                            {
                                // Only days, hours and minutes are sent: an interval of 1 day
                                // 2:30:45 is written as "P1DT2H30M", so the 45 seconds are
                                // dropped. This is the form the pattern in GetAlarmWakeUp parses.
                                string intervalS = string.Format("P{0}DT{1}H{2}M", interval.Days, interval.Hours, interval.Minutes);
                                service.AMTAlarmClockInterval = new CimDateTimeInterval(intervalS);
                            }
                            break;
                    }
                    #endregion

                    #region Put
                    service.Put();
                    #endregion
                    // Cleared only after the Put returns; on an exception the cache keeps its old
                    // values and flag.
                    cacheAlarm = false;  // Clear alarm data cache
                }
                catch (Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            else
            {
                // This path always builds a start time, even for ClearAlarmWake, copying the date,
                // hour and minute; seconds are left unset.
                DateTimeType st = new DateTimeType();
                st.Date = new DateStructType();
                st.Time = new TimeStructType();
                DateTimeType intervalTime = null;
                st.Date.Months = (ushort)startTime.Month;
                st.Date.Days = (ushort)startTime.Day;
                st.Date.Years = (ushort)startTime.Year;
                st.Time.Hours = (ushort)startTime.Hour;
                st.Time.Minutes = (ushort)startTime.Minute;
                // A MinValue interval is sent as null; otherwise days, hours and minutes are
                // copied, each narrowed to ushort.
                if (interval != TimeSpan.MinValue)
                {
                    intervalTime = new DateTimeType();
                    intervalTime.Date = new DateStructType();
                    intervalTime.Time = new TimeStructType();
                    intervalTime.Date.Days = (ushort)interval.Days;
                    intervalTime.Time.Hours = (ushort)interval.Hours;
                    intervalTime.Time.Minutes = (ushort)interval.Minutes;
                }
                try
                {
                    retVal = (AmtCallStatus)service.SetAlarmWakeUp((uint)command, st, intervalTime);
                    // The cache is cleared whenever the call returns, whatever status it reports;
                    // only an exception leaves it in place.
                    cacheAlarm = false;  // Clear alarm data cache
                }
                catch (Exception)
                {
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }
            return retVal;
        }
        #endregion
    }
}
