/*
 * Carries one job extra row for time entry, keyed by job and extra, with location and status.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryExtrasResponseDTO
    {
        public string City { get; set; }

        public string Description { get; set; }

        public string Extra { get; set; }

        public string Job { get; set; }

        public string State { get; set; }

        public string Status { get; set; }

        public string ZIP_Code { get; set; }
    }
}
