using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Constants;
using System;
using System.Collections.Generic;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using System.Collections.Specialized;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    /// <summary>
    /// Renders name(expression), optionally with the distinct keyword, for aggregate tokens.
    /// </summary>
    public class AggregateFunctionTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        /// <summary>
        /// The AggregateFunctionTokenCommandGenerator
        /// </summary>
        /// <param name="visitor"></param>
        public AggregateFunctionTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        /// <summary>
        /// Generate aggregate functions
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public override string GenerateSelfCommand(Token token)
        {
            // The SQL name comes from TokenSignAttribute on the token's concrete type. A
            // token type without the attribute throws NullReferenceException here.
            var functionName = ((TokenSignAttribute)
                Attribute.GetCustomAttribute(token.GetType(), typeof(TokenSignAttribute))).Name;
            var aggregateFunction = (AggregateToken)token;
            OrderedDictionary subTrees = aggregateFunction.SubTrees;
            // Get expression pass via generateSelfCommand function of ExpressionVisitor
            string expression = visitor.NodeData[((Token)subTrees[DatabaseConstants.ExpressionKey]).TokenId];
            // The trailing space separates the keyword from the expression.
            string distinct = aggregateFunction.Distinct ? DatabaseFunction.Distinct + " " : "";
            // For name "sum" and expression "x", this gives "sum(x)", or "sum(" + distinct keyword
            // + " x)" when Distinct is set.
            return string.Format(@"{0}({2}{1})", functionName, expression, distinct);
        }
    }
}
