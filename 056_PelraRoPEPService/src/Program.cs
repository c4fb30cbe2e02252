using System.ServiceProcess;

namespace PelraRo.PEPService
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[]
            {
                new IxvafenPEPService()
            };
            // Blocks until the service stops. It works only when the service control manager
            // starts the process.
            ServiceBase.Run(ServicesToRun);
        }

    }
}
