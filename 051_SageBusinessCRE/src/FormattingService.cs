using System.Data;
using System.Runtime.InteropServices;
using Sage.Formatting;

namespace Sage.Business.CRE
{
	/// <summary>
	/// Formats text as the metadata and the custom descriptions, sections and lists of the current
	/// company say (or of the company data folder given), and replaces description tokens such as
	/// "[12.3PU]" with their descriptions.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class FormattingService : IFormattingService
	{
		/// <summary>
		/// How ModifyString changes a string.
		/// </summary>
		public enum Modifier
		{
			UpperCase,
			LowerCase
		}

		private FormatParser _parser;

		/// <summary>
		/// Formats for the current connection.
		/// </summary>
		public FormattingService()
		{
			_parser = FormatParser.GetParser(false);
		}

		/// <summary>
		/// Formats for the company data folder at the path.
		/// </summary>
		public FormattingService(string accountingDataPath, string userId, string password)
		{
			_parser = FormatParser.GetParser(accountingDataPath, userId, password, false);
		}

		public static string ModifyString(string input, Modifier modifier)
		{
			return FormatParser.ModifyString(input, modifier == Modifier.UpperCase ? "U" : "L");
		}

		public string ReplaceDescriptions(string input)
		{
			return _parser.ReplaceDescriptions(input);
		}

		/// <summary>
		/// Raw text writes tokens as "%%12" words instead of "[12]".
		/// </summary>
		public string ReplaceRawDescriptions(string input)
		{
			return _parser.ReplaceDescriptions(FormatParser.ReplacePercentsWithDelims(input));
		}

		public void Refresh()
		{
			_parser = FormatParser.GetParser(true);
		}

		public void RefreshWithPath(string accountingDataPath, string userId, string password)
		{
			_parser = FormatParser.GetParser(accountingDataPath, userId, password, true);
		}

		public string FormatText(int field, int section, string input)
		{
			return _parser.Formatter.FormatText(field, section, input);
		}

		public string FormatText(string tableName, string fieldName, string input)
		{
			return _parser.Formatter.FormatText(tableName, fieldName, input);
		}

		public string FormatText(string tableName, string fieldName, string input, int sectionNumber)
		{
			return _parser.Formatter.FormatText(tableName, fieldName, input, sectionNumber);
		}

		public string UnformatText(string tableName, string fieldName, string input)
		{
			return _parser.Formatter.UnformatText(tableName, fieldName, input);
		}

		public string GetSection(string tableName, string fieldName, int sectionNum, string text)
		{
			return _parser.Section.GetSection(tableName, fieldName, sectionNum, text);
		}

		public string GetSectionByFieldCodeAndSectionNumber(int fieldcode, int sectionNumber, int section, string text)
		{
			return _parser.Section.GetSectionByFieldCodeAndSectionNumber(fieldcode, sectionNumber, section, text);
		}

		public int GetSectionCount(string tableName, string fieldName)
		{
			return _parser.Section.GetSectionCount(tableName, fieldName);
		}

		public int GetSectionLength(int field, int section)
		{
			return _parser.Reader.Length(field, section);
		}

		public string GetSectionDescription(int field, int section)
		{
			return _parser.Reader.Description(field, section);
		}

		public int GetCustomLength(int field, int section)
		{
			return _parser.Reader.Length(field, section, true);
		}

		public DataTable GetCustomListForFieldCode(int fieldCode)
		{
			return _parser.Reader.CustomListTable(fieldCode);
		}

		public DataTable GetSanitizedCustomListForFieldCode(int fieldCode)
		{
			return _parser.Reader.SanitizedCustomListTable(fieldCode);
		}

		public ICustomListInformation GetCustomListInformation(DataRow customListRow)
		{
			return new CustomListInformation(customListRow);
		}

		public DataTable GetSectionsForFieldCode(int fieldCode, int section)
		{
			return _parser.Reader.SectionsTable(fieldCode, section);
		}
	}
}
