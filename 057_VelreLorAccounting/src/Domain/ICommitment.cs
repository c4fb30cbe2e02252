/*
 * Declares a commitment record: a header keyed by CommitmentKey and tied to a Vendor and a Job. It
 * carries amounts, schedule and contract dates, bond details, compliance flags and two address
 * blocks. Every member except RevisedAmount has both a getter and a setter, so implementers expose
 * it as a mutable record. Dates are nullable, so an unset date reads as null rather than as a
 * default DateTime.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    public interface ICommitment
    {
        string CommitmentKey { get; set; }
        string Vendor { get; set; }
        string Job { get; set; }
        DateTime? ActualStartDate { get; set; }
        DateTime? ActualCompletionDate { get; set; }
        DateTime? CertReportLastGenDate { get; set; }
        /// <summary>
        /// RevisedAmount is the only get-only member here, so callers can read it but never assign
        /// it; its value comes from the implementer.
        /// </summary>
        double RevisedAmount { get; }
        /// <summary>
        /// Amounts are double, so they carry binary rounding: 0.1 + 0.2 evaluates to
        /// 0.30000000000000004, and an equality test on summed amounts can miss by such a fraction.
        /// </summary>
        double OriginalAmount { get; set; }
        double TaxAmount { get; set; }
        double ApprovedCOAmount { get; set; }
        double AmountInvoiced { get; set; }
        double AmountPaid { get; set; }
        bool MasterComplianceApproval { get; set; }
        /// <summary>
        /// CommitmentType is a plain short with no enum, so any value from -32768 to 32767 is
        /// accepted at the type level.
        /// </summary>
        short CommitmentType { get; set; }
        bool CommittedToJC { get; set; }
        string CompanyVerbalApproval { get; set; }
        bool ContractIssued { get; set; }
        string ContractIssuedBy { get; set; }
        string ContractSignedBy { get; set; }
        DateTime? ContractSignedDate { get; set; }
        DateTime? ContractToBeIssuedDate { get; set; }
        DateTime? Date { get; set; }
        string Extra { get; set; }
        /// <summary>
        /// Each of the four MiscCheck flags pairs with a nullable date of the same number; flag and
        /// date are separate members and can disagree.
        /// </summary>
        bool MiscCheck1 { get; set; }
        DateTime? MiscCheck1Date { get; set; }
        bool MiscCheck2 { get; set; }
        DateTime? MiscCheck2Date { get; set; }
        bool MiscCheck3 { get; set; }
        DateTime? MiscCheck3Date { get; set; }
        bool MiscCheck4 { get; set; }
        DateTime? MiscCheck4Date { get; set; }
        double PaymentBondAmount { get; set; }
        string PaymentBondContact { get; set; }
        DateTime? PaymentBondDueDate { get; set; }
        string PaymentBondPhone { get; set; }
        bool PaymentBondReceived { get; set; }
        bool PaymentBondRequired { get; set; }
        string PaymentBondSurety { get; set; }
        double PerformanceBondAmount { get; set; }
        string PerformanceBondContact { get; set; }
        DateTime? PerformanceBondDueDate { get; set; }
        string PerformanceBondPhone { get; set; }
        bool PerformanceBondReceived { get; set; }
        bool PerformanceBondRequired { get; set; }
        string PerformanceBondSurety { get; set; }
        bool Printed { get; set; }
        double RetainagePercent { get; set; }
        DateTime? ScheduledCompletionDate { get; set; }
        DateTime? ScheduledStartDate { get; set; }
        string ScopeOfWork { get; set; }
        DateTime? SignedContractDueDate { get; set; }
        bool SignedContractReceived { get; set; }
        DateTime? StartupNotificationDate { get; set; }
        bool UnitPriceCommitment { get; set; }
        DateTime? VendorVerbalAppDueDate { get; set; }
        bool VendorVerbalApprovalRec { get; set; }
        string VendorVerbalApproval { get; set; }
        string VendorApprovalSignedBy { get; set; }
        DateTime? VendorApprovalSignedDate { get; set; }
        DateTime? DeliveryDate { get; set; }
        string FreeOnBoard { get; set; }
        string MiscAlpha5 { get; set; }
        DateTime? MiscDate2 { get; set; }
        DateTime? MiscDate3 { get; set; }
        string OrderedBy { get; set; }
        /// <summary>
        /// The ShipTo fields and the To fields below form two separate address blocks with the same
        /// five parts.
        /// </summary>
        string ShipToAddress1 { get; set; }
        string ShipToAddress2 { get; set; }
        string ShipToCity { get; set; }
        string ShipToState { get; set; }
        string ShipToZip { get; set; }
        string ShipVia { get; set; }
        string Terms { get; set; }
        string ToAddress1 { get; set; }
        string ToAddress2 { get; set; }
        string ToCity { get; set; }
        string ToState { get; set; }
        string ToZip { get; set; }
    }
}
