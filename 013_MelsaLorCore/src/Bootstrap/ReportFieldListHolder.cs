using System.Collections.Generic;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Core
{
    /// <summary>
    /// The report fields kept when running-field trees are rebuilt.
    /// </summary>
    internal static class ReportFieldListHolder
    {
        public static readonly List<ReportField> ReportFields;
    }
}
