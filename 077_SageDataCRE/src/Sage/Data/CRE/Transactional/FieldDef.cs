// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
using System;

namespace Sage.Data.CRE.Transactional
{
	/// <summary>A field of a data file as the engine's dictionary defines it.</summary>
	public class FieldDef
	{
		public int FileID { get; set; }

		public int FieldID { get; set; }

		public string FieldName { get; set; }

		public string FieldDescription { get; set; }

		public Type DataType { get; set; }

		public int FieldType { get; set; }

		public int FieldLength { get; set; }

		public int NumItems { get; set; }

		public string InitialValue { get; set; }

		public int NumericDecimalPlaces { get; set; }

		public bool NumericSigned { get; set; }

		public bool Formatted { get; set; }

		public int SectionNumber { get; set; }

		public int CorrespondenceCode { get; set; }

		public bool NoReport { get; set; }

		/// <summary>FileID under the name FieldDefCursor sets.</summary>
		public int FileId { get { return FileID; } set { FileID = value; } }

		/// <summary>FieldID under the name FieldDefCursor sets.</summary>
		public int FieldId { get { return FieldID; } set { FieldID = value; } }

		/// <summary>The file manager of the dictionary cursor the definition was read through.</summary>
		public IFileManager FileManager { get; set; }
	}
}
