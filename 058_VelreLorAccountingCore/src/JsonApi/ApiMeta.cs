using System.Collections.Generic;

namespace Sage.JsonApi
{
    /// <summary>
    /// Further facts about an error (Custom), sent only when there are some.
    /// </summary>
    public class ApiMeta
    {
        public IDictionary<string, object> Custom { get; set; }
    }
}
