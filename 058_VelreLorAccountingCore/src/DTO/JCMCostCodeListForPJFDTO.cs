namespace VelreLor.AccountingCore.DTO
{
    /// <summary>
    /// Request for the cost codes of a job and extra, as the field report lists them.
    /// </summary>
    public class JCMCostCodeListForPJFDTO
    {
        public string Job { get; set; }

        public string Extra { get; set; }
    }
}
