using System;
using System.Collections.Generic;

namespace Sage.SQL.SQLWhereParser
{
	/// <summary>
	/// The results of parsing a where clause or WhereTerm
	/// </summary>
	public  class ParsedWhereResults
	{
		public string ColumnName { get; set; }

		/// <summary>
		/// Null means "keep the operator given to WhereTerm".
		/// </summary>
		public ComparisonOperator Operator { get; set; }

		public string Expression { get; set; }

		public bool IsStringColumn { get; set; }

		public List<Tuple<string, object>> ParametersWithValues = new List<Tuple<string, object>>();
	}
}
