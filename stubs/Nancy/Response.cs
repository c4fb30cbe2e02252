// Stand-in for Nancy's Response: status, headers, cookies and the writer of the body.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Nancy
{
    public class Response
    {
        public Response()
        {
            StatusCode = HttpStatusCode.OK;
            ContentType = "text/html";
            Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Cookies = new Dictionary<string, string>();
            Contents = stream => { };
        }

        public HttpStatusCode StatusCode { get; set; }

        public string ContentType { get; set; }

        public IDictionary<string, string> Headers { get; set; }

        /// <summary>Cookies to set, by name.</summary>
        public IDictionary<string, string> Cookies { get; private set; }

        /// <summary>Writes the body to the output stream.</summary>
        public Action<Stream> Contents { get; set; }

        public static implicit operator Response(HttpStatusCode statusCode)
        {
            return new Response { StatusCode = statusCode };
        }

        public static implicit operator Response(string contents)
        {
            var bytes = Encoding.UTF8.GetBytes(contents ?? string.Empty);
            return new Response { Contents = stream => stream.Write(bytes, 0, bytes.Length) };
        }
    }
}
