namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    public interface IBankAccountGLAccounts
    {
        string BankAccount { get; set; }

        string Description { get; set; }

        string GeneralGLAccount { get; set; }

        /// <summary>
        /// GeneralGLAccount and ReceivablesGLAccount are kept as separate values.
        /// </summary>
        bool ValidReceivablesBankAcct { get; set; }

        string ReceivablesGLAccount { get; set; }

        bool MultipleCashAccounts { get; set; }
    }
}
