/*
 * Entry point: hands one HDDSMARTInfoService to ServiceBase.Run, which blocks until the service
 * stops.
 */
using System.ServiceProcess;

namespace HDDSMARTInfoService
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        static void Main()
        {
                ServiceBase[] ServicesToRun;

                ServicesToRun = new ServiceBase[] 
			    { 
				    new HDDSMARTInfoService()
			    };
                ServiceBase.Run(ServicesToRun);
       }
    }
}
