namespace MelsaLor.Framework.Models.ReportDesigner
{
    /// <summary>
    /// Keys and values of a gauge part's metric settings (camel case, like the gauge's other
    /// metric keys), and the gauge's type key.
    /// </summary>
    public static class Reports
    {
        public const string PartGauge = "rpGauge";

        public const string Threshold_SettingValue = "type";
        public const string Threshold_SettingFixed = "fixed";
        public const string Threshold_Field = "field";
        public const string Threshold_ScoreField = "scoreField";
        public const string SupplementaryKPI_ValueTypeElement = "element";
    }
}
