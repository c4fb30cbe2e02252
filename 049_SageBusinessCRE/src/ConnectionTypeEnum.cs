namespace Sage.Business.CRE
{
	/// <summary>
	/// Defines what meta data connection is to be used.
	/// </summary>
	enum ConnectionTypeEnum
	{
		/// <summary>
		/// Zero makes Accounting the default; System is 1.
		/// </summary>
		Accounting = 0,
		System
	}
}
