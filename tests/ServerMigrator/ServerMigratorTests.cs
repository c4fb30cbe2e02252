using System;
using System.Data;
using System.IO;
using Backend.Tests.BusinessCRE;
using Backend.Tests.CompanyManagement;
using Microsoft.Win32;
using Sage.Messaging;
using Sage.Business.AOF;
using Sage.Business.CRE;
using Sage.Business.Security;
using Sage.Configuration;
using Sage.Data.CRE;
using Sage.Business.MINOVIO.ServerMigrator;
using Sage.Business.STO.ServerMigrator;
using Xunit;

namespace Backend.Tests.ServerMigrator
{
	/// <summary>
	/// The server data migrator copies a selected company's data folder to its new location,
	/// registers the new folder for the company, moves the company's access role to it and leaves
	/// the old location in the new folder.
	/// </summary>
	[Collection("Sage.DataRoot")]
	public class ServerMigratorTests
	{
		[Fact]
		public void DataFolderIsCopiedAndRegisteredAtTheNewLocation()
		{
			Setup();
			string root = Path.Combine(Path.GetTempPath(), "migrator-" + Guid.NewGuid().ToString("N"));
			string oldFolder = Path.Combine(root, "old", "Acme");
			string newFolder = Path.Combine(root, "new", "Acme");
			Directory.CreateDirectory(Path.Combine(oldFolder, "Sub"));
			File.WriteAllText(Path.Combine(oldFolder, "GL.DAT"), "ledger");
			File.WriteAllText(Path.Combine(oldFolder, "Sub", "AP.DAT"), "payables");
			CompanyManagementService cms = new CompanyManagementService();
			cms.AddCompanyAndPath("Acme", oldFolder, "Main books", 1);

			DataTable companies = new DataTable();
			foreach (string column in new[] { Constants.SelectColumnName, Constants.CompanyNameColumnName, Constants.CompanyDescriptionColumnName, Constants.OldDataColumnName, Constants.NewDataColumnName })
				companies.Columns.Add(column);
			companies.Rows.Add("True", "Acme", "Main books", oldFolder, newFolder);
			MigrateFiles migrator = new MigrateFiles { JournalFilePath = Path.Combine(root, "journal.pdf") };
			migrator.MigrateDataFolders(companies, new DataTable(), new DataTable(), MigrateFiles.DataMigrationProcessType.MigrateDataFolders);

			Assert.Equal("ledger", File.ReadAllText(Path.Combine(newFolder, "GL.DAT")));
			Assert.Equal("payables", File.ReadAllText(Path.Combine(newFolder, "Sub", "AP.DAT")));
			Assert.Equal(oldFolder, Utility.ReadOldServerLocation(newFolder));
			Assert.Equal("Acme", cms.CompanyNameForDataFolderPath(newFolder));
			Directory.Delete(root, true);
		}

