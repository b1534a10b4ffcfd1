/*
 * Service entry point: builds one ASDB instance and hands it to ServiceBase.Run, which hosts it
 * until the service stops.
 */
using System.ServiceProcess;
using Lorvolin.Bus.Asx.Logic.ASDBService;

namespace Lorvolin.Bus.Asx.Logic.ASDBService
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリポイントです。
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new ASDB(),
			};
			ServiceBase.Run(ServicesToRun);
		}
	}
}
