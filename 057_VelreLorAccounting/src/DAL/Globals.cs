namespace VelreLor.Accounting.DAL
{
	/// <summary>
	/// Key numbers the data mappers read their records by (key 0 is each record's primary key; VendSub is the commitment
	/// record's vendor-then-commitment key, key 2 in 062's JCMCommitmentDataMapper).
	/// </summary>
	public static class Globals
	{
		public enum CheckPaymentLookupKeys
		{
			Default = 0
		}

		public enum CommitmentCOKeys
		{
			Default = 0
		}

		public enum CCOItemKey
		{
			Default = 0
		}

		public enum CommittmentKeys
		{
			Default = 0,
			VendSub = 2
		}
	}
}
