namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Data access definitions for the PR Master data folder
    /// </summary>
    /// <seealso cref="VelreLor.Accounting.Domain.IEmployee"/>
    public class PRMasterDefs
    {
        #region pr.mas Subrecord Numbers

        /// <summary>
        /// PR Company Control Information subrecord number
        /// </summary>
        public const int PRControlsHeaderNum = 1;

        /// <summary>
        /// PR Employee subrecord number
        /// </summary>
        public const int EmployeeRecordNum = 1;

        /// <summary>
        /// PR Employee Pay subrecord number
        /// </summary>
        public const int EmployeePayRecordNum = 3;
        #endregion //Data File Subrecord Numbers
    }

}
