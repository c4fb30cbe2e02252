namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data access definitions for the PJ Field Report data folder
    /// </summary>
    public class PJFieldReportDefs
    {
        #region Data File Subrecord Numbers
        /// <summary>
        /// Field Report File Number.
        /// </summary>
        public const int FieldReportRecordNum = 1;
        /// <summary>
        /// Equipment File Number.
        /// </summary>
        public const int EquipmentRecordNum = 2;
        /// <summary>
        /// Event File Number.
        /// </summary>
        public const int EventRecordNum = 3;
        /// <summary>
        /// Extra File Number.
        /// </summary>
        public const int ExtraRecordNum = 4;
        /// <summary>
        /// Journal Entry File Number.
        /// </summary>
        public const int JournalEntryRecordNum = 5;
        /// <summary>
        /// Labor File Number.
        /// </summary>
        public const int LaborRecordNum = 6;
        /// <summary>
        /// Material File Number.
        /// </summary>
        public const int MaterialRecordNum = 7;
        /// <summary>
        /// Subcontractor File Number.
        /// </summary>
        public const int SubcontractorRecordNum = 8;
        /// <summary>
        /// Subcontractor Hours Worked File Number.
        /// </summary>
        public const int SubcontractorHoursWorkedRecordNum = 9;
        /// <summary>
        /// Visitor File Number.
        /// </summary>
        public const int VisitorRecordNum = 10;
        /// <summary>
        /// Weather File Number.
        /// </summary>
        public const int WeatherRecordNum = 11;
        /// <summary>
        /// Work Activities File Number.
        /// </summary>
        public const int WorkActivitiesRecordNum = 12;
        /// <summary>
        /// Payroll Time File Number
        /// </summary>
        public const int PayrollTimeRecordNum = 13;
        #endregion //Data File Subrecord Numbers
    }
}
