// The job advanced search view (PJ job list with its status and PJ settings flags) that PJMJobSQLRepository.JobAdvancedSearch reads, in the generated form of its sibling views.
using System;
using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	public partial class PJJobAdvancedSearch
	{
		public class WhereTerm : Sage.SQL.WhereTerm
		{
			public WhereTerm(string column, string op, params object[] values) : 
				base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}

			public WhereTerm(string column, ComparisonOperator op, params object[] values) : 
				base(Enum.Parse(typeof(IndexedSQLColumns), column).ToString(), op, CastColumn((IndexedSQLColumns)Enum.Parse(typeof(IndexedSQLColumns), column), values)) {}

			public WhereTerm(IndexedSQLColumns column, ComparisonOperator op, params object[] values) : 
				base(column.ToString(), op, CastColumn(column, values)) {}

			public WhereTerm(Sage.SQL.Column column, ComparisonOperator op, params object[] values) : 
				base(column, op, values) {}
		}
	}

}
