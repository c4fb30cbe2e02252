/*
 * Carries one job row for time entry, with billing, location, status, work-state and workers' comp
 * fields, held mostly as strings.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryJobResponseDTO
    {
        public string Billing_Level { get; set; }

        /// <summary>
        /// Burden and percent complete are nullable decimals, so a missing figure stays distinct
        /// from zero.
        /// </summary>
        public decimal? Burden_Percent { get; set; }

        public string Certified_Project { get; set; }

        public string City { get; set; }

        public string Daily_Entry_Control { get; set; }

        public string Default_Revenue_Code { get; set; }

        public string Description { get; set; }

        public string Extras { get; set; }

        public string Job { get; set; }

        /// <summary>
        /// Nullable flag, so an unset hold state reads as null rather than false.
        /// </summary>
        public bool? On_Hold { get; set; }

        public decimal? Percent_Complete { get; set; }

        public string Project_Manager { get; set; }

        public string Scope_of_Work { get; set; }

        public string Site_Phone { get; set; }

        public string State { get; set; }

        public string Status { get; set; }

        public string Type { get; set; }

        public string Workers_Comp_Group { get; set; }

        public string Work_Local { get; set; }

        public string Work_State { get; set; }

        public string ZIP_Code { get; set; }
    }
}
