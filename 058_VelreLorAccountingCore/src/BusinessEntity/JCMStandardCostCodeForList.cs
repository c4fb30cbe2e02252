namespace VelreLor.AccountingCore.BusinessEntity
{
	/// <summary>
	/// No given name, but it convenietly holds the fields we need for output,
	/// avoiding the entire Default Template being passed up to the client
	/// Commonly used to return data in cost-code select lists (i.e. combo boxes)
	/// </summary>
	public class JCMStandardCostCodeForList
	{
		public string CostCode { get; set; }
		public string Description { get; set; }
		
		//Various 'inquiry' hits do not use the '_' in:  Production Unit Description, Cost Unit Description, and Accumulate As.  However, in the Standard/JCMStd interfaces, the
		//dropdown-field-selection lists shows them with a '_'.  Labels show them with a space.
		public string Production_Unit_Description { get; set; }
		public string Accumulate_As { get; set; }
		public string Cost_Unit_Description { get; set; }
		
	}
}
