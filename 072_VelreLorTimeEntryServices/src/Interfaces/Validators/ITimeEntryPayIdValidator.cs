using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Validators
{
    /// <summary>
    /// Checks a single pay ID. The entry index picks the entry in the sheet, and the hour index
    /// picks the hour line inside that entry.
    /// </summary>
    public interface ITimeEntryPayIdValidator
    {
        /// <summary>
        /// Validate the Time Payroll ID
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        /// <param name="hourIndex">Hour index</param>
        void Validate(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex);
    }
}
