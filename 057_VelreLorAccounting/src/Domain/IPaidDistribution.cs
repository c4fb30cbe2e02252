/*
 * Declares a settable record for one distribution of a vendor invoice payment, keyed by vendor,
 * invoice, payment ID and distribution sequence, holding the amounts, the accounts they post to,
 * lien waiver and secondary vendor identifiers, and an operator and time stamp.
 */
namespace VelreLor.Accounting.Domain
{
    using System;
    
    /// <summary>
    /// Defines the paid distribution interface
    /// </summary>
    [System.CLSCompliant(false)]
    public interface IPaidDistribution
    {
        string Vendor { get; set; }
        string Invoice { get; set; }
        double PaymentID { get; set; }
        /// <summary>
        /// The unsigned members repeat the non-CLS-compliant attribute that the whole interface
        /// already carries.
        /// </summary>
        [System.CLSCompliant(false)]
        UInt16 DistSeq { get; set; }
        string Description { get; set; }
        /// <summary>
        /// PaymentType is a short code whose allowed values are not defined in this interface.
        /// </summary>
        short PaymentType { get; set; }
        string BankAccount { get; set; }
        [System.CLSCompliant(false)]
        UInt32 Check { get; set; }
        /// <summary>
        /// Amounts are doubles, so sums of them carry binary floating-point rounding.
        /// </summary>
        double AmountPaid { get; set; }
        double TaxPaid { get; set; }
        double TaxLiabilityAccounted { get; set; }
        double DiscountTaken { get; set; }
        double DiscountLost { get; set; }
        double RetainageHeld { get; set; }
        double RetainagePaid { get; set; }
        double WorkersCompApplied { get; set; }
        double MiscDeduction2Deducted { get; set; }
        string CashAccount { get; set; }
        string DiscountAccount { get; set; }
        string MiscDeduction2Account { get; set; }
        string IntercompanyReceivable { get; set; }
        string IntercompanyPayable { get; set; }
        string CreditCardPayable { get; set; }
        double CondLienWaiverId { get; set; }
        double UncondLienWaiverId { get; set; }
        double PaidSecondaryVendorId { get; set; }
        string OperatorStamp { get; set; }
        DateTime DateTimeStamp { get; set; }
    }
}