		/// <summary>
		/// After the server's files are moved, each application with a report or inquiry menu on
		/// the server has its reports or inquiries security category, held by the Application
		/// Administrator.
		/// </summary>
		[Fact]
		public void ServerMigrationGivesTheMenusApplicationsTheirSecurityCategories()
		{
			IEntityService es = Setup();
			RoleServices roles = new RoleServices { EntityService = es };
			roles.NewRole();
			roles.CachedRole.RoleName = "Application Administrator";
			roles.SaveRole();
			string reports = Directory.CreateDirectory(PathRegistrar.ResolveUrl("tspath://Accounting.Reports")).FullName;
			File.WriteAllText(Path.Combine(reports, "AR.MNU"), "");
			File.WriteAllText(Path.Combine(reports, "PJUSER.MNU"), "");
			File.WriteAllText(Path.Combine(reports, "GLOTHER.MNU"), "");
			File.WriteAllText(Path.Combine(Directory.CreateDirectory(PathRegistrar.ResolveUrl("tspath://Accounting.Inquiries")).FullName, "GL.INQ"), "");
			string root = Path.Combine(Path.GetTempPath(), "migrator-" + Guid.NewGuid().ToString("N"));
			string source = Path.Combine(root, "old");
			foreach (string folder in new[] { @"Accounting\Dict", @"Accounting\Inquiry", @"Accounting\Report", "Word Templates" })
				Directory.CreateDirectory(Path.Combine(source, folder));
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Timberline\General"))
				key.SetValue("Application Data Directory", Directory.CreateDirectory(Path.Combine(root, "new")).FullName);
			// The security entities live in the process: what the migration's task security upgrade
			// and this test add is taken out again at the end.
			string[] changed = { SecurityEntities.Activity, SecurityEntities.ActivityCategory, SecurityEntities.RoleActivity, SecurityEntities.RoleCategory, SecurityEntities.CategoryActivity };
			DataTable[] before = Array.ConvertAll(changed, entity => es.GetEntity(entity, entity, false).Tables[0].Copy());
			// The host hands the security steps its session through the thread's working set.
			using (Sage.AOF.WorkingSet ws = new Sage.AOF.WorkingSet())
			{
				ws.AddValue(Sage.AOF.Constants.Session, CRESessionFactory.GetCRESession(), Sage.AOF.WorkingSetScope.Thread);
				try
				{
					new MigrateFiles { JournalFilePath = Path.Combine(root, "journal.pdf") }.Migrate(source);
				}
				finally
				{
					ws.RemoveValue(Sage.AOF.Constants.Session, Sage.AOF.WorkingSetScope.Thread);
					Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Timberline", false);
				}
			}

			ActivityCategoryServices categories = new ActivityCategoryServices { EntityService = es };
			foreach (string name in new[] { "AR Reports", "PJ Reports", "GL Inquiries" })
			{
				categories.GetActivityCategory(ActivityCategoryClass.GetIdFromName(es, name));
				Assert.True(categories.CategoryRolesRelations.AssociationExistsByName("Application Administrator"), name);
			}
			Assert.Null(ActivityCategoryClass.GetIdFromName(es, "GL Reports"));
			for (int i = 0; i < changed.Length; i++)
			{
				DataSet data = es.GetEntity(changed[i], changed[i], false);
				foreach (DataRow row in data.Tables[0].Rows)
					row.Delete();
				es.UpdateEntity(data);
				data = es.GetEntity(changed[i], changed[i], false);
				foreach (DataRow row in before[i].Rows)
					data.Tables[0].Rows.Add(row.ItemArray);
				es.UpdateEntity(data);
			}
			Directory.Delete(root, true);
		}

		/// <summary>
		/// A location whose name is not a folder name, or that is not on a share (UNC), is refused
		/// before the disk is touched. (Past these rules the validator reads the folder's access
		/// control list, which Mono does not support: there every location is refused as access
		/// denied.)
		/// </summary>
		[Fact]
		public void ValidatorRefusesAnInvalidOrLocalLocation()
		{
			ServerLocationValidator badName = new ServerLocationValidator { ServerLocation = "bad\0name", ValidationEnabledForUNCPath = false };
			Assert.Throws<InvalidFolderException>(() => badName.ValidateServerLocation());
			ServerLocationValidator local = new ServerLocationValidator { ServerLocation = Path.GetTempPath() };
			Assert.Throws<InvalidFolderException>(() => local.ValidateServerLocation());
		}

		private static IEntityService Setup()
		{
			IEntityService es = CompanySecurity.Create();
			// The journal's formatter listens on the desktop's EVENT board, here one with no host.
			string proxies = Directory.CreateDirectory(Path.Combine(MessagingConfigLocator.VersionFolderPath, "SupportedProxies")).FullName;
			File.WriteAllText(Path.Combine(proxies, "Event.xml"), "<SupportedProxies><SupportedProxy Type=\"" + typeof(FormattingTests.EventBoardSupport).AssemblyQualifiedName + "\"/></SupportedProxies>");
			return es;
		}
	}
}
