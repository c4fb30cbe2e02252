using System.Data;
using System.IO;
using System.Linq;
using Backend.Tests.SageBase;
using Sage.AOF;
using Sage.Business.AOF;
using Sage.Business.CRE;
using Sage.Business.Security;
using Sage.Data.CRE;
using Xunit;

namespace Backend.Tests.CompanyManagement
{
	/// <summary>
	/// The company manager keeps the company register (Config\CpL.xsr under the data root) and a
	/// security role per company and data folder in the security entities.
	/// </summary>
	[Collection("Sage.DataRoot")]
	public class CompanyManagementTests
	{
		public CompanyManagementTests()
		{
			CompanySecurity.Create();
		}

		[Fact]
		public void CompaniesAreAddedRenamedAndHidden()
		{
			CompanyManagementService cms = new CompanyManagementService();
			cms.AddCompanyAndPath("Acme", @"C:\Data\Acme", "Main books", 1);
			cms.AddCompanyAndPath("Acme", @"C:\Data\Acme2", "Second", 1);
			cms.AddCompanyAndPath("Birch", @"C:\Data\Birch", "Birch books", 1);

			Assert.True(cms.CompanyExists("Acme"));
			Assert.True(cms.CompanyHasMultipleDataFolders("Acme"));
			Assert.Equal(3, cms.GetAllCompaniesAndFolders().Rows.Count);
			Assert.Equal("Acme", cms.CompanyNameForDataFolderPath(@"C:\Data\Acme2"));
			Assert.Equal(CompanyManagementService.DataFolderPathStatus.ExistsButNotForGivenCompany, cms.DataFolderPathPartOfCompany(@"C:\Data\Birch", "Acme"));
			// Each company folder got its access role.
			RoleServices roles = new RoleServices { EntityService = EntityServiceFactory.Create(CRESessionFactory.GetCRESession()) };
			roles.GetRoleByName(CompanySecurityRole.CompanyToRoleName("Birch", @"C:\Data\Birch"));
			Assert.NotNull(roles.CachedRole);
			// A folder already listed for another company is left to it: no entry and no role.
			cms.AddCompanyAndPath("Acme", @"C:\Data\Birch", "Birch books", 1);
			Assert.Equal("Birch", cms.CompanyNameForDataFolderPath(@"C:\Data\Birch"));
			roles.GetRoleByName(CompanySecurityRole.CompanyToRoleName("Acme", @"C:\Data\Birch"));
			Assert.Null(roles.CachedRole);

			cms.RenameCompany("Birch", "Cedar", @"C:\Data\Birch");
			Assert.False(cms.CompanyExists("Birch"));
			Assert.Equal("Cedar", cms.CompanyNameForDataFolderPath(@"C:\Data\Birch"));
			roles.GetRoleByName(CompanySecurityRole.CompanyToRoleName("Cedar", @"C:\Data\Birch"));
			Assert.NotNull(roles.CachedRole);

			CompanyListManager.HideDataFolder(@"C:\Data\Acme2", true);
			Assert.Equal(CompanyManagementService.DataFolderPathStatus.ExistsForGivenCompanyButHidden, cms.DataFolderPathPartOfCompany(@"C:\Data\Acme2", "Acme"));
			Assert.DoesNotContain(@"C:\Data\Acme2\", cms.GetAllCompaniesAndFolders().Rows.Cast<DataRow>().Select(r => (string)r["DataFolderPath"]));
			// Adding the hidden folder again shows it again.
			cms.AddCompanyAndPath("Acme", @"C:\Data\Acme2", "Second", 1);
			Assert.Equal(3, cms.GetAllCompaniesAndFolders().Rows.Count);

			cms.RemoveDataFolderPath(@"C:\Data\Acme2");
			Assert.False(cms.CompanyHasMultipleDataFolders("Acme"));
		}
	}
}
