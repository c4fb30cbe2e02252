using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// Messages is not initialised here, so it stays null until a caller assigns a list.
    /// </summary>
    public class QuerySourceOperationResult
    {
        #region Properties 

        public bool Success { get; set; }

        /// <summary>
        /// user can stil click Yes to ignore continue import
        /// </summary>
        public bool Confirmation { get; set; }

        public List<string> Messages { get; set; } 

        #endregion
    }
}
