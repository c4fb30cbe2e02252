/*
 * Caps a child query's rows using Oracle's ROWNUM.
 */
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.QueryExpressionTree;
using MelsaLor.Framework.Components.QueryExpressionTree.Operator;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleResultLimitOperatorCommandGenerator : ResultLimitOperatorCommandGenerator
    {
        public OracleResultLimitOperatorCommandGenerator(QueryTreeCommandGeneratorVisitor visitor)
            : base(visitor) { }

        public override string GenerateCommand(QueryTreeNode treeNode, string childCommand)
        {
            // A limit of 100 gives SELECT * FROM (SELECT * FROM (child ORDER BY 1)) WHERE ROWNUM
            // <= 100.
            var limitOperator = (ResultLimitOperator)treeNode;
            var oracleQueryPatternWithLimit = "SELECT * FROM (SELECT * FROM ({0} ORDER BY 1)) WHERE ROWNUM <= {1}";
            var dicResult = string.Format(oracleQueryPatternWithLimit, childCommand, limitOperator.Limit);
            // The finished text is also stored in TempData under RowNum, replacing any earlier
            // value there.
            visitor.ContextData.TempData["RowNum"] = dicResult;
            return dicResult;
        }
    }
}
