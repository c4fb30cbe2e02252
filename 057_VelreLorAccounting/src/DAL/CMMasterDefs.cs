namespace VelreLor.Accounting.DAL
{
    /// <summary>
    /// Represents data transaction definitions for CMMasters.
    /// </summary>
    public class CMMasterDefs
    {
        #region CMBankAccount
        /// <summary>
        /// Bank account and last-number records share this class with merchant account records.
        /// </summary>
        public const int BankAccountRecordNum = 1;
        public const int LastNumberRecordNum = 8;
        #endregion

        #region CMMerchantAccount
        /// <summary>
        /// Defines merchant account Record Num
        /// </summary>
        public const int MerchantAccountRecordNum = 9;

        /// <summary>
        /// Defines merchant account alternative key to get by bank account
        /// </summary>
        public const int MerchantAccountByBankAccountAltKey = 4;
        #endregion
    }
}
