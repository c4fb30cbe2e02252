// Stand-in for Nancy's RequestHeaders: the request's headers, each with all its values.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Nancy
{
    public class RequestHeaders
    {
        private readonly IDictionary<string, IEnumerable<string>> _headers;

        public RequestHeaders(IDictionary<string, IEnumerable<string>> headers)
        {
            _headers = new Dictionary<string, IEnumerable<string>>(headers, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>The values of a header (none where it is missing); a header sent as a comma list gives one value each.</summary>
        public IEnumerable<string> this[string name]
        {
            get
            {
                IEnumerable<string> values;
                return _headers.TryGetValue(name, out values) ? values : Enumerable.Empty<string>();
            }
        }

        /// <summary>The media type of the body, without its parameters (charset, boundary).</summary>
        public string ContentType
        {
            get
            {
                var value = this["Content-Type"].FirstOrDefault();
                return value == null ? null : value.Split(';')[0].Trim();
            }
        }
    }
}
