using System;
using System.ServiceModel;
using System.Threading;
using RemotePrintWCFService;

namespace RemotePrintHost
{
    /// <summary>
    /// Opens the RemotePrint service at the endpoints in the config file and serves until stopped (Ctrl+C or a signal).
    /// </summary>
    static class Program
    {
        static void Main()
        {
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            using (var host = new ServiceHost(typeof(RemotePrint)))
            {
                host.Open();
                foreach (var endpoint in host.Description.Endpoints)
                {
                    Console.WriteLine("RemotePrint listening at {0}", endpoint.Address);
                }
                stop.WaitOne();
                host.Close();
            }
        }
    }
}
