namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Summary description for GLTransactionDefs.
    /// </summary>
    public class GLTransactionDefs
    {
        #region Data File Subrecord Numbers

        /// <summary>
        /// File GLT Record Number.
        /// </summary>
        public const int TransactionRecordNum = 1;

        #endregion //Data File Subrecord & Field Numbers

    }
}
