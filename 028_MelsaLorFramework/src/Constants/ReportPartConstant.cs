namespace MelsaLor.Framework.Constants
{
    public static class ReportPartConstant
    {
        // Grouping functions (GROUP, GROUP DAYS OLD …) start with this.
        public const string GroupFunctionPreKey = FieldFunction.Group;
        public const string Count = FieldFunction.Count;
        // Resource key of the filter summary's title.
        public const string Filter = "ReportFilter";
    }
}
