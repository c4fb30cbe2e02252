// Part of the CRE data interface layer (its source is not in the first commit): written from its callers.
namespace Sage.Data.CRE.Transactional
{
	/// <summary>
	/// The comparison of a <see cref="ValueFilter"/>. The filter builder, the cursors and the native filter
	/// manager name the same comparisons in several ways; each name stands for the comparison it tells.
	/// </summary>
	public enum FilterCompareOperator
	{
		Equal = 0, Eq = Equal, EqOp = Equal, Matches = Equal,
		NotEqual = 1, NotEq = NotEqual, NotEqOp = NotEqual,
		GreaterThan = 2, Gt = GreaterThan, GreaterOp = GreaterThan,
		GreaterThanOrEqual = 3, GtEq = GreaterThanOrEqual, GreaterEqOp = GreaterThanOrEqual, GreaterThanOrEqualTo = GreaterThanOrEqual,
		LessThan = 4, Lt = LessThan, LessOp = LessThan,
		LessThanOrEqual = 5, LtEq = LessThanOrEqual, LessEqOp = LessThanOrEqual, LessThanOrEqualTo = LessThanOrEqual,
		// LIKE 'abc%': the value matches the beginning of the field.
		Like = 6, MatchesBeginning = Like,
		NotLike = 7, NotMatches = NotLike,
	}
}
