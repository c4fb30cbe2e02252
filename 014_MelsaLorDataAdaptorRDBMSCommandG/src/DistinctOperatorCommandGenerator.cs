/*
 * Wraps the child query in an outer SELECT DISTINCT over a derived table named TBLDISTINCT. If TOP
 * 100 PERCENT appears after the first character of the child text, every occurrence is removed
 * from the child and the outer select carries it instead. For example, "SELECT TOP 100 PERCENT a
 * FROM t" becomes " SELECT DISTINCT TOP 100 PERCENT * FROM (SELECT  a FROM t) [TBLDISTINCT]".
 */
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;
using System;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class DistinctOperatorCommandGenerator : UnaryOperatorCommandGenerator
    {
        public DistinctOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            SortingOperator sortingOperator = (SortingOperator)treeNode;
            string unionCommand = " SELECT DISTINCT * FROM ({0}) [TBLDISTINCT]";

            if (childCommand.IndexOf("TOP 100 PERCENT") > 0)
            {
                childCommand = childCommand.Replace("TOP 100 PERCENT", string.Empty);
                unionCommand = " SELECT DISTINCT TOP 100 PERCENT * FROM ({0}) [TBLDISTINCT]";
            }

            return string.Format(unionCommand, childCommand);
        }
    }
}
