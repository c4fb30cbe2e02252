namespace VelreLor.AccountingCore.BusinessEntity
{
	/// <summary>
	/// No given name, but it convenietly holds the fields we need for output,
	/// avoiding the entire Default Template being passed up to the client
	/// Commonly used to return data in job select lists (i.e. combo boxes)
	/// </summary>
	public class JCMJobForList
	{
		/// <summary>
		/// Code and description pair for job pick lists.
		/// </summary>
		public string Job { get; set; }
		public string Description { get; set; }
		
	}
}
