/*
 * Pairs a column name with a function to apply to it.
 */
namespace Sage.SQL
{
	public class ColumnSpecification
	{
		public Function ColumnFunction { get; set; }
		public string Column { get; set; }

		public enum Function
		{
			DISTINCT = 0,
		}
	}
}
