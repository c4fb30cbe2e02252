// Stand-in for xsp4's command line: `mono AspNetHost.exe --address A --port N --root DIR` serves the ASP.NET site in DIR
// through System.Web's own pipeline (HttpRuntime.ProcessRequest), one HttpListener request at a time per thread.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Hosting;

namespace AspNetHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string Arg(string name, string fallback)
            {
                var i = Array.IndexOf(args, name);
                return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
            }

            var address = Arg("--address", "127.0.0.1");
            var port = Arg("--port", "8080");
            var root = Path.GetFullPath(Arg("--root", "."));

            // The application domain loads the host type from the site's bin/.
            var self = typeof(Program).Assembly.Location;
            File.Copy(self, Path.Combine(root, "bin", Path.GetFileName(self)), true);
            var site = (SiteHost)ApplicationHost.CreateApplicationHost(typeof(SiteHost), "/", root);

            var listener = new HttpListener();
            listener.Prefixes.Add("http://" + address + ":" + port + "/");
            listener.Start();
            Console.WriteLine("Listening on http://" + address + ":" + port + "/ (root " + root + ")");
            while (true)
            {
                var context = listener.GetContext();
                Task.Run(() =>
                {
                    try
                    {
                        Serve(site, context);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine(ex);
                        context.Response.StatusCode = (int)HttpStatusCode.InternalServerError;
                        context.Response.Close();
                    }
                });
            }
        }

        private static void Serve(SiteHost site, HttpListenerContext context)
        {
            var request = context.Request;
            byte[] body;
            using (var buffer = new MemoryStream())
            {
                request.InputStream.CopyTo(buffer);
                body = buffer.ToArray();
            }
            var headers = request.Headers.AllKeys.Select(k => new[] { k, request.Headers[k] }).ToArray();
            var response = site.Process(request.HttpMethod, request.Url.AbsolutePath, request.Url.Query.TrimStart('?'), headers, body,
                request.RemoteEndPoint.Address.ToString(), request.RemoteEndPoint.Port, request.LocalEndPoint.Port);
            context.Response.StatusCode = response.Status;
            foreach (var header in response.Headers)
            {
                // The site's own Content-Length is dropped because ContentLength64 is set below
                // from the buffered body; the whole response is sent in one piece when the site is
                // done, not streamed as the site writes it, and the whole request body is read
                // before the site sees it.
                if (string.Equals(header[0], "Content-Length", StringComparison.OrdinalIgnoreCase)) continue;
                if (string.Equals(header[0], "Content-Type", StringComparison.OrdinalIgnoreCase)) context.Response.ContentType = header[1];
                else context.Response.Headers.Add(header[0], header[1]);
            }
            context.Response.ContentLength64 = response.Body.Length;
            context.Response.OutputStream.Write(response.Body, 0, response.Body.Length);
            context.Response.Close();
        }
    }
}
