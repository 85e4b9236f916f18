/*
 * Keeps a table of agent presence watchdogs keyed by agent GUID, and keeps each one alive by
 * registering it and sending periodic heartbeats. The calls go through the WS-Management
 * AMT_AgentPresenceWatchdog class when the system has a WsMan connection, and through the local
 * service otherwise. Start registers two built-in watchdogs and launches a background thread.
 * Between two-second sleeps, that thread walks a copy of the table, heartbeats or re-registers the
 * entries that are due, and reports the outcome through WatchdogHeartbeat or Notification. Callers
 * add and remove their own entries; Stop ends the thread, and Dispose also shuts down each
 * registered entry and the local service.
 */
using System;
using System.Collections;
using System.Threading;
using System.Diagnostics;

namespace ManageabilityStack
{
    public class AmtWatchdogLocal
    {
        /// <summary>
        /// Raised from the timer thread after a heartbeat or registration attempt, and when an
        /// entry is skipped or its process is missing; sequenceNumber is the entry's session
        /// sequence number at that moment and result the status of the call.
        /// </summary>
        public delegate void WatchdogHeartbeatHandler(AmtSystem system, AmtWatchdogLocal localAgent, AmtWatchdog watchdog, uint sequenceNumber, AmtCallStatus result);
        public event WatchdogHeartbeatHandler WatchdogHeartbeat;

        /// <summary>
        /// Raised only for the notification watchdog, when it registers successfully after its last
        /// state was INVALID_HANDLE or FAILED_WEB_CALL; the code passed is the heartbeat time in
        /// seconds returned by that registration.
        /// </summary>
        public delegate void NotificationHandler(AmtSystem system, Int32 notificationCode);
        public event NotificationHandler Notification;

        /// <summary>
        /// Maps agent GUID to AmtWatchdog; AddWatchdog, RemoveWatchdog and the copies taken by
        /// Dispose and the timer thread lock it.
        /// </summary>
        private Hashtable watchdogs = new Hashtable();
        /// <summary>
        /// The running heartbeat thread; the loop continues only while this field still refers to
        /// it, so clearing or replacing it makes the loop exit.
        /// </summary>
        private Thread timerThread = null;
        private AgentWatchdogLocalService agentWatchdogLocalService;
        private AmtSystem system;

        /// <summary>
        /// State of one agent watchdog, changed in place by the timer thread and by AddWatchdog and
        /// RemoveWatchdog.
        /// </summary>
        public class AmtWatchdog
        {
            public Guid agentID;
            public String name;
            /// <summary>
            /// When set, the entry beats only while a process with this name is running; when null
            /// it beats on each due pass, except for the CPU-usage GUID, which then never beats.
            /// </summary>
            public String processCondition;
            /// <summary>
            /// When false, no call is made and CALL_SKIPPED is reported on every pass.
            /// </summary>
            public bool beat;
            /// <summary>
            /// Sent with each heartbeat and incremented after it; replaced by each registration and
            /// reset to 0 on removal.
            /// </summary>
            public UInt32 sessionSequenceNumber = 0;
            public bool Registered;
            public AmtCallStatus lastState;
            /// <summary>
            /// Earliest time of the next heartbeat; MinValue makes a new entry due on the first
            /// pass.
            /// </summary>
            public DateTime nextBeat;
            /// <summary>
            /// Heartbeat interval in seconds; replaced by the value from a successful registration
            /// and reset to 10 when a heartbeat returns INVALID_HANDLE.
            /// </summary>
            public UInt16 agentHeartbeatTime = 10;

            public AmtWatchdog(String agentname, Guid agentID)
            {
                this.agentID = agentID;
                this.name = agentname;
                this.beat = true;
                this.Registered = false;
                this.nextBeat = DateTime.MinValue;
                agentHeartbeatTime = 10;
            }

            public override String ToString()
            {
                return this.name;
            }
        }

