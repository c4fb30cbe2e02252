namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// The key for a job cost category list row read for field reports: job, extra, cost code and category.
    /// </summary>
    public class JCMCategoryListForPJFKey
    {
        public string Job { get; set; }

        public string Extra { get; set; }

        public string Cost_Code { get; set; }

        public string Category { get; set; }
    }
}
