using MelsaLor.DataAdaptor.RDBMS.Constants;
using System.Collections.Generic;
using System.Linq;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using System.Collections.Specialized;
using MelsaLor.Framework.Components.ExpressionEvaluations;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class BetweenFormatTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {
        /// <summary>
        /// The BetweenFormatTokenCommandGenerator
        /// </summary>
        /// <param name="visitor"></param>
        public BetweenFormatTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor)
            : base(visitor)
        {
        }

        /// <summary>
        /// Generate Between function with parameters
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public override string GenerateSelfCommand(Token token)
        {
            // A token that is not a RangeToken becomes null here and fails at the InRange check.
            RangeToken tok = token as RangeToken;
            // "[column-field] between {0} [and] {1}"
            string generatedCommand = @"{0} between {1} and {2}";
            // Both forms insert the bounds as generated; the other form negates the range.
            if (tok.InRange == false)
            {
                generatedCommand = @"{0} not between {1} and {2}";
            }

            OrderedDictionary subTrees = tok.SubTrees;
            // get value of field
            string fieldValue = visitor.NodeData[((Token)subTrees[DatabaseConstants.FieldKey]).TokenId];
            // get value of from parameter
            string fromValue = visitor.NodeData[((Token)subTrees[DatabaseConstants.FromValueKey]).TokenId];
            // Get value of To parameter
            string toValue = visitor.NodeData[((Token)subTrees[DatabaseConstants.ToValueKey]).TokenId];
            // Placeholders 0, 1 and 2 take field, from and to, e.g. "price between 1 and 10".
            return string.Format(generatedCommand, fieldValue, fromValue, toValue);
        }
    }
}
