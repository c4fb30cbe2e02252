// Stand-in for xsp4's application host: runs in the site's application domain and hands each request to HttpRuntime.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.Web;

namespace AspNetHost
{
    [Serializable]
    public sealed class SiteResponse
    {
        public int Status = 200;
        public List<string[]> Headers = new List<string[]>();
        public byte[] Body = new byte[0];
    }

    public sealed class SiteHost : MarshalByRefObject
    {
        public override object InitializeLifetimeService() => null;

        public SiteHost()
        {
            HttpApplication.RegisterModule(typeof(FlowContextModule));
        }

        public SiteResponse Process(string verb, string path, string query, string[][] headers, byte[] body, string remoteAddress, int remotePort, int localPort)
        {
            var worker = new WorkerRequest(verb, path, query, headers, body, remoteAddress, remotePort, localPort);
            HttpRuntime.ProcessRequest(worker);
            worker.Done.Wait();
            // The request's context is not handed back across the application domain.
            CallContext.FreeNamedDataSlot(ContextSlot);
            ApplicationStarted();
            worker.Response.Body = worker.Output.ToArray();
            return worker.Response;
        }

        // Mono's System.Web keeps HttpContext.Current in the thread's call context ("c"), which code running after an
        // await (an async MVC action's result) no longer sees; IIS flows it. The module puts it in the logical call
        // context, which flows with the request's tasks.
        private const string ContextSlot = "c";

        public sealed class FlowContextModule : IHttpModule
        {
            public void Init(HttpApplication application) =>
                application.BeginRequest += (sender, e) => CallContext.LogicalSetData(ContextSlot, HttpContext.Current);

            public void Dispose()
            {
            }
        }

        // ASP.NET calls Application_Start once: when it throws, the first request gets the error and later requests are
        // served by what it set up. Mono's System.Web calls it again on each request until it succeeds; this marks it called.
        private static readonly Type FactoryType = typeof(HttpRuntime).Assembly.GetType("System.Web.HttpApplicationFactory");
        private static readonly FieldInfo TheFactory = FactoryType.GetField("theFactory", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly FieldInfo AppStartNeeded = FactoryType.GetField("app_start_needed", BindingFlags.NonPublic | BindingFlags.Instance);

        private static void ApplicationStarted()
        {
            AppStartNeeded.SetValue(TheFactory.GetValue(null), false);
        }

        private sealed class WorkerRequest : HttpWorkerRequest
        {
            private readonly string _verb, _path, _query, _remoteAddress;
            private readonly string[][] _headers;
            private readonly byte[] _body;
            private readonly int _remotePort, _localPort;
            internal readonly SiteResponse Response = new SiteResponse();
            internal readonly MemoryStream Output = new MemoryStream();
            internal readonly ManualResetEventSlim Done = new ManualResetEventSlim();

            public WorkerRequest(string verb, string path, string query, string[][] headers, byte[] body, string remoteAddress, int remotePort, int localPort)
            {
                _verb = verb; _path = path; _query = query; _headers = headers; _body = body;
                _remoteAddress = remoteAddress; _remotePort = remotePort; _localPort = localPort;
            }

            private string Header(string name)
            {
                foreach (var header in _headers)
                    if (string.Equals(header[0], name, StringComparison.OrdinalIgnoreCase)) return header[1];
                return null;
            }

            public override string GetUriPath() => _path;
            public override string GetQueryString() => _query;
            public override string GetRawUrl() => string.IsNullOrEmpty(_query) ? _path : _path + "?" + _query;
            public override string GetHttpVerbName() => _verb;
            /// <summary>
            /// The HTTP version and protocol are fixed whatever the request used, and path info is
            /// always empty, so a path such as /page.aspx/extra is taken whole as the file path
            /// instead of being split.
            /// </summary>
            public override string GetHttpVersion() => "HTTP/1.1";
            public override string GetProtocol() => "http";
            public override string GetRemoteAddress() => _remoteAddress;
            public override int GetRemotePort() => _remotePort;
            public override string GetLocalAddress() => "127.0.0.1";
            public override int GetLocalPort() => _localPort;
            public override string GetServerName() => "127.0.0.1";
            public override string GetAppPath() => HttpRuntime.AppDomainAppVirtualPath;
            public override string GetAppPathTranslated() => HttpRuntime.AppDomainAppPath;
            public override string GetFilePath() => _path;
            public override string GetFilePathTranslated() => MapPath(_path);
            public override string GetPathInfo() => string.Empty;
            public override string MapPath(string virtualPath) =>
                Path.Combine(HttpRuntime.AppDomainAppPath, virtualPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
            public override string GetKnownRequestHeader(int index) => Header(GetKnownRequestHeaderName(index));
            public override string GetUnknownRequestHeader(string name) => Header(name);

            public override string[][] GetUnknownRequestHeaders()
            {
                var unknown = new List<string[]>();
                foreach (var header in _headers)
                    if (GetKnownRequestHeaderIndex(header[0]) < 0) unknown.Add(header);
                return unknown.ToArray();
            }

            public override byte[] GetPreloadedEntityBody() => _body;
            public override int GetPreloadedEntityBodyLength() => _body.Length;
            public override int GetTotalEntityBodyLength() => _body.Length;
            public override bool IsEntireEntityBodyIsPreloaded() => true;
            public override int ReadEntityBody(byte[] buffer, int size) => 0;

            public override void SendStatus(int statusCode, string statusDescription) => Response.Status = statusCode;
            public override void SendKnownResponseHeader(int index, string value) => Response.Headers.Add(new[] { GetKnownResponseHeaderName(index), value });
            public override void SendUnknownResponseHeader(string name, string value) => Response.Headers.Add(new[] { name, value });
            public override void SendResponseFromMemory(byte[] data, int length) => Output.Write(data, 0, length);

            public override void SendResponseFromFile(string filename, long offset, long length)
            {
                using (var file = File.OpenRead(filename))
                {
                    file.Seek(offset, SeekOrigin.Begin);
                    var buffer = new byte[length];
                    Output.Write(buffer, 0, file.Read(buffer, 0, (int)length));
                }
            }

            /// <summary>
            /// Sending a file by handle is not supported here and throws, unlike a full host.
            /// </summary>
            public override void SendResponseFromFile(IntPtr handle, long offset, long length) => throw new NotSupportedException();
            public override void FlushResponse(bool finalFlush)
            {
                if (finalFlush) Done.Set();
            }
            public override void EndOfRequest() => Done.Set();
        }
    }
}
