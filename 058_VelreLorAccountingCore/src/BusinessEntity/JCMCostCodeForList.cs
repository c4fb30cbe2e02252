namespace VelreLor.AccountingCore.BusinessEntity
{
	/// <summary>
	/// No given name, but it convenietly holds the fields we need for output,
	/// avoiding the entire Default Template being passed up to the client
	/// Commonly used to return data in cost-code select lists (i.e. combo boxes)
	/// </summary>
	public class JCMCostCodeForList
	{
		/// <summary>
		/// Holds cost-code list fields; the names here have no underscores, unlike
		/// JCMStandardCostCodeForList.
		/// </summary>
		public string CostCode { get; set; }
		public string Description { get; set; }
		public string ProductionUnitDesc { get; set; }
		public string AccumulateAs { get; set; }
		public string CostUnitDescription { get; set; }
	}
}
