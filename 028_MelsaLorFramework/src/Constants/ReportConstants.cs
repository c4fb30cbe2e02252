namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Kinds of a filtered value's threshold parameter.
    /// </summary>
    public static class ReportConstants
    {
        public const int ParameterNameBested = 1;
        public const int ParameterTopBested = 2;

        // Pivot export: a column sort left undefined takes the default sort; the sort key of the
        // row expander cells; the column width mode of a fixed-width column.
        public const string UndefinedKeyword = "undefined";
        public const string DefaultSort = FieldSortType.ASCENDING;
        public const string PIVOT_ROW_EXPANDERS = "rowExpanders";
        public const string WidthfixedColumnValue = "fixed";

        // Type keys of the report and dashboard parts that exporting runs a query for.
        public const string REPORT_PART_TEXTMETRIC = "rpTextMetric";
        public const string REPORT_PART_TYPE_METRIC = "rpMetric";
        public const string REPORT_PART_TYPE_FORM = "ReportPartForm";
        public const string REPORT_PART_TYPE_CIRCULAR_GAUGE = "rpCircularGauge";
        public const string REPORT_PART_TYPE_LINEAR_GAUGE = "rpLinearGauge";

        // A gauge's layout property and its edge and corner layouts, and its draw-vertical property.
        public const string REPORT_PART_GAUGE_LAYOUT = "layout";
        public const string REPORT_PART_GAUGE_LAYOUT_TOP = "top";
        public const string REPORT_PART_GAUGE_LAYOUT_BOTTOM = "bottom";
        public const string REPORT_PART_GAUGE_LAYOUT_LEFT = "left";
        public const string REPORT_PART_GAUGE_LAYOUT_RIGHT = "right";
        public const string REPORT_PART_GAUGE_LAYOUT_TOP_LEFT = "topLeft";
        public const string REPORT_PART_GAUGE_LAYOUT_TOP_CENTER = "topCenter";
        public const string REPORT_PART_GAUGE_LAYOUT_TOP_RIGHT = "topRight";
        public const string REPORT_PART_GAUGE_LAYOUT_BOTTOM_LEFT = "bottomLeft";
        public const string REPORT_PART_GAUGE_LAYOUT_BOTTOM_RIGHT = "bottomRight";
        public const string REPORT_PART_GAUGE_LAYOUT_BOTTOM_CENTER = "bottomCenter";
        public const string REPORT_PART_GAUGE_DRAW_VERTICAL = "drawVertical";

        /// <summary>The preview record setting a part is queried with while it is exported: all records.</summary>
        public const int PROCESSING_THIRD_POOL = int.MaxValue;

        // A map's point element value for postal codes, its geographic type property and the kinds.
        public const string POST_CODE = "PostCode";
        public const string GEOGRAPHIC_TYPE = "geographicType";
        public const string GEOGRAPHY_POINTCODE = "PointCode";
        public const string GEOGRAPHY_SHAPECODE = "ShapeCode";
    }
}
