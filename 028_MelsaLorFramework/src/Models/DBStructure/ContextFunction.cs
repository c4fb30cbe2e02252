using System;

namespace MelsaLor.Framework.Models.DBStructure
{
    /// <summary>
    /// A context-menu function on a dashboard part: the report it opens and the part it targets.
    /// </summary>
    public class ContextFunction
    {
        public Guid ReportId { get; set; }
        public Guid TargetPart { get; set; }
    }
}
