// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>A record-level security authorization of a data file.</summary>
	public class AuthDef
	{
		public int FileID { get; set; }

		public int AuthID { get; set; }

		public string AuthDescription { get; set; }
	}
}
