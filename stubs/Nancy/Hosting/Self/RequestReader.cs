// Stand-in for Nancy's self host request conversion: an HttpListener request as a Nancy Request (headers, query, form fields and uploaded files).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace Nancy.Hosting.Self
{
    internal static class RequestReader
    {
        public static Request Read(HttpListenerRequest source, string basePath)
        {
            var headers = source.Headers.AllKeys.ToDictionary(k => k,
                k => (IEnumerable<string>)source.Headers.GetValues(k).SelectMany(v => v.Split(',')).Select(v => v.Trim()).ToList());
            var body = new MemoryStream();
            if (source.HasEntityBody) source.InputStream.CopyTo(body);
            body.Position = 0;
            var request = new Request(source.HttpMethod, new Url(source.Url, basePath), new RequestHeaders(headers), body);

            AddValues((DynamicDictionary)request.Query, HttpUtility.ParseQueryString(source.Url.Query));
            var contentType = request.Headers.ContentType ?? string.Empty;
            if (contentType.Equals("application/x-www-form-urlencoded", StringComparison.OrdinalIgnoreCase))
                AddValues((DynamicDictionary)request.Form, HttpUtility.ParseQueryString(Encoding.UTF8.GetString(body.ToArray())));
            else if (contentType.Equals("multipart/form-data", StringComparison.OrdinalIgnoreCase))
            {
                var boundary = Regex.Match(source.ContentType, "boundary=\"?([^\";]+)\"?").Groups[1].Value;
                ReadMultipart(body.ToArray(), boundary, request);
            }
            return request;
        }

        /// <summary>A name given several times keeps its values comma joined.</summary>
        private static void AddValues(DynamicDictionary values, System.Collections.Specialized.NameValueCollection source)
        {
            foreach (var key in source.AllKeys.Where(k => k != null))
                values[key] = source[key];
        }

        private static void ReadMultipart(byte[] body, string boundary, Request request)
        {
            var delimiter = Encoding.ASCII.GetBytes("--" + boundary);
            var form = (DynamicDictionary)request.Form;
            var start = IndexOf(body, delimiter, 0);
            while (start >= 0)
            {
                var partStart = start + delimiter.Length + 2;
                var next = IndexOf(body, delimiter, partStart);
                if (next < 0) break;
                var headerEnd = IndexOf(body, Encoding.ASCII.GetBytes("\r\n\r\n"), partStart);
                if (headerEnd < 0 || headerEnd > next) break;
                var partHeaders = Encoding.UTF8.GetString(body, partStart, headerEnd - partStart);
                var content = new byte[Math.Max(0, next - 2 - (headerEnd + 4))];
                Array.Copy(body, headerEnd + 4, content, 0, content.Length);
                var name = Regex.Match(partHeaders, "\\bname=\"([^\"]*)\"").Groups[1].Value;
                var fileName = Regex.Match(partHeaders, "filename=\"([^\"]*)\"");
                if (fileName.Success)
                {
                    var type = Regex.Match(partHeaders, "Content-Type:\\s*([^\\r\\n]+)", RegexOptions.IgnoreCase).Groups[1].Value;
                    request.Files.Add(new HttpFile(name, fileName.Groups[1].Value, type, new MemoryStream(content)));
                }
                else
                {
                    var value = Encoding.UTF8.GetString(content);
                    form[name] = form.ContainsKey(name) ? form[name].ToString() + "," + value : value;
                }
                start = next;
            }
        }

        private static int IndexOf(byte[] data, byte[] pattern, int from)
        {
            for (var i = from; i <= data.Length - pattern.Length; i++)
            {
                var j = 0;
                while (j < pattern.Length && data[i + j] == pattern[j]) j++;
                if (j == pattern.Length) return i;
            }
            return -1;
        }
    }
}
