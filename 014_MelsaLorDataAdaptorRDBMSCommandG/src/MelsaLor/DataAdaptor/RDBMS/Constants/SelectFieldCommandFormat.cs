using System;
using System.Collections.Generic;

namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// Format Select DateTimeField
    /// </summary>
    public class SelectFieldCommandFormat
    {
        /// <summary>
        /// Get Dictionary fomat
        /// </summary>
        public virtual Dictionary<string, string> Formats => new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Get Dictionary fomat
        /// </summary>
        public virtual Dictionary<string, string> FormatsGetValue => new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }
}
