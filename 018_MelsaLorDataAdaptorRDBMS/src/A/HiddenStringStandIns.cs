// Stand-ins for the hidden-string readers SQLSchemaLoader calls (its SQL Server schema queries are kept encrypted). Nothing here decodes anything: each member refuses, so the SQL Server schema load does not work (see README).
using System;

namespace MelsaLor.DataAdaptor.RDBMS.SQL
{
    internal static class StringLookup
    {
        internal static string bx(int index)
        {
            throw new NotSupportedException("The encrypted string resources of this assembly cannot be read.");
        }
    }

    internal static class ExceptionFormatter
    {
        internal static string fz(string first, string second)
        {
            throw new NotSupportedException("The encrypted string resources of this assembly cannot be read.");
        }
    }
}
