/*
 * Carries one equipment row for time entry, with its job, cost code, category, assigned employee,
 * make, model and status as strings.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryEquipmentResponseDTO
    {
        public string Attached_to { get; set; }

        public string Category { get; set; }

        public string Cost_Code { get; set; }

        public string Description { get; set; }

        public string Employee { get; set; }

        public string Equipment { get; set; }

        public string Equipment_Type { get; set; }

        public string Job { get; set; }

        public string Make { get; set; }

        public string Model { get; set; }

        public string Status { get; set; }
    }
}
