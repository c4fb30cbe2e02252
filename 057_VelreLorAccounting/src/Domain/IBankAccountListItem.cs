namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    public interface IBankAccountListItem
    {
        string BankAccount { get; set; }

        string Description { get; set; }

        /// <summary>
        /// Each flag marks whether the account may be used by a given module.
        /// </summary>
        bool ValidPRBankAccount { get; set; }

        bool ValidRcvblsBankAcct { get; set; }

        bool ValidAPBankAccount { get; set; }

        bool ValidPMBankAccount { get; set; }

        bool ValidRMBankAccount { get; set; }
    }
}
