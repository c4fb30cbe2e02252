/*
 * Describes one AP invoice record: vendor and invoice keys, amounts as double, optional dates,
 * batch and run placement, approval flags, summary payee address, the Pmt values and an operator
 * and time stamp.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    /// <summary>
    /// INTERNAL : FOR USE OF THIS ACCOUNTING ASSEMBLY ONLY.
    /// <strong>ALL METHODS ARE SUBJECT TO REGRESSION.</strong>
    /// </summary>
    [CLSCompliant(false)]
    public interface IAPInvoice
    {
        string Vendor { get; set; }

        string Invoice { get; set; }

        string Description { get; set; }

        Int16 Status { get; set; }

        /// <summary>
        /// Money fields are double, so binary rounding applies; 0.1 + 0.2 is not exactly 0.3, so
        /// compare totals after rounding to cents or within a tolerance.
        /// </summary>
        double Amount { get; set; }

        double Tax { get; set; }

        double DiscountOffered { get; set; }

        double Retainage { get; set; }

        double WorkersComp { get; set; }

        double AmountPaid { get; set; }

        double TaxPaid { get; set; }

        double DiscountTaken { get; set; }

        double DiscountLost { get; set; }

        double RetainageHeld { get; set; }

        double RetainagePaid { get; set; }

        double WorkersCompApplied { get; set; }

        double MiscDeduction2Deducted { get; set; }

        /// <summary>
        /// Dates here are nullable, with null meaning not set; DateTimeStamp alone is a plain
        /// DateTime.
        /// </summary>
        DateTime? InvoiceDate { get; set; }

        DateTime? DateReceived { get; set; }

        DateTime? DiscountDate { get; set; }

        DateTime? PaymentDate { get; set; }

        DateTime? AccountingDate { get; set; }

        string Createdby { get; set; }

        string ApplofOrigin { get; set; }

        string Batch { get; set; }

        Int16 BatchSource { get; set; }

        string DPLocation { get; set; }

        string DPMapID { get; set; }

        /// <summary>
        /// uint is not CLS-compliant, hence the attribute here and on the interface; values run
        /// from 0 to 4294967295.
        /// </summary>
        [CLSCompliant(false)]
        uint Run { get; set; }

        [CLSCompliant(false)]
        uint Sequence { get; set; }

        bool PendingInvoice { get; set; }

        string Session { get; set; }

        DateTime? DueBackDate { get; set; }

        bool Completed { get; set; }

        bool Approved { get; set; }

        string InvoiceCode1 { get; set; }

        string InvoiceCode2 { get; set; }

        /// <summary>
        /// Journal and OnholdStatus are bytes with a range of 0 to 255, while Status is a signed
        /// Int16.
        /// </summary>
        byte Journal { get; set; }

        string SmryPayeeName { get; set; }

        string SmryPayeeAddress1 { get; set; }

        string SmryPayeeAddress2 { get; set; }

        string SmryPayeeCity { get; set; }

        string SmryPayeeState { get; set; }

        string SmryPayeeZIP { get; set; }

        DateTime? GenerateDate { get; set; }

        byte OnholdStatus { get; set; }

        /// <summary>
        /// IncludedforPmt and the five Pmt fields after it form a group separate from the paid
        /// totals above.
        /// </summary>
        bool IncludedforPmt { get; set; }

        double PmtAmount { get; set; }

        double PmtRetainagetoPay { get; set; }

        double PmtDisctoApply { get; set; }

        double PmtRetainagetoHold { get; set; }

        double PmtWorkersCompDeduct { get; set; }

        string PaymentMemo { get; set; }

        bool SkipAmountVerifications { get; set; }

        string OperatorStamp { get; set; }

        DateTime DateTimeStamp { get; set; }
    }
}
