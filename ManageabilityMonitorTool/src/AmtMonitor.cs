using System;
using System.Threading;
using System.Collections;
using System.Collections.Generic;
using ManageabilityStack;

namespace ManageabilityMonitorTool
{
    // AMT Monitor is responsible for monitoring AMT system. It polls each system in the list
    // and updates the storage if there is any change in the state of the system. The Storage
    // object should be able to manage on duplicate states.
    class AmtMonitor
    {
        /// <summary>
        /// Raised only when the store reports that the state actually changed and the monitor is
        /// not stopping. Calls from GetState come from the gathering thread, not the UI thread.
        /// </summary>
        public delegate void StateUpdateHandler(AmtMonitor sender, AmtSystem system);
        public event StateUpdateHandler OnStateChanged;

        AmtStorageInterface     Storage = null;

        Hashtable               ComputerList = new Hashtable();
        Thread                  StateGatheringThread = null;
        bool                    ExitFlag = false;
        /// <summary>
        /// Seconds between power-state polls of a connected system.
        /// </summary>
        int                     ScanWait = 240;

        // Creates a new AMT monitor object
        public AmtMonitor(AmtStorageInterface storage)
        {
            Storage = storage;
        }

        // Add a system to the monitor
        public void Add(AmtSystem computer)
        {
            lock (ComputerList)
            {
                // ForceUpdate is set to true on the first state poll. This ensures that on the start, 
                // we will always have a state in the database for each computer.
                ComputerList[computer] = new ComputerMonitorInfo(DateTime.Now, true);
                // Adding the same computer again resets its schedule but subscribes this handler a
                // second time.
                computer.OnStateChanged += new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
            }
        }

        // Remove a system from the monitor
        public void Remove(AmtSystem computer)
        {
            bool changed;
            lock (ComputerList)
            {
                // Stop monitoring this computer
                computer.OnStateChanged -= new AmtSystem.ObjectStateHandler(SystemStateChangedHandler);
                ComputerList.Remove(computer);

                // Store a state change to unknown to monitor forwarding proxies
                changed = Storage.SetCurrentState(computer.PlatformId, AmtStorageInterface.AmtStoredEventType.PowerState, ((int)AmtRemoteControl.AmtPowerStates.UNKNOWN).ToString(), false);
                if ((changed == true) && (ExitFlag == false) && (OnStateChanged != null)) { OnStateChanged(this, computer); }
            }
        }

        // Start the monitor
        public void Start()
        {
            // Calling Start while the monitor is running does nothing.
            if (StateGatheringThread != null) return;
            ExitFlag = false;
            StateGatheringThread = new Thread(new ThreadStart(StateGatheringLoop));
            StateGatheringThread.Start();
        }

        // Stop the monitor
        public void Stop()
        {
            if (StateGatheringThread == null) return;
            // The flag is set before Interrupt so the loop exits both mid-pass, where it checks
            // the flag, and while sleeping, where Interrupt throws ThreadInterruptedException.
            ExitFlag = true;
            StateGatheringThread.Interrupt();
            // Block until the loop has ended so its writes cannot land after the unknown states
            // below.
            while (StateGatheringThread.IsAlive == true) { Thread.Sleep(100); }
            StateGatheringThread = null;

            // Store unknown states for all systems
            StoreUnknownAll();
        }

        // Called when the state of a system has changed
        private void SystemStateChangedHandler(AmtSystem computer)
        {
            bool changed;
            ComputerMonitorInfo computerInfo;
            // Reacts to connection changes at once instead of waiting for the scan timer. Both
            // branches restart the ScanWait interval and clear the force flag.
            if (computer.State == AmtSystemObjState.Ready)
            {
                // Ask for the AMT state; a system removed meanwhile has no schedule and is left.
                computerInfo = ((ComputerMonitorInfo)ComputerList[computer]);
                if (computerInfo == null) return;
                GetState(computer, computerInfo.ForceUpdate);
                computerInfo.ForceUpdate = false;
                computerInfo.NextUpdate = DateTime.Now.AddSeconds(ScanWait);
            }
            else if (((computer.State == AmtSystemObjState.NotConnected) || (computer.State == AmtSystemObjState.AmtSystemFailed)) && (computer.PlatformId.Equals(Guid.Empty) == false))
            {
                // Computer is not connected anymore, update the state in the database
                AmtRemoteControl.AmtPowerStates state = AmtRemoteControl.AmtPowerStates.UNKNOWN;
                computerInfo = ((ComputerMonitorInfo)ComputerList[computer]);
                if (computerInfo == null) return;
                changed = Storage.SetCurrentState(computer.PlatformId, AmtStorageInterface.AmtStoredEventType.PowerState, ((int)state).ToString(), computerInfo.ForceUpdate);
                computerInfo.ForceUpdate = false;
                computerInfo.NextUpdate = DateTime.Now.AddSeconds(ScanWait);
                if ((changed == true) && (ExitFlag == false) && (OnStateChanged != null)) { OnStateChanged(this, computer); }
            }
        }

