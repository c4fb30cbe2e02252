namespace VelreLor.AccountingCore.BusinessEntity
{
	/// <summary>
	/// No given name, but it convenietly holds the fields we need for output,
	/// avoiding the entire Default Template being passed up to the client
	/// Commonly used to return data in extra select lists (i.e. combo boxes)
	/// </summary>
	public class JCMExtraForList
	{
		/// <summary>
		/// Code and description pair for extra pick lists.
		/// </summary>
		public string Extra { get; set; }
		public string Description { get; set; }
		
	}
}
