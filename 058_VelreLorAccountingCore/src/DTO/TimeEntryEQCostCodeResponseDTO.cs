/*
 * Carries one equipment cost code row for time entry; Memo_Cost is nullable, so an unset flag
 * reads as null.
 */
namespace VelreLor.AccountingCore.DTO
{
    public class TimeEntryEQCostCodeResponseDTO
    {
        public string Cost_Code { get; set; }

        public string Cost_Type { get; set; }

        public string Description { get; set; }

        public string Equipment { get; set; }

        public bool? Memo_Cost { get; set; }

        public string Unit_Description { get; set; }
    }
}
