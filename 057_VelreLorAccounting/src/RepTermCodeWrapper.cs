using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace VelreLor.Accounting
{
	/// <summary>
	/// Custom descriptions (the company's own terms for bracketed field codes such as "[20I]"), field widths and custom
	/// lists, through the native tcl calls of SafeNativeMethods.
	/// </summary>
	public static class RepTermCodeWrapper
	{
		private const int BUFFER_SIZE = 100;
		private const int DEFAULT_VALUE_SIZE = 50;
		private const int CUSTOM_LIST_SIZE = 4096;

		/// <summary>
		/// Term codes whose names, in brackets (with an F suffix for the capitalised form), ReplaceCustomDescriptions replaces.
		/// </summary>
		public enum TermCode
		{
			Job,
			Extra,
			CostCode
		}

		/// <summary>
		/// Replaces the bracketed field codes in source with their custom descriptions; the result has room for twice the source plus a margin.
		/// </summary>
		public static string ReplaceCustomDescriptions(string source)
		{
			return ReplaceCustomDescriptions(source.Length * 2 + BUFFER_SIZE, source);
		}

		/// <summary>
		/// Replaces the bracketed field codes in source with their custom descriptions, up to maxCharsAllowed characters.
		/// </summary>
		public static string ReplaceCustomDescriptions(int maxCharsAllowed, string source)
		{
			StringBuilder text = new StringBuilder(source, System.Math.Max(maxCharsAllowed, source.Length) + 1);
			SafeNativeMethods.tclPInvokeWrapperRepTermCode(maxCharsAllowed, text);
			return text.ToString();
		}

		/// <summary>
		/// The custom list of a field code; defaultValue gets the list's default entry.
		/// </summary>
		public static IList<string> GetCustomList(int fieldCode, out string defaultValue)
		{
			StringBuilder list = new StringBuilder(CUSTOM_LIST_SIZE + 1);
			StringBuilder defaultText = new StringBuilder(DEFAULT_VALUE_SIZE + 1);
			SafeNativeMethods.tclPInvokeWrapperGetCustomList(CUSTOM_LIST_SIZE, fieldCode, list, defaultText);
			defaultValue = defaultText.ToString();
			return list.Length == 0 ? new List<string>() : list.ToString().Split(',').Select(item => item.TrimStart()).ToList();
		}

		public static int GetFieldWidth(int fieldCode, int sectionNumber)
		{
			return SafeNativeMethods.tclPInvokeWrapperGetFieldWidth(fieldCode, sectionNumber);
		}

		public static bool GetCapitals(int fieldCode, int sectionNumber)
		{
			return SafeNativeMethods.tclPInvokeWrapperGetCapitals(fieldCode, sectionNumber) != 0;
		}

		public static bool GetRightJustify(int fieldCode, int sectionNumber)
		{
			return SafeNativeMethods.tclPInvokeWrapperGetRightJustify(fieldCode, sectionNumber) != 0;
		}

		/// <summary>
		/// The description of one section of a field code, with the modifier tokens applied.
		/// </summary>
		public static string GetSectionDescription(int fieldCode, int sectionNumber, string inModifierTokens)
		{
			StringBuilder description = new StringBuilder(BUFFER_SIZE + 1);
			SafeNativeMethods.tclPInvokeWrapper_GetSectionDescription(fieldCode, sectionNumber, description, new StringBuilder(inModifierTokens ?? string.Empty), BUFFER_SIZE);
			return description.ToString();
		}

		/// <summary>
		/// Whether input is a valid entry for the field section; outErrorMsg gets the native error text (up to maxCharsAllowedForError characters).
		/// </summary>
		public static bool IsValidEntry(int fieldCode, int sectionNumber, string input, ref string outErrorMsg, int maxCharsAllowedForError)
		{
			StringBuilder errorText = new StringBuilder(maxCharsAllowedForError + 1);
			bool valid = SafeNativeMethods.tclPInvokeWrapper_ValidEntry(fieldCode, sectionNumber, new StringBuilder(input ?? string.Empty), errorText, maxCharsAllowedForError) != 0;
			outErrorMsg = errorText.ToString();
			return valid;
		}
	}
}
