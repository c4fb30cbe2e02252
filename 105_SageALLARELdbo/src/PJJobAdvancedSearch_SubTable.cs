// The job advanced search view (PJ job list with its status and PJ settings flags) that PJMJobSQLRepository.JobAdvancedSearch reads, in the generated form of its sibling views.
using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	public partial class PJJobAdvancedSearch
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
