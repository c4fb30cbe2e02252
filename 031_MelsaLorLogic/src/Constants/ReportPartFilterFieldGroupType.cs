namespace MelsaLor.Logic
{
    /// <summary>
    /// Names of the filter operator groups whose value the subscription summary looks up.
    /// </summary>
    public static class ReportPartFilterFieldGroupType
    {
        public const string Value = "Value";
    }
}
