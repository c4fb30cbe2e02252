// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
using System;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>A field of a data file as the engine's dictionary defines it.</summary>
	public class FieldDef
	{
		[Field("FILE_ID", 1, Key=true)] public int FileID;
		[Field("FIELD_ID", 2, Key=true)] public int FieldID;
		[Field("FIELD_NAME", 3)] public string FieldName;
		[Field("FIELD_DESCRIPTION", 4)] public string FieldDescription;
		[Field("FIELD_TYPE", 5)] public string FieldType;
		[Field("FIELD_LENGTH", 6)] public int FieldLength;
		[Field("NUM_ITEMS", 7)] public int NumItems;
		[Field("INITIAL_VALUE", 8)] public int InitialValue;
		[Field("NUMERIC_DECIMAL_PLACES", 9)] public int NumericDecimalPlaces;
		[Field("NUMERIC_SIGNED", 10)] public bool NumericSigned;
		[Field("FORMATTED", 11)] public bool Formatted;
		[Field("SECTION_NUMBER", 12)] public int SectionNumber;
		[Field("CORRESPONDENCE_CODE", 13)] public int CorrespondenceCode;
		[Field("NO_REPORT", 14)] public bool NoReport;
		[Field("ALPHA_CAPITALS", 15)] public bool AlphaCapitals;
		[Field("ALPHA_CHOICE", 16)] public bool AlphaChoice;
		[Field("ALPHA_OPERATOR_STAMP", 17)] public bool AlphaOperatorStamp;
		[Field("ALPHA_RIGHT_JUSTIFY", 18)] public bool AlphaRightJustify;
		[Field("ALPHA_SWITCH_NAME", 19)] public bool AlphaSwitchName;
		[Field("ALPHA_TEXT_TYPE", 20)] public int AlphaTextType;
		[Field("AUDIT_REQUIRED", 21)] public bool AuditRequired;
		[Field("BYTES", 22)] public int Bytes;
		[Field("CLASS_NUM", 23)] public int ClassNum;
		[Field("CLASS_TYPE", 24)] public int ClassType;
		[Field("COUNTRY_CODE", 25)] public int CountryCode;
		[Field("CUSTOM_FIELD", 26)] public bool CustomField;
		[Field("DATE_MONTH_YEAR", 27)] public bool DateMonthYear;
		[Field("DATE_STAMP", 28)] public bool DateStamp;
		[Field("DEFAULT_WIDTH", 29)] public int DefaultWidth;
		[Field("DESCRIPTION_BREAK", 30)] public int DescriptionBreak;
		[Field("ENCRYPTED", 31)] public bool Encrypted;
		[Field("EXTENDED_EDITION_ONLY", 32)] public bool ExtendedEditionOnly;
		[Field("MIN_HEAD_WIDTH", 33)] public int MinHeadWidth;
		[Field("MISCELLANEOUS", 34)] public bool Miscellaneous;
		[Field("NO_DELETE", 35)] public bool NoDelete;
		[Field("NUMERIC_COMMAS", 36)] public bool NumericCommas;
		[Field("NUMERIC_NON_ZERO", 37)] public bool NumericNonZero;
		[Field("NUMERIC_PERCENT", 38)] public bool NumericPercent;
		[Field("NUMERIC_PRINT_ZERO", 39)] public bool NumericPrintZero;
		[Field("NUMERIC_SUPPRESS_PLACES", 40)] public int NumericSuppressPlaces;
		[Field("NUMERIC_TOTAL", 41)] public bool NumericTotal;
		[Field("ODBC_OPTIONS", 42)] public int OdbcOptions;
		[Field("PLURAL_DESCRIPTION", 43)] public bool PluralDescription;
		[Field("PRIMARY_KEY_FIELD", 44)] public bool PrimaryKeyField;
		[Field("REQUIRED", 45)] public bool Required;
		[Field("SORT_FLAG", 46)] public int SortFlag;
		[Field("TIME_ELAPSED", 47)] public bool TimeElapsed;
		[Field("TIME_STAMP", 48)] public bool TimeStamp;
		[Field("VERIFY", 49)] public bool Verify;

		/// <summary>The field's .NET type; no column of the dictionary's field table.</summary>
		public Type DataType { get; set; }

		/// <summary>FileID under the name FieldDefCursor sets.</summary>
		public int FileId { get { return FileID; } set { FileID = value; } }

		/// <summary>FieldID under the name FieldDefCursor sets.</summary>
		public int FieldId { get { return FieldID; } set { FieldID = value; } }

		/// <summary>The file manager of the dictionary cursor the definition was read through.</summary>
		public IFileManager FileManager { get; set; }
	}
}
