// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>An index (key) of a data file and its key fields; a value type (IORecordIndexSchema builds the primary key from default(KeyDef)).</summary>
	public struct KeyDef
	{
		public int FileID { get; set; }

		public int KeyID { get; set; }

		public string KeyDescription { get; set; }

		public int RecordNum { get; set; }

		public int FieldNum { get; set; }

		public int NumFields { get; set; }

		public int FieldNum1 { get; set; }

		public int FieldNum2 { get; set; }

		public int FieldNum3 { get; set; }

		public int FieldNum4 { get; set; }

		public int FieldNum5 { get; set; }

		public int FieldNum6 { get; set; }

		public int FieldNum7 { get; set; }

		public int FieldNum8 { get; set; }

		public int FieldNum9 { get; set; }

		public int FieldNum10 { get; set; }

		public int FieldNum11 { get; set; }

		public int FieldNum12 { get; set; }

		public int FieldNum13 { get; set; }

		public int FieldNum14 { get; set; }

		public int FieldNum15 { get; set; }
	}
}
