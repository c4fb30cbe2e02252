/*
 * Applies the same test as NotBlank, so null, empty and whitespace-only values all fail, not just
 * nulls. The value argument is unused.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class NotNullFilterGenerator
    {
        public Func<IDictionary<string, object>, bool> IsNotNull(string value, string fieldName)
        {
            return d => d[fieldName] != null && !string.IsNullOrEmpty(d[fieldName].ToString().Trim());
        }
    }
}
