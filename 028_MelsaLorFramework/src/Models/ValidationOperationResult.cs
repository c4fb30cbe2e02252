/*
 * Operation result whose constructor starts with empty message and result collections, so callers
 * can add entries without null checks.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models
{
    public class ValidationOperationResult : OperationResult
    {
        public ValidationOperationResult()
        {
            Messages = new List<ModelError>();
            Result = new Dictionary<string, object>();
        }

        /// <summary>
        /// Hides the base Result with new, so code holding an OperationResult reference sees the
        /// base member, not this dictionary.
        /// </summary>
        public new Dictionary<string, object> Result { get; set; }
    }
}