        public AmtWatchdogLocal(AmtSystem system, AgentWatchdogLocalService service)
        {
            this.system = system;
            this.agentWatchdogLocalService = service;
        }

        /// <summary>
        /// Stops the thread, then sends a shutdown for each registered entry using a copy of the
        /// table, clears the table and disposes the local service.
        /// </summary>
        public void Dispose()
        {
            Stop();

            // Unregister all watchdogs
            ArrayList l;
            lock (watchdogs) { l = new ArrayList(watchdogs.Values); }
            foreach (AmtWatchdog w in l)
            {
                // Unregister watchdog
                if (w.Registered) AgentWatchdogShutdown(w.agentID, w.sessionSequenceNumber);
            }

            // Remove all watchdogs
            watchdogs.Clear();

            // Dispose
            agentWatchdogLocalService.Dispose();
            agentWatchdogLocalService = null;
        }

        /// <summary>
        /// Stores the entry, replacing any entry with the same agent GUID, and tries to register it
        /// at once; on failure Registered stays false and the timer thread retries when the entry
        /// is due. The out argument writes the sequence number straight into the entry, and it is 0
        /// if the call throws.
        /// </summary>
        public void AddWatchdog(AmtWatchdog watchDog)
        {
            lock (watchdogs) { watchdogs[watchDog.agentID] = watchDog; }
            UInt16 agentHeartbeatTime;

            // Do a register
            AmtCallStatus r = AgentWatchdogRegister(watchDog.agentID, out watchDog.sessionSequenceNumber, out agentHeartbeatTime);
            if (r == AmtCallStatus.SUCCESS)
            {
                watchDog.agentHeartbeatTime = agentHeartbeatTime;
                watchDog.Registered = true;
            }
        }

        /// <summary>
        /// Removes the entry from the table before sending the shutdown, so the timer thread's next
        /// copy no longer includes it; the shutdown is sent whether or not the entry was
        /// registered, and its result is ignored.
        /// </summary>
        public void RemoveWatchdog(AmtWatchdog watchDog)
        {
            lock (watchdogs) { watchdogs.Remove(watchDog.agentID); }
            AgentWatchdogShutdown(watchDog.agentID, watchDog.sessionSequenceNumber);
            watchDog.sessionSequenceNumber = 0;
            watchDog.Registered = false;
        }

        /// <summary>
        /// Does nothing when no entry has this GUID.
        /// </summary>
        public void RemoveWatchdog(Guid watchdogId)
        {
            AmtWatchdog wd = (AmtWatchdog)watchdogs[watchdogId];
            if (wd != null) RemoveWatchdog(wd);
        }

        public AmtWatchdog GetWatchdog(Guid watchdogId)
        {
            return (AmtWatchdog)watchdogs[watchdogId];
        }

        /// <summary>
        /// Returns a copy holding only the entries callers added: entries with the three built-in
        /// GUIDs are dropped from the copy, so RemoveAllWatchdogs leaves them in place. Example:
        /// with the two entries added by Start plus one added by a caller, the array holds that one
        /// entry.
        /// </summary>
        public AmtWatchdog[] GetWatchdogs()
        {
            ArrayList beats = new ArrayList(watchdogs.Values);
            AmtWatchdog outpostWatchdog = null, notificationWatchdog = null, cpuUsageWatchdog = null;
            foreach (AmtWatchdog w in beats)
            {
                if (w.agentID.Equals(OutpostAgentGuid)) outpostWatchdog = w;
                if (w.agentID.Equals(WatchdogNotificationGuid)) notificationWatchdog = w;
                if (w.agentID.Equals(CpuUsageNotificationGuid)) cpuUsageWatchdog = w;
            }
            if (outpostWatchdog != null) beats.Remove(outpostWatchdog);
            if (notificationWatchdog != null) beats.Remove(notificationWatchdog);
            if (cpuUsageWatchdog != null) beats.Remove(cpuUsageWatchdog);
            return (AmtWatchdog[])beats.ToArray(typeof(AmtWatchdog));
        }

