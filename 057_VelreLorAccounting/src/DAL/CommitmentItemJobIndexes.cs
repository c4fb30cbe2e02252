namespace VelreLor.Accounting.DAL
{
	/// <summary>
	/// Key numbers of the commitment item record that CommitmentItemLookupDataMapper reads by (the keys 062's JCMCommitmentItemDataMapper lists).
	/// </summary>
	public enum CommitmentItemJobIndexes
	{
		IJOBISUB = 30,
		ISUBIJOB = 38
	}
}
