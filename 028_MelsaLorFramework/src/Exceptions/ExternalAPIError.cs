using System.Collections.Generic;

namespace MelsaLor.Framework.Exceptions
{
    /// <summary>
    /// The problems found in an external API request; empty when the request is valid.
    /// </summary>
    public class ExternalAPIError
    {
        public ExternalAPIError()
        {
            Details = new List<ErrorDetail>();
        }

        public List<ErrorDetail> Details { get; set; }
    }
}
