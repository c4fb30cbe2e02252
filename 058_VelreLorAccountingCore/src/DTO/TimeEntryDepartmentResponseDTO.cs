/*
 * Carries one department code with its name for time entry.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryDepartmentResponseDTO
    {
        public string Department { get; set; }

        public string Department_Name { get; set; }
    }
}
