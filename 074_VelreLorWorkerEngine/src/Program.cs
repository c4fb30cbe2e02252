/*
 * Entry point that hands a single WorkerEngine instance to the Windows service control manager to
 * run.
 */
using System.ServiceProcess;

namespace VelreLor.WorkerEngine
{
    static class Program
    {
        static void Main()
        {
            ServiceBase[] servicesToRun = new ServiceBase[]
            {
                new WorkerEngine()
            };
            ServiceBase.Run(servicesToRun);
        }
    }
}
