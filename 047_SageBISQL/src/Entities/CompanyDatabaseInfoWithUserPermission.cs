using System.Diagnostics.CodeAnalysis;

namespace Sage.BISQL.Entities
{
	/// <summary>Company database details together with whether a user may access the company.</summary>
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	[SuppressMessage("ReSharper", "UnassignedField.Global")]
	public class CompanyDatabaseInfoWithUserPermission
	{
		/// <summary>
		/// These fields are filled from query results and are otherwise unassigned.
		/// </summary>
		public string CompanyName;

		public string DatabaseName;

		public string Description;

		public string PervasiveDataFolder;

		/// <summary>
		/// This is true when UserName may open this company's database.
		/// </summary>
		public bool UserHasPermissionToAccessCompany;

		public string UserName;
	}
}
