namespace MelsaLor.Logic
{
    /// <summary>
    /// Keys of the filter references a common filter stores in its FilterFieldContent (written
    /// with camel-case names).
    /// </summary>
    public static class FilterFieldReference
    {
        public const string DashboardPartFilterFieldId = "dashboardPartFilterFieldId";
    }
}
