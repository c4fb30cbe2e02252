using System;
using System.Text;
using System.Runtime.Serialization;
using System.Globalization;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace Sage.Windows.Forms.SyncfusionExtensions
{
	/// <summary>
	/// FormattedTextBoxGridCellModel uses the same mechanism as the MaskEdit to add masking capabilities to a grid cell.
	/// 
	/// The following example illustrates how to set format and replacement strings for the GridControl:
	/// 
	///		// ZIP code - maskedEditGrid1[1, 2]
	///		FormattedTextBoxGridCellModel formattedTextBoxModel1 = new FormattedTextBoxGridCellModel(this.maskedEditGrid1.Model);
	///		this.maskedEditGrid1[1,2].CellModel = formattedTextBoxModel1;
	///		this.maskedEditGrid1[1,2].MaskEdit.ClipMode = ClipModes.ExcludeLiterals;
	///		this.maskedEditGrid1[1,2].MaskEdit.Mask = "#####-###; #####";
	///		
	///		// Social Security Number - maskedEditGrid1[2, 2]
	///		FormattedTextBoxGridCellModel formattedTextBoxModel2 = new FormattedTextBoxGridCellModel(this.maskedEditGrid1.Model);
	///		this.maskedEditGrid1[2,2].CellModel = formattedTextBoxModel2;
	///		this.maskedEditGrid1[2,2].MaskEdit.Mask = "###-##-####";
	///
	/// </summary>	
	[System.Serializable]
	public class FormattedTextBoxGridCellModel : GridTextBoxCellModel
	{
		/// <summary>
		/// Only '#' is a placeholder, and it accepts a digit. Every other mask character is a
		/// literal that must be matched exactly.
		/// </summary>
		private const string AllFormatChars = "#";

		public FormattedTextBoxGridCellModel(GridModel grid) : base(grid)
		{	
		}

		protected FormattedTextBoxGridCellModel(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{	
		}

		public override GridCellRendererBase CreateRenderer(GridControlBase control)
		{
			return new FormattedTextBoxGridCellRenderer(control, this);
		}

		public override string GetFormattedText(GridStyleInfo style, object value, int textInfo)
		{
			return Format(style, value);
		}
 
		public override string GetText(GridStyleInfo style, object value)
		{
			return Format(style, value);
		}

		/// <summary>
		/// A textInfo of 1 raises a FormatException carrying a readable message; any other value
		/// just reports failure. Empty text in a non-string cell stores 0, which Format shows as
		/// blank in Numeric mode.
		/// </summary>
		public override bool ApplyFormattedText(GridStyleInfo style, string text, int textInfo)
		{
			if (!ValidText(style, text))
			{
				if (1 == textInfo)
					throw new FormatException(GetFormatErrorMessage(style));
				else
					return false; // text is not valid format, don't do parent processing in this case
			}
				
			if ((text.Length == 0) && (style.CellValueType != typeof(string)))
			{
				style.CellValue = 0;
				return true;
			}
			else
				return base.ApplyFormattedText(style, Unformat(style, text), textInfo);
		}

		public override bool ApplyText(GridStyleInfo style, string text)
		{
			if (!ValidText(style, text))
				return false;

			if ((text.Length == 0) && (style.CellValueType != typeof(string)))
			{
				style.CellValue = 0;
				return true;
			}
			else
				return base.ApplyText(style, Unformat(style, text));

		}
	
		// text may or may not contain the literal formatting characters
		private static bool ValidText(GridStyleInfo style, string text)
		{
			// Empty text or an empty mask is always accepted.
			if ((text.Length == 0) || (style.MaskEdit.Mask.Length == 0))
				return true;

			bool bValid = false;

			// does text match the length of the unformatted style string?
			if (text.Length == GetUnformattedLength(style))
				bValid = ValidText(style, text, true);
			else if (ValidFormattedLength(style, text))
				bValid = ValidText(style, text, false);

			return bValid;
		}

		// text may or may not contain the literal formatting characters
		private static bool ValidText(GridStyleInfo style, string text, bool bTextIsUnformatted)
		{
			if ((text.Length == 0) || (style.MaskEdit.Mask.Length == 0))
				return true;

			bool bValid = false;
			string[] astrFormat = GetCellFormats(style);

			// see if text matches any of the possible formats in the format string array
			for (int i=0; i<astrFormat.Length && !bValid; i++)
			{
				bValid = _ValidText(text, astrFormat[i], bTextIsUnformatted);
			}

			return bValid;
		}

		// text may or may not contain the literal formatting characters
		private static bool _ValidText(string text, string styleFormat, bool bTextIsUnformatted)
		{
			bool bValid = true;	

			int iStyleFormat = 0;
			int i = 0;
			
			// Both strings are walked in step. In unformatted mode the format's literals are
			// skipped, so "123456789" fits "###-##-####". The final check rejects text that is
			// longer or shorter than the format.
			while (bValid && iStyleFormat < styleFormat.Length)
			{
			    // move past any literals in the cell's format if the text is unformatted
				while ((bTextIsUnformatted) && iStyleFormat < styleFormat.Length && IsLiteral(styleFormat[iStyleFormat]))
                    iStyleFormat++;

				if (iStyleFormat < styleFormat.Length)
					bValid = ((i < text.Length) && ValidChar(styleFormat[iStyleFormat], text[i]));

				iStyleFormat++;
				if (iStyleFormat <= styleFormat.Length)
					i++;
				
			}
			
			// string is only valid if neither is shorter than the other
			if (bValid)
				bValid = (i == text.Length) && (iStyleFormat >= styleFormat.Length);		

			return bValid;
		}

		private static bool ValidChar(char formatChar, char c)
		{
			bool bValid = false;
			
			if (formatChar == AllFormatChars[0])
				bValid = char.IsDigit(c);
			else
				bValid = (formatChar == c);

			return bValid;

		}

		/// <summary>
		/// A character passes if it fits any position of the format, not a specific one. An empty
		/// format allows every character.
		/// </summary>
		private static bool ValidChar(string styleFormat, char c)
		{
			bool bValid = true;

			if (styleFormat.Length > 0)
			{
				bValid = false;
				for (int i=0; i<styleFormat.Length && !bValid; i++)
					bValid = ValidChar(styleFormat[i], c);
			}

			return bValid;
		}

		/// <summary>
		/// Per-keystroke check: for "###-##-####" it admits digits and '-', regardless of position.
		/// </summary>
		internal static bool ValidChar(GridStyleInfo style, char c)
		{
			bool bValid = true;

			if (style.MaskEdit.Mask.Length > 0)
			{
				bValid = false;				
				string[] astrFormat = GetCellFormats(style);

				for (int i=0; i<astrFormat.Length && !bValid; i++)
					bValid = ValidChar(astrFormat[i], c);
			}

			return bValid;
		}

		// sets text to just the raw value if ClipMode is ExcludeLiterals, otherwise it keeps it the same
		private static string Unformat(GridStyleInfo style, string text)
		{
			string strUnformatted = "";

			if (style.MaskEdit.ClipMode == ClipModes.ExcludeLiterals)
				strUnformatted = _Unformat(style, text);
			else
				strUnformatted = text;

			return strUnformatted;
		}

		// strips the literal formatting characters from text when it matches one of the cell's formats
		private static string _Unformat(GridStyleInfo style, string text)
		{
			StringBuilder sb = new StringBuilder();
			string strFormat = GetMatchingFormat(style, text);

			// Process the string only if it length matches that of the matching format.
			if (strFormat.Length > 0 && strFormat.Length == text.Length)
			{
				for (int i = 0; i < strFormat.Length; i++)
				{
					if (!IsLiteral(strFormat[i]))
						sb.Append(text[i]);
				}
			}
			else
				sb.Append(text);
			
			return sb.ToString();
		}

		// searches the formats specified in GridCellInfo.Info.Mask to find a matching format for text (or an empty string)
		private static string GetMatchingFormat(GridStyleInfo style, string text)
		{
			if (style.MaskEdit.Mask.Length == 0)
				return "";

			string strMatch = "";
			string[] astrFormat = GetCellFormats(style);

			for (int i=0; i < astrFormat.Length && strMatch.Length == 0; i++)
			{
				if (astrFormat[i] == text)
					strMatch = astrFormat[i];
				else if (_ValidText(text, astrFormat[i], false))
					strMatch = astrFormat[i];
			}

			return strMatch;
		}

		private static string Format(GridStyleInfo style, object value)
		{
			if ((value == null) || (value.ToString().Length == 0))
				return "";

			if (style.MaskEdit.Mask == null || style.MaskEdit.Mask.Length == 0)
				return value.ToString();
			
			try
			{
				// In Numeric mode a zero value displays as blank. Values that cannot convert to
				// Int32 fall through to normal formatting.
				if ((style.MaskEdit.UsageMode == MaskedUsageMode.Numeric) && Convert.ToInt32(value, CultureInfo.CurrentCulture) == 0)
					return "";
			}
			catch (FormatException)
			{
			}
			catch (OverflowException)
			{
			}

			StringBuilder sb = new StringBuilder();

			// A value already in one of the formats is shown as it is.
			if (GetMatchingFormat(style, value.ToString()).Length > 0)
				sb.Append(value.ToString());
			else
			{		
				string strValue = GetRawValue(style, value);

				// A raw value with exactly the first format's '#' count is poured into that
				// format's placeholders: "123456789" becomes "123-45-6789". Other lengths are
				// shown unformatted.
				if (strValue.Length == GetUnformattedLength(style))
				{
					string strStyleFormat = GetCellFormats(style)[0];

					// For a given format, insert the value's matching char from that position.
					for (int iStyleFormat = 0, i = 0; iStyleFormat < strStyleFormat.Length; iStyleFormat++)
					{
						if (IsLiteral(strStyleFormat[iStyleFormat]))
							sb.Append(strStyleFormat[iStyleFormat]);
						else if (i < strValue.Length)
							sb.Append(strValue[i++]);
					}
				}
				else
					sb.Append(value.ToString());	// text doesn't match either format
			}

			return sb.ToString();
		}

		// returns value as a string; when MaskedEdit.UsageMode is Numeric and the value is shorter than the
		// unformatted length of the first format, it is padded at the left with that format's padding characters
		private static string GetRawValue(GridStyleInfo style, object value)
		{
			string strValue = value.ToString();

			int iUnformatLength = GetUnformattedLength(style);

			if (strValue.Length < iUnformatLength && style.MaskEdit.UsageMode == MaskedUsageMode.Numeric)
			{
				string strStyleFormat = _Unformat(style, GetCellFormats(style)[0]);

				for (int i = strStyleFormat.Length - strValue.Length - 1; i >= 0; i--)
					strValue = String.Format(CultureInfo.CurrentCulture, "{0}{1}", GetFormatPaddingChar(strStyleFormat[i]), strValue);
			}

			return strValue;
		}

		/// <summary>
		/// The field Description is preferred over the generic text. When a mask exists, a preview
		/// such as "000-00-0000" is appended, with formats joined by " or ".
		/// </summary>
		internal static string GetFormatErrorMessage(GridStyleInfo style)
		{
			string strError = "";
                
			if (style.Description.Length > 0)
				strError = String.Format(CultureInfo.CurrentCulture, "Invalid {0}.", style.Description);
			else if (style.MaskEdit.Mask.Length > 0)
				strError = "The value you entered does not match the required format.";
			else
				strError = "Invalid value.";

			if (style.MaskEdit.Mask.Length > 0)
				strError += String.Format(CultureInfo.CurrentCulture, "\nExpected format: {0}", GetFormatPreview(style));

			return strError;
		}

		private static string GetFormatPreview(GridStyleInfo style)
		{
			StringBuilder sb = new StringBuilder();
			string[] astrFormat = GetCellFormats(style);

			for (int i=0; i<astrFormat.Length; i++)
			{
				if (sb.Length > 0)
					sb.Append(" or ");

				sb.Append(GetFormatPreview(astrFormat[i]));
			}

			return sb.ToString();
		}

		private static string GetFormatPreview(string strFormat)
		{
			StringBuilder sb = new StringBuilder();

			for (int i=0; i<strFormat.Length; i++)
			{
				sb.Append(GetFormatPaddingChar(strFormat[i]));
			}

			return sb.ToString();
		}

		/// <summary>
		/// '#' previews and pads as '0'; literals stay as they are.
		/// </summary>
		private static char GetFormatPaddingChar(char formatChar)
		{
			char c = formatChar;

			if (c == AllFormatChars[0])
				c = '0';

			return c;
		}

		private static bool IsLiteral(char c)
		{
			return (AllFormatChars.IndexOf(c) < 0);
		}
	
		private static bool ValidFormattedLength(GridStyleInfo style, string text)
		{
			bool bValid = false;

			string[] astrFormat = GetCellFormats(style);

			for (int i=0; i<astrFormat.Length && !bValid; i++)
			{
				if (astrFormat[i].Length == text.Length)
					bValid = true;
			}

			return bValid;
		}

		/// <summary>
		/// Counts placeholders of the first format only; other formats do not affect this length.
		/// </summary>
		private static int GetUnformattedLength(GridStyleInfo style)
		{
			int iLength = 0;
		
			if (style.MaskEdit.Mask.Length > 0)
			{
				string strFormat = GetCellFormats(style)[0];

				for (int i=0; i<strFormat.Length; i++)
				{
					if (!IsLiteral(strFormat[i]))
						iLength++;
				}
			}

			return iLength;
		}

		/// <summary>
		/// The split does not trim, so in "#####-###; #####" the second format starts with a
		/// literal space. With no mask, a single empty format is returned.
		/// </summary>
		private static string[] GetCellFormats(GridStyleInfo style)
		{
			if (style.MaskEdit.Mask == null || style.MaskEdit.Mask.Length == 0)
				return new string[]{""};
	
			return style.MaskEdit.Mask.Split(';');
		}

	}
}
