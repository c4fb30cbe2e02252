/*
 * Contract for turning a subtotal operator into subtotal expressions using context data. It also
 * works out grouping-set field lists from that operator, a grouping node and the command generator
 * visitor.
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using MelsaLor.Framework.Models;
using System.Collections.Generic;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators.SubTotalGenerator
{
    public interface ISubTotalOperatorService
    {
        List<SubTotalExpression> GenerateSubTotalExpression(SubTotalOperator subTotalOperator, FusionContextData contextData);
        List<GroupingSetFieldList> GetGroupingSetList(SubTotalOperator subTotalOperator, GroupingOperator groupingNode, QueryTreeCommandGeneratorVisitor visitor);
    }
}
