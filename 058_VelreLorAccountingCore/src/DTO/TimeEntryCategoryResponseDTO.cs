/*
 * Carries one job cost category row returned for time entry, keyed by job, extra, cost code and
 * category.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryCategoryResponseDTO
    {
        public string Accumulate_As { get; set; }
        /// <summary>
        /// Estimate and unit figures are nullable decimals, so a missing value stays distinct from
        /// zero.
        /// </summary>
        public decimal? Approved_Estimate_Changes { get; set; }
        public decimal? Approved_Est_Unit_Changes { get; set; }
        public string Category { get; set; }
        public string Cost_Code { get; set; }
        public string Description { get; set; }
        public string Extra { get; set; }
        public string Job { get; set; }
        public decimal? JTD_Units { get; set; }
        public decimal? Original_Estimate { get; set; }
        public decimal? Pending_Estimate_Changes { get; set; }
        public decimal? Pending_Est_Unit_Changes { get; set; }
        public string Status { get; set; }
        public decimal? Total_Estimate { get; set; }
        public decimal? Total_Estimate_Units { get; set; }
    }
}
