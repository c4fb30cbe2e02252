/*
 * Declares sub-total calculation strategies and a factory that picks one from fusion context data
 * and the root and current query tree nodes. A strategy applies a SubTotalOperator to dataStorage,
 * which maps Guids to record lists.
 */
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;

namespace MelsaLor.Core.SubTotalCalculationStrategy
{
    public interface ISubTotalCalculationStrategy
    {
        void Execute(SubTotalOperator subTotalOperator, Dictionary<Guid, List<IDictionary<string, object>>> dataStorage);
    }

    public interface ISubTotalCalculationStrategyFactory
    {
        ISubTotalCalculationStrategy GetCalculationStrategy(FusionContextData contextData,
            QueryTreeNode rootNode, QueryTreeNode queryTreeNode, Dictionary<Guid, List<IDictionary<string, object>>> dataStorage);
    }
}
