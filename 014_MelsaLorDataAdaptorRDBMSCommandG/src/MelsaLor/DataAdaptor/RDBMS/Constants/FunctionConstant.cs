using System;
using System.Collections.Generic;

namespace MelsaLor.DataAdaptor.RDBMS.Constants
{
    /// <summary>
    /// Expression formats around a field name ({0}) that the join generator parses and renders
    /// through the adaptor's own expression generator.
    /// </summary>
    public static class FunctionConstant
    {
        public static readonly Dictionary<string, string> DateFunction = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "dateonly", "CAST({0} AS DATE)" }
        };
    }
}
