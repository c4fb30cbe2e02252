/*
 * Operation result extended with a single Connection model property.
 */
using MelsaLor.Framework.Models;

namespace MelsaLor.API.Results
{
    public class ConnectionResult : OperationResult
    {
        public Framework.Models.Connection Connection { get; set; }
    }
}
