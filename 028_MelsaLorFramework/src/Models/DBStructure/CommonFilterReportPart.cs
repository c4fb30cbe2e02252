using System;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// A report part that a dashboard common filter is applied to.
    /// </summary>
    public class CommonFilterReportPart
    {
        public Guid ReportPartId { get; set; }
    }
}
