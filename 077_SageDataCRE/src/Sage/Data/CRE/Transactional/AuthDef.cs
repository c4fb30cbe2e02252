// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>A record-level security authorization of a data file.</summary>
	public class AuthDef
	{
		[Field("FILE_ID", 1, Key=true)] public int FileID;
		[Field("AUTH_ID", 2, Key=true)] public int AuthID;
		[Field("AUTH_DESCRIPTION", 3)] public string AuthDescription;
	}
}
