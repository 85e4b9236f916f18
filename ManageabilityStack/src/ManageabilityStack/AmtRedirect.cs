using System;
using System.Xml.Serialization;
using System.Globalization;
using System.Net;
using Intel.Manageability;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
    /// <summary>
    /// AmtRedirect class instances are used to examine and configure 
    /// Redirection runtime state on the device.
    /// </summary>
    public class AmtRedirect
    {
        RedirectionService service = null;
        AmtSystem system = null;

        /// <summary>
        /// Reports whether or not the cache has been updated via a call to FetchCache()
        /// </summary>
        /// <returns>True if cached, false if not</returns>
        public bool IsCached()
        {
            // True only after a FetchCache in which both reads finished without throwing.
            // ClearCache resets it.
            return cached;
        }
        private bool cached = false;
        AmtRedirectEvent[] IderSessionLogCache = null;
        /// <summary>
        /// This flag says whether the value below is valid. The value alone cannot tell a cached
        /// false from no data.
        /// </summary>
        bool RedirectionListenerStateCache = false;
        bool RedirectionListenerStateCacheValue;
        /// <summary>
        /// Constructor populates object with supplied arguments
        /// </summary>
        /// <param name="system">Reference to the AmtSystem parent</param>
        /// <param name="service">Reference to the RedirectionService object</param>
        public AmtRedirect(RedirectionService service, AmtSystem system)
        {
            this.service = service;
            this.system = system;
        }
        /// <summary>
        /// Only the SOAP service is dropped. The WS-Management paths build their own service
        /// objects and still work afterwards.
        /// </summary>
        public void Dispose()
        {
            service = null;
        }

        /// <summary>
        /// The entire object is cached, in order to improve performance. This call will clear 
        /// the cache, forcing explicit retrieval of these properties from the device (rather than the cache).
        /// </summary>
        public void ClearCache()
        {
            cached = false;
            IderSessionLogCache = null;
            RedirectionListenerStateCache = false;
        }
        /// <summary>
        /// Causes smart caching mechanism to kick in, by retrieving *all* public properties from the device.
        /// </summary>
        public void FetchCache()
        {
            // cached is set only when both reads return. An exception leaves it false, but
            // whatever was cached before the throw stays.
            try
            {
                GetIderSessionLog();
                GetRedirectionListenerState();
                cached = true;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Loads log of recent redirection operations from the device, populating the return array of 
        /// AmtRedirectEvent objects.  Retrieves from device or cache, depending upon the state of the cache.
        /// </summary>
        /// <returns>An array of AmtRedirectEvent objects, one per log event</returns>
        public AmtRedirectEvent[] GetIderSessionLog()
        {
            return GetIderSessionLog(false);
        }
		/// <summary>
		/// Loads log of recent redirection operations from the device, populating the return array of 
		/// AmtRedirectEvent objects.  Can be forced to retrieve from device.
		/// </summary>
		/// <param name="nocache">If set to true, retreive from device, if set to false, allow retrieval from cache.</param>
		/// <returns>An array of AmtRedirectEvent objects, one per log event</returns>
		public AmtRedirectEvent[] GetIderSessionLog(bool nocache)
		{
			// IDE-R not exposed in 1.0
			if (system.AmtRev == 1)
				return null;

			// On firmware 1.0, null is returned before the cache is checked, so null there means
			// unsupported, not empty.
			if (IderSessionLogCache != null && !nocache)
				return IderSessionLogCache;

            if (system.WsMan != null)
            {
                try
                {
                    AMT_RedirectionService service=null;

                    try
                    {
                        service = new AMT_RedirectionService(system.WsMan.Client);
                        service.Get();
                    }
                    catch (Exception){ return IderSessionLogCache;}
					
                    if (service == null || !service.AccessLogExist)
                    {
                        IderSessionLogCache = new AmtRedirectEvent[0];
                        return IderSessionLogCache;
                    }
                    else
                    {
				        IderSessionLogCache = new AmtRedirectEvent[service.AccessLog.Length];
                        for (int i = 0; i < service.AccessLog.Length; ++i)
                        {
                            try
                            {
                                IderSessionLogCache[i] = new AmtRedirectEvent(service.AccessLog[i]);
                            }
                            catch (Exception)
                            {
                                // An entry that cannot be parsed stays as a null slot, so the
                                // array length matches the device log and callers must skip nulls.
                                IderSessionLogCache[i] = null;
                            }
                        }
                        return IderSessionLogCache;
                    }

                }
                catch(Exception ex)
                {
                    // Errors are reported to the WS-Management layer. The empty array returned
                    // here is not cached, so the next call tries again.
                    if (system != null && system.WsMan != null)
                        system.WsMan.WsmanException(ex);
                    return new AmtRedirectEvent[0];
                }
            }
            else
            {
	            IderSessionLogEntryType[] ider;
				
                // The status is not checked. Only a null log array is treated as empty.
                AmtCallStatus status = (AmtCallStatus) service.GetIderSessionLog(out ider);

                if (ider == null)
                {
                    IderSessionLogCache = new AmtRedirectEvent[0];
                    return IderSessionLogCache;
                }
                else
                {
                    IderSessionLogCache = new AmtRedirectEvent[ider.Length];
                    for (int i = 0; i < ider.Length; ++i)
                    {
                        IderSessionLogCache[i] = new AmtRedirectEvent(ider[i]);
                    }
                    return IderSessionLogCache;
                }
            }
        }
        /// <summary>
        /// Retrieves Redirection listener enable state, from device or cache, depending upon the 
        /// state of the cache.
        /// </summary>
        /// <returns>True if enabled, false if not</returns>
        public bool GetRedirectionListenerState()
        {
            // Not supported by AMT 1.0, spoof it
            if (system.AmtRev <= 1)
                return true;

            if (RedirectionListenerStateCache)
                return (RedirectionListenerStateCacheValue);

            if (system.WsMan != null)
            {
                try
                {
                    AMT_RedirectionService service = new AMT_RedirectionService(system.WsMan.Client);
                    service.Get();
                    this.RedirectionListenerStateCacheValue = service.ListenerEnabled;
                    this.RedirectionListenerStateCache = true;
                    return RedirectionListenerStateCacheValue;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null)
                        system.WsMan.WsmanException(ex);
                    // A failure returns false without caching it, so the next call queries the
                    // device again.
                    this.RedirectionListenerStateCacheValue = false;
                    this.RedirectionListenerStateCache = false;
                    return RedirectionListenerStateCacheValue;
                }
            }
            else
            {
				try
				{
					AmtCallStatus status = (AmtCallStatus) service.GetRedirectionListenerState(out this.RedirectionListenerStateCacheValue);
				}
                catch (WebException)
                {
                    // After a transport error the system is disconnected, but the current value is
                    // still marked cached. Only ClearCache or a set forces a reread.
                    system.Disconnect();
                }
				this.RedirectionListenerStateCache = true;
				return RedirectionListenerStateCacheValue;
            }
        }
        /// <summary>
        /// Enables or disables redirection port listening.
        /// </summary>
        /// <param name="enabled">True to enable port listening, false to disable</param>
        /// <returns>AmtCallStatus indicating success or failure</returns>
        public AmtCallStatus SetRedirectionListenerState(bool enabled)
        {
            // Not supported by AMT 1.0
            if (system.AmtRev <= 1)
                return AmtCallStatus.SUCCESS;

            // The cache is invalidated before the attempt, so a failed set still makes the next
            // read go to the device.
            this.RedirectionListenerStateCache = false;

            if (system.WsMan != null)
            {
                try
                {
                    AMT_RedirectionService service = new AMT_RedirectionService(system.WsMan.Client);

                    service.Get();
                    service.ListenerEnabled = enabled;
                    service.Put();
                    
                    return AmtCallStatus.SUCCESS;
                }
                catch (Exception ex)
                {
                    if (system != null && system.WsMan != null)
                        system.WsMan.WsmanException(ex);
                    // Unlike the getters, a WS-Management failure here is reported and then
                    // rethrown to the caller.
                    throw;
                }
            }
            else
            {
                return (AmtCallStatus)service.SetRedirectionListenerState(enabled);
            }
        }
    }
    /// <summary>
    /// AmtRedirectEvent class instances contain details of any Redirection event.  Currently,
    /// this is limited to SOL (serial over LAN) and RIDER (Remote Ide Data Exchange) events, but 
    /// the type is generic, so that other kinds of events may be added.
    /// </summary>
    public class AmtRedirectEvent
    {
        /// <summary>
        /// IP address and port of the remote console connected for the SOL or RIDE_R operation
        /// </summary>
        public IPEndPoint ConsoleAddress;
        /// <summary>
        /// Timestamp of the event
        /// </summary>
        public DateTime TimeStamp;
        /// <summary>
        /// Populates the object, using log data retrieved in text format from the device. 
        /// </summary>
        /// <remarks>This variant is used by AMT 2.5 and earlier, to retrieve IDER data in the older schema</remarks>
        /// <param name="logentry">Unparsed IDER log entry</param>
        public AmtRedirectEvent(string logentry)
        {
            // The text starts with "MM/dd/yyyy, HH:mm:ss". The search starts at 12 to pass the ",
            // " at index 10 inside the date part and find the one at index 20 that ends the
            // timestamp.
            int idx = logentry.IndexOf(", ", 12);
            if (idx >= 0)
            {
                // Parse local timestamp
                string timestamp = logentry.Substring(0, idx);
                // The English culture is used so the date separator is always a slash. A timestamp
                // that does not match throws out of the constructor.
                TimeStamp = DateTime.ParseExact(timestamp, "MM/dd/yyyy, HH:mm:ss", EnglishCultureInfo);
                logentry = logentry.Substring(idx+2);
                // Splitting on the last colon leaves any colons inside the address untouched, so
                // "address:port" splits correctly.
                idx = logentry.LastIndexOf(":");
                // If no separator is found, ConsoleAddress stays null and only TimeStamp is set.
                if (idx >= 0)
                {
                    IPAddress ipaddr = IPAddress.Parse(logentry.Substring(0,idx));
                    int port = int.Parse(logentry.Substring(idx+1));
                    ConsoleAddress = new IPEndPoint(ipaddr, port);
                }
            }
        }
        /// <summary>
        /// Culture used to parse timestamps in the older text log format.
        /// </summary>
        private static CultureInfo EnglishCultureInfo = new CultureInfo("en-US",true);
        /// <summary>
        /// Populates the object, using log data retrieved in binary format from the device. 
        /// </summary>
        /// <remarks>This variant is used by AMT 3.0 and later, to retrieve IDER data in the new (expanded) schema</remarks>
        /// <param name="logentry">Unparsed IDER log entry</param>
        public AmtRedirectEvent(IderSessionLogEntryType logentry)
        {
            // The numeric address is passed as IPAddress(long), so it is taken in the byte layout
            // that constructor expects, the same as in UIntToIPv4Address.
            ConsoleAddress = new IPEndPoint((long)logentry.ConsoleAddress, (int)logentry.Port);
            TimeStamp = Utils.ClockToDate(logentry.TimeStamp);
        }
        /// <summary>
        /// This builds the same fields from the general-info log entry type.
        /// </summary>
        public AmtRedirectEvent(GenInfoIderSessionLogEntryType logentry)
        {
            ConsoleAddress = new IPEndPoint((long)logentry.ConsoleAddress, (int)logentry.Port);
            TimeStamp = Utils.ClockToDate(logentry.TimeStamp);
        }
    }
}
