/*
 * Each test starts from a new DataRoot with an empty Config folder, registers companies and data
 * folders through CompanyListManager, and reads them back through CompanyList, a CRESession or
 * DataTable listings. Expected behaviour: paths end in a single backslash, company names match
 * without regard to case, and hidden folders stay in the register but drop out of the HideHidden
 * listing. A company disappears once its last folder is removed.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Backend.Tests.SageBase;
using Sage.Data.CRE;
using Xunit;

namespace Backend.Tests.SageDataCRE
{
	// The company register (Config\CpL.xsr) written through CompanyListManager and read back into a session.
	[Collection("Sage.DataRoot")]
	public class CompanyListTests
	{
		public CompanyListTests()
		{
			// A fresh root for every test means each register starts empty.
			Directory.CreateDirectory(Path.Combine(DataRoot.Create(), "Config"));
		}

		[Fact]
		public void RegisteredFolderFillsSessionAndHides()
		{
			// The doubled backslash and the trailing space are expected to come back as
			// "C:\Data\Acme\".
			CompanyListManager.AddNewCompanyAndPath("Acme", @"C:\Data\Acme\\ ", "Main books", 1);
			// Reusing the name adds a second folder of type 2 to the existing company rather than
			// creating a second company.
			CompanyListManager.AddNewCompanyAndPath("Acme", @"C:\Data\Acme2", "Second", 2);

			CompanyList list = CompanyList.GetList();
			Assert.Single(list.Companies);
			Assert.Equal(new[] { @"C:\Data\Acme\", @"C:\Data\Acme2\" }, new[] { list.Companies[0].DataFolders[0].DataFolderPath, list.Companies[0].DataFolders[1].DataFolderPath });
			Assert.Equal(2, list.Companies[0].DataFolders[1].DataFolderType);

			// Lower-case "acme" finds Acme, and the session receives the company's first folder.
			CRESession session = new CRESession { Company = "acme" };
			CompanyListManager.FillSession(session);
			Assert.Equal(list.Companies[0].CompanyId, session.CompanyId);
			Assert.Equal(@"C:\Data\Acme\", session.CompanyDataFolder);
			Assert.Equal(@"C:\Data\Acme\", session.GetObject("CompanyDataFolder"));

			// Hiding takes the path without its trailing backslash and still finds the stored
			// folder.
			CompanyListManager.HideDataFolder(@"C:\Data\Acme", true);
			DataTable shown = CompanyListManager.GetDataFolders(CompanyListManager.HiddenState.HideHidden);
			Assert.Equal(@"C:\Data\Acme2\", Assert.Single(shown.Rows.Cast<DataRow>())["DataFolderPath"]);
			// A hidden folder can still be read by its path.
			Assert.Equal("Main books", CompanyListManager.GetDataFolder(@"C:\Data\Acme").Rows[0]["DataFolderDescription"]);

			// The last folder moved away leaves its company out of the register.
			CompanyListManager.RemoveDataFolderPath(@"C:\Data\Acme");
			// Once the second folder is removed, the company has no folders left.
			CompanyListManager.RemoveDataFolderPath(@"C:\Data\Acme2");
			Assert.Empty(CompanyList.GetList().Companies);
		}

		[Fact]
		public void RenameChangingOnlyTheCaseRenames()
		{
			CompanyListManager.AddNewCompanyAndPath("Acme", @"C:\Data\Acme", "Main", 1);
			// A rename that only changes letter case must not be treated as a clash with the
			// existing name.
			CompanyListManager.RenameCompany("Acme", "ACME", @"C:\Data\Acme");
			Assert.Equal("ACME", Assert.Single(CompanyList.GetList().Companies).CompanyName);
		}

		[Fact]
		public void ListingWithoutHiddenFoldersKeepsThemInTheRegister()
		{
			CompanyListManager.AddNewCompanyAndPath("Acme ", @"C:\Data\Acme", "Main", 1);
			CompanyListManager.AddNewCompanyAndPath("Acme ", @"C:\Data\Old", "Old", 1);
			CompanyListManager.HideDataFolder(@"C:\Data\Old", true);

			Assert.Single(CompanyListManager.GetDataFolders(CompanyListManager.HiddenState.HideHidden).Rows);
			Assert.Equal(2, CompanyListManager.GetDataFolders(CompanyListManager.HiddenState.ShowHidden).Rows.Count);
		}

		[Fact]
		public void UnknownCompanyIsRejected()
		{
			CompanyListManager.AddNewCompanyAndPath("Acme", @"C:\Data\Acme", "Main", 1);
			// A company name not in the register makes FillSession throw ArgumentException.
			Assert.Throws<ArgumentException>(() => CompanyListManager.FillSession(new CRESession { Company = "Other" }));
		}
	}
}
