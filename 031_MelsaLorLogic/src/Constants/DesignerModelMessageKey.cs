namespace MelsaLor.Logic
{
    /// <summary>
    /// Keys under which report designer errors are given: {0} of ReportPart is the part's index,
    /// {0} of Title the part's key.
    /// </summary>
    public static class DesignerModelMessageKey
    {
        public const string Distinct = "Distinct";
        public const string ReportpartRoot = "ReportParts";
        public const string ReportPart = "ReportParts[{0}]";
        public const string Title = "{0}.Title";
    }
}
