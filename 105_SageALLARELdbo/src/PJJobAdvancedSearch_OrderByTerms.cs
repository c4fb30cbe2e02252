// The job advanced search view (PJ job list with its status and PJ settings flags) that PJMJobSQLRepository.JobAdvancedSearch reads, in the generated form of its sibling views.
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Sage.SQL;
using Sage.PersistentStorage.Interfaces;

namespace Sage.ALLAREL.dbo
{
	public partial class PJJobAdvancedSearch
	{
		/// <summary>
		/// Collects ordering terms together with paging, and ToString renders them as a T-SQL ORDER
		/// BY with an optional OFFSET/FETCH.
		/// </summary>
		public class OrderByTerms : List<PJJobAdvancedSearch.OrderByTerm>
		{
			public OrderByTerms()
			{
				Skip = 0;
				Take = int.MaxValue;
				TotalRowCount = 0;
			}

			/// <summary>
			/// TotalRowCount keeps its default of 0. Take can be set only here or by a subclass.
			/// </summary>
			public OrderByTerms(int skip, int take)
			{
				Skip = skip;
				Take = take;
			}

			public int Skip { get; set; }
			public int Take { get; protected set; }
			public long TotalRowCount { get; set; }

			/// <summary>
			/// With no direction given, the column is sorted ascending.
			/// </summary>
			public void Add(string columnName)
			{
				Add(new OrderByTerm(columnName, OrderByDirection.Ascending));
			}

			public void Add(string columnName, string direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, string direction = "ASC")
			{
				Add(new OrderByTerm(column, direction));
			}

			public void Add(string columnName, OrderByDirection direction)
			{
				Add(new OrderByTerm(columnName, direction));
			}

			public void Add(SQLColumns column, OrderByDirection direction)
			{
				Add(new OrderByTerm(column, direction));
			}

			/// <summary>
			/// For example, two terms with Skip 20 and Take 10 give "ORDER BY t1, t2 OFFSET 20 ROWS
			/// FETCH NEXT 10 ROWS ONLY".
			/// </summary>
			public override string ToString()
			{
				// With no terms the result is empty even when paging is set, because OFFSET is
				// valid only after an ORDER BY.
				if (this.Count == 0)
				{
					return string.Empty;
				}

				string result = string.Format("ORDER BY {0}", string.Join(", ", this));

				// The paging suffix is written if either value differs from the default. Skip 5
				// with the default Take gives "OFFSET 5 ROWS FETCH NEXT 2147483647 ROWS ONLY".
				if (Skip != 0 || Take != int.MaxValue)
				{
					result += string.Format(" OFFSET {0} ROWS FETCH NEXT {1} ROWS ONLY", Skip, Take);
				}

				return result;
			}
		}
	}
}
