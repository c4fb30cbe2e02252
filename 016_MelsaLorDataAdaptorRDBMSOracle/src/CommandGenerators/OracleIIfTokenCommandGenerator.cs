/*
 * Turns an inline-if token into an Oracle CASE expression built from the already generated text of
 * its three parts.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.DataAdaptor.RDBMS.CommandGenerators;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.DataAdaptor.RDBMS.Oracle.CommandGenerators
{
    public class OracleIIfTokenCommandGenerator : IIfTokenCommandGenerator
    {
        public OracleIIfTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        public override DatabaseFunction DatabaseFunction
        {
            get { return new OracleDatabaseFunction(); }
        }

        /// <summary>
        /// Reads the Condition, TrueValue and FalseValue subtrees by key and looks up each one's
        /// text in visitor.NodeData by TokenId, so all three must be generated first. For example,
        /// A &gt; 1, 'Y' and 'N' give case when A &gt; 1 then 'Y' else 'N' end.
        /// </summary>
        public override string GenerateSelfCommand(Token token)
        {
            var iif = (DatabaseFunctionToken)token;
            var subTree = iif.SubTrees;
            var condition = visitor.NodeData[((Token)subTree["Condition"]).TokenId];
            var trueVal = visitor.NodeData[((Token)subTree["TrueValue"]).TokenId];
            var falseVal = visitor.NodeData[((Token)subTree["FalseValue"]).TokenId];
            return string.Format("case when {0} then {1} else {2} end",
                    condition,
                    trueVal,
                    falseVal);
        }
    }
}
