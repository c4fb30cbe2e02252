// Stand-in for the web host (IIS / xsp4): the listener that runs inside the ASP.NET application domain.
using System;
using System.Net;
using System.Threading;
using System.Web;

namespace WebHost
{
    public sealed class Host : MarshalByRefObject
    {
        private HttpListener _listener;
        private volatile bool _stopped;

        public override object InitializeLifetimeService()
        {
            return null;
        }

        public void Start(string prefix, string root)
        {
            _listener = new HttpListener();
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            new Thread(() => Listen(root)) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _stopped = true;
            _listener.Close();
            HttpRuntime.UnloadAppDomain();
        }

        private void Listen(string root)
        {
            while (!_stopped)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception) when (_stopped)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(context, root));
            }
        }

        private static void Serve(HttpListenerContext context, string root)
        {
            try
            {
                var request = new ListenerWorkerRequest(context, root);
                HttpRuntime.ProcessRequest(request);
                request.WaitForEnd();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
                context.Response.StatusCode = 500;
                context.Response.Close();
            }
        }
    }
}
