// Stand-in for the web host (IIS / xsp4): hands one HttpListener request to ASP.NET and its answer back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;

namespace WebHost
{
    public sealed class ListenerWorkerRequest : HttpWorkerRequest
    {
        private readonly HttpListenerContext _context;
        private readonly string _root;
        private readonly byte[] _body;
        private readonly MemoryStream _output = new MemoryStream();
        private readonly ManualResetEvent _ended = new ManualResetEvent(false);

        public ListenerWorkerRequest(HttpListenerContext context, string root)
        {
            _context = context;
            _root = root;
            using (var body = new MemoryStream())
            {
                if (context.Request.HasEntityBody)
                {
                    context.Request.InputStream.CopyTo(body);
                }
                _body = body.ToArray();
            }
        }

        private HttpListenerRequest Request => _context.Request;

        public void WaitForEnd()
        {
            _ended.WaitOne();
        }

        public override string GetUriPath() => Uri.UnescapeDataString(Request.Url.AbsolutePath);
        public override string GetQueryString() => Request.Url.Query.TrimStart('?');
        public override string GetRawUrl() => Request.RawUrl;
        public override string GetHttpVerbName() => Request.HttpMethod;
        public override string GetHttpVersion() => "HTTP/" + Request.ProtocolVersion;
        public override string GetRemoteAddress() => Request.RemoteEndPoint.Address.ToString();
        public override int GetRemotePort() => Request.RemoteEndPoint.Port;
        public override string GetLocalAddress() => Request.LocalEndPoint.Address.ToString();
        public override int GetLocalPort() => Request.LocalEndPoint.Port;
        public override string GetServerName() => Request.Url.Host;
        public override string GetAppPath() => "/";
        public override string GetAppPathTranslated() => _root + Path.DirectorySeparatorChar;
        public override string GetFilePath() => GetUriPath();
        public override string GetFilePathTranslated() => MapPath(GetFilePath());
        public override string GetPathInfo() => string.Empty;
        public override string MapPath(string virtualPath) => Path.Combine(_root, virtualPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));

        public override string GetKnownRequestHeader(int index) => Request.Headers[GetKnownRequestHeaderName(index)];
        public override string GetUnknownRequestHeader(string name) => Request.Headers[name];

        public override string[][] GetUnknownRequestHeaders()
        {
            var headers = new List<string[]>();
            foreach (string name in Request.Headers)
            {
                if (GetKnownRequestHeaderIndex(name) < 0)
                {
                    headers.Add(new[] { name, Request.Headers[name] });
                }
            }
            return headers.ToArray();
        }

        public override byte[] GetPreloadedEntityBody() => _body;
        public override bool IsEntireEntityBodyIsPreloaded() => true;
        public override int ReadEntityBody(byte[] buffer, int size) => 0;
        public override int GetTotalEntityBodyLength() => _body.Length;

        public override void SendStatus(int statusCode, string statusDescription)
        {
            _context.Response.StatusCode = statusCode;
            _context.Response.StatusDescription = statusDescription;
        }

        public override void SendKnownResponseHeader(int index, string value)
        {
            SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
        }

        public override void SendUnknownResponseHeader(string name, string value)
        {
            // The listener writes the length and framing of the buffered body itself.
            if (name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase) || name.Equals("Transfer-Encoding", StringComparison.OrdinalIgnoreCase) || name.Equals("Keep-Alive", StringComparison.OrdinalIgnoreCase))
            {
                return;
            }
            _context.Response.Headers.Add(name, value);
        }

        public override void SendResponseFromMemory(byte[] data, int length) => _output.Write(data, 0, length);

        public override void SendResponseFromFile(string filename, long offset, long length)
        {
            using (var file = File.OpenRead(filename))
            {
                SendResponseFromFile(file.SafeFileHandle.DangerousGetHandle(), offset, length);
            }
        }

        public override void SendResponseFromFile(IntPtr handle, long offset, long length)
        {
            using (var file = new FileStream(new Microsoft.Win32.SafeHandles.SafeFileHandle(handle, false), FileAccess.Read))
            {
                file.Seek(offset, SeekOrigin.Begin);
                var buffer = new byte[length < 0 ? file.Length - offset : length];
                SendResponseFromMemory(buffer, file.Read(buffer, 0, buffer.Length));
            }
        }

        public override void FlushResponse(bool finalFlush)
        {
        }

        public override void EndOfRequest()
        {
            try
            {
                _context.Response.ContentLength64 = _output.Length;
                _output.WriteTo(_context.Response.OutputStream);
                _context.Response.Close();
            }
            finally
            {
                _ended.Set();
            }
        }
    }
}
