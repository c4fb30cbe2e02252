// Part of the CRE data interface layer (no source of it was in the first commit): written from its callers.
namespace Sage.Data.CRE
{
	/// <summary>Raised when the content of a table has been altered.</summary>
	public delegate void TableChangedHandler(object sender, string tablename);
}
