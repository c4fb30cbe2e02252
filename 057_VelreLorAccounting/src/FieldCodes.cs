namespace VelreLor.Accounting
{
	/// <summary>
	/// Store all the possible defaults for general Connection management tasks.
	/// </summary>
	public struct FieldCodes
	{
		/// <summary>
		/// Field code for the AP Vendor field.
		/// </summary>
		public const int AP_VENDOR = 6;
		/// <summary>
		/// Field code for the AP Authorization field.
		/// </summary>
		public const int AP_AUTH = 38;
		/// <summary>
		/// Field code for the AR Reference field.
		/// </summary>
		public const int AR_REF = 356;
		/// <summary>
		/// Field code for the AR Customer field.
		/// </summary>
		public const int AR_CUSTOMER = 300;
		/// <summary>
		/// Field code for the Bank Account field.
		/// </summary>
		public const int CM_BANK_ACCOUNT = 7;
		/// <summary>
		/// Field code for the CN Contract field.
		/// </summary>
		public const int CN_CONTRACT = 303;
		/// <summary>
		/// Field code for the CN ContractItem field.
		/// </summary>
		public const int CN_CONTRACTITEM = 304;
		/// <summary>
		/// Field code for the EQ Revenue Code field.
		/// </summary>
		public const int EQ_REVENUE_CODE = 70;
		/// <summary>
		/// Field code for the JC Job field.
		/// </summary>
		public const int JC_JOB = 16;
		/// <summary>
		/// Field code for the JC Extra field.
		/// </summary>
		public const int JC_EXTRA = 15;
		/// <summary>
		/// Field code for the JC CostCode field.
		/// </summary>
		public const int JC_COST_CODE = 18;
		/// <summary>
		/// Field code for the JC Category field.
		/// </summary>
		public const int JC_CATEGORY = 12;
		/// <summary>
		/// Field code for the JC LastDraw field.
		/// </summary>
		public const int JC_LASTDRAW = 19;
		/// <summary>
		/// Field code for the JC CommittedCost field.
		/// </summary>
		public const int JC_COMMITTED_COST = 20;
		/// <summary>
		/// Field code for the JC Customer field.
		/// </summary>
		public const int JC_CUSTOMER = 72;
		/// <summary>
		/// Field code for the JC Change Management field.
		/// </summary>
		public const int JC_CHGMGMT = 573;
		/// <summary>
		/// Field code for the JC Change Management URL field.
		/// </summary>
		public const int JC_CHGMGMT_URL = 574;
		/// <summary>
		/// Field code for the JC Change Management Ref1 field.
		/// </summary>
		public const int JC_CHGMGMT_REF1 = 575;
		/// <summary>
		/// Field code for the JC Change Management Ref2 field.
		/// </summary>
		public const int JC_CHGMGMT_REF2 = 576;
		/// <summary>
		/// Field code for the PR Employee field.
		/// </summary>
		public const int PR_EMPLOYEE = 28;
		/// <summary>
		/// Field code for the PR Local field.
		/// </summary>
		public const int PR_LOCAL = 49;
		/// <summary>
		/// Field code for the GL Account field.
		/// </summary>
		public const int GL_ACCOUNT = 9;
		/// <summary>
		/// Field code for the TX Tax Group field.
		/// </summary>
		public const int TX_TAX_GROUP = 37;
	}
}
