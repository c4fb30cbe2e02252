using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    public interface IARCustomer
    {
        string Customer { get; set; }

        string Name { get; set; }

        Int16 Status { get; set; }

        /// <summary>
        /// The customer's prefix for general ledger accounts.
        /// </summary>
        string GLPrefix { get; set; }
    }
}
