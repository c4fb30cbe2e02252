// Stand-in for Nancy's Request: method, address, headers, query, form, uploaded files and body of one request.
using System.Collections.Generic;
using System.IO;

namespace Nancy
{
    public class Request
    {
        public Request(string method, Url url, RequestHeaders headers, Stream body)
        {
            Method = method;
            Url = url;
            Headers = headers;
            Body = body;
            Query = new DynamicDictionary();
            Form = new DynamicDictionary();
            Files = new List<HttpFile>();
        }

        public string Method { get; private set; }

        public Url Url { get; private set; }

        public string Path
        {
            get { return Url.Path; }
        }

        public RequestHeaders Headers { get; private set; }

        public dynamic Query { get; private set; }

        /// <summary>The fields of a form-urlencoded or multipart/form-data body.</summary>
        public dynamic Form { get; private set; }

        public IList<HttpFile> Files { get; private set; }

        public Stream Body { get; private set; }
    }
}
