/*
 * Declares a lien waiver record: its IDs and vendor level, the job, commitment and invoice it
 * covers, and its amounts. It also holds issue and through dates; receipt, void and override
 * flags; and the payment it is tied to by ID, type, bank account, check or credit card.
 */
using System;
using System.Collections;

namespace VelreLor.Accounting.Domain
{
    [CLSCompliant(false)]
    public interface ILienWaiverCompliance
    {
        double LienWaiverId { get; set; }
        double PrimaryLienWaiverId { get; set; }
        string PrimaryVendor { get; set; }
        double SecondaryVendorId { get; set; }
        string SecondaryVendorRelationship { get; set; }
        short LienWaiverType { get; set; }
        short VendorLevel { get; set; }
        string Job { get; set; }
        string Commitment { get; set; }
        string Invoice { get; set; }
        string CreditCardRefNum { get; set; }
        string EFTRefNum { get; set; }
        double LienWaiverAmount { get; set; }
        double InvoiceAmount { get; set; }
        DateTime? DateIssued { get; set; }
        DateTime? ThroughDate { get; set; }
        bool Received { get; set; }
        bool Voided { get; set; }
        DateTime? DateReceived { get; set; }
        string ReceivedBy { get; set; }
        bool Override { get; set; }
        double PaymentID { get; set; }
        short PaymentType { get; set; }
        string BankAccount { get; set; }

        /// <summary>
        /// Check is uint, the same type as Check in IJCNewTransaction; that unsigned type is why
        /// CLSCompliant(false) is set on both the interface and the member.
        /// </summary>
        [CLSCompliant(false)]
        uint Check { get; set; }
        double CreditCardID { get; set; }
        string OriginalLWSource { get; set; }
        string OperatorStamp { get; set; }
        DateTime DateTimeStamp { get; set; }
        ArrayList Links { get; set; }
        string Notes { get; set; }
    }
}
