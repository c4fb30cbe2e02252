/*
 * Filters the child operator's rows by the selection condition. Map takes the child's rows from
 * dataStorage, or from reuseData when the stored entry is null. It first evaluates the calculated
 * trees of filter and compare fields that do not use a mapped alias, then applies a predicate
 * built from the filter condition. It stores the rows that pass under the operator's own Id.
 */
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Core.Fusion
{
	public class SelectionMapReduceJob : ConditionalMapReduceJob
	{
		#region Constructors

		public SelectionMapReduceJob(
			FusionContextData contextData, 
			QueryTreeNode rootNode, 
			QueryTreeNode queryTreeNode) : base(contextData, rootNode, queryTreeNode)
		{

		}

		#endregion
		
		#region Methods

		protected override string Name
		{
			get
			{
				return "Selection";
			}
		}

		protected override void Map(Dictionary<System.Guid, List<IDictionary<string, object>>> dataStorage)
		{
			SelectionOperator selectionOperator = (SelectionOperator)queryTreeNode;
			// A null entry in dataStorage means the child's rows are taken from reuseData instead.
			// A missing key still throws.
			List<IDictionary<string, object>> childNode = dataStorage[selectionOperator.ChildOperand.Id] == null ? this.reuseData[selectionOperator.ChildOperand.Id] : dataStorage[selectionOperator.ChildOperand.Id];
			List<IDictionary<string, object>> childData = childNode;

            var filterFields = selectionOperator.FilterFields.Where(i => i.CalculatedTree != null && i.UseMappedFieldAlias == false).Select(i => new ReportField { CalculatedTree = i.CalculatedTree, RelationshipId = i.RelationshipId ?? System.Guid.Empty, FieldId = i.QuerySourceFieldId}).ToList();
            // CompareField.Value is only read for fields that have a compare calculated tree, and
            // it throws if CompareField is null there.
            var compareFields = selectionOperator.FilterFields.Where(i => i.CompareFieldCalculatedTree != null && i.UseMappedFieldAlias == false).Select(i => new ReportField { CalculatedTree = i.CompareFieldCalculatedTree, FieldId = i.CompareField.Value }).ToList();
            // The rows returned here replace childData, so the filter below runs over them rather
            // than over the stored child list.
            childData = PerformCalculatedField(filterFields.Union(compareFields).ToList(), childData);
            
            var func = this.CreateFilterFunction(selectionOperator.FilterCondition, selectionOperator.FilterFields);
			var condFilteredList = childData.Where(func).ToList();
			dataStorage[selectionOperator.Id] = condFilteredList;
		}

		#endregion
	}
}
