namespace VelreLor.Accounting.DAL.Assemblers
{
	/// <summary>
	/// Field codes of the bank account record that CMBankAccountDataMapper maps; the same codes as 062's CMBankListDataMapper.
	/// </summary>
	public static class CMBankAccountAssembler
	{
		public const string BankAccount = "BANKACC";
		public const string Description = "BDESC";
	}
}
