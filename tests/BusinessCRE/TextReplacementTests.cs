using System.Globalization;
using System.IO;
using System.Threading;
using Sage.Business.CRE;
using Xunit;

namespace Backend.Tests.BusinessCRE
{
	/// <summary>
	/// Texts read from a text service file, and #field# tokens filled from a record's values.
	/// </summary>
	public class TextReplacementTests
	{
		[Fact]
		public void FieldTokensAreFilledInRecordOrder()
		{
			string[] record = { "Acme", "INV-42", "$10.00" };
			FieldReplacementService service = new FieldReplacementService(record);
			Assert.Equal("Dear Acme, invoice INV-42 is due: $10.00.", service.ReplaceFields("Dear #name#, invoice #number# is due: #amount#."));
			Assert.Equal("No tokens", new FieldReplacementService(record).ReplaceFields("No tokens"));
			// A token on one line of several keeps the other lines; a "#" alone on a line is no token.
			Assert.Equal("Dear Acme,\r\nInvoice #42 is due.", new FieldReplacementService(new[] { "Acme" }).ReplaceFields("Dear #name#,\r\nInvoice #42 is due."));
			// Tokens beyond the supplied strings, or two "#" on a line when none are supplied, stay as written.
			Assert.Equal("Dear #name#, invoice INV-42.", new FieldReplacementService(new[] { "INV-42" }).ReplaceFields("Dear #name#, invoice #number#."));
			Assert.Equal("Orders #41 and #42", new FieldReplacementService().ReplaceFields("Orders #41 and #42"));
		}

		[Fact]
		public void TextItemsFollowTheCurrentCulture()
		{
			string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
			File.WriteAllText(file,
				"<Texts><Greeting><Item type=\"plain\"><culture lang=\"\" value=\"Hello\"/><culture lang=\"fr-FR\" value=\"Bonjour\"/></Item></Greeting>" +
				"<Menu><Item type=\"plain\" value=\"Open\"/><Item type=\"plain\" value=\"Ouvrir\" culture=\"fr-FR\"/></Menu></Texts>");
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			try
			{
				TextService texts = new TextService(file);
				Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
				Assert.Equal("Bonjour", texts.GetText("Greeting/Item"));
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				Assert.Equal("Hello", texts.GetText("Greeting/Item"));
				Assert.Equal(new object[] { "Open", "" }, texts.GetTextCollection("Menu").ToArray());
				Assert.Equal("", texts.GetText("Missing"));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
				File.Delete(file);
			}
		}
	}
}
