namespace MelsaLor.Logic.Fusion
{
    /// <summary>
    /// Alias parts of the fusion field mappings: a grouped (percent of group) field carries its
    /// base field's alias with this suffix, as ReportField.ClonePercenOfGroupField writes it.
    /// </summary>
    public static class ReportFieldMapping
    {
        public const string GroupSufix = "_PercentOfGroup";
    }
}
