// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>Whether a table is a data file's header or its records.</summary>
	public enum TableTypes
	{
		Unknown,
		Header,
		Record,
	}
}
