namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Request for the categories of a job, extra and cost code, as the field report lists them.
    /// </summary>
    public class JCMCategoryListForPJFDTO
    {
        public string Job { get; set; }

        public string Extra { get; set; }

        public string CostCode { get; set; }
    }
}
