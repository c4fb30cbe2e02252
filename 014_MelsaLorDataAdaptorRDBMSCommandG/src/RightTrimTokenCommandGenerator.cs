/*
 * Renders RTRIM around a single expression. The expression is either read from a token's
 * expression sub-tree in NodeData or passed in directly as text.
 */
using MelsaLor.DataAdaptor.RDBMS.Constants;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using System.Collections.Specialized;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class RightTrimTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        /// <summary>
        /// The RightTrimTokenCommandGenerator
        /// </summary>
        /// <param name="visitor"></param>
        public RightTrimTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        /// <summary>
        /// RTRIM ([STRING EXPRESSION])
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public override string GenerateSelfCommand(Token token)
        {
            // The as cast yields null for tokens that are not DatabaseFunctionToken, so SubTrees
            // would then throw.
            var tok = token as DatabaseFunctionToken;
            OrderedDictionary subtrees = tok.SubTrees;
            // The expression key must hold a Token; a missing entry becomes null and TokenId then
            // throws.
            var inputtedField = visitor.NodeData[((Token)subtrees[DatabaseConstants.ExpressionKey]).TokenId];

            return string.Format(@"{0}({1})", DatabaseFunction.RTrim, inputtedField);
        }

        /// <summary>
        /// Wraps text that is already generated. For example, "name" gives "&lt;RTrim&gt;(name)",
        /// with the function word taken from DatabaseFunction.RTrim.
        /// </summary>
        public virtual string GenerateSelfCommand(string inputtedField)
        {
            return string.Format(@"{0}({1})", DatabaseFunction.RTrim, inputtedField);
        }
    }
}
