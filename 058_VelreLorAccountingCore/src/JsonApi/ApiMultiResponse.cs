using System.Collections.Generic;

namespace Sage.JsonApi
{
    /// <summary>
    /// A web API answer carrying a list of resources (Data) or the errors that stopped it.
    /// </summary>
    public class ApiMultiResponse<TData>
    {
        public IEnumerable<TData> Data { get; set; }
        public ApiError[] Errors { get; set; }
    }
}
