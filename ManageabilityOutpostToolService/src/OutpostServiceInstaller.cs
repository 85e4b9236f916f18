using System.ComponentModel;
using System.Configuration.Install;
using System.ServiceProcess;

namespace ManageabilityOutpostToolService
{
    /// <summary>
    /// What InstallUtil installs: the service under the name the control panel controls it by,
    /// run as the local system account (it reads and writes HKLM).
    /// </summary>
    [RunInstaller(true)]
    public class OutpostServiceInstaller : Installer
    {
        public OutpostServiceInstaller()
        {
            ServiceProcessInstaller process = new ServiceProcessInstaller();
            process.Account = ServiceAccount.LocalSystem;
            ServiceInstaller service = new ServiceInstaller();
            service.ServiceName = "Manageability Outpost Tool Agent Service";
            Installers.Add(process);
            Installers.Add(service);
        }
    }
}
