using System;
using System.Collections.Generic;

namespace Sage.JsonApi
{
    /// <summary>
    /// One error of a web API answer: its id (also the id of its log entry), four-digit code, title and detail.
    /// </summary>
    public class ApiError
    {
        public Guid Id { get; set; }
        public string Code { get; set; }
        public string Title { get; set; }
        public string Detail { get; set; }
        public IDictionary<string, string> Links { get; set; }
        public ApiMeta Meta { get; set; }
    }
}
