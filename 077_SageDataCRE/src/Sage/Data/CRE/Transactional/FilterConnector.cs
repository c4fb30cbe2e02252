// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>How a <see cref="ValueFilter"/> joins the filter after it (the last filter's is NotSet).</summary>
	public enum FilterConnector
	{
		NotSet = 0, None = NotSet,
		And = 1, AndConn = And,
		Or = 2,
	}
}
