using VelreLor.AccountingCore.DTO;

namespace VelreLor.TimeEntryServices.Interfaces.Validators
{
    /// <summary>
    /// Checks per field. Members that take an entry index and an hour index look at one hour line
    /// of one entry. ValidateCostCode takes only the entry index, and ValidateJob and ValidateExtra
    /// take the whole sheet. ValidateTimeSheetForSubmit takes the full DTO and covers the whole
    /// submission.
    /// </summary>
    public interface ITimeEntryValidator
    {
        /// <summary>
        /// Validate the category
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        /// <param name="hourIndex">Hour index</param>
        void ValidateCategory(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex);
        /// <summary>
        /// Validate the equipment
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        /// <param name="hourIndex">Hour index</param>
        void ValidateEquipment(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex);
        /// <summary>
        /// Validate the cost code
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        void ValidateCostCode(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex);
        /// <summary>
        /// Validate the whole time sheet for submission. Mainly used to prevent user to skip some fields and prevent back-end from saving 
        /// </summary>
        /// <param name="dto">Sheet submitted</param>
        void ValidateTimeSheetForSubmit(PRSTimeSheetDTO dto);
        /// <summary>
        /// Validate the description field
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        /// <param name="hourIndex">Hour index</param>
        void ValidateDescription(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex);
        /// <summary>
        /// Validate the start and end time
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        /// <param name="hourIndex">Hour index</param>
        void ValidateStartAndEndTime(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex);
        /// <summary>
        /// Validate the job
        /// </summary>
        /// <param name="sheet">Sheet</param>
        void ValidateJob(PRSTimeSheetDTO.PRSTimeSheet sheet);
        /// <summary>
        /// Validate the union fields
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        /// <param name="hourIndex">Hour index</param>
        void ValidateUnionFields(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex);
        /// <summary>
        /// Validate the department
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        /// <param name="hourIndex">Hour index</param>
        void ValidateDepartment(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex);
        /// <summary>
        /// Validate the local
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        /// <param name="hourIndex">Hour index</param>
        void ValidateLocal(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex);
        /// <summary>
        /// Validate the state
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        /// <param name="hourIndex">Hour index</param>
        void ValidateState(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex);
        /// <summary>
        /// Validate the worker comp state
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        /// <param name="hourIndex">Hour index</param>
        void ValidateWCState(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex);
        /// <summary>
        /// Validate the certified class
        /// </summary>
        /// <param name="sheet">Sheet</param>
        /// <param name="entryIndex">Entry index</param>
        /// <param name="hourIndex">Hour index</param>
        void ValidateCertifiedClass(PRSTimeSheetDTO.PRSTimeSheet sheet, int entryIndex, int hourIndex);
        /// <summary>
        /// Validate the extra
        /// </summary>
        /// <param name="sheet">Sheet</param>
        void ValidateExtra(PRSTimeSheetDTO.PRSTimeSheet sheet);
    }
}
