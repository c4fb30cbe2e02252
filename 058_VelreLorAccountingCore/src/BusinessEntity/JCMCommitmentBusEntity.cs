namespace VelreLor.AccountingCore.BusinessEntity
{
	using System.Linq;
	using VelreLor.AccountingCore.Entities;

	/// <summary>
	/// No given name, but it convenietly holds the fields we need for output,
	/// avoiding the entire Default Template being passed up to the client
	/// This is different from the Entities/JCMCommitment.cs, which is an SData default template
	/// </summary>
	public class JCMCommitmentBusEntity
	{
		/// <summary>
		/// Pairs the full commitment template with the vendor name for output.
		/// </summary>
		public JCMCommitment Commitment { get; set; }
		public string VendorName { get; set; }
	}
}
