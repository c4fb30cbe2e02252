namespace VelreLor.AccountingCore.Enums.PJ
{
    /// <summary>
    /// Members without an initializer follow FieldReportIndex as 1 to 5, and the last member jumps
    /// to 19.
    /// </summary>
    public enum PJFieldReportSortOptions
    {
        /// <summary>
        /// JPN_FieldReportIndex
        /// </summary>
        FieldReportIndex = 0,
        
        /// <summary>
        /// JPN_ByJobAndDateAndTypeAndNumber
        /// </summary>
        JcJob_Date_FieldReportType_Number,

        /// <summary>
        /// JPN_SortByDate
        /// </summary>
        Date,

        /// <summary>
        /// JPN_SortByType
        /// </summary>
        Type,

        /// <summary>
        /// JPN_SortByNumber
        /// </summary>
        Number,

        /// <summary>
        /// JPN_SortByJob
        /// </summary>
        Job,

        /// <summary>
        /// JPN_ByJobAndDateAndFieldReportIndex
        /// </summary>
        Date_JcJob_FieldReportIndex = 19,
    }
}
