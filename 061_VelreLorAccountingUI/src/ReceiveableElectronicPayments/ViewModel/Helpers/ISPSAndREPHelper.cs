namespace VelreLor.AccountingUI.ReceiveableElectronicPayments.ViewModel.Helpers
{
    /// <summary>
    /// The interface for the SPSAndREPHelper 
    /// </summary>
    public interface ISPSAndREPHelper
    {
        /// <summary>
        /// This method is used to create a payment record
        /// </summary>
        /// <param name="bankAccount"></param>
        /// <param name="customer"></param>
        /// <param name="amount"></param>
        /// <returns></returns>
        SPSAndREPHelperStatus CreatePayment(string bankAccount, string customer, double amount, bool lockRecords);

        /// <summary>
        /// This method is used to create a payment record and return the electronicPaymentID
        /// </summary>
        /// <param name="bankAccount"></param>
        /// <param name="customer"></param>
        /// <param name="amount"></param>
        /// <param name="lockRecords"></param>
        /// <param name="electronicPaymentID"></param>
        /// <returns></returns>
        SPSAndREPHelperStatus CreatePayment(string bankAccount, string customer, double amount, bool lockRecords, out string electronicPaymentID);

        /// <summary>
        /// This method is used to replace all Custom fields descriptions
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        string ReplaceCustomDescriptions(string source);

        /// <summary>
        /// Returns the field width as defined in the database for the indicated field.
        /// </summary>
        /// <param name="sectionNumber">Section number</param>
        /// <param name="fieldCode">Index of the field in the database.
        ///               Note, this is not the array index - this is the
        ///               index defined in the database </param>
        /// <returns></returns>
        int GetFieldWidth(int fieldCode, int sectionNumber);

        /// <summary>
        /// This method is used to validate the GL account
        /// </summary>
        /// <param name="glAccount"></param>
        /// <returns></returns>
        bool ValidateGLAccount(string glAccount);

        /// <summary>
        /// This method is used to test if records can be locked
        /// </summary>
        /// <param name="bankAccount"></param>
        /// <param name="customer"></param>
        /// <param name="message"></param>
        /// <returns>true if record can be locked</returns>
        bool TestLockRecords(string bankAccount, string customer, out string message);

        /// <summary>
        /// This method is used to lock a set of records
        /// </summary>
        /// <param name="bankAccount"></param>
        /// <param name="customer"></param>
        /// <param name="message"></param>
        /// <returns>true is the records are locked</returns>
        bool LockRecords(string bankAccount, string customer, out string message);

        /// <summary>
        /// This method is used to unlock the records that where lock previously
        /// </summary>
        /// <returns></returns>
        bool UnlockRecords();
    }
}
