// Stand-in for the holder of the query source the hidden code gives fields it detaches: it holds none (null).
using MelsaLor.Framework.Models;

namespace App.Reporting
{
    internal static class QuerySourceHolder
    {
        internal static readonly QuerySource CurrentQuerySource = null;
    }
}
