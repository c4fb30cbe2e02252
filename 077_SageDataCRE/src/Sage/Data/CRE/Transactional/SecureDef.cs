// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>A record-level security definition of a data file.</summary>
	public class SecureDef
	{
		[Field("FILE_ID", 1, Key=true)] public int FileID;
		[Field("SECURE_ID", 2, Key=true)] public int SecureID;
		[Field("SECURE_DESCRIPTION", 3)] public string SecureDescription;
	}
}
