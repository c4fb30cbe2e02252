// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>A data file's definition in the engine's dictionary (the xio file definition).</summary>
	public class FileDef
	{
		public int FileID { get; set; }

		public string FileName { get; set; }

		public string FileDescription { get; set; }

		public int NumHeaders { get; set; }

		public int NumRecords { get; set; }

		public int NumFields { get; set; }

		public int NumAltKeys { get; set; }

		public int NumSecureDefs { get; set; }

		public int NumAuthDefs { get; set; }
	}
}
