/*
 * Declares an open invoice distribution, found by Vendor, Invoice and DistSequence. It carries job
 * costing and commitment links, lien waiver IDs, and payment values with override counterparts.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    [CLSCompliant(false)]
    public interface IOpenDistribution
    {
        string Vendor { get; set; }
        string Invoice { get; set; }

        /// <summary>
        /// The Vendor, Invoice and ushort DistSequence trio has the same names and types in
        /// IJCNewTransaction.
        /// </summary>
        [CLSCompliant(false)]
        ushort DistSequence { get; set; }
        string Description { get; set; }
        short Status { get; set; }
        double DistributionAmount { get; set; }
        string Job { get; set; }
        string Extra { get; set; }
        string CostCode { get; set; }
        string Category { get; set; }
        string Commitment { get; set; }

        /// <summary>
        /// CommitmentLineItem is uint here but ushort in IJCNewTransaction and
        /// ICommitmentItemDetail, so a value above 65535 doesn't fit those members.
        /// </summary>
        [CLSCompliant(false)]
        uint CommitmentLineItem { get; set; }
        string Draw { get; set; }
        string Equipment { get; set; }
        byte MemoCostCode { get; set; }
        string BankAccount { get; set; }
        string JointPayee { get; set; }
        double SecondaryVendorId { get; set; }
        string AllocationName { get; set; }
        byte OnHoldStatus { get; set; }
        /// <summary>
        /// Lien waiver IDs come in conditional and unconditional pairs under the prefixes Post,
        /// Select and Override, six in all.
        /// </summary>
        double PostCondLienWaiverId { get; set; }
        double PostUncondLienWaiverId { get; set; }
        double SelectCondLienWaiverId { get; set; }
        double SelectUncondLienWaiverId { get; set; }
        bool IncludedForPayment { get; set; }
        double PaymentAmount { get; set; }
        double PaymentRetainagetoPay { get; set; }
        double PaymentDisctoApply { get; set; }
        double PaymentRetainagetoHold { get; set; }
        double PaymentWorkersCompDeduct { get; set; }
        double OverrideCondLienWaiverId { get; set; }
        double OverrideUncondLienWaiverId { get; set; }
        /// <summary>
        /// The Override payment fields match the Payment fields above one to one: included flag,
        /// amount, retainage to pay, discount, retainage to hold and workers comp deduction.
        /// </summary>
        bool OverrideIncludedforPmt { get; set; }
        double OverridePmtAmount { get; set; }
        double OverridePmtRetainagetoPay { get; set; }
        double OverridePmtDiscounttoApply { get; set; }
        double OverridePmtRetainagetoHold { get; set; }
        double OverridePmtWorkrsCmpDedct { get; set; }
        double MiscDeduction2Percent { get; set; }
        bool LienWaiverMakeFinal { get; set; }
        short DefaultPaymentType { get; set; }
        DateTime DateTimeStamp { get; set; }
    }
}
