namespace VelreLor.AccountingCore.Entities
{
    /// <summary>JCJobCostCode Primary Key</summary>
    public class JCJobCostCodeKey
    {
        /// <summary>Gets or sets the Job</summary>
        public string Job { get; set; }

        /// <summary>Gets or sets the Extra</summary>
        public string Extra { get; set; }

        /// <summary>Gets or sets the CostCode</summary>
        public string CostCode { get; set; }
    }
}
