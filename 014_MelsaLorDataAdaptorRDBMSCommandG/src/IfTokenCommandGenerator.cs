/*
 * Renders an If token as a case expression built from the keywords held by DatabaseFunction and
 * the stored texts of its Condition, TrueValue and optional FalseValue children.
 */
using System.Text;
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class IfTokenCommandGenerator:FlowTokenCommandGenerator
    {
        public IfTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor):base(visitor)
        {
        }

        public override string GenerateSelfCommand(Token token)
        {            
            var ifToken = (FlowToken)token;
            var parameters = ifToken.SubTrees;            
            var builder = new StringBuilder();

            var local = DatabaseFunction;
            var condition = visitor.NodeData[((Token)parameters["Condition"]).TokenId];
            var trueValue = visitor.NodeData[((Token)parameters["TrueValue"]).TokenId];
            var falseValue = "";
            // FalseValue may be absent. The null check avoids reading a TokenId from it, and in
            // that case falseValue stays an empty string.
            if (((Token)parameters["FalseValue"]) != null)
            {
                falseValue = visitor.NodeData[((Token)parameters["FalseValue"]).TokenId];
            }            

            builder.Append(local.Case)
                .AppendFormat(" {0} {1}",local.When,condition)
                .AppendFormat(" {0} {1}",local.Then,trueValue);            
            // An empty generated false text is treated like a missing one, so the Else part is
            // dropped in both cases.
            if(!string.IsNullOrEmpty(falseValue))
                builder.AppendFormat(" {0} {1}",local.Else,falseValue);
            builder.AppendFormat(" {0}",local.End);

            // The result is the Case keyword, then When and the condition, Then and the true text,
            // optionally Else and the false text, then End, with single spaces between the pieces
            // and one more space padding each side.
            return string.Format(" {0} ",builder.ToString());

        }        
    }
}
