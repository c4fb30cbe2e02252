using System;

namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>An element's hyperlink option that opens another report.</summary>
    public class ReportLink
    {
        public Guid? ReportId { get; set; }
    }
}
