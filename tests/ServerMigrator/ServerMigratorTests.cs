using System;
using System.Data;
using System.IO;
using Backend.Tests.BusinessCRE;
using Backend.Tests.CompanyManagement;
using Sage.Messaging;
using Sage.Business.CRE;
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
			CompanySecurity.Create();
			// The journal's formatter listens on the desktop's EVENT board, here one with no host.
			string proxies = Directory.CreateDirectory(Path.Combine(MessagingConfigLocator.VersionFolderPath, "SupportedProxies")).FullName;
			File.WriteAllText(Path.Combine(proxies, "Event.xml"), "<SupportedProxies><SupportedProxy Type=\"" + typeof(FormattingTests.EventBoardSupport).AssemblyQualifiedName + "\"/></SupportedProxies>");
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
	}
}
