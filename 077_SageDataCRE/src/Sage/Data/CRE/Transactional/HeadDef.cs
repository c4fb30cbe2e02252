// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>A header of a data file: its fields are StartField .. StartField+NumFields-1.</summary>
	public class HeadDef
	{
		public int FileID { get; set; }

		public int HeaderID { get; set; }

		public string HeaderDescription { get; set; }

		public int StartField { get; set; }

		public int NumFields { get; set; }
	}
}
