using System;

namespace VelreLor.Accounting.Domain
{
	/// <summary>
	/// A lien waiver received through quick receive, one row of the AP invoice lien waiver file.
	/// </summary>
	public class LienWaiverQuickReceive : ILienWaiverQuickReceive
	{
		public double LWQuickReceiveId { get; set; }
		public string PrimaryVendor { get; set; }
		public double SecondaryVendorId { get; set; }
		public string SecondaryVendorRelationship { get; set; }
		public short LienWaiverType { get; set; }
		public short VendorLevel { get; set; }
		public string Job { get; set; }
		public string Commitment { get; set; }
		public string Invoice { get; set; }
		public double LienWaiverAmount { get; set; }

		/// <summary>
		/// The amount as a grid shows it (read only).
		/// </summary>
		public double LienWaiverAmountForDisplay
		{
			get { return LienWaiverAmount; }
		}

		public double InvoiceAmount { get; set; }
		public DateTime? DateIssued { get; set; }
		public DateTime? ThroughDate { get; set; }
		public bool Received { get; set; }
		public DateTime? DateReceived { get; set; }
		public string ReceivedBy { get; set; }
		public string OperatorStamp { get; set; }
		public DateTime DateTimeStamp { get; set; }
	}
}
