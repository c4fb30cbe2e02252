using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	public partial class EQM_MASTER__EQUIPMENT_FORLIST
	{
		public class SubTable : Sage.SQL.Table
		{
			public SubTable(string name) : base(name)	{ }

			public static implicit operator SubTable(string subTableName)
			{
				return new SubTable(subTableName);
			}
		}
	}

}
