// Written from its callers (062's job cost standard and general settings repositories pass it as GetFileNum's file code); no source of it was in the first commit.
namespace Sage.Accounting.Database
{
	/// <summary>Where a data file lives. DATABASE_ENTVAR is the company's (entity's) own data folder, the default: as a file code it asks for none in particular.</summary>
	public static class DATABASE_LOCATION
	{
		public const int DATABASE_ENTVAR = 0;
	}
}