        /// <summary>
        /// Makes the next poll of every system write its state even if it is unchanged. The loop
        /// calls this on each date change, so the store gets a fresh record per system per day.
        /// </summary>
        private void ForceUpdateAll()
        {
            lock (ComputerList)
            {
                foreach (ComputerMonitorInfo info in ComputerList.Values)
                {
                    info.ForceUpdate = true;
                }
            }
        }

        // Store unknown states for all systems
        private void StoreUnknownAll()
        {
            bool changed;
            ComputerMonitorInfo computerInfo;
            lock (ComputerList)
            {
                foreach (AmtSystem c in ComputerList.Keys)
                {
                    computerInfo = ((ComputerMonitorInfo)ComputerList[c]);
                    changed = Storage.SetCurrentState(c.PlatformId, AmtStorageInterface.AmtStoredEventType.PowerState, ((int)AmtRemoteControl.AmtPowerStates.UNKNOWN).ToString(), false);
                    if ((changed == true) && (ExitFlag == false) && (OnStateChanged != null)) { OnStateChanged(this, c); }
                }
            }
        }

        // Get state
        private void StateGatheringLoop()
        {
            // Date of the last pass; a different date triggers ForceUpdateAll.
            DateTime day = DateTime.Now.Date;
            ArrayList ComputerListArray;
            ComputerMonitorInfo computerInfo;
            try
            {
                while (ExitFlag == false)
                {
                    if (day.Equals(DateTime.Now.Date) == false)
                    {
                        // On a new day, force an update for everything
                        day = DateTime.Now.Date;
                        ForceUpdateAll();
                    }

                    // Copy the keys so we can release the lock and better handle systems being removed
                    lock (ComputerList) { ComputerListArray = new ArrayList(ComputerList.Keys); }
                    foreach (AmtSystem c in ComputerListArray)
                    {
                        // If we don't need to get an update for this machine, skip it
                        lock (ComputerList) { computerInfo = ((ComputerMonitorInfo)ComputerList[c]); }
                        // The system was removed after the copy; Hashtable returns null for a
                        // missing key.
                        if (computerInfo == null) continue;
                        if (computerInfo.NextUpdate.CompareTo(DateTime.Now) < 0)
                        {
                            // Get state
                            if ((c.State == AmtSystemObjState.NotConnected) || (c.State == AmtSystemObjState.AmtSystemFailed))
                            {
                                // Establish a connection
                                c.WebServicesOnly = true;
                                c.Connect();
                                lock (ComputerList) 
                                {
                                    // Check again in 10 seconds. Once the system becomes Ready,
                                    // the state handler polls it at once.
                                    computerInfo.NextUpdate = DateTime.Now.AddSeconds(10);
                                    ComputerList[c] = computerInfo; 
                                }
                            }
                            else if (c.State == AmtSystemObjState.Ready)
                            {
                                // Query the computer
                                GetState(c, computerInfo.ForceUpdate);
                                lock (ComputerList) 
                                { 
                                    computerInfo.NextUpdate = DateTime.Now.AddSeconds(ScanWait);
                                    computerInfo.ForceUpdate = false;
                                    ComputerList[c] = computerInfo; 
                                }
                            }
                            else if (c.State == AmtSystemObjState.Initializing)
                            {
                                lock (ComputerList) 
                                {
                                    // Still initializing: look again in 5 seconds. Systems in any
                                    // other state keep their past NextUpdate and are checked on
                                    // every pass.
                                    computerInfo.NextUpdate = DateTime.Now.AddSeconds(5);
                                    ComputerList[c] = computerInfo;
                                }
                            }
                        }
                    }
                    if (ExitFlag == true) break;

                    // If this loop completes fully, we look again after 1 second
                    Thread.Sleep(1000);
                }
            }
            catch (ThreadInterruptedException) { }
        }

        // Get the current state through AMT
        public void GetState(AmtSystem computer, bool forceUpdate)
        {
            bool changed;
            if (computer.PlatformId.Equals(Guid.Empty)) return;
            AmtRemoteControl.AmtPowerStates state;
            try { state = computer.Remote.GetSystemPowerState(); }
            catch (Exception) { computer.Disconnect(); state = AmtRemoteControl.AmtPowerStates.UNKNOWN; }
            // The power state is stored as the enum's integer value in decimal text. A system
            // removed while it was polled keeps the unknown state that Remove stored.
            lock (ComputerList)
            {
                if (ComputerList.ContainsKey(computer) == false) return;
                changed = Storage.SetCurrentState(computer.PlatformId, AmtStorageInterface.AmtStoredEventType.PowerState, ((int)state).ToString(), forceUpdate);
            }
            if ((changed == true) && (ExitFlag == false) && (OnStateChanged != null)) { OnStateChanged(this, computer); }
        }

        /// <summary>
        /// Per-system schedule. It is a class, so changes made through a reference are seen by
        /// every holder.
        /// </summary>
        class ComputerMonitorInfo
        {
            public DateTime NextUpdate;
            public bool ForceUpdate;
            public ComputerMonitorInfo(DateTime nextUpdate, bool forceUpdate)
            {
                NextUpdate = nextUpdate;
                ForceUpdate = forceUpdate;
            }
        }
    }
}
