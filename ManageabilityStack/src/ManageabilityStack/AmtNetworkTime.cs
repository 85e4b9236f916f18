/*
 * Reads and sets the device clock for one system, using a WS-Management time synchronization
 * service when system.WsMan is present and otherwise the NetworkTimeService given to the
 * constructor. Clock values are converted to and from DateTime through Utils.ClockToDate and
 * Utils.DateToClock. Nothing is cached, so ClearCache and FetchCache do nothing and IsCached
 * reports true. Setting the time first reads the current clock and passes it along with the new
 * value.
 */
using System;
using System.Management;
using Intel.Manageability.Cim.Typed;
using AMTManaged;

namespace ManageabilityStack
{
    public class AmtNetworkTime
    {
        public bool IsCached()
        {
            return true;
        }

        public AmtNetworkTime(NetworkTimeService service, AmtSystem system)
        {
            // Only a non-null service is stored; system is stored as given.
            if (service != null) this.service = service;
            this.system = system;
        }

        public void Dispose()
        {
            // Only drops the reference; the service object is not disposed here.
            service = null;
        }

        /// <summary>
        /// Clear all data on the NetworkTime object.
        /// </summary>
        public void ClearCache()
        {
            return;
        }

        /// <summary>
        /// Fetch all the cache data for network time
        /// </summary>
        public void FetchCache()
        {
        }

        /// <summary>
        /// Get the latest time that is known to AMT
        /// </summary>
        /// <param name="time">Last time that is known to AMT</param>
        /// <returns>SUCCESS or FAILED_WEB_CALL</returns>
        public AmtCallStatus GetLowAccuracyTimeSynch(out DateTime time)
        {
            // Callers get DateTime.MinValue on every failure path.
            time = DateTime.MinValue;

            // With a WS-Management connection, each call builds a new
            // AMT_TimeSynchronizationService on its client.
            if (system.WsMan != null)
            {
                try
                {
                    uint clock;
                    AMT_TimeSynchronizationService timesvc = new AMT_TimeSynchronizationService(system.WsMan.Client);
                    AmtCallStatus status = (AmtCallStatus)timesvc.GetLowAccuracyTimeSynch(out clock);
                    if (status != AmtCallStatus.SUCCESS) return status;
                    time = Utils.ClockToDate(clock);
                    return status;
                }
                catch (System.Exception e)
                {
                    // The exception is handed to WsMan and becomes FAILED_WEB_CALL; the hardware
                    // service path is not tried afterwards.
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }

            time = DateTime.MinValue;
            uint readclock;
            // This path has no try/catch, so exceptions from the service reach the caller.
            AmtCallStatus hwstatus= (AmtCallStatus)service.GetLowAccuracyTimeSynch(out readclock);
            if (hwstatus != AmtCallStatus.SUCCESS) return hwstatus;
            time = Utils.ClockToDate(readclock);
            return hwstatus;
        }

        /// <summary>
        /// Set higher accuracy time on the AMT service.
        /// </summary>
        /// <param name="newtime">Specified high accuracy time</param>
        /// <returns>SUCCESS or FAILED_WEB_CALL</returns>
        public AmtCallStatus SetHighAccuracyTimeSynch(DateTime newtime)
        {
            if (system.WsMan != null)
            {
                try
                {
                    AMT_TimeSynchronizationService timesvc = new AMT_TimeSynchronizationService(system.WsMan.Client);
                    uint clock;
                    // The current low-accuracy clock is read first because the set call takes it
                    // as its first argument.
                    AmtCallStatus status = (AmtCallStatus)timesvc.GetLowAccuracyTimeSynch(out clock);
                    if (status != AmtCallStatus.SUCCESS) return status;
                    uint newclock = Utils.DateToClock(newtime);
                    // The same converted clock value is passed as both the second and third
                    // arguments.
                    status = (AmtCallStatus)timesvc.SetHighAccuracyTimeSynch(clock, newclock, newclock);
                    return status;
                }
                catch (System.Exception e)
                {
                    if (system != null && system.WsMan != null) system.WsMan.WsmanException(e);
                    return AmtCallStatus.FAILED_WEB_CALL;
                }
            }

            uint readclock;
            AmtCallStatus hwstatus = (AmtCallStatus)service.GetLowAccuracyTimeSynch(out readclock);
            if (hwstatus != AmtCallStatus.SUCCESS) return hwstatus;
            uint newclock1 = Utils.DateToClock(newtime);
            // Follows the same read-then-set order as the WS-Management path.
            return (AmtCallStatus)service.SetHighAccuracyTimeSynch(readclock, newclock1, newclock1);
        }

        NetworkTimeService service;
        AmtSystem system;
    }
}
