/*
 * Declares a lighter lien waiver receipt record that shares most field names and types with
 * ILienWaiverCompliance but has no payment, void or override fields.
 */
using System;

namespace VelreLor.Accounting.Domain
{
    public interface ILienWaiverQuickReceive
    {
        double LWQuickReceiveId { get; set; }
        string PrimaryVendor { get; set; }
        double SecondaryVendorId { get; set; }
        string SecondaryVendorRelationship { get; set; }
        short LienWaiverType { get; set; }
        short VendorLevel { get; set; }
        string Job { get; set; }
        string Commitment { get; set; }
        string Invoice { get; set; }
        double LienWaiverAmount { get; set; }
        /// <summary>
        /// LienWaiverAmountForDisplay is get-only beside the settable LienWaiverAmount; its value
        /// comes from the implementer.
        /// </summary>
        double LienWaiverAmountForDisplay { get; }
        double InvoiceAmount { get; set; }
        DateTime? DateIssued { get; set; }
        DateTime? ThroughDate { get; set; }
        bool Received { get; set; }
        DateTime? DateReceived { get; set; }
        string ReceivedBy { get; set; }
        string OperatorStamp { get; set; }
        DateTime DateTimeStamp { get; set; }
    }
}
