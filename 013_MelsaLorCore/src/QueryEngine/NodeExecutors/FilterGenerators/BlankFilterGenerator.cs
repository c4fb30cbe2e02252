/*
 * Builds a row predicate that treats a named field as blank when it is null or its text is empty
 * or whitespace; value is ignored.
 */
using System;
using System.Collections.Generic;

namespace MelsaLor.Core.QueryEngine.NodeExecutors.FilterGenerators
{
    public class BlankFilterGenerator
    {
        public BlankFilterGenerator()
        {
        }

        public Func<IDictionary<string, object>, bool> Blank(string value, string fieldName)
        {
            // DBNull.Value also counts as blank, since its ToString returns an empty string.
            return (o) => (o[fieldName] == null || string.IsNullOrWhiteSpace(o[fieldName].ToString()));
        }
    }
}
