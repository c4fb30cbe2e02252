// Stand-in for Nancy's self host: serves a bootstrapper's modules over HTTP with HttpListener.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;

namespace Nancy.Hosting.Self
{
    public class NancyHost : IDisposable
    {
        private readonly DefaultNancyBootstrapper _bootstrapper;
        private readonly Uri[] _baseUris;
        private HttpListener _listener;
        private NancyEngine _engine;

        public NancyHost(DefaultNancyBootstrapper bootstrapper, params Uri[] baseUris)
        {
            _bootstrapper = bootstrapper;
            // Longest path first: a request is answered below the most specific base address it came in on.
            _baseUris = baseUris.OrderByDescending(u => u.AbsolutePath.Length).ToArray();
        }

        /// <summary>
        /// Loads the assemblies beside the program (so their modules, binders and classes are found),
        /// initialises the bootstrapper and starts answering requests.
        /// </summary>
        public void Start()
        {
            var rootPath = AppDomain.CurrentDomain.BaseDirectory;
            foreach (var file in Directory.GetFiles(rootPath, "*.dll").Concat(Directory.GetFiles(rootPath, "*.exe")))
            {
                try
                {
                    var name = System.Reflection.AssemblyName.GetAssemblyName(file);
                    if (!AppDomain.CurrentDomain.GetAssemblies().Any(a => a.GetName().Name == name.Name))
                        System.Reflection.Assembly.Load(name);
                }
                catch (Exception ex) when (ex is BadImageFormatException || ex is FileLoadException || ex is FileNotFoundException)
                {
                }
            }
            _engine = new NancyEngine(_bootstrapper, rootPath);
            _listener = new HttpListener();
            foreach (var uri in _baseUris)
                _listener.Prefixes.Add(uri.ToString().TrimEnd('/') + "/");
            _listener.Start();
            new Thread(Listen) { IsBackground = true, Name = "NancyHost" }.Start();
        }

        public void Stop()
        {
            if (_listener != null && _listener.IsListening) _listener.Stop();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (HttpListenerException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext listenerContext)
        {
            var output = listenerContext.Response;
            try
            {
                // Routes are matched below the path of the base address the request came in on, as Nancy's self host does.
                var url = listenerContext.Request.Url;
                var baseUri = _baseUris.FirstOrDefault(u => u.Port == url.Port && url.AbsolutePath.StartsWith(u.AbsolutePath.TrimEnd('/'), StringComparison.OrdinalIgnoreCase));
                var response = _engine.HandleRequest(RequestReader.Read(listenerContext.Request, baseUri?.AbsolutePath.TrimEnd('/')));
                byte[] body;
                try
                {
                    var buffer = new MemoryStream();
                    response.Contents(buffer);
                    body = buffer.ToArray();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Nancy: writing the answer to " + listenerContext.Request.Url + " failed: " + ex);
                    response = new Response { StatusCode = HttpStatusCode.InternalServerError };
                    body = new byte[0];
                }
                output.StatusCode = (int)response.StatusCode;
                output.ContentType = response.ContentType;
                foreach (var header in response.Headers) output.Headers[header.Key] = header.Value;
                // Each cookie goes out with only its name, its escaped value and path=/, whereas
                // Nancy's own cookies can also carry a domain, an expiry, HttpOnly and Secure.
                foreach (var cookie in response.Cookies) output.Headers.Add("Set-Cookie", cookie.Key + "=" + Uri.EscapeDataString(cookie.Value ?? string.Empty) + "; path=/");
                output.ContentLength64 = body.Length;
                output.OutputStream.Write(body, 0, body.Length);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Nancy: " + listenerContext.Request.Url + " failed: " + ex);
                try
                {
                    output.StatusCode = (int)HttpStatusCode.InternalServerError;
                }
                catch (InvalidOperationException)
                {
                }
            }
            finally
            {
                try
                {
                    output.Close();
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
