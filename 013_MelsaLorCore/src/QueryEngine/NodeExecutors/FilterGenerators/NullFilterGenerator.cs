/*
 * Passes only rows whose field is null. Empty strings fail. The value argument is unused.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class NullFilterGenerator
    {
        public Func<IDictionary<string, object>, bool> IsNull(string value, string fieldName)
        {
            return d => (d[fieldName] == null);
        }
    }
}
