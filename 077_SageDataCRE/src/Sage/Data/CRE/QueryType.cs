// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE
{
	/// <summary>The kind of a non-query command run through a data bridge.</summary>
	public enum QueryType { NONE, SELECT, UPDATE, DELETE, INSERT, CREATE }
}
