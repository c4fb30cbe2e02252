using System;

namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Key pair of job and extra; it has no change notification, so setting its properties alone
	/// raises no event on any record.
	/// </summary>
	public class JCMExtraKey
	{
		/// <summary>
		/// JOB The number that identifies the job., Required
		/// Max length: 12
		/// Format: ^\s*$
		/// </summary>
		public System.String Job { get; set; }
		/// <summary>
		/// EXTRA This field use the first six letters of the vendor number or customer number to be used as work order ID. Used in JC06200.If JC06200 is not used this may be all zeros.
		/// Max length: 6
		/// Format: ^\s*$
		/// </summary>
		public System.String Extra { get; set; }
	}
}
