/*
 * Builds left padding as a CONCAT call: the replacement text is repeated TotalLength times and
 * placed before the source field text. All operand texts are read from NodeData.
 */
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.Components.ExpressionEvaluations.Functions;
using MelsaLor.DataAdaptor.RDBMS.Constants;

namespace MelsaLor.DataAdaptor.RDBMS.CommandGenerators
{
    public class LpadTokenCommandGenerator : DatabaseFunctionTokenCommandGenerator
    {                                    
        #region Constructors
        public LpadTokenCommandGenerator(ExpressionCommandGeneratorVisitor visitor): base(visitor)
        {
        }
        #endregion

        public override string GenerateSelfCommand(Token token)
        {
            var lpadToken = (DatabaseFunctionToken)token;
            var parameters = lpadToken.SubTrees;            
            var field = visitor.NodeData[((Token)parameters["SourceField"]).TokenId];            
            var totalLength = visitor.NodeData[((Token)parameters["TotalLength"]).TokenId];
            var replacement = visitor.NodeData[((Token)parameters["ReplacementValue"]).TokenId];
            var sourceFieldReplacement = string.Empty;            

            // The generated text of TotalLength must parse as an Int32; anything else, such as an
            // expression, makes Convert.ToInt32 throw FormatException.
            var length = System.Convert.ToInt32(totalLength);

            // A length of 1 inserts the replacement once with no spacing, and a zero or negative
            // length leaves the padding text empty.
            if (length == 1)
            {
                sourceFieldReplacement = replacement;
            }
            else if (length > 1)
            {
                sourceFieldReplacement += " ";
                // For length 3 and replacement '0', this yields " '0', '0', '0' ": a leading
                // space, the copies separated by comma and space, and a trailing space after the
                // last copy.
                for (var i = 0; i < length; i = i + 1)
                {                    
                    sourceFieldReplacement = sourceFieldReplacement + replacement;
                    if (i < length - 1)
                    {
                        sourceFieldReplacement += ", ";
                    }
                    else
                    {
                        sourceFieldReplacement += " ";
                    }

                }
            }

            // The padding comes first and the field second, so with field text F the length-3
            // example becomes " CONCAT( '0', '0', '0' , F) ".
            return string.Format(" CONCAT({0}, {1}) ",sourceFieldReplacement, field, totalLength);

        }        
    }
}
