// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>An index (key) of a data file and the field it sorts on.</summary>
	public class KeyDef
	{
		public int FileID { get; set; }

		public int KeyID { get; set; }

		public string KeyDescription { get; set; }

		public int RecordNum { get; set; }

		public int FieldNum { get; set; }

		public int NumFields { get; set; }
	}
}
