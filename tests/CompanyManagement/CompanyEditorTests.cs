/*
 * Sets up two companies in the register and gives Acme's role two users. It then checks the
 * editor's company table and its access columns, and copies Acme's users to Birch twice. Finally
 * it deletes Acme from the table, the editor's list and the register.
 */
using System.Data;
using System.Linq;
using Sage.Business.AOF;
using Sage.Business.CRE;
using Sage.Business.Security;
using SecurityCompanyEditor;
using Xunit;

namespace Backend.Tests.CompanyManagement
{
	/// <summary>
	/// The security company editor lists the company access roles, copies their users and deletes
	/// a company with its register entry.
	/// </summary>
	[Collection("Sage.DataRoot")]
	public class CompanyEditorTests
	{
		[Fact]
		public void CompanyUsersAreListedCopiedAndDeleted()
		{
			// Starts a fresh data root and security entities that hold users U0 and U1.
			IEntityService es = CompanySecurity.Create("ann", "bob");
			CompanyManagementService cms = new CompanyManagementService();
			cms.AddCompanyAndPath("Acme", @"C:\Data\Acme", "Main books", 1);
			cms.AddCompanyAndPath("Birch", @"C:\Data\Birch", "Birch books", 1);
			RoleServices roles = new RoleServices { EntityService = es };
			// Loads Acme's access role so that its users can be added and saved; the saved role's
			// id is what the editor shows as Acme's company id.
			roles.GetRoleByName(CompanySecurityRole.CompanyToRoleName("Acme", @"C:\Data\Acme"));
			roles.RoleUsersRelations.AddAssociationById("U0");
			roles.RoleUsersRelations.AddAssociationById("U1");
			roles.SaveRole();
			string acme = roles.CachedRole.SecurityRoleId;

			CompanyEditor editor = new CompanyEditor();
			DataRow[] rows = editor._dvCompanyTable.Rows.Cast<DataRow>().ToArray();
			Assert.Equal(new[] { "Acme", "Birch" }, rows.Select(r => (string)r[CompanyEditor.CompanyNameColumn]));
			Assert.Equal("Main books", rows[0][CompanyEditor.DataFolderDescriptionColumn]);
			Assert.Equal("yes", rows[0][CompanyEditor.ExistsInCPLColumn]);
			Assert.Equal("yes", rows[0][CompanyEditor.LimitedUsersAssignedColumn]);
			// Birch's role has no users, so it shows no limited users.
			Assert.Equal("no", rows[1][CompanyEditor.LimitedUsersAssignedColumn]);
			string birch = (string)rows[1][CompanyEditor.CompanyIdColumn];
			Assert.Equal(acme, rows[0][CompanyEditor.CompanyIdColumn]);

			Assert.True(editor.CopyUsersToCompany(acme, birch));
			// A second copy also succeeds, and the user list below still holds each user once.
			Assert.True(editor.CopyUsersToCompany(acme, birch));
			Assert.Equal(new[] { "ann", "bob" }, editor.CompanyUserList(birch).Rows.Cast<DataRow>().Select(r => (string)r["User Name"]).OrderBy(n => n));

			editor.DeleteCompany(acme);
			Assert.Equal("Birch", (string)editor._dvCompanyTable.Rows.Cast<DataRow>().Single()[CompanyEditor.CompanyNameColumn]);
			Assert.Equal(new[] { "Birch" }, editor._CompanyList);
			Assert.False(cms.CompanyExists("Acme"));
		}
	}
}
