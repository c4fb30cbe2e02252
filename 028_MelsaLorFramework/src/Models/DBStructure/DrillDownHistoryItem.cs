using System;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// One step of a dashboard part's drill-down history: the report it went to.
    /// </summary>
    public class DrillDownHistoryItem
    {
        public Guid ReportId { get; set; }
    }
}
