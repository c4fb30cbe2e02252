/*
 * Holds one secondary vendor row as plain settable properties: the primary vendor and commitment
 * it sits under, its lien waiver, certified report and joint check flags, amounts, release
 * tracking, contact details, operator and time stamps, and links and notes. No member has logic.
 */
using System;
using System.Collections;

namespace VelreLor.Accounting.Domain
{
	/// <summary>
	/// A secondary vendor (supplier or sub-tier) of a commitment's primary vendor.
	/// </summary>
	public class JCSecondaryVendor : IJCSecondaryVendor
	{
		public double SecondaryVendorId { get; set; }
		public string PrimaryVendor { get; set; }
		public string Commitment { get; set; }
		public string SecondaryVendorName { get; set; }
		public string Relationship { get; set; }
		public string ABContactId { get; set; }
		public bool CreateLienWaivers { get; set; }
		public bool RequireCertifiedReports { get; set; }
		public bool RequireJointCheck { get; set; }
		public double Amount { get; set; }
		public double AmountPaidviaJoint { get; set; }
		public string Description { get; set; }
		/// <summary>
		/// Date and ReleaseRecvdDate are nullable, so an unset date stays null. DateTimeStamp is
		/// not nullable and defaults to DateTime.MinValue.
		/// </summary>
		public DateTime? Date { get; set; }
		public bool ReleaseRecvd { get; set; }
		public DateTime? ReleaseRecvdDate { get; set; }
		public string EmailAddress { get; set; }
		public string PhoneNumber { get; set; }
		public bool Miscellaneous { get; set; }
		public string OperatorStamp { get; set; }
		public DateTime DateTimeStamp { get; set; }
		public ArrayList Links { get; set; }
		public string Notes { get; set; }
	}
}
