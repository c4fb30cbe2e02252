/*
 * Builds a SQL CASE expression from a flow token whose sub-trees have already been rendered into
 * the visitor's NodeData. It writes an optional main expression, then numbered WHEN/THEN pairs,
 * then an optional ELSE, closes with end, and wraps the whole expression in parentheses.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using System.Collections.Specialized;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class CaseWhenTokenCommandGenerator : FlowTokenCommandGenerator
    {
        /// <summary>
        /// The CaseWhenTokenCommandGenerator
        /// </summary>
        /// <param name="visitor"></param>
        public CaseWhenTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        /// <summary>
        /// Generate Case function
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public override string GenerateSelfCommand(Token token)
        {
            FlowToken flowToken = (FlowToken) token;
            OrderedDictionary subTrees = flowToken.SubTrees;
            StringBuilder sqlStatement = new StringBuilder();
            Constants.DatabaseFunction functionName = DatabaseFunction;
            sqlStatement.Append(functionName.Case);
            // When a main expression is present this is the simple form (CASE x WHEN value ...);
            // without one, each WHEN holds a complete condition.
            if (subTrees[DatabaseConstants.MainExpressionKey] != null)
            {
                sqlStatement.AppendFormat(" {0}", visitor.NodeData[((Token) subTrees[DatabaseConstants.MainExpressionKey]).TokenId]);
            }

            // Pairs are keyed by a suffix index that starts at 0, e.g. WhenConditionKey_0 and
            // WhenResultKey_0. OrderedDictionary returns null for an absent key, so the loop stops
            // at the first index where either half is missing: keys 0, 1, 3 render only pairs 0
            // and 1.
            int i = 0;
            var conditionToken = (Token) subTrees[string.Format("{0}_{1}", DatabaseConstants.WhenConditionKey, i)];
            var resultToken = (Token) subTrees[string.Format("{0}_{1}", DatabaseConstants.WhenResultKey, i)];
            while (conditionToken != null && resultToken != null)
            {
                sqlStatement.AppendFormat(" {0} {1}", functionName.When, visitor.NodeData[conditionToken.TokenId]);
                sqlStatement.AppendFormat(" {0} {1}", functionName.Then, visitor.NodeData[resultToken.TokenId]);
                i++;
                conditionToken = (Token) subTrees[string.Format("{0}_{1}", DatabaseConstants.WhenConditionKey, i)];
                resultToken = (Token)subTrees[string.Format("{0}_{1}", DatabaseConstants.WhenResultKey, i)];
            }

            if (subTrees[DatabaseConstants.ElseKey] != null)
            {
                // The ELSE key is optional and is checked the same way as the main expression,
                // through a null lookup.
                sqlStatement.AppendFormat(" {0} {1}", functionName.Else, visitor.NodeData[((Token) subTrees[DatabaseConstants.ElseKey]).TokenId]);
            }

            sqlStatement.Append(" end");
            // With main m, one pair c0/r0 and else e, the result has the shape "(Case m When c0
            // Then r0 Else e end)", with the keyword words taken from DatabaseFunction.
            return string.Format(@"({0})", sqlStatement.ToString());
        }
    }
}
