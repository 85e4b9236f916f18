using System;
using Intel.Manageability;
using Intel.Manageability.Cim.Typed;
using System.Windows.Forms;
using Intel.Manageability.Exceptions;

namespace ManageabilityStack
{
    public class AmtRemoteDesktop
    {
        AmtSystem system;
        bool isCached = false;

        public enum DefaultScreen
        {
            DEFAULT = 0,
            EXTERNAL = 1
        };

        public enum EnabledState
        {
            ENABLED = 2,
            DISABLED = 3,
            ENABLEDOFFLINE = 6
        };

        public class RemoteDesktopSettings : System.ICloneable
        {
            public bool EnabledInMEBx;
            public bool Port5900Enabled;
            public bool OptInRequired;
            public UInt16 OptInTimeout;
            public UInt16 SessionTimeout;
            public DefaultScreen DefaultScreen;
            public string Password;

            public object Clone()
            {
                RemoteDesktopSettings n = new RemoteDesktopSettings();
                n.EnabledInMEBx = this.EnabledInMEBx;
                n.Port5900Enabled = this.Port5900Enabled;
                n.OptInRequired = this.OptInRequired;
                n.OptInTimeout = this.OptInTimeout;
                n.SessionTimeout = this.SessionTimeout;
                n.DefaultScreen = this.DefaultScreen;
                n.Password = this.Password;
                return n;
            }
        }

        public AmtRemoteDesktop(AmtSystem system)
        {
            this.system = system;
        }

        public void ClearCache()
        {
            settings = null;
            isCachedEnabledState = false;
            this.isCached = false;
        }

        public void FetchCache()
        {
            GetEnabledState();
            GetSettings();
            this.isCached = true;
        }

        public bool IsCached()
        {
            return this.isCached;
        }

        private RemoteDesktopSettings settings = null;

        public RemoteDesktopSettings GetSettings()
        {
            if (system == null || system.WsMan == null)
                return null;

            if (this.settings != null)
                return (RemoteDesktopSettings)this.settings.Clone();

            try
            {
                IPS_KVMRedirectionSettingData KVM = new IPS_KVMRedirectionSettingData(system.WsMan.Client);
                KVM.Get();
                RemoteDesktopSettings settings = new RemoteDesktopSettings();
                if (KVM.EnabledByMEBxExist) settings.EnabledInMEBx = KVM.EnabledByMEBx;
                if (KVM.Is5900PortEnabledExist) settings.Port5900Enabled = KVM.Is5900PortEnabled;
                if (KVM.OptInPolicyExist) settings.OptInRequired = KVM.OptInPolicy;
                if (KVM.OptInPolicyTimeoutExist) settings.OptInTimeout = KVM.OptInPolicyTimeout;
                if (KVM.SessionTimeoutExist) settings.SessionTimeout = KVM.SessionTimeout;
                if (KVM.DefaultScreenExist) settings.DefaultScreen = (DefaultScreen)KVM.DefaultScreen;
                this.settings = (RemoteDesktopSettings)settings.Clone();
                return settings;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return null;
            }
        }

        public bool SetSettings(RemoteDesktopSettings newsettings)
        {
            if (system == null || system.WsMan == null)
                return false;

            try
            {
                IPS_KVMRedirectionSettingData KVM = new IPS_KVMRedirectionSettingData(system.WsMan.Client);
                KVM.Get();
                KVM.Is5900PortEnabled = newsettings.Port5900Enabled;
                KVM.OptInPolicy = newsettings.OptInRequired;
                KVM.OptInPolicyTimeout = newsettings.OptInTimeout;
                KVM.SessionTimeout = newsettings.SessionTimeout;
                KVM.DefaultScreen = (byte)newsettings.DefaultScreen;
                if (newsettings.Password != null && Utils.CheckPassPhrase(newsettings.Password))
                {
                    KVM.RFBPassword = newsettings.Password;
                }
                KVM.Put();
                this.settings = null;
                GetSettings();
                return true;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return false;
            }
        }

        private bool isCachedEnabledState = false;
        private EnabledState cachedEnabledState = EnabledState.DISABLED;

        public EnabledState GetEnabledState()
        {
            if (system == null || system.WsMan == null)
                return EnabledState.DISABLED;

            if (isCachedEnabledState) return cachedEnabledState;

            try
            {
                CIM_RedirectionService rs = new CIM_RedirectionService(system.WsMan.Client);
                rs.Get();
                cachedEnabledState = (EnabledState)rs.EnabledState;
                isCachedEnabledState = true;
                return cachedEnabledState;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return EnabledState.DISABLED;
            }
        }

        public bool SetEnabledState(EnabledState newState)
        {
            if (system == null || system.WsMan == null)
                return false;

            try
            {
                CIM_RedirectionService rs = new CIM_RedirectionService(system.WsMan.Client);
                rs.Get();
                if (rs.EnabledState != (UInt16)newState)
                {
                    CIM_KVMRedirectionSAP SAP = new CIM_KVMRedirectionSAP(system.WsMan.Client);
                    SAP.Get();
                    Intel.Manageability.Cim.CimReference r;
                    UInt32 ret = SAP.RequestStateChange((UInt16)newState, null, out r);
                    if (ret != 0) return false;
                    isCachedEnabledState = false;
               }
                return true;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return false;
            }
        }

    }
}
