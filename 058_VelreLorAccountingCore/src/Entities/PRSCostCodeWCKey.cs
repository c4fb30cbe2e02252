namespace VelreLor.AccountingCore.Entities
{
	/// <summary>
	/// Primary Key of the <see cref="PRSCostCodeWC"/> entity
	/// </summary>
	public class PRSCostCodeWCKey
	{
		/// <summary>
		/// Group and Low_Cost_Code together identify a rule; the same low code may appear in
		/// different groups.
		/// </summary>
		public string Group { get; set; }

		public string Low_Cost_Code { get; set; }
	}
}
