/*
 * Lists report part type keys as strings that are compared with a part's Type or PartType. All but
 * Grid are written here with an rp prefix, while Grid comes from Constant.REPORT_PART_GRID.
 */
namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Type keys of report parts, as a part content's Type and an export definition's PartType give them.
    /// </summary>
    public static class ReportPartType
    {
        public const string Grid = Constant.REPORT_PART_GRID;
        public const string Chart = "rpChart";
        public const string AsyncChart = "rpAsyncChart";
        public const string Calendar = "rpCalendar";
        public const string DashboardPart = "rpDashboardPart";
        public const string DataChart = "rpDataChart";
        public const string DataSeparator = "rpDataSeparator";
        public const string DataSource = "rpDataSource";
        public const string EmbeddedReport = "rpEmbeddedReport";
        public const string Export = "rpExport";
        /// <summary>
        /// Form is "rpForm", unlike ReportConstants.REPORT_PART_TYPE_FORM, which is
        /// "ReportPartForm". The two strings differ, so a key checked against one does not equal
        /// the other.
        /// </summary>
        public const string Form = "rpForm";
        public const string FormPart = "rpFormPart";
        /// <summary>
        /// Gauge is a single key, whereas ReportConstants keeps separate keys for circular and
        /// linear gauges.
        /// </summary>
        public const string Gauge = "rpGauge";
        public const string GaugeChart = "rpGaugeChart";
        public const string Geomap = "rpGeomap";
        public const string GeomapChoropleth = "rpGeomapChoropleth";
        public const string GridPart = "rpGridPart";
        public const string Group = "rpGroup";
        public const string HtmlGrid = "rpHtmlGrid";
        public const string Map = "rpMap";
        public const string ParameterControl = "rpParameterControl";
        public const string Shape = "rpShape";
        public const string Submit = "rpSubmit";
        public const string Text = "rpText";
        public const string Tile = "rpTile";
        public const string UICaption = "rpUICaption";
        public const string Visualization = "rpVisualization";
    }
}
