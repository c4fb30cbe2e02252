namespace VelreLor.AccountingCore.BusinessEntity
{
	/// <summary>
	/// No given name, but it convenietly holds the fields we need for output,
	/// avoiding the entire Default Template being passed up to the client
	/// Commonly used to return data in  select lists (i.e. combo boxes)
	/// </summary>
	public class PJSpecSectionForList
	{
		/// <summary>
		/// Code and description pair for spec section pick lists.
		/// </summary>
		public string SpecSection { get; set; }
		public string Description { get; set; }		
	}
}
