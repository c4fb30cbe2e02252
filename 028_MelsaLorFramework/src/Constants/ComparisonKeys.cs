namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Operator settings of a filter field. Eq is the setting that keeps several selected values,
    /// the one FilterGenerator calls FilterSettingMultipleValues.
    /// </summary>
    public static class ComparisonKeys
    {
        public const string Eq = FilterGenerator.FilterSettingMultipleValues;
    }
}
