namespace VelreLor.AccountingCore.BusinessEntity
{
	/// <summary>
	/// No given name, but it convenietly holds the fields we need for output,
	/// avoiding the entire Default Template being passed up to the client
	/// Commonly used to return data in cost-code select lists (i.e. combo boxes)
	/// </summary>
	public class JCMStandardCategoryForList
	{
		public string Category { get; set; }
		public string Description { get; set; }

		/// <summary>
		/// Underscored names match the field-selection lists of the standard interfaces rather than
		/// the inquiry field names.
		/// </summary>
		public string Accumulate_As { get; set; }
		public string Cost_Unit_Description { get; set; }
		
	}
}
