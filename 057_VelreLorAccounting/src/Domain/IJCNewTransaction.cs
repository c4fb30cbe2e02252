/*
 * Declares a new transaction with the job, extra, cost code and category it is charged to, its run
 * and sequence, dates, units and amounts. It also holds optional links to a vendor invoice
 * distribution, a commitment line item, change orders and a payment.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    [CLSCompliant(false)]
    public interface IJCNewTransaction
    {
        string Job { get; set; }
        string Extra { get; set; }
        string CostCode { get; set; }
        string Category { get; set; }
        short TransactionType { get; set; }

        [CLSCompliant(false)]
        uint Run { get; set; }

        [CLSCompliant(false)]
        uint Sequence { get; set; }
        DateTime? TransactionDate { get; set; }
        DateTime? AccountingDate { get; set; }
        string Description { get; set; }
        double Units { get; set; }
        double UnitCost { get; set; }
        double Amount { get; set; }
        string Vendor { get; set; }
        string Invoice { get; set; }

        /// <summary>
        /// DistSequence and CommitmentLineItem are ushort, 0 to 65535, while IOpenDistribution
        /// holds CommitmentLineItem as uint. Copying a value across therefore needs an explicit
        /// narrowing cast, and in an unchecked context 65536 becomes 0.
        /// </summary>
        [CLSCompliant(false)]
        ushort DistSequence { get; set; }
        short CommitmentType { get; set; }
        string Commitment { get; set; }

        [CLSCompliant(false)]
        ushort CommitmentLineItem { get; set; }
        string ChangeOrder { get; set; }
        string CommitmentCO { get; set; }
        double APPaymentID { get; set; }
        short PaymentType { get; set; }
        string BankAccount { get; set; }

        [CLSCompliant(false)]
        uint Check { get; set; }
        DateTime DateTimeStamp { get; set; }
    }
}
