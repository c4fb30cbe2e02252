/*
 * Carries one job cost code row returned for time entry, keyed by job, extra and cost code, with
 * estimate and to-date figures.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryCostCodeResponseDTO
    {
        public string Accumulate_As { get; set; }
        public string Cost_Code { get; set; }
        public string Description { get; set; }
        public string Extra { get; set; }
        /// <summary>
        /// Nullable flag, so a cost code with no recorded group setting reads as null rather than
        /// false.
        /// </summary>
        public bool? Group_Cost_Code { get; set; }
        public string Job { get; set; }
        public decimal? JTD_Aprvd_Estimate_Chgs { get; set; }
        public decimal? JTD_Labor_Cost { get; set; }
        public decimal? JTD_Labor_Units { get; set; }
        public decimal? JTD_Production_Units { get; set; }
        public decimal? Original_Estimate { get; set; }
        public decimal? Orig_Production_Units_Est { get; set; }
        public decimal? Revised_Prodctn_Units_Est { get; set; }
        public string Status { get; set; }
        public decimal? Total_Estimate { get; set; }
    }
}
