using System;
using System.Collections;

namespace VelreLor.Accounting.Domain
{
	/// <summary>
	/// One insurance type of one commitment, as CommitmentInsuranceMgr splits it out of the commitment's flat record.
	/// </summary>
	public class CommitmentInsurance : ICommitmentInsurance
	{
		/// <summary>
		/// The column groups of the flat commitment record, one per insurance type.
		/// </summary>
		public enum CommitmentInsuranceType
		{
			WorkersComp,
			Automobile,
			GeneralLiability,
			Umbrella,
			Miscellaneous1,
			Miscellaneous2
		}

		public string Commitment { get; set; }
		public string Vendor { get; set; }
		public CommitmentInsuranceType Type { get; set; }
		public string Company { get; set; }
		public string Policy { get; set; }
		public DateTime? EffectiveDate { get; set; }
		public DateTime? ExpirationDate { get; set; }
		public double Limit { get; set; }
		public bool Received { get; set; }
		public bool Required { get; set; }
		public bool Override { get; set; }
		public DateTime? ReceivedDate { get; set; }
		public string ReceivedBy { get; set; }
		public DateTime DateTimeStamp { get; set; }
		public ArrayList Links { get; set; }
		public string Notes { get; set; }
	}
}
