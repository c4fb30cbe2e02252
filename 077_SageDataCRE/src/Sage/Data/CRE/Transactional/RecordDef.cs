// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>A record type of a data file: its fields are StartField .. StartField+NumFields-1.</summary>
	public class RecordDef
	{
		public int FileID { get; set; }

		public int RecordID { get; set; }

		public string RecordDescription { get; set; }

		public int StartField { get; set; }

		public int NumFields { get; set; }

		public int NumKeyFields { get; set; }

		public bool CustomRecord { get; set; }
	}
}
