/*
 * Orders the child operator's rows by the operator's sort fields and stores the result under the
 * operator's own Id. The static Sort also serves callers outside Map. It orders by the first
 * field's generated alias, then breaks ties with each later field in turn.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Utility;
using MelsaLor.Utility;

namespace MelsaLor.Core.Fusion
{
	public class SortingMapReduceJob : MapReduceJobBase
	{
		#region Constructors

		public SortingMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode) : base(contextData, rootNode, queryTreeNode)
		{
		}

		#endregion

		#region Methods

		protected override string Name
		{
			get
			{
				return "Sorting";
			}
		}

		protected override void Map(Dictionary<System.Guid, List<IDictionary<string, object>>> dataStorage)
		{
			SortingOperator sortingOperator = (SortingOperator)queryTreeNode;
			List<IDictionary<string, object>> dataRows = dataStorage[sortingOperator.ChildOperand.Id];

			// This empty list is overwritten by the sort result two lines later.
			dataStorage[sortingOperator.Id] = new List<IDictionary<string, object>>();

			List<ReportField> sortFields = sortingOperator.SortFields;
			dataStorage[sortingOperator.Id] = SortingMapReduceJob.Sort(this.contextData, sortFields, dataRows);
		}

		/// <summary>
		/// Sort list records
		/// </summary>
		public static List<IDictionary<string, object>> Sort(FusionContextData contextData, List<ReportField> sortFields, List<IDictionary<string, object>> records)
		{
			// no sort field, just return records immediately
			if (!sortFields.Any())
			{
				return records;
			}

			ReportField firstSortField = sortFields[0];
            string firstFieldAlias = firstSortField.GenerateFieldAlias(contextData);
			IEnumerable<ReportField> remainingSortFields = sortFields.Skip(1);
			// first field
            IOrderedEnumerable<IDictionary<string, object>> orderedRecords = firstSortField.Sort.Equals("asc") 
				? records.OrderBy(x => ExpandoUtil.GetField(x, firstFieldAlias))
				: records.OrderByDescending(x => ExpandoUtil.GetField(x, firstFieldAlias));

			foreach (ReportField sortField in remainingSortFields)
			{
                string fieldAlias = sortField.GenerateFieldAlias(contextData);
				// For fields [Region asc, Amount desc], rows sort by Region ascending and then by
				// Amount descending within each Region. Each iteration declares its own
				// fieldAlias, so every ThenBy lambda reads its own field.
				orderedRecords = sortField.Sort.Equals("asc") 
					? orderedRecords.ThenBy(x => ExpandoUtil.GetField(x, fieldAlias))
					: orderedRecords.ThenByDescending(x => ExpandoUtil.GetField(x, fieldAlias));
			}

			// Ordering is deferred until here, where ToList runs it once.
			return orderedRecords.ToList();
		}

		#endregion
	}
}
