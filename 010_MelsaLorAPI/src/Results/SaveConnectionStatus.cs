using System;
using MelsaLor.Framework.Models;

namespace MelsaLor.API.Results
{
    /// <summary>
    /// Outcome of saving a connection: the id the saved connection has.
    /// </summary>
    public class SaveConnectionStatus : OperationResult
    {
        public Guid ConnectionId { get; set; }
    }
}
