/*
 * Renders concatenation arguments as a parenthesised, comma-separated list of every sub-tree's
 * generated text, in the OrderedDictionary's insertion order. No function name is written here.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class ConcatTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        /// <summary>
        /// The ConcatTokenCommandGenerator
        /// </summary>
        /// <param name="visitor"></param>
        public ConcatTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor) : base(visitor)
        {
        }

        /// <summary>
        /// Generate CONCAT function
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public override string GenerateSelfCommand(Token token)
        {
            var tok = token as DatabaseFunctionToken;
            var parameterStr = string.Empty;

            foreach (var item in tok.SubTrees.Keys)
            {
                // Every sub-tree value must be a non-null Token, because TokenId is read from it
                // directly.
                var param = (Token)tok.SubTrees[item];
                var paramValue = visitor.NodeData[param.TokenId];
                parameterStr += string.Format(@"{0},", paramValue);
            }

            // Parts a, b and c build "a,b,c,"; trimming the trailing comma gives "(a,b,c)". With
            // no sub-trees the result is "()".
            parameterStr = parameterStr.TrimEnd(',');
            return string.Format(@"({0})", parameterStr);
        }
    }
}
