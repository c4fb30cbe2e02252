// The job advanced search view (PJ job list with its status and PJ settings flags) that PJMJobSQLRepository.JobAdvancedSearch reads, in the generated form of its sibling views.
using System;
using System.CodeDom.Compiler;
using Sage.SQL;

namespace Sage.ALLAREL.dbo
{
	public partial class PJJobAdvancedSearch
	{
		public new class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(PJJobAdvancedSearch.PrimaryKey other) : base(other) { }
			public PrimaryKey(PJJobAdvancedSearch item) : base(item) { }
			public PrimaryKey(Guid id) : base(id) { }

			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}

			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PrimaryKey(PJJobAdvancedSearch item)
			{
				return new PrimaryKey(item._Id);
			}
		}
	}
}
