using System;
using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	public partial class EQM_MASTER__EQUIPMENT_FORLIST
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
