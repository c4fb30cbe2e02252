/*
 * Checks that calling CreateXml between rows neither repeats nor drops rows: after two NewRow and
 * AddKey rounds, the last XML holds exactly two Row elements.
 */
using System.Text.RegularExpressions;
using Sage.Logging.Audit;
using Xunit;

namespace Backend.Tests.SageLogging
{
	public class AuditRowChangeTests
	{
		[Fact]
		public void EachRowIsListedOnceAcrossRepeatedCreateXml()
		{
			var audit = new AuditRowChange { Table = "Customer" };
			audit.NewRow();
			audit.AddKey("Id", "1");
			audit.CreateXml();
			audit.NewRow();
			audit.AddKey("Id", "2");

			Assert.Equal(2, Regex.Matches(audit.CreateXml(), "<Row>").Count);
		}
	}
}
