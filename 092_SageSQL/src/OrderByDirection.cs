namespace Sage.SQL
{
	/// <summary>
	/// The sort direction of an ORDER BY term.
	/// </summary>
	public enum OrderByDirection
	{
		Ascending,
		Descending
	}
}
