using System.Linq;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	public partial class EQM_MASTER__EQUIPMENT_FORLIST
	{
		public class PrimaryKeyContainer : SortedDictionary<EQM_MASTER__EQUIPMENT_FORLIST.PrimaryKey, EQM_MASTER__EQUIPMENT_FORLIST>
		{
			private bool _dirty;
			private List<EQM_MASTER__EQUIPMENT_FORLIST> _deleted = new List<EQM_MASTER__EQUIPMENT_FORLIST>();

			public PrimaryKeyContainer() { }

			public List<EQM_MASTER__EQUIPMENT_FORLIST> ToList()
			{
				return Values.ToList();
			}

			public int? TotalCount { get; set; }

			public bool _Dirty
			{
				get
				{
					foreach (EQM_MASTER__EQUIPMENT_FORLIST item in this.Values)
					{
						if (item._Dirty)
						{
							return true;
						}
					}

					return _dirty;
				}
				set
				{
					_dirty = value;
				}
			}

			public void EnrollInTransaction(Transaction transaction)
			{
				foreach (EQM_MASTER__EQUIPMENT_FORLIST item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			public new void Add(EQM_MASTER__EQUIPMENT_FORLIST.PrimaryKey key, EQM_MASTER__EQUIPMENT_FORLIST item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(EQM_MASTER__EQUIPMENT_FORLIST item)
			{
				base.Add(new EQM_MASTER__EQUIPMENT_FORLIST.PrimaryKey(item), item);
				_dirty = true;
			}

			public new void Clear()
			{
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}

			public new bool Remove(EQM_MASTER__EQUIPMENT_FORLIST.PrimaryKey key)
			{
				EQM_MASTER__EQUIPMENT_FORLIST item;
				if (!TryGetValue(key, out item))
				{
					return false;
				}
				_deleted.Add(item);
				_dirty = true;
				return base.Remove(key);
			}
		}
	}
}
