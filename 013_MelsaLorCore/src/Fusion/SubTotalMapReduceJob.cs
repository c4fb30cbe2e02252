/*
 * Computes subtotals by delegating to a strategy object chosen by a factory from the context, root
 * node, current node and shared data storage.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using System.Collections.Generic;

namespace MelsaLor.Core.Fusion
{
	public class SubTotalMapReduceJob : CalculateTotalMapReduceJob
	{
		#region Constructors

		public SubTotalMapReduceJob(FusionContextData contextData, QueryTreeNode rootNode, QueryTreeNode queryTreeNode)
			: base(contextData, rootNode, queryTreeNode)
		{
		}

		#endregion

		#region Methods

		protected override string Name
		{
			get
			{
				return "Subtotal";
			}
		}

		protected override void Map(Dictionary<System.Guid, List<IDictionary<string, object>>> dataStorage)
		{
			SubTotalOperator subTotalOperator = (SubTotalOperator)queryTreeNode;
            SubTotalCalculationStrategy.SubTotalCalculationStrategyFactory strategyFactory = new SubTotalCalculationStrategy.SubTotalCalculationStrategyFactory();
			var strategy = strategyFactory.GetCalculationStrategy(this.contextData, this.rootNode, this.queryTreeNode, dataStorage);
			// Map stores nothing itself, so any output for this operator is whatever the strategy
			// writes into dataStorage.
			strategy.Execute(subTotalOperator, dataStorage);
		}
		#endregion
	}
}
