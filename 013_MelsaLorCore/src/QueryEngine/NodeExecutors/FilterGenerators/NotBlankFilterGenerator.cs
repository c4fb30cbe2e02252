/*
 * Passes only rows whose field is non-null and whose trimmed string form is non-empty. The value
 * argument is ignored.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class NotBlankFilterGenerator
    {
        public Func<IDictionary<string, object>, bool> NotBlank(string value, string fieldName)
        {
            return d =>
            {
                // Whitespace-only strings count as blank.
                return d[fieldName] != null && !string.IsNullOrEmpty(d[fieldName].ToString().Trim());
            };
        }
    }
}
