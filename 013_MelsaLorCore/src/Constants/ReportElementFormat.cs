namespace MelsaLor.Core
{
    /// <summary>
    /// Element formats that force a field's totals to Sum when the query tree is prepared.
    /// </summary>
    internal static class ReportElementFormat
    {
        public const string DrillDownField = "DrillDownField";
        public const string BuildField = "BuildField";
        public const string FunctionField = "FunctionField";
        public const string FreeText = "FreeText";
    }
}
