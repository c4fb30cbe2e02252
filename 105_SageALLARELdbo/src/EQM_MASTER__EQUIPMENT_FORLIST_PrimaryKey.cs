using System;
using System.CodeDom.Compiler;
using Sage.SQL;

namespace Sage.ALLAREL.dbo
{
	public partial class EQM_MASTER__EQUIPMENT_FORLIST
	{
		public new class PrimaryKey : GuidRecord.PrimaryKey
		{
			public PrimaryKey(EQM_MASTER__EQUIPMENT_FORLIST.PrimaryKey other) : base(other) { }
			public PrimaryKey(EQM_MASTER__EQUIPMENT_FORLIST item) : base(item) { }
			public PrimaryKey(Guid id) : base(id) { }

			public static implicit operator PrimaryKey(Guid id)
			{
				return new PrimaryKey(id);
			}

			public static implicit operator Guid(PrimaryKey key)
			{
				return key.Id;
			}

			public static implicit operator PrimaryKey(EQM_MASTER__EQUIPMENT_FORLIST item)
			{
				return new PrimaryKey(item._Id);
			}
		}
	}
}
