/*
 * Describes one part's placement and content: ids, type, title, position and size, plus an
 * optional grid. The one computed member gives the part's right edge.
 */
using System;
using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Models.Exporting
{
    public class ExportDefinition
    {
        public ExportDefinition()
        {
        }

        /// <summary>
        /// Null when the part has no report id.
        /// </summary>
        public Nullable<Guid> ReportId { get; set; }
        public Nullable<Guid> ReportPartId { get; set; }
        public string PartType { get; set; }
        public string PartTitle { get; set; }
        public string PartContent { get; set; }
        public object DashboardPartContent { get; set; }
        public int PositionX { get; set; }
        public int PositionY { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public double ColumnWidth { get; set; }
        /// <summary>
        /// The grid definition itself, for parts made in code (detail grids) rather than from
        /// PartContent.
        /// </summary>
        public ReportPartGrid Grid { get; set; }
        /// <summary>
        /// Sum of PositionX and Width, computed on each read, so it tracks later changes. For
        /// example, PositionX 2 and Width 6 give 8.
        /// </summary>
        public int EstimationLength
        {
            get { return this.PositionX + this.Width; }
        }
    }
}
