using System;
using Intel.Manageability.Cim.Typed;

namespace ManageabilityStack
{
    /// <summary>
    /// Network administration of a managed system: host name, domain name and the TCP/IP
    /// parameters of firmware before 2.5 (per-interface settings are in AmtNetworkAdminInterface).
    /// </summary>
    public class AmtNetworkAdmin
    {
        /// <summary>
        /// The values the device uses for its DHCP mode: 1 static, 2 DHCP.
        /// </summary>
        public enum DhcpMode : uint { DhcpModeDisabled = 1, DhcpModeEnabled = 2 }

        private AmtSystem system;
        private NetworkAdministrationService service;

        public AmtNetworkAdmin(AmtSystem system)
        {
            this.system = system;
            service = system.CreateService<NetworkAdministrationService>();
        }

        public void Dispose()
        {
            if (service != null) service.Dispose();
            service = null;
        }

        /// <summary>
        /// Null when the name cannot be read.
        /// </summary>
        public string GetHostName()
        {
            if (system.WsMan != null) return GetGeneralSettings(true);
            string name;
            if ((AmtCallStatus)service.GetHostName(out name) != AmtCallStatus.SUCCESS) return null;
            return name;
        }

        /// <summary>
        /// Null when the domain cannot be read.
        /// </summary>
        public string GetDomainName()
        {
            if (system.WsMan != null) return GetGeneralSettings(false);
            string name;
            if ((AmtCallStatus)service.GetDomainName(out name) != AmtCallStatus.SUCCESS) return null;
            return name;
        }

        private string GetGeneralSettings(bool hostName)
        {
            try
            {
                AMT_GeneralSettings settings = new AMT_GeneralSettings(system.WsMan.Client);
                settings.Get();
                return hostName ? settings.HostName : settings.DomainName;
            }
            catch (Exception ex)
            {
                if (system != null && system.WsMan != null) system.WsMan.WsmanException(ex);
                return null;
            }
        }

        /// <summary>
        /// The device-wide TCP/IP parameters; only firmware before 2.5 has this call.
        /// </summary>
        public AmtCallStatus GetTcpIpParameters(out DhcpMode dhcpMode, out StaticIPv4ParametersType staticIPv4Parameters)
        {
            uint mode;
            AmtCallStatus status = (AmtCallStatus)service.GetTcpIpParameters(out mode, out staticIPv4Parameters);
            dhcpMode = (DhcpMode)mode;
            return status;
        }
    }
}
