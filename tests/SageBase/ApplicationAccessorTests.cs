/*
 * Writes a TS.APL file under a new DataRoot and creates an install folder for jc only, then reads
 * the applications through ApplicationAccessorWrapper. Each non-blank line is expected to give an
 * application keyed by its code, with NO_SHOW, UPDATES and BATCH_TOTALS read as flags. Only an
 * application whose install folder exists counts as installed and active.
 */
using System;
using System.IO;
using Sage.MINOVIO.ApplicationAccessor;
using Sage.MINOVIO.ApplicationAccessor.ComCallableWrappers;
using Xunit;

namespace Backend.Tests.SageBase
{
	[Collection("Sage.DataRoot")]
	public class ApplicationAccessorTests
	{
		[Fact]
		public void ListsTheApplicationsOfTsAplAndWhichAreInstalled()
		{
			var root = DataRoot.Create();
			var misc = Path.Combine(root, "accounting", "miscellaneous");
			Directory.CreateDirectory(misc);
			File.WriteAllText(Path.Combine(misc, "TS.APL"),
				"GL General   Ledger BATCH_TOTALS\n\nJC\tJob Cost NO_SHOW UPDATES\nGL General Ledger Again\nHOME\n");
			// The folder name is lower case, while the installed check below asks for JC.
			Directory.CreateDirectory(Path.Combine(root, "accounting", "install", "jc"));

			var accessor = new ApplicationAccessorWrapper();

			Assert.Equal(4, accessor.ApplicationCount);
			Assert.Equal(1, accessor.ActiveApplicationCount);
			Assert.Equal("JC", accessor.getActiveApplication(0).FieldApplicationAbbreviation);
			// The lookup by "jc" finds JC, so abbreviations match without regard to case.
			var jc = accessor.GetApplicationByAbbrev("jc");
			Assert.Equal("Job Cost", jc.ApplicationFullName);
			Assert.True(jc.NoShow && jc.Updates && !jc.BatchTotals);
			// The last line of a repeated code wins.
			Assert.Equal("General Ledger Again", accessor.GetApplicationByAbbrev("GL").ApplicationFullName);
			// A line with only the code is listed with an empty name.
			Assert.Equal("", accessor.GetApplicationByAbbrev("HOME").ApplicationFullName);
			Assert.False(accessor.IsApplicationInstalled("GL"));
			Assert.True(accessor.IsApplicationInstalled("JC"));
			// Changing the active application is expected to throw NotImplementedException.
			Assert.Throws<NotImplementedException>(() => accessor.SetActiveApplication("GL", true));
		}
	}
}
