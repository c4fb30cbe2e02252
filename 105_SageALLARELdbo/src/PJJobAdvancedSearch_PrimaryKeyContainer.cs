// The job advanced search view (PJ job list with its status and PJ settings flags) that PJMJobSQLRepository.JobAdvancedSearch reads, in the generated form of its sibling views.
using System.Linq;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	public partial class PJJobAdvancedSearch
	{
		/// <summary>
		/// Holds rows in key order and tracks whether the set changed and which rows were taken
		/// out.
		/// </summary>
		public class PrimaryKeyContainer : SortedDictionary<PJJobAdvancedSearch.PrimaryKey, PJJobAdvancedSearch>
		{
			private bool _dirty;
			/// <summary>
			/// Receives every row removed through Clear or Remove.
			/// </summary>
			private List<PJJobAdvancedSearch> _deleted = new List<PJJobAdvancedSearch>();

			public PrimaryKeyContainer() { }

			public List<PJJobAdvancedSearch> ToList()
			{
				return Values.ToList();
			}

			public int? TotalCount { get; set; }

			/// <summary>
			/// True if any held row reports itself dirty, otherwise the container's own flag.
			/// Setting false does not clear the rows' own flags, so the getter can still return
			/// true.
			/// </summary>
			public bool _Dirty
			{
				get
				{
					foreach (PJJobAdvancedSearch item in this.Values)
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
				foreach (PJJobAdvancedSearch item in this.Values)
				{
					transaction.EnrollRecord(item);
				}
			}

			/// <summary>
			/// base.Add throws ArgumentException on a duplicate key before the flag is set, so a
			/// failed add leaves _dirty as it was.
			/// </summary>
			public new void Add(PJJobAdvancedSearch.PrimaryKey key, PJJobAdvancedSearch item)
			{
				base.Add(key, item);
				_dirty = true;
			}

			public void Add(PJJobAdvancedSearch item)
			{
				base.Add(new PJJobAdvancedSearch.PrimaryKey(item), item);
				_dirty = true;
			}

			public new void Clear()
			{
				// The values must be recorded before base.Clear empties the dictionary, or they
				// would be lost.
				_deleted.AddRange(Values);
				_dirty = true;
				base.Clear();
			}

			public new bool Remove(PJJobAdvancedSearch.PrimaryKey key)
			{
				// A missing key returns false without marking the container dirty.
				if (!ContainsKey(key)) return false;
				_deleted.Add(this[key]);
				_dirty = true;
				return base.Remove(key);
			}
		}
	}
}
