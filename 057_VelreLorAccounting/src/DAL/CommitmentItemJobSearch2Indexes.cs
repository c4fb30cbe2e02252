namespace VelreLor.Accounting.DAL
{
	/// <summary>
	/// Key numbers of the commitment item record that CommitmentItemJobSearchDataMapper reads by (the key 062's JCMCommitmentItemDataMapper lists).
	/// </summary>
	public enum CommitmentItemJobSearch2Indexes
	{
		IJOBISUB = 30
	}
}
