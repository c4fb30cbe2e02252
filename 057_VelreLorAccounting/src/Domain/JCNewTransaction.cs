// Written from its callers (062's JCTransactionRepository reads commitment totals into it through JCNewTransactionDataMapper); no source of it was in the first commit.
using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>A new job cost transaction record as JCNewTransactionDataMapper fills it.</summary>
    [CLSCompliant(false)]
    public class JCNewTransaction : IJCNewTransaction
    {
        public string Job { get; set; }
        public string Extra { get; set; }
        public string CostCode { get; set; }
        public string Category { get; set; }
        public short TransactionType { get; set; }
        public uint Run { get; set; }
        public uint Sequence { get; set; }
        public DateTime? TransactionDate { get; set; }
        public DateTime? AccountingDate { get; set; }
        public string Description { get; set; }
        public double Units { get; set; }
        public double UnitCost { get; set; }
        public double Amount { get; set; }
        public string Vendor { get; set; }
        public string Invoice { get; set; }
        public ushort DistSequence { get; set; }
        public short CommitmentType { get; set; }
        public string Commitment { get; set; }
        public ushort CommitmentLineItem { get; set; }
        public string ChangeOrder { get; set; }
        public string CommitmentCO { get; set; }
        public double APPaymentID { get; set; }
        public short PaymentType { get; set; }
        public string BankAccount { get; set; }
        public uint Check { get; set; }
        public DateTime DateTimeStamp { get; set; }
    }
}
