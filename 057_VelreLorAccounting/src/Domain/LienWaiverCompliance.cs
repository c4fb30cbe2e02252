/*
 * Carries one lien waiver row as plain settable properties: the vendor and secondary vendor it
 * belongs to, the job, commitment and invoice or payment it covers, amounts, issue, through and
 * receipt dates, received, voided and override flags, and stamps, links and notes. It has no
 * logic.
 */
using System;
using System.Collections;

namespace VelreLor.Accounting.Domain
{
	/// <summary>
	/// One lien waiver of a vendor (or secondary vendor) for a job, commitment, invoice or payment.
	/// </summary>
	[CLSCompliant(false)]
	public class LienWaiverCompliance : ILienWaiverCompliance
	{
		public double LienWaiverId { get; set; }
		public double PrimaryLienWaiverId { get; set; }
		public string PrimaryVendor { get; set; }
		public double SecondaryVendorId { get; set; }
		public string SecondaryVendorRelationship { get; set; }
		public short LienWaiverType { get; set; }
		public short VendorLevel { get; set; }
		public string Job { get; set; }
		public string Commitment { get; set; }
		public string Invoice { get; set; }
		public string CreditCardRefNum { get; set; }
		public string EFTRefNum { get; set; }
		public double LienWaiverAmount { get; set; }
		public double InvoiceAmount { get; set; }
		/// <summary>
		/// The date properties are nullable so an unset date is null. DateTimeStamp alone is a
		/// plain DateTime.
		/// </summary>
		public DateTime? DateIssued { get; set; }
		public DateTime? ThroughDate { get; set; }
		public bool Received { get; set; }
		public bool Voided { get; set; }
		public DateTime? DateReceived { get; set; }
		public string ReceivedBy { get; set; }
		public bool Override { get; set; }
		public double PaymentID { get; set; }
		public short PaymentType { get; set; }
		public string BankAccount { get; set; }
		/// <summary>
		/// Check is a uint, which is not CLS-compliant, and that is why the class carries
		/// CLSCompliant(false).
		/// </summary>
		public uint Check { get; set; }
		public double CreditCardID { get; set; }
		public string OriginalLWSource { get; set; }
		public string OperatorStamp { get; set; }
		public DateTime DateTimeStamp { get; set; }
		public ArrayList Links { get; set; }
		public string Notes { get; set; }
	}
}
