namespace VelreLor.Accounting.DAL.Assemblers
{
	/// <summary>
	/// Field codes of the commitment item record that CommitmentItemLookupDataMapper maps; the same codes as 062's JCMCommitmentItemDataMapper.
	/// </summary>
	public static class CommitmentItemLookupAssembler
	{
		public const string CommitmentField = "ISUB";
		public const string ItemNumberField = "ITEM";
		public const string JobField = "IJOB";
	}
}