        public void RemoveAllWatchdogs()
        {
            AmtWatchdog[] dogs = GetWatchdogs();
            foreach (AmtWatchdog w in dogs)
            {
                RemoveWatchdog(w);
            }
        }

        /// <summary>
        /// Built-in agent GUIDs; Start registers the first two, and the third is the one the timer
        /// thread never beats unless it has a process condition.
        /// </summary>
        private Guid OutpostAgentGuid = new Guid("C0770F68-9174-479b-87A5-A821FDFEF3C6");
        private Guid WatchdogNotificationGuid = new Guid("C0770F68-9174-479b-87A5-A821FDFEF3C7");
        private Guid CpuUsageNotificationGuid = new Guid("C0770F68-9174-479b-87A5-A821FDFEF3C8");

        /// <summary>
        /// Chooses the transport by whether system.WsMan is set; any exception is reported to WsMan
        /// in that branch and turned into FAILED_WEB_CALL, so callers get a status instead of an
        /// exception.
        /// </summary>
        public AmtCallStatus AgentWatchdogHeartbeat(Guid agentID, UInt32 sessionSequenceNumber)
        {
            if (system.WsMan != null)
            {
                // Use web services
                try
                {
                    Intel.Manageability.Cim.Typed.AMT_AgentPresenceWatchdog watchdog = new Intel.Manageability.Cim.Typed.AMT_AgentPresenceWatchdog(system.WsMan.Client);
                    // The device ID is the Base64 form of Guid.ToByteArray, whose byte order
                    // differs from the GUID's text form in its first three groups.
                    watchdog.DeviceID = System.Convert.ToBase64String(agentID.ToByteArray());
                    return (AmtCallStatus)watchdog.AssertPresence(sessionSequenceNumber);
                }
                catch (Exception ex) { if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex); return AmtCallStatus.FAILED_WEB_CALL; }
            }
            else
            {
                // Use local services
                try
                {
                    return (AmtCallStatus)agentWatchdogLocalService.AgentWatchdogHeartbeat(agentID.ToByteArray(), sessionSequenceNumber);
                }
                catch (Exception) { return AmtCallStatus.FAILED_WEB_CALL; }
            }
        }

