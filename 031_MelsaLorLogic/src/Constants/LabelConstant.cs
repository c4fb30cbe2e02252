namespace MelsaLor.Logic
{
    /// <summary>
    /// Labels put into the messages about reports that already exist where they are moved or copied.
    /// </summary>
    public static class LabelConstant
    {
        public const string Report = "report";
        public const string ReportTemplate = "report template";
        public const string MainCategory = "main";
        public const string Category = "category";
        public const string SubCategory = "sub-category";
        public const string Dashboard = "dashboard";
    }
}
