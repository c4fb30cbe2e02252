namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Operator settings of a filter field. Eq is the setting that keeps several selected values,
    /// the one FilterGenerator calls FilterSettingMultipleValues.
    /// </summary>
    public static class ComparisonKeys
    {
        public const string Eq = FilterGenerator.FilterSettingMultipleValues;
        // The operator setting of a filter that compares the date part only.
        public const string Date = "date";
    }
}