        /// <summary>
        /// Same transport choice and error mapping as the heartbeat; on an exception both out
        /// values are 0, and callers keep their previous heartbeat time because they copy it only
        /// on SUCCESS.
        /// </summary>
        public AmtCallStatus AgentWatchdogRegister(Guid agentID, out UInt32 sessionSequenceNumber, out UInt16 agentHeartbeatTime)
        {
            if (system.WsMan != null)
            {
                // Use web services
                try
                {
                    Intel.Manageability.Cim.Typed.AMT_AgentPresenceWatchdog watchdog = new Intel.Manageability.Cim.Typed.AMT_AgentPresenceWatchdog(system.WsMan.Client);
                    watchdog.DeviceID = System.Convert.ToBase64String(agentID.ToByteArray());
                    return (AmtCallStatus)watchdog.RegisterAgent(out sessionSequenceNumber, out agentHeartbeatTime);
                }
                catch (Exception ex) { if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex); sessionSequenceNumber = 0; agentHeartbeatTime = 0; return AmtCallStatus.FAILED_WEB_CALL; }
            }
            else
            {
                // Use local services
                try
                {
                    AmtCallStatus r = (AmtCallStatus)agentWatchdogLocalService.AgentWatchdogRegister(agentID.ToByteArray(), out sessionSequenceNumber, out agentHeartbeatTime);
                    return r;
                }
                catch (Exception) { sessionSequenceNumber = 0; agentHeartbeatTime = 0; return AmtCallStatus.FAILED_WEB_CALL; }
            }
        }

        /// <summary>
        /// Ends the agent's session, with the same transport choice and error mapping as the
        /// heartbeat.
        /// </summary>
        public AmtCallStatus AgentWatchdogShutdown(Guid agentID, UInt32 sessionSequenceNumber)
        {
            if (system.WsMan != null)
            {
                // Use web services
                try
                {
                    Intel.Manageability.Cim.Typed.AMT_AgentPresenceWatchdog watchdog = new Intel.Manageability.Cim.Typed.AMT_AgentPresenceWatchdog(system.WsMan.Client);
                    watchdog.DeviceID = System.Convert.ToBase64String(agentID.ToByteArray());
                    return (AmtCallStatus)watchdog.AssertShutdown(sessionSequenceNumber);
                }
                catch (Exception ex) { if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex); return AmtCallStatus.FAILED_WEB_CALL; }
            }
            else
            {
                // Use local services
                try
                {
                    return (AmtCallStatus)agentWatchdogLocalService.AgentWatchdogShutdown(agentID.ToByteArray(), sessionSequenceNumber);
                }
                catch (Exception) { return AmtCallStatus.FAILED_WEB_CALL; }
            }
        }

        /// <summary>
        /// Seconds subtracted from the heartbeat time when scheduling the next beat: with a
        /// 10-second interval the entry is due 5 seconds later and is beaten on the first
        /// two-second pass after that. An interval of 5 or less makes the entry due on every pass.
        /// </summary>
        private const int HeartBeatLeadTime = 5;

        /// <summary>
        /// Stopping first makes any earlier loop exit at its next check; the two built-in entries
        /// then try to register right away, before the thread starts.
        /// </summary>
        public void Start()
        {
            Stop();

            // Registers the Outpost Agent Watchdog
            AddWatchdog(new AmtWatchdog(ManageabilityStack.Properties.Resources.ManageabilityOutpostToolWatchdogName, OutpostAgentGuid));
            AddWatchdog(new AmtWatchdog(ManageabilityStack.Properties.Resources.NotificationWatchdogName, WatchdogNotificationGuid));

            timerThread = new Thread(new ThreadStart(TimerThread));
            timerThread.Start();
        }

        /// <summary>
        /// Interrupts the thread, which wakes it from its sleep, and clears the field so the loop
        /// condition fails even if the interrupt lands mid-pass; it does not wait for the thread to
        /// finish.
        /// </summary>
        public void Stop()
        {
            if (timerThread != null)
            {
                timerThread.Interrupt();
                timerThread = null;
            }
        }

        private void TimerThread()
        {
            try
            {
                // Runs until Stop clears timerThread or Start replaces it.
                while (timerThread == Thread.CurrentThread)
                {
                    ArrayList beats;
                    // Works on a copy taken under the lock, so calls and event handlers can add or
                    // remove entries without breaking the enumeration.
                    lock (watchdogs) { beats = new ArrayList(watchdogs.Values); }
                    foreach (AmtWatchdog wd in beats)
                    {
                        if (wd.beat == true)
                        {
                            // Only entries whose nextBeat has passed are processed; the rest are
                            // left untouched this pass.
                            if (wd.nextBeat.CompareTo(DateTime.Now) <= 0)
                            {
                                // Check if we need a process trigger
                                // Looked up by name: the name of a listed process that has exited cannot be read
                                bool found = (wd.processCondition != null) && (Process.GetProcessesByName(wd.processCondition).Length > 0);
                                // Beats when there is no process condition (except for the
                                // CPU-usage GUID) or when the named process is running. Example:
                                // with processCondition "myagent" and no process of that name,
                                // this block is skipped and NO_PROCESS is reported below.
                                if (((wd.processCondition == null) && (wd.agentID != CpuUsageNotificationGuid)) || (found == true))
                                {
                                    // Do heart beat
                                    if (wd.Registered == true)
                                    {
                                        // The event reports the sequence number that was sent,
                                        // before it is incremented.
                                        AmtCallStatus s = AgentWatchdogHeartbeat(wd.agentID, wd.sessionSequenceNumber);
                                        wd.lastState = s;
                                        if (WatchdogHeartbeat != null) WatchdogHeartbeat(system, this, wd, wd.sessionSequenceNumber, s);
                                        // INVALID_HANDLE means the session is lost: the entry is
                                        // marked unregistered and its interval reset to 10, so it
                                        // is re-registered at least 5 seconds later.
                                        if (s == AmtCallStatus.INVALID_HANDLE) { wd.Registered = false; wd.agentHeartbeatTime = 10; }
                                        wd.sessionSequenceNumber++;
                                        wd.nextBeat = DateTime.Now.AddSeconds(wd.agentHeartbeatTime - HeartBeatLeadTime);
                                    }
                                    else
                                    {
                                        UInt16 agentHeartbeatTime;
                                        // Re-registration writes the new sequence number straight
                                        // into the entry, whether or not it succeeds.
                                        AmtCallStatus r = AgentWatchdogRegister(wd.agentID, out wd.sessionSequenceNumber, out agentHeartbeatTime);
                                        if (r == AmtCallStatus.SUCCESS) wd.agentHeartbeatTime = agentHeartbeatTime;
                                        // On registration, the notification watchdog raises no
                                        // WatchdogHeartbeat; it raises Notification once, when a
                                        // success follows a failed state, judged from lastState
                                        // before it is overwritten.
                                        if (wd.agentID.Equals(WatchdogNotificationGuid))
                                        {
                                            // Check if we need to event
                                            if ((wd.lastState == AmtCallStatus.INVALID_HANDLE || wd.lastState == AmtCallStatus.FAILED_WEB_CALL) && (r == AmtCallStatus.SUCCESS))
                                            {
                                                if (Notification != null) Notification(system, wd.agentHeartbeatTime);
                                            }
                                            wd.lastState = r;
                                            if (r == AmtCallStatus.SUCCESS) wd.Registered = true;
                                        }
                                        else
                                        {
                                            wd.lastState = r;
                                            if (WatchdogHeartbeat != null) WatchdogHeartbeat(system, this, wd, wd.sessionSequenceNumber, r);
                                            if (r == AmtCallStatus.SUCCESS) wd.Registered = true;
                                        }
                                        // A failed registration keeps the previous interval, so
                                        // the next attempt waits the interval minus 5 seconds.
                                        wd.nextBeat = DateTime.Now.AddSeconds(wd.agentHeartbeatTime - HeartBeatLeadTime);
                                    }
                                }
                                // Reported on each pass while the process is missing; nextBeat is
                                // not moved, so the entry stays due and is checked again on every
                                // two-second pass.
                                if ((wd.processCondition != null) && (found == false))
                                {
                                    wd.lastState = AmtCallStatus.NO_PROCESS;
                                    if (WatchdogHeartbeat != null) WatchdogHeartbeat(system, this, wd, wd.sessionSequenceNumber, AmtCallStatus.NO_PROCESS);
                                }
                            }
                        }
                        else
                        {
                            // A disabled entry reports CALL_SKIPPED on every pass regardless of
                            // nextBeat.
                            wd.lastState = AmtCallStatus.CALL_SKIPPED;
                            if (WatchdogHeartbeat != null) WatchdogHeartbeat(system, this, wd, wd.sessionSequenceNumber, AmtCallStatus.CALL_SKIPPED);
                        }
                    }
                    // An interrupt from Stop ends this sleep with ThreadInterruptedException,
                    // which leaves the loop.
                    Thread.Sleep(2000);
                }
            }
            catch (ThreadInterruptedException) { }
            // Clears timerThread only if it still refers to this thread, so a thread started
            // meanwhile by Start is not lost.
            Interlocked.CompareExchange(ref timerThread, null, Thread.CurrentThread);
        }
    }
}
