using System;
using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	public partial class EQM_MASTER__EQUIPMENT_FORLIST
	{
		public class OrderByTerm : Sage.SQL.OrderByTerm
		{
			public OrderByTerm(string columnName, string direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, string direction) : base(column.ToString(), direction) { }
			public OrderByTerm(string columnName, OrderByDirection direction) : base(Enum.Parse(typeof(SQLColumns), columnName).ToString(), direction) { }
			public OrderByTerm(SQLColumns column, OrderByDirection direction) : base(column.ToString(), direction) { }
		}
	}

}
