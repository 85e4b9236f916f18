using System;
using System.ServiceProcess;
using System.Reflection;
using ManageabilityStack;
using ManageabilityOutpostTool;

namespace ManageabilityOutpostToolService
{
    /// <summary>
    /// The Outpost service: connects to the local firmware and runs the local watchdogs, and
    /// serves the serial agent, as the control panel's commands ask (ServiceCtlClass.CC_*). It
    /// reports through the registry values the panel waits for. The Debug* members run it inside
    /// the panel's process.
    /// </summary>
    public class IAMTOutpostService : ServiceBase
    {
        private const int LocalPort = 16992;        // the firmware as reached from its own host

        private AmtSystem system = null;
        private AmtWatchdogLocal watchdogs = null;
        private AmtSerialAgent agent = null;
        private CryptProtectClass cp = new CryptProtectClass(CryptProtectClass.cpStore.CPMach);

        public IAMTOutpostService()
        {
            ServiceName = "Manageability Outpost Tool Agent Service";
            CanShutdown = true;
        }

        public void DebugStart(string[] args) { OnStart(args); }
        public void DebugStop() { OnStop(); }
        public void DebugShutdown() { OnShutdown(); }
        public void DebugCustomCommand(int command) { OnCustomCommand(command); }

        protected override void OnStart(string[] args)
        {
            SetState("Connected", false);
            if (GetState("ConnectAutomatic")) Connect();
            if (GetState("SerialAgent")) EnableSerialAgent();
        }

        protected override void OnStop()
        {
            if (agent != null) agent.Dispose();
            agent = null;
            Disconnect();
        }

        protected override void OnShutdown()
        {
            OnStop();
        }

        protected override void OnCustomCommand(int command)
        {
            switch (command)
            {
                case ServiceCtlClass.CC_AMTLOCAL_CONNECT: Connect(); break;
                case ServiceCtlClass.CC_AMTLOCAL_DISCONNECT: Disconnect(); break;
                case ServiceCtlClass.CC_SERIALAGENT_ENABLE: EnableSerialAgent(); break;
                case ServiceCtlClass.CC_SERIALAGENT_DISABLE:
                    if (agent != null) agent.Dispose();
                    agent = null;
                    SetState("SerialAgent", false);
                    break;
                case ServiceCtlClass.CC_WATCHDOG_ADD:
                case ServiceCtlClass.CC_WATCHDOG_EDIT:
                case ServiceCtlClass.CC_WATCHDOG_REMOVE:
                    if (watchdogs != null) RegistryCtlClass.SyncWatchdogs(watchdogs);
                    break;
                // CC_PERMISSION_CHANGED: the agent reads the permissions at each request
            }
        }

        private static bool GetState(string name)
        {
            return RegistryCtlClass.OutpostDataRegistry.GetValue(name, Boolean.FalseString).ToString() == Boolean.TrueString;
        }

        private static void SetState(string name, bool state)
        {
            RegistryCtlClass.OutpostDataRegistry.SetValue(name, state.ToString());
        }

        private void EnableSerialAgent()
        {
            string port = AmtSerialAgent.GetSOLPortName();
            if (agent == null && port != null)
            {
                try { agent = new AmtSerialAgent(new ManageabilityOutpostTool.SerialHighDriver(port)); agent.watchdogs = watchdogs; }
                catch (Exception ex) { AmtDebugForm.LogException(this, ex); }
            }
            SetState("SerialAgent", agent != null);
        }

        /// <summary>
        /// Connects with the stored credentials; "Connected" turns "True" once the firmware
        /// answered, "False" when it did not.
        /// </summary>
        private void Connect()
        {
            Disconnect();
            string password = "";
            byte[] passwordBin = (byte[])RegistryCtlClass.OutpostDataRegistry.GetValue("PasswordBin", new byte[0]);
            if (passwordBin.Length != 0) password = cp.ByteArrayToStr(cp.Decrypt(passwordBin, null));
            system = new AmtSystem("localhost", LocalPort, (string)RegistryCtlClass.OutpostDataRegistry.GetValue("Username", "admin"), password, false, true);
            system.OnStateChanged += new AmtSystem.ObjectStateHandler(SystemStateChanged);
            system.Connect();
        }

        private void Disconnect()
        {
            if (watchdogs != null) watchdogs.Dispose();
            watchdogs = null;
            if (agent != null) agent.watchdogs = null;
            if (system != null) system.Dispose();
            system = null;
            SetState("Connected", false);
        }

        private void SystemStateChanged(AmtSystem computer)
        {
            if (computer != system) return;
            if (computer.State == AmtSystemObjState.Ready)
            {
                watchdogs = new AmtWatchdogLocal(computer, computer.CreateService<AgentWatchdogLocalService>());
                RegistryCtlClass.SyncWatchdogs(watchdogs);
                watchdogs.Start();
                if (agent != null) agent.watchdogs = watchdogs;
            }
            if (computer.State != AmtSystemObjState.Initializing) SetState("Connected", computer.State == AmtSystemObjState.Ready);
        }
    }
}
