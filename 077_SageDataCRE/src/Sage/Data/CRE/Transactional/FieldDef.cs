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
		[Field("FIELD_TYPE", 5)] public int FieldType;
		[Field("FIELD_LENGTH", 6)] public int FieldLength;
		[Field("NUM_ITEMS", 7)] public int NumItems;
		[Field("INITIAL_VALUE", 8)] public string InitialValue;
		[Field("NUMERIC_DECIMAL_PLACES", 9)] public int NumericDecimalPlaces;
		[Field("NUMERIC_SIGNED", 10)] public bool NumericSigned;
		[Field("FORMATTED", 11)] public bool Formatted;
		[Field("SECTION_NUMBER", 12)] public int SectionNumber;
		[Field("CORRESPONDENCE_CODE", 13)] public int CorrespondenceCode;
		[Field("NO_REPORT", 14)] public bool NoReport;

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
