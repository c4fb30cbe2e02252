/*
 * Carries one pay ID row for time entry; Salary is a nullable flag.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryPayIdResponseDTO
    {
        public string Description { get; set; }

        public string JC_Category { get; set; }

        public string Pay_ID { get; set; }

        public string Pay_Type { get; set; }

        public bool? Salary { get; set; }
    }
}
