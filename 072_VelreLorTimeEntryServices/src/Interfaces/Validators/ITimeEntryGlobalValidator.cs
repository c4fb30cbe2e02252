using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Validators
{
    /// <summary>
    /// Checks at the sheet level. Most members take the whole sheet, and only ValidateCostCode also
    /// takes an entry index, so the other members see the sheet as one unit.
    /// </summary>
    public interface ITimeEntryGlobalValidator
    {
        /// <summary>
        /// Validate the employee on all user entries
        /// </summary>
        /// <param name="sheet">Sheet</param>
        void ValidateEmployee(PRSTimeSheetDTO.PRSTimeSheet sheet);
        /// <summary>
        /// Validate the cost code of all user entries
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        void ValidateCostCode(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex);
        /// <summary>
        /// Validate the date of all user entries
        /// </summary>
        /// <param name="sheet">Sheet</param>
        void ValidateDate(PRSTimeSheetDTO.PRSTimeSheet sheet);
        /// <summary>
        /// Validate the Extra
        /// </summary>
        /// <param name="sheet">Sheet</param>
        void ValidateExtra(PRSTimeSheetDTO.PRSTimeSheet sheet);
        /// <summary>
        /// Validate the pay period end
        /// </summary>
        /// <param name="sheet">Sheet</param>
        void ValidatePayPeriodEnd(PRSTimeSheetDTO.PRSTimeSheet sheet);
        /// <summary>
        /// Validate the time sheets
        /// </summary>
        /// <param name="dto">Time sheet object</param>
        void ValidateTimeSheet(PRSTimeSheetDTO dto);
        /// <summary>
        /// Validate the format of all user submission
        /// </summary>
        /// <param name="dto">Time sheet object</param>
        void ValidateFormat(PRSTimeSheetDTO dto);
    }
}
