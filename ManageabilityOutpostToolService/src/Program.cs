using System.ServiceProcess;

namespace ManageabilityOutpostToolService
{
    static class Program
    {
        static void Main()
        {
            ServiceBase.Run(new IAMTOutpostService());
        }
    }
}
