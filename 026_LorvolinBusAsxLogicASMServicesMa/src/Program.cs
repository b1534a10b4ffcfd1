using System.Diagnostics.CodeAnalysis;
using System.ServiceProcess;

namespace Lorvolin.Bus.Asx.Logic.ASMServicesManagerService
{
    [ExcludeFromCodeCoverage]
    static class Program
    {
        /// <summary>
        /// Main entry point of Service Application.
        /// </summary>
        static void Main()
        {
            // Hands the single ASMServiceManager instance to the Service Control Manager; Run
            // blocks until the service stops.
            ServiceBase.Run(new ServiceBase[] { new ASMServiceManager() });
        }
    }
}
