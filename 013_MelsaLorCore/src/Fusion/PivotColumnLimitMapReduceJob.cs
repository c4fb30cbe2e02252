/*
 * Limits a pivot's input rows to those in the first few distinct column groups. Map reads the rows
 * its child operator stored in the shared dataStorage and builds a comma-joined key for each row
 * from the group field aliases. It keeps the first NumOfColumns distinct keys in row order and
 * stores under its own Id only the rows whose key is kept. When there are fewer rows or fewer
 * distinct keys than the limit, it stores the child's list unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Utility;
using MelsaLor.Framework.Utility;

namespace MelsaLor.Core.Fusion
{
	public partial class PivotColumnLimitMapReduceJob : MapReduceJobBase
	{
		#region Constructors

		public PivotColumnLimitMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode)
			: base(contextData, rootNode, queryTreeNode)
		{
		}

		#endregion		

		#region Methods

		protected override string Name
		{
			get
			{
				return "PivotColumnLimit";
			}
		}

		protected override void Map(Dictionary<System.Guid, List<IDictionary<string, object>>> dataStorage)
		{
			PivotColumnLimitOperator pivotColumnLimitOperator = (PivotColumnLimitOperator)queryTreeNode;
			// Throws if the child's Id has no entry yet, so the child operator must be mapped
			// before this one.
			List<IDictionary<string, object>> parentData = dataStorage[pivotColumnLimitOperator.ChildOperand.Id];
			List<ReportField> groupFields = pivotColumnLimitOperator.GroupFields;
			List<string> groupFieldAliases = groupFields.Select(x => x.FieldNameAlias).ToList();
			int numOfColumns = pivotColumnLimitOperator.NumOfColumns;

			// Always return result while the record count less than numOfColumns
			if (parentData.Count < numOfColumns)
			{
				dataStorage[pivotColumnLimitOperator.Id] = parentData;
				return;
			}

			List<string> keepColumnValues = this.CalculateKeepRecords(parentData, groupFieldAliases, numOfColumns);

			// Always return result while the record count less than numOfColumns
			if (keepColumnValues.Count < numOfColumns)
			{
				dataStorage[pivotColumnLimitOperator.Id] = parentData;
				return;
			}

			// Parent row order is preserved. With limit 2 and keys A, A, B, C in that order, the
			// kept keys are A and B, so only the C row is dropped.
			var keepedRecords = parentData.Where(x => this.ValidRecord(x, groupFieldAliases, keepColumnValues)).ToList();
			dataStorage[pivotColumnLimitOperator.Id] = keepedRecords;
		}

		/// <summary>
		/// True when the row's group key, built as CalculateKeepRecords builds it, is one of the
		/// kept keys.
		/// </summary>
		private bool ValidRecord(IDictionary<string, object> record, List<string> groupFieldAliases, List<string> keepColumnValues)
		{
			string compoundValue = string.Empty;
			foreach (string fieldAlias in groupFieldAliases)
			{
				compoundValue = StringUtil.Strcat(compoundValue, record[fieldAlias], ",");
			}
			return keepColumnValues.Contains(compoundValue);
		}

		/// <summary>
		/// Walks the rows in order and collects distinct group keys until limit of them are held.
		/// The result has at most limit entries, in first-seen order, and uses the same key
		/// building as ValidRecord so the two match.
		/// </summary>
		private List<string> CalculateKeepRecords(List<IDictionary<string, object>> dataRows, List<string> groupFieldAliases, int limit)
		{
			List<string> uniqueColumnAliasValues = new List<string>();
			for (int i = 0; i < dataRows.Count; i++)
			{
				IDictionary<string, object> record = dataRows[i];
				string compoundValue = string.Empty;
				foreach (string fieldAlias in groupFieldAliases)
				{
					compoundValue = StringUtil.Strcat(compoundValue, record[fieldAlias], ",");
				}

				if (uniqueColumnAliasValues.Contains(compoundValue))
				{
					continue;
				}

				if (uniqueColumnAliasValues.Count < limit)
				{	
					uniqueColumnAliasValues.Add(compoundValue);
				}

				// With limit 0 the loop stops at the first row with an empty list, so Map then
				// filters out every row.
				if (uniqueColumnAliasValues.Count == limit)
				{
					break;
				}
			}

			return uniqueColumnAliasValues;
		}
		#endregion
	}
}
