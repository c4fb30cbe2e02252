namespace VelreLor.Accounting.DAL.Assemblers
{
	/// <summary>
	/// Field codes of the commitment item record that CommitmentItemJobSearchDataMapper maps; the same codes as 062's JCMCommitmentItemDataMapper.
	/// </summary>
	public static class CommitmentItemJobSearchAssembler
	{
		public const string CommitmentField = "ISUB";
		public const string ItemNumberField = "ITEM";
		public const string JobField = "IJOB";
	}
}
