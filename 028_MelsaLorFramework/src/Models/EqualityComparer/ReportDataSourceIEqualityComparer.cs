/*
 * Treats two report data sources as equal when both their connection id and query-source unique
 * name match, and hashes that same pair joined by a dash.
 */
using System.Collections.Generic;

namespace MelsaLor.Framework.Models.EqualityComparer
{
    public class ReportDataSourceIEqualityComparer : IEqualityComparer<ReportDataSource> 
    {
        public bool Equals(ReportDataSource x, ReportDataSource y)
        {
            return x.ConnectionId.Equals(y.ConnectionId) && x.QuerySourceUniqueName.Equals(y.QuerySourceUniqueName);
        }

        public int GetHashCode(ReportDataSource obj)
        {
            return string.Format("{0}-{1}", obj.ConnectionId, obj.QuerySourceUniqueName).GetHashCode();
        }
    }
}
