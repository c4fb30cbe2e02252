using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    [CLSCompliant(false)]
    public interface ICheckPaymentLookup
    {
        string BankAccount { get; set; }

        [CLSCompliant(false)]
        uint Check { get; set; }

        double PaymentID { get; set; }
    }
}
