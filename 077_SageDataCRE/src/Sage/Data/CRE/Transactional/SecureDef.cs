// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>A record-level security definition of a data file.</summary>
	public class SecureDef
	{
		public int FileID { get; set; }

		public int SecureID { get; set; }

		public string SecureDescription { get; set; }
	}
}
