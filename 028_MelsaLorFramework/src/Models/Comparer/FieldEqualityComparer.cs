using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Models.Comparer
{
    /// <summary>
    /// Report fields are the same field when they carry the same alias, whichever object holds them.
    /// </summary>
    public class FieldEqualityComparer : IEqualityComparer<ReportField>
    {
        public bool Equals(ReportField x, ReportField y)
        {
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            return x.FieldNameAlias == y.FieldNameAlias;
        }

        public int GetHashCode(ReportField obj)
        {
            return obj == null ? 0 : (obj.FieldNameAlias ?? string.Empty).GetHashCode();
        }
    }
}
