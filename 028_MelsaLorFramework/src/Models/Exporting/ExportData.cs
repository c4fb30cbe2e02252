/*
 * Carries one exported part: its definition, its filters, the fetched data, size overrides and any
 * detail grids, as plain settable properties.
 */
using System.Collections.Generic;

using MelsaLor.Framework.Models.ReportDesigner;

namespace MelsaLor.Framework.Models.Exporting
{
    public class ExportData
    {
        public ExportData()
        {
        }

        public ReportFilterSetting FilterSetting { get; set; }
        /// <summary>
        /// Like every list here, this is null until assigned.
        /// </summary>
        public List<FilterItem> FilterItems { get; set; }
        public ExportDefinition Definition { get; set; }
        public FusionResult Data { get; set; }
        public bool InheritMasterReportFilter { get; set; }
        public bool OverridingFilter { get; set; }
        /// <summary>
        /// Nullable, so null stays distinct from a width of zero; the same holds for
        /// OverridingHeight.
        /// </summary>
        public int? OverridingWidth { get; set; }
        public int? OverridingHeight { get; set; }
        public List<EmbeddedReportContent> EmbeddedReportContents { get; set; }
        public string QueryString { get; set; }
        /// <summary>
        /// Detail grids of the part: each one's rows and grid definition.
        /// </summary>
        public List<ExportDetailData> DetailData { get; set; }
    }
}
