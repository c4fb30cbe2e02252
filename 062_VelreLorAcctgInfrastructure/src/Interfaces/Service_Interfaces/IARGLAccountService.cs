using System;

namespace VelreLor.AcctgInfrastructure.Interfaces.Service_Interfaces
{
    /// <summary>
    /// IARGLAccountService contains methods that validate and specifically gather GL 
    /// account information from the GL Account records based off of the Customer GL Prefix from AR.
    /// </summary>
    public interface IARGLAccountService
    {
        /// <summary>
        /// Check AR Master CONTROL_ACCOUNTS Record to determine if AR is posting to GL<br />
        /// Wrapper to a call to <see cref="ARMSettings"/>.<see cref="ARMSettings.Ar"/>.<see cref="ARMSettings.CONTROL_ACCOUNTS.ArToGlInterfaceActive"/>.
        /// </summary>
        /// <returns>true or false</returns>
        bool ARToGLInterfaceActive();

        /// <summary>
        /// Get Accrual Credit and Cash Credit 
        /// </summary>
        /// <returns>true or false</returns>
        bool GetGLAccounts(string customerGLPrefix, ref string accrualCreditAccount, ref string cashCreditAccount);

        /// <summary>
        /// Method to determine if a posting date falls within a valid GL Period (open/closed).  
        /// This method should be used for posting to the GL Account File.
        /// </summary>
        short FutureOrClosedGLPerWarn(DateTime acctgDate, string accountToValidate);

        /// <summary>
        /// Method to check a list of accounts for a matching period.  If all accounts are valid it 
        /// returns false and strWarnOrErrorMsg will be blank.  Otherwise strWarnOrErrorMsg will return the bad account.
        /// 
        /// example: accountsToValdate[0] = BankAccount.CmGlAcct
        ///          accountsToValdate[1] = the account returned from GetARGLAccountByARBank(bankAccount)
        ///          accountsToValdate[2] = _prefixObj.Trade
        /// </summary>
        /// <param name="accountsToValidate">specific ordered list of account to validate.  The business logic has
        ///                                 already happened to present these accounts in a specific order.</param>
        bool ValidateAccountsAgainstDate(DateTime acctgDate, string[] accountsToValidate, out string strWarnOrErrorMsg);
    }
}
